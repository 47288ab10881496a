/*
 * Links two foreign mails by MailNumber and ParentMailNum, tagged with a Groups number and a Kind
 * string.
 */
namespace DAL
{
    public partial class Aut_ForeignMail_Relation_tb
    {
        public long MailNumber { get; set; }
        public long ParentMailNum { get; set; }
        public long Groups { get; set; }
        public string Kind { get; set; }
    
        public virtual Aut_ForeignMail_tb Aut_ForeignMail_tb { get; set; }
        public virtual Aut_ForeignMail_tb Aut_ForeignMail_tb1 { get; set; }
    }
}
