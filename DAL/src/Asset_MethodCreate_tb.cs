/*
 * Holds one creation method row with an optional person reference. Its Asset_MainAsset_tb
 * collection mirrors the MethodCreateID and reference on Asset_MainAsset_tb, and the constructor
 * starts it empty so assets can be added at once.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Asset_MethodCreate_tb
    {
        public Asset_MethodCreate_tb()
        {
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int MethodCreateID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
