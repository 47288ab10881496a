/*
 * Describes a machine by code, name, type, line and comment, with an optional status flag, a
 * register date and time as strings and an optional person, and collects its part-per-time,
 * product and stop records.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class OEE_Machin_tb
    {
        public OEE_Machin_tb()
        {
            this.OEE_PartPerTime_tb = new HashSet<OEE_PartPerTime_tb>();
            this.OEE_Product_tb = new HashSet<OEE_Product_tb>();
            this.OEE_Stop_tb = new HashSet<OEE_Stop_tb>();
        }
    
        public long CodeMachin { get; set; }
        public string NameMachin { get; set; }
        public string TypeMachin { get; set; }
        /// <summary>
        /// Nullable, so an unset status stays apart from false.
        /// </summary>
        public Nullable<bool> StatusMachin { get; set; }
        public string CommentMachin { get; set; }
        public string NameLine { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual ICollection<OEE_PartPerTime_tb> OEE_PartPerTime_tb { get; set; }
        public virtual ICollection<OEE_Product_tb> OEE_Product_tb { get; set; }
        public virtual ICollection<OEE_Stop_tb> OEE_Stop_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
