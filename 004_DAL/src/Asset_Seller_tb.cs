namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A supplier; details rows point to it by SellerID, and assets reach it only through those
    /// rows.
    /// </summary>
    public class Asset_Seller_tb
    {
        public Asset_Seller_tb()
        {
            // Starts the details set empty so callers can add without a null check.
            this.Asset_MoreInfoAsset_tb = new HashSet<Asset_MoreInfoAsset_tb>();
        }
    
        public int SellerID { get; set; }
        public string CompanyName { get; set; }
        public string SellerName { get; set; }
        public string SellerFamily { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Phone numbers are held as text, so leading zeros and separators are kept as entered.
        /// </summary>
        public string Tell { get; set; }
        public string Tell2 { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual ICollection<Asset_MoreInfoAsset_tb> Asset_MoreInfoAsset_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
