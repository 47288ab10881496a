/*
 * Holds an editable mail record: a number, a creator, a sender and a receiver each with a post ID,
 * a title, text, group, type, status, register date and time, and a draft flag. It also links to
 * an Aut_Mail_tb and to a set of flow entries.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_Edit_Mail_tb
    {
        public Aut_Edit_Mail_tb()
        {
            this.Aut_Mail_Flow_tb = new HashSet<Aut_Mail_Flow_tb>();
        }
    
        /// <summary>
        /// MailID and MailNumber are separate long values, and nothing here ties one to the other.
        /// </summary>
        public long MailID { get; set; }
        public long MailNumber { get; set; }
        public int CreatorID { get; set; }
        public int CreatorNorrelinID { get; set; }
        public int SenderID { get; set; }
        public int SenderNorrelinID { get; set; }
        public int ReceiverID { get; set; }
        public int ReceiverNorrelinID { get; set; }
        public string Title { get; set; }
        public string MailText { get; set; }
        public int GroupID { get; set; }
        public int TypeID { get; set; }
        public int StatusID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool IsDraft { get; set; }

        public virtual Aut_Mail_tb Aut_Mail_tb { get; set; }
        public virtual ICollection<Aut_Mail_Flow_tb> Aut_Mail_Flow_tb { get; set; }
    }
}
