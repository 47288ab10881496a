/*
 * Describes an asset type with a title and comment, an optional registering person, and a text
 * registration date and time. Its collection lists the main assets of this type.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_Type_tb
    {
        public Asset_Type_tb()
        {
            // Begins empty, so the asset list is never null on a new type.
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
