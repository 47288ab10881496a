/*
 * A mail status entity with a numeric ID and a title, linked to four collections of mail and
 * mail-flow entities.
 */
using System.Collections.Generic;

namespace DAL
{
    public partial class Aut_Status_Mail_tb
    {
        /// <summary>
        /// Every navigation collection starts as an empty HashSet, so a freshly built status can be
        /// enumerated or added to without a null check.
        /// </summary>
        public Aut_Status_Mail_tb()
        {
            this.Aut_Mail_Flow_tb = new HashSet<Aut_Mail_Flow_tb>();
            this.Aut_ForeignEdit_Mail_tb = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignMail_Flow_tb = new HashSet<Aut_ForeignMail_Flow_tb>();
            this.Aut_ForeignMail_tb = new HashSet<Aut_ForeignMail_tb>();
        }
    
        public int StatusID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_Mail_Flow_tb> Aut_Mail_Flow_tb { get; set; }
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Flow_tb> Aut_ForeignMail_Flow_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_tb> Aut_ForeignMail_tb { get; set; }
    }
}
