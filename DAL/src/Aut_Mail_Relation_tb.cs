/*
 * Data class pairing a MailNumber with a ParentMailNum, plus Groups and Kind, with two navigations
 * to Aut_Mail_tb.
 */
namespace DAL
{
    public partial class Aut_Mail_Relation_tb
    {
        public long MailNumber { get; set; }
        public long ParentMailNum { get; set; }
        public long Groups { get; set; }
        public string Kind { get; set; }
    
        public virtual Aut_Mail_tb Aut_Mail_tb { get; set; }
        public virtual Aut_Mail_tb Aut_Mail_tb1 { get; set; }
    }
}
