namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A unit of measure for counting an asset, reached by its nullable UnitsMeasureID.
    /// </summary>
    public class Asset_UnitsMeasure_tb
    {
        public Asset_UnitsMeasure_tb()
        {
            // Starts the asset set empty so callers can add without a null check.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int UnitsMeasureID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
