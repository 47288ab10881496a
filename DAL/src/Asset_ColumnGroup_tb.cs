/*
 * Column definition for an asset group, tied to its group by the required GroupID, whose Type
 * property labels it by whether ContentColumn is set.
 */
namespace DAL
{
    using System;
    using System.Data.Entity;

    public class Asset_ColumnGroup_tb
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string ContentColumn { get; set; }
        public int GroupID { get; set; }
        public string ColumnAsset { get; set; }
        public Nullable<bool> IsSearch { get; set; }

        public virtual Asset_Group_tb Asset_Group_tb { get; set; }
        public EntityState EntityState { get; set; }
        public string Type
        {
            // A null ContentColumn gives the text-box label, and any non-null value gives the
            // drop-down-list label.
            get
            {
                if (ContentColumn == null)
                    return "کادر متنی";
                else
                    return "لیست کشویی";
            }
        }

    }
}
