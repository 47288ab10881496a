/*
 * Holds one vacation request row: who asked, its status and type, and its request, start and end
 * dates and times. The dates and times are stored as strings, which Vacation_tb.Times parses.
 * Virtual properties link the row to related rows, two of them to other Vacation_tb rows.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public partial class Vacation_tb
    {
        public Vacation_tb()
        {
            // Starts with an empty set so that new instances never have a null citation
            // collection.
            this.VacationCitation_tb = new HashSet<VacationCitation_tb>();
        }

        public int VacationID { get; set; }
        public int PersonID { get; set; }
        public int NorrelinID { get; set; }
        public string Title { get; set; }
        public string RequestDate { get; set; }
        public string RequestTime { get; set; }
        /// <summary>
        /// Parsed by StartDateTime as Persian year/month/day separated by '/'.
        /// </summary>
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public int VacationStatusID { get; set; }
        public string Description { get; set; }
        public int TypeVacationID { get; set; }
        public Nullable<bool> ISRead { get; set; }
        /// <summary>
        /// Read as minutes by FinalDurationVacation; 1440 counts as one day.
        /// </summary>
        public int DurationTimeVacation { get; set; }

        public virtual TypeVacation_tb TypeVacation_tb { get; set; }
        public virtual Vacation_tb Vacation_tb1 { get; set; }
        public virtual Vacation_tb Vacation_tb2 { get; set; }
        public virtual VacationStatus_tb VacationStatus_tb { get; set; }
        public virtual ICollection<VacationCitation_tb> VacationCitation_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
