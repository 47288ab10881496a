/*
 * A mail type entity with a numeric ID and a title, referenced by three kinds of mail entity.
 */
using System.Collections.Generic;

namespace DAL
{
    public partial class Aut_Type_Mail_tb
    {
        /// <summary>
        /// The three navigation collections start as empty sets on every new instance.
        /// </summary>
        public Aut_Type_Mail_tb()
        {
            this.Aut_Mail_tb = new HashSet<Aut_Mail_tb>();
            this.Aut_ForeignEdit_Mail_tb = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignMail_tb = new HashSet<Aut_ForeignMail_tb>();
        }
    
        public int TypeID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_Mail_tb> Aut_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_tb> Aut_ForeignMail_tb { get; set; }
    }
}
