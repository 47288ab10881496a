/*
 * Holds one day's attendance result for a person: nullable TimeSpan balances for absence,
 * presence, break, vacation, overtime and mission, separate double totals, and read-only text
 * forms built from the date and the balances. The date becomes Persian year/month/day text through
 * a calendar instance the object keeps. Each balance becomes hours:minutes text, or an empty
 * string when it has no value.
 */
using System;
using System.Globalization;

namespace DAL
{
    public class TC_ResultsLog_tb
    {
        /// <summary>
        /// One calendar per instance, reused by the DateTime property on every read.
        /// </summary>
        private PersianCalendar pc = new PersianCalendar();
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Inside this class the name DateTime means the string property below, so the type has to
        /// be written as System.DateTime here.
        /// </summary>
        public System.DateTime Date { get; set; }
        public Nullable<int> PersonID { get; set; }
        public Nullable<System.TimeSpan> BalanceAbsence { get; set; }
        public Nullable<System.TimeSpan> BalancePresence { get; set; }
        public Nullable<System.TimeSpan> BalanceBreak { get; set; }
        public Nullable<System.TimeSpan> BalanceVacation { get; set; }
        public Nullable<System.TimeSpan> BalanceOverTime { get; set; }
        public Nullable<System.TimeSpan> BalanceMission { get; set; }
        public double Sum { get; set; }
        public double TotalDelay { get; set; }
        public double TotalOVERTIME { get; set; }
        public double TotalABSENCE { get; set; }
        public double TotalPRESENCE { get; set; }
        public double TotalBREAK { get; set; }
        public double TotalMission { get; set; }
        public double TotalVacation { get; set; }

        /// <summary>
        /// Formats Date, not the current time, as a four-digit year and a two-digit month and day
        /// in the Persian calendar.
        /// </summary>
        public string DateTime
        {
            get
            {
                return string.Format("{0:d4}/{1:d2}/{2:d2}", pc.GetYear(Date), pc.GetMonth(Date),
                                     pc.GetDayOfMonth(Date));
            }
        }

        public string TotalOvertimeText
        {
            get
            {
                // Only the Hours and Minutes components are used, so whole days are dropped: one
                // day, two hours and five minutes gives "02:05".
                return BalanceOverTime.HasValue
                           ? string.Format("{0:d2}:{1:d2}", BalanceOverTime.Value.Hours,
                                           BalanceOverTime.Value.Minutes)
                           : "";
            }
        }
        public string TotalABSENCEText
        {
            get
            {
                // Follows the same hours:minutes rule as overtime, and a null balance gives an
                // empty string rather than "00:00".
                return BalanceAbsence.HasValue
                           ? string.Format("{0:d2}:{1:d2}", BalanceAbsence.Value.Hours,
                                           BalanceAbsence.Value.Minutes)
                           : "";
            }
        }
        public string TotalPRESENCEText
        {
            get
            {
                return BalancePresence.HasValue
                           ? string.Format("{0:d2}:{1:d2}", BalancePresence.Value.Hours,
                                           BalancePresence.Value.Minutes)
                           : "";
            }
        }
        public string TotalBREAKText
        {
            get
            {
                return BalanceBreak.HasValue
                           ? string.Format("{0:d2}:{1:d2}", BalanceBreak.Value.Hours,
                                           BalanceBreak.Value.Minutes)
                           : "";
            }
        }
        public string TotalMissionText
        {
            get
            {
                return BalanceMission.HasValue
                           ? string.Format("{0:d2}:{1:d2}", BalanceMission.Value.Hours,
                                           BalanceMission.Value.Minutes)
                           : "";
            }
        }
        public string TotalVacationText
        {
            get
            {
                // As with the other balance texts, any TimeSpan of 24 hours or more loses its day
                // part here.
                return BalanceVacation.HasValue
                           ? string.Format("{0:d2}:{1:d2}", BalanceVacation.Value.Hours,
                                           BalanceVacation.Value.Minutes)
                           : "";
            }
        }

        public virtual Person_tb Person_tb { get; set; }
    }
}
