namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A kind of asset, a lookup that each asset reaches by its nullable TypeID.
    /// </summary>
    public class Asset_Type_tb
    {
        public Asset_Type_tb()
        {
            // Starts the asset set empty so callers can add without a null check.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int TypeID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
