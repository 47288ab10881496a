/*
 * Holds one foreign mail: its creator, sender and receiver as person and Norrelin id pairs, plus
 * title, text, group, type and status ids, string dates, and draft and attachment flags. Related
 * edits, flows and relation rows hang off it as collections. Group, status, type, three persons
 * and three Norrelin rows are single references.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_ForeignMail_tb
    {
        /// <summary>
        /// All four collections start empty so related rows can be added to a new mail without null
        /// checks.
        /// </summary>
        public Aut_ForeignMail_tb()
        {
            this.Aut_ForeignEdit_Mail_tb = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignMail_Flow_tb = new HashSet<Aut_ForeignMail_Flow_tb>();
            // There are two relation collections to match the two references back to this type in
            // Aut_ForeignMail_Relation_tb.
            this.Aut_ForeignMail_Relation_tb = new HashSet<Aut_ForeignMail_Relation_tb>();
            this.Aut_ForeignMail_Relation_tb1 = new HashSet<Aut_ForeignMail_Relation_tb>();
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
        public int StatusID { get; set; }
        /// <summary>
        /// Stored as strings, so sorting or comparing dates depends on the text format callers use.
        /// </summary>
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool IsDraft { get; set; }
        public string NorrelinDestination { get; set; }
        public string PersonDestination { get; set; }
        public string Description { get; set; }
        public string Shomareh { get; set; }
        /// <summary>
        /// Only a flag; the attached files are not held by this class.
        /// </summary>
        public bool Attachment { get; set; }
    
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Flow_tb> Aut_ForeignMail_Flow_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Relation_tb> Aut_ForeignMail_Relation_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Relation_tb> Aut_ForeignMail_Relation_tb1 { get; set; }
        public virtual Aut_Group_Mail_tb Aut_Group_Mail_tb { get; set; }
        public virtual Aut_Status_Mail_tb Aut_Status_Mail_tb { get; set; }
        public virtual Aut_Type_Mail_tb Aut_Type_Mail_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        public virtual Norrelin_tb Norrelin_tb2 { get; set; }
        public bool How { get; set; }
    }
}
