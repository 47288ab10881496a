/*
 * Describes a secondary asset group with a name, a comment, an optional registering person, and a
 * registration date and time stored as text. It also links upward to one main group and downward
 * to its asset groups.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_SecondaryGroup_tb
    {
        public Asset_SecondaryGroup_tb()
        {
            // Starts the group collection empty, so callers can add to it without a null check.
            this.Asset_Group_tb = new HashSet<Asset_Group_tb>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public int MainGroupID { get; set; }
    
        public virtual ICollection<Asset_Group_tb> Asset_Group_tb { get; set; }
        public virtual Asset_MainGroup_tb Asset_MainGroup_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        /// <summary>
        /// Plain text that nothing here keeps in step with MainGroupID or Asset_MainGroup_tb.
        /// </summary>
        public string MainGroup { get; set; }
    }
}
