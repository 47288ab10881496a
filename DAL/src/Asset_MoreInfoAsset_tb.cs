/*
 * Holds extra details for assets, such as brand, model, serial and string dates, with an optional
 * seller id and seller reference.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Asset_MoreInfoAsset_tb
    {
        public Asset_MoreInfoAsset_tb()
        {
            // The collection starts empty; since Asset_MainAsset_tb carries a single MoreID and a
            // reference back here, one details row can be shared by many assets.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int MoreID { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string DateWarranty { get; set; }
        public string DateDepreciation { get; set; }
        public Nullable<int> SellerID { get; set; }
        public string Country { get; set; }
        public string Serial { get; set; }
        public Nullable<int> UsefulLife { get; set; }
        public Nullable<double> Size { get; set; }
        public string Color { get; set; }
    
        public virtual Asset_Seller_tb Asset_Seller_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
