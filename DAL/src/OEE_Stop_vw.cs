/*
 * Flat read-only shape for one machine stop, carrying shift, stop reason, stop type, machine,
 * line, registration date and time and person details. It holds no logic.
 */
namespace DAL
{
    using System;
    
    public partial class OEE_Stop_vw
    {
        public string NameShift { get; set; }
        public Nullable<double> DurationShift { get; set; }
        public int IDStop { get; set; }
        public long CodeReasonStop { get; set; }
        public long CodeMachin { get; set; }
        public Nullable<double> DurationStop { get; set; }
        /// <summary>
        /// The date is a string, so sorting or comparing it is textual, not chronological.
        /// </summary>
        public string DateStop { get; set; }
        public int IDShift { get; set; }
        public string CommentStop { get; set; }
        public string ReasonStop { get; set; }
        public int IDTypeStop { get; set; }
        public string TitleTypeStop { get; set; }
        public string NameMachin { get; set; }
        public string TypeMachin { get; set; }
        public Nullable<bool> StatusMachin { get; set; }
        public string NameLine { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    }
}
