/*
 * Data class for one mail, keyed by MailNumber. It holds creator, sender and receiver IDs, each
 * paired with a Norrelin ID, along with title, text, group, type and status IDs, register date and
 * time strings, and draft and attachment flags. Navigations reach the group and type records,
 * three Norrelin_tb and three Person_tb objects, and four collections: edit records, flow entries
 * and two sets of relations. The constructor starts each collection as an empty HashSet, so a new
 * mail can take child entries at once.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_Mail_tb
    {
        public Aut_Mail_tb()
        {
            this.Aut_Edit_Mail_tb = new HashSet<Aut_Edit_Mail_tb>();
            this.Aut_Mail_Flow_tb = new HashSet<Aut_Mail_Flow_tb>();
            this.Aut_Mail_Relation_tb = new HashSet<Aut_Mail_Relation_tb>();
            // This second relation collection matches the two Aut_Mail_tb navigations on
            // Aut_Mail_Relation_tb.
            Aut_Mail_Relation_tb1 = new HashSet<Aut_Mail_Relation_tb>();
        }
    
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
        /// <summary>
        /// StatusID is required here, while flow entries allow it to be null.
        /// </summary>
        public int StatusID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool IsDraft { get; set; }
        public string Shomareh { get; set; }
        /// <summary>
        /// Attachment is only a bool flag; no file data is held on this class.
        /// </summary>
        public bool Attachment { get; set; }
    
        public virtual ICollection<Aut_Edit_Mail_tb> Aut_Edit_Mail_tb { get; set; }
        public virtual Aut_Group_Mail_tb Aut_Group_Mail_tb { get; set; }
        public virtual ICollection<Aut_Mail_Flow_tb> Aut_Mail_Flow_tb { get; set; }
        public virtual ICollection<Aut_Mail_Relation_tb> Aut_Mail_Relation_tb { get; set; }
        public virtual ICollection<Aut_Mail_Relation_tb> Aut_Mail_Relation_tb1 { get; set; }
        public virtual Aut_Type_Mail_tb Aut_Type_Mail_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        /// <summary>
        /// Three Norrelin_tb and three Person_tb navigations cover creator, sender and receiver
        /// separately.
        /// </summary>
        public virtual Norrelin_tb Norrelin_tb2 { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }
        public bool How { get; set; }
    }
}
