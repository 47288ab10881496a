/*
 * Defines a work shift with an int ID, name, optional duration, comment, registration stamps and
 * optional person, plus the collection of stops linked to it.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class OEE_Shift_tb
    {
        public OEE_Shift_tb()
        {
            // Because the collection starts empty, stops can be added right after construction.
            this.OEE_Stop_tb = new HashSet<OEE_Stop_tb>();
        }
    
        public int IDShift { get; set; }
        public string NameShift { get; set; }
        /// <summary>
        /// DurationShift is a nullable double, and no unit is fixed here.
        /// </summary>
        public Nullable<double> DurationShift { get; set; }
        public string CommentShift { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual ICollection<OEE_Stop_tb> OEE_Stop_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
