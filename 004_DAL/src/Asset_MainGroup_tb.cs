namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Top level of the group tree; secondary groups hang from it by MainGroupID.
    /// </summary>
    public class Asset_MainGroup_tb
    {
        public Asset_MainGroup_tb()
        {
            // Starts the child set empty so secondary groups can be added at once.
            this.Asset_SecondaryGroup_tb = new HashSet<Asset_SecondaryGroup_tb>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual ICollection<Asset_SecondaryGroup_tb> Asset_SecondaryGroup_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        /// <summary>
        /// Not nullable, so it reads zero when never set.
        /// </summary>
        public int SellerID { get; set; }
    }
}
