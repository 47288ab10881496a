/*
 * Records one stop with three required keys: its reason by CodeReasonStop, its machine by
 * CodeMachin and its shift by IDShift. It also holds an optional duration, a date as a string, a
 * comment, registration stamps and a person.
 */
namespace DAL
{
    using System;
    
    public class OEE_Stop_tb
    {
        public int IDStop { get; set; }
        public long CodeReasonStop { get; set; }
        public long CodeMachin { get; set; }
        /// <summary>
        /// DurationStop may be null, so totals over stops must skip nulls or give them a default.
        /// </summary>
        public Nullable<double> DurationStop { get; set; }
        public string DateStop { get; set; }
        /// <summary>
        /// Unlike PersonID, the reason, machine and shift keys are non-nullable, so each stop needs
        /// all three.
        /// </summary>
        public int IDShift { get; set; }
        public string CommentStop { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual OEE_Machin_tb OEE_Machin_tb { get; set; }
        public virtual OEE_ReasonStop_tb OEE_ReasonStop_tb { get; set; }
        public virtual OEE_Shift_tb OEE_Shift_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
