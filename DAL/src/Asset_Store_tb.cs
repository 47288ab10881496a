/*
 * Describes an asset store location with a title and comment, an optional registering person, and
 * a text registration date and time. Its collection lists the main assets kept there.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_Store_tb
    {
        public Asset_Store_tb()
        {
            // Begins empty, so the asset list is never null on a new store.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int StoreID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
