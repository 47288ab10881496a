/*
 * Holds one main group row: its id, name, comment, optional registering person and string date and
 * time, plus the secondary group rows linked to it, which the constructor starts as an empty set.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Asset_MainGroup_tb
    {
        public Asset_MainGroup_tb()
        {
            this.Asset_SecondaryGroup_tb = new HashSet<Asset_SecondaryGroup_tb>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
    
        public virtual ICollection<Asset_SecondaryGroup_tb> Asset_SecondaryGroup_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
