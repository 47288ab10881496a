/*
 * Condition record for assets, with a title, comment, nullable PersonID link to Person_tb and
 * register date and time kept as strings; the constructor starts its asset set empty.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;

    public class Asset_Condition_tb
    {
        public Asset_Condition_tb()
        {
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }

        public int ConditionID { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }

        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
    }
}
