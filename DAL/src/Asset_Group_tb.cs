/*
 * Asset group record tied to a secondary group by the required SecondaryGroupID and to a person by
 * nullable PersonID, holding sets of column definitions, Aut_TakeGoods_tb rows and main assets,
 * all started empty by the constructor.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_Group_tb
    {
        public Asset_Group_tb()
        {
            this.Asset_ColumnGroup_tb = new HashSet<Asset_ColumnGroup_tb>();
            this.Aut_TakeGoods_tb = new HashSet<Aut_TakeGoods_tb>();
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
        public virtual ICollection<Aut_TakeGoods_tb> Aut_TakeGoods_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        /// <summary>
        /// MainGroup and SecondaryGroup are plain strings with no link to Asset_SecondaryGroup_tb
        /// here, so they stay null until a caller sets them.
        /// </summary>
        public string MainGroup { get; set; }
        public string SecondaryGroup { get; set; }
    }
}
