/*
 * Location of assets by building, floor, part and unit titles, with a nullable PersonID link and
 * register date and time kept as strings.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;

    public class Asset_Location_tb
    {
        public Asset_Location_tb()
        {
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

        public string FullAddress
        {
            get
            {
                // Joins in the order building/floor/part/unit, so TitleBuild "B1", TitleFloor "2",
                // TitlePart "East" and TitleUnit "12" give "B1/2/East/12"; a null title becomes an
                // empty segment.
                return  TitleBuild + "/" + TitleFloor + "/" + TitlePart + "/" + TitleUnit;
            }
        }
    }
}
