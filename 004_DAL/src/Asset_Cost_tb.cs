namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Cost figures for an asset, each a nullable long, so null means not entered rather than zero.
    /// </summary>
    public class Asset_Cost_tb
    {
        public Asset_Cost_tb()
        {
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int CostID { get; set; }
        public Nullable<long> BuyCost { get; set; }
        public Nullable<long> InstallCost { get; set; }
        public Nullable<long> OtherCost { get; set; }
        public Nullable<long> DisposalValue { get; set; }
        /// <summary>
        /// Stored as given; nothing here adds up the other costs to fill AllCost.
        /// </summary>
        public Nullable<long> AllCost { get; set; }
    
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
