/*
 * Cost breakdown shared by a set of assets, with each amount a nullable long.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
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
        /// AllCost is stored rather than computed, so nothing here keeps it equal to the sum of the
        /// other amounts.
        /// </summary>
        public Nullable<long> AllCost { get; set; }
    
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
