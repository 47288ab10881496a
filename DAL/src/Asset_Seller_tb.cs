/*
 * Describes an asset seller by company, name, address and up to four phone numbers, with an
 * optional registering person and a text registration date and time. Its collection links the
 * seller to the asset detail records.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_Seller_tb
    {
        public Asset_Seller_tb()
        {
            // Empty rather than null at construction, so new sellers can take detail records at
            // once.
            this.Asset_MoreInfoAsset_tb = new HashSet<Asset_MoreInfoAsset_tb>();
        }
    
        public int SellerID { get; set; }
        public string CompanyName { get; set; }
        public string SellerName { get; set; }
        public string SellerFamily { get; set; }
        public string Address { get; set; }
        public string Tell { get; set; }
        public string Tell2 { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        /// <summary>
        /// Nullable, so a seller can exist with no registering person; Person_tb may then be
        /// absent.
        /// </summary>
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual ICollection<Asset_MoreInfoAsset_tb> Asset_MoreInfoAsset_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
