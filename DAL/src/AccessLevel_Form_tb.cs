/*
 * Form record that links to other records of its own type, through a nullable ParentID and two
 * navigation properties, and to a set of AccessLevel_tb rows.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class AccessLevel_Form_tb
    {
        public AccessLevel_Form_tb()
        {
            // Both collections start empty, so callers can add to them without a null check.
            this.AccessLevel_Form_tb1 = new HashSet<AccessLevel_Form_tb>();
            this.AccessLevel_tb = new HashSet<AccessLevel_tb>();
        }
    
        public int ID { get; set; }
        public string FormName { get; set; }
        public Nullable<int> ParentID { get; set; }
    
        public virtual ICollection<AccessLevel_Form_tb> AccessLevel_Form_tb1 { get; set; }
        public virtual AccessLevel_Form_tb AccessLevel_Form_tb2 { get; set; }
        public virtual ICollection<AccessLevel_tb> AccessLevel_tb { get; set; }
    }
}
