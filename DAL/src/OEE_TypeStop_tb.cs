/*
 * Defines a stop type with an int ID, title, comment, registration stamps and optional person,
 * plus the stop reasons grouped under it. It forms the top of the type, reason and stop chain.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class OEE_TypeStop_tb
    {
        public OEE_TypeStop_tb()
        {
            // The reasons collection begins as an empty set rather than null.
            this.OEE_ReasonStop_tb = new HashSet<OEE_ReasonStop_tb>();
        }
    
        public int IDTypeStop { get; set; }
        public string TitleTypeStop { get; set; }
        public string CommentTypeStop { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual ICollection<OEE_ReasonStop_tb> OEE_ReasonStop_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
