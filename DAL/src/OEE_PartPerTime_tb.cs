/*
 * Holds a part-build duration for one machine and part on a date string, with a comment, register
 * date and time and an optional person.
 */
namespace DAL
{
    using System;
    
    public class OEE_PartPerTime_tb
    {
        public int IDPartPerTime { get; set; }
        public Nullable<double> DurationBuildPart { get; set; }
        public string DatePartPerTime { get; set; }
        /// <summary>
        /// Required codes matching the OEE_Machin_tb and OEE_Part_tb references.
        /// </summary>
        public long CodeMachin { get; set; }
        public long CodePart { get; set; }
        public string CommentPartPerTime { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual OEE_Machin_tb OEE_Machin_tb { get; set; }
        public virtual OEE_Part_tb OEE_Part_tb { get; set; }
        /// <summary>
        /// Two references to this same type, with no ID property here naming their rows.
        /// </summary>
        public virtual OEE_PartPerTime_tb OEE_PartPerTime_tb1 { get; set; }
        public virtual OEE_PartPerTime_tb OEE_PartPerTime_tb2 { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
