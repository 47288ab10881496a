/*
 * A reference status entity with an ID and a title, holding two collections of mail reference
 * entities.
 */
using System.Collections.Generic;

namespace DAL
{
    public partial class Aut_Status_Refrence_tb
    {
        /// <summary>
        /// Both collections start as empty sets rather than null.
        /// </summary>
        public Aut_Status_Refrence_tb()
        {
            this.Aut_Mail_Refrence_tb = new HashSet<Aut_Mail_Refrence_tb>();
            this.Aut_ForeignMail_Refrence_tb = new HashSet<Aut_ForeignMail_Refrence_tb>();
        }
    
        public int StatusID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_Mail_Refrence_tb> Aut_Mail_Refrence_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Refrence_tb> Aut_ForeignMail_Refrence_tb { get; set; }
    }
}
