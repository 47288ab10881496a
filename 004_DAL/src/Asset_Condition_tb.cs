namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A named condition an asset can be in; each asset points here through its nullable
    /// ConditionID.
    /// </summary>
    public class Asset_Condition_tb
    {
        /// <summary>
        /// Starts the asset set empty so callers can add without a null check.
        /// </summary>
        public Asset_Condition_tb()
        {
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int ConditionID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Nullable, so a condition may have no recording person.
        /// </summary>
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
