/*
 * Represents a mail message with its sender, title, body and registration date and time kept as
 * strings. The constructor starts the attached-file and receiver collections as empty sets, so
 * callers can add items to them without a null check.
 */
using System.Collections.Generic;

namespace DAL
{
    public partial class MessageMail_tb
    {
        public MessageMail_tb()
        {
            this.Aut_MessageMail_File_tb = new HashSet<Aut_MessageMail_File_tb>();
            this.MessageMailReceiver_tb = new HashSet<MessageMailReceiver_tb>();
        }
    
        public bool How { get; set; }
    
        /// <summary>
        /// The message id is a long, while SenderID is an int.
        /// </summary>
        public long MsgID { get; set; }
        public int SenderID { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual ICollection<Aut_MessageMail_File_tb> Aut_MessageMail_File_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<MessageMailReceiver_tb> MessageMailReceiver_tb { get; set; }
    }
}
