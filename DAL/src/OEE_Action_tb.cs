/*
 * Describes an action by code, name and comment, with a register date and time as strings, an
 * optional registering person, and the products linked to it.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class OEE_Action_tb
    {
        public OEE_Action_tb()
        {
            // Starts empty so products can be added at once without a null check.
            this.OEE_Product_tb = new HashSet<OEE_Product_tb>();
        }
    
        public long CodeAction { get; set; }
        public string NameAction { get; set; }
        public string CommentAction { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual ICollection<OEE_Product_tb> OEE_Product_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
