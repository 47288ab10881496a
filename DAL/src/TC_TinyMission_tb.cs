/*
 * Holds a person's mission on one Date with optional start and end times, and exposes both as full
 * DateTime values built from Date on every read.
 */
using System;

namespace DAL
{
    public class TC_TinyMission_tb
    {
        /// <summary>
        /// Joins Date's year, month and day with StartTime's hours, minutes and seconds; a null
        /// StartTime falls back to midnight. Days in the TimeSpan are dropped. Assignments have no
        /// effect.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                if (StartTime.HasValue)
                    return new DateTime(Date.Year, Date.Month, Date.Day, StartTime.Value.Hours, StartTime.Value.Minutes, StartTime.Value.Seconds);
                else
                    return new DateTime(Date.Year, Date.Month, Date.Day, 00, 00, 00);
            }
            set
            { }
        }
        /// <summary>
        /// A null EndTime falls back to 23:59:59 on the same day, so Date 10 May 2021 with no
        /// EndTime gives 10 May 2021 23:59:59.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                if (EndTime.HasValue)
                    return new DateTime(Date.Year, Date.Month, Date.Day, EndTime.Value.Hours, EndTime.Value.Minutes, EndTime.Value.Seconds);
                else
                    return new DateTime(Date.Year, Date.Month, Date.Day, 23, 59, 59);
            }
            set
            { }
        }
        public int MissionID { get; set; }
        public int PersonID { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
