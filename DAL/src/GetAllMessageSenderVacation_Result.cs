/*
 * Carries one vacation row as plain settable properties with no logic. Request, start and end
 * moments are each kept as separate date and time strings.
 */
namespace DAL
{
    using System;
    
    public partial class GetAllMessageSenderVacation_Result
    {
        public int VacationID { get; set; }
        public int PersonID { get; set; }
        public int NorrelinID { get; set; }
        public string Title { get; set; }
        public string RequestDate { get; set; }
        public string RequestTime { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public int VacationStatusID { get; set; }
        public string Description { get; set; }
        public int TypeVacationID { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it can also hold no value.
        /// </summary>
        public Nullable<bool> ISRead { get; set; }
        public int DurationTimeVacation { get; set; }
    }
}
