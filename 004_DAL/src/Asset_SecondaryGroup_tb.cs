namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Middle level of the group tree: each row needs one main group and can hold many asset
    /// groups.
    /// </summary>
    public class Asset_SecondaryGroup_tb
    {
        public Asset_SecondaryGroup_tb()
        {
            // Starts the child set empty so asset groups can be added at once.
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
        /// Display value for lists, filled from the main group rather than stored here.
        /// </summary>
        public string MainGroup { get; set; }
    }
}
