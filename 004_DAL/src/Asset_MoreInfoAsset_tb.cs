namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Extra details for an asset, shared through MoreID, so one row can serve more than one asset.
    /// </summary>
    public class Asset_MoreInfoAsset_tb
    {
        public Asset_MoreInfoAsset_tb()
        {
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int MoreID { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Dates are kept as strings, so sorting or comparing them follows text order, not calendar
        /// order.
        /// </summary>
        public string DateWarranty { get; set; }
        public string DateDepreciation { get; set; }
        public Nullable<int> SellerID { get; set; }
        public string Country { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// UsefulLife and Size are nullable; null means not entered rather than zero.
        /// </summary>
        public Nullable<int> UsefulLife { get; set; }
        public Nullable<double> Size { get; set; }
        public string Color { get; set; }
    
        public virtual Asset_Seller_tb Asset_Seller_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
