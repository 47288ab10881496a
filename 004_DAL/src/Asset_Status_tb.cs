namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A lookup of asset states, reached from each asset through its nullable StatusID.
    /// </summary>
    public class Asset_Status_tb
    {
        public Asset_Status_tb()
        {
            // Starts the asset set empty so callers can add without a null check.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int StatusID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        /// <summary>
        /// Extra display values; ActionTypeID is typed object, so callers must cast it before use.
        /// </summary>
        public string Type { get; set; }
        public object ActionTypeID { get; set; }
    }
}
