namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// An asset group under one secondary group; SecondaryGroupID is not nullable, so every group
    /// needs one.
    /// </summary>
    public class Asset_Group_tb
    {
        /// <summary>
        /// Both sets start empty so new groups can take columns and assets at once.
        /// </summary>
        public Asset_Group_tb()
        {
            this.Asset_ColumnGroup_tb = new HashSet<Asset_ColumnGroup_tb>();
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int GroupID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public int SecondaryGroupID { get; set; }
    
        public virtual Asset_SecondaryGroup_tb Asset_SecondaryGroup_tb { get; set; }
        public virtual ICollection<Asset_ColumnGroup_tb> Asset_ColumnGroup_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        /// <summary>
        /// Display values for lists, filled from the parent groups rather than stored with the
        /// group.
        /// </summary>
        public string MainGroup { get; set; }
        public string SecondaryGroup { get; set; }
    }
}
