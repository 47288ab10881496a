namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A storeroom an asset can be kept in, reached through its nullable StoreID.
    /// </summary>
    public class Asset_Store_tb
    {
        public Asset_Store_tb()
        {
            // Starts the asset set empty so callers can add without a null check.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int StoreID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
