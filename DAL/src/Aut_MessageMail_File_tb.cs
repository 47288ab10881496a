/*
 * Data class for a file attached to a MessageMail_tb through MsgID, holding its stored path,
 * primary name, size and upload flag. It also derives a display file name from either the
 * client-side name or the stored path.
 */
namespace DAL
{
    using System;
    using System.Linq;
    
    public partial class Aut_MessageMail_File_tb
    {
        public long FileID { get; set; }
        public long MsgID { get; set; }
        public string FilePath { get; set; }
        public string PrimaryName { get; set; }
        public int Size { get; set; }
        public string col3 { get; set; }
        public string col4 { get; set; }
        public string col5 { get; set; }
    
        public virtual MessageMail_tb MessageMail_tb { get; set; }

        public bool IsUpload { get; set; }
        public string FileNameClient { get; set; }

        public string FileName
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(FileNameClient))
                    return FileNameClient.Split('\\').Last();
                else
                    return FilePath.Split('\\').Last(); 
            }
        }
    }
}
