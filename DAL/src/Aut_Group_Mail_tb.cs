/*
 * Names a mail group by GroupID and Title and collects the regular mails, foreign edit mails and
 * foreign mails that refer to it.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_Group_Mail_tb
    {
        /// <summary>
        /// The collections start empty so mails can be added without null checks.
        /// </summary>
        public Aut_Group_Mail_tb()
        {
            this.Aut_Mail_tb = new HashSet<Aut_Mail_tb>();
            this.Aut_ForeignEdit_Mail_tb = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignMail_tb = new HashSet<Aut_ForeignMail_tb>();
        }
    
        public int GroupID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_Mail_tb> Aut_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_tb> Aut_ForeignMail_tb { get; set; }
    }
}
