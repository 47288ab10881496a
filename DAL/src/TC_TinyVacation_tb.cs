/*
 * Holds a person's vacation on one Date with optional start and end times, exposing combined start
 * and end DateTime values.
 */
using System;

namespace DAL
{
    public class TC_TinyVacation_tb
    {
        /// <summary>
        /// Returned only when the matching StartTime or EndTime is null; until assigned they hold
        /// DateTime.MinValue.
        /// </summary>
        DateTime _StartDateTime;
        DateTime _EndDateTime;
        /// <summary>
        /// When StartTime has a value, the result is rebuilt from Date and that time, and any
        /// assigned value is hidden; otherwise the last assigned value is returned unchanged.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                if (StartTime.HasValue)
                    return new DateTime(Date.Year, Date.Month, Date.Day, StartTime.Value.Hours, StartTime.Value.Minutes, StartTime.Value.Seconds);
                else
                    return _StartDateTime;
            }
            set
            {
                _StartDateTime = value;
            }
        }
        /// <summary>
        /// Same rule, using EndTime and _EndDateTime.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {

                if (EndTime.HasValue)
                    return new DateTime(Date.Year, Date.Month, Date.Day, EndTime.Value.Hours, EndTime.Value.Minutes, EndTime.Value.Seconds);
                else
                    return _EndDateTime;
            }
            set
            {
                _EndDateTime = value;
            }
        }
        public int VacationID { get; set; }
        public int PersonID { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
