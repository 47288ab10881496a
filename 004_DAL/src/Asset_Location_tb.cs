namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A place an asset sits, described by floor, unit, part and building titles held as free text.
    /// </summary>
    public class Asset_Location_tb
    {
        public Asset_Location_tb()
        {
            // Starts the asset set empty so callers can add without a null check.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int LocationID { get; set; }
        public string TitleFloor { get; set; }
        public string TitleUnit { get; set; }
        public string TitlePart { get; set; }
        public string TitleBuild { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
