/*
 * Holds one work interval for a person between StartDateTime and EndDateTime, together with names,
 * status text, register and editor details. Read-only string properties present the interval in
 * the Persian calendar: StartDate and EndDate give year/month/day, and StartTime and EndTime give
 * hours and minutes. Each is computed from the stored DateTime on every read and has no setter.
 */
using System;

namespace DAL
{
    public class TC_TinyWork_tb
    {
        /// <summary>
        /// Integer codes 1 and 2, exposed as Daily and Hourly.
        /// </summary>
        public const int Daily = 1;
        public const int Hourly = 2;

        /// <summary>
        /// Persian labels held as static fields shared by every instance, not as constants.
        /// </summary>
        public static string Automatic = "اتوماتیک";
        public static string Manual = "دستی";
        /// <summary>
        /// Per-object PersianCalendar used by all four formatted properties.
        /// </summary>
        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string TitleStatus { get; set; }
        /// <summary>
        /// For example, StartDateTime 21 March 2021 08:30 gives StartDate "1400/01/01" and
        /// StartTime "08:30", with no trailing space. A default StartDateTime lies below
        /// PersianCalendar's supported range and throws.
        /// </summary>
        public string StartDate
        {
            get
            {
                return string.Format("{0:d4}/{1:d2}/{2:d2}"
                        , pc.GetYear(this.StartDateTime)
                        , pc.GetMonth(this.StartDateTime)
                        , pc.GetDayOfMonth(this.StartDateTime));
            }
        }
        /// <summary>
        /// PersianCalendar's GetHour and GetMinute return the DateTime's own hour and minute, so
        /// only the date part depends on the calendar; seconds are dropped.
        /// </summary>
        public string StartTime
        {
            get
            {
                return string.Format("{0:d2}:{1:d2}"
                        , this.pc.GetHour(this.StartDateTime)
                        , this.pc.GetMinute(this.StartDateTime));
            }
        }
        /// <summary>
        /// EndDate and EndTime apply the same formatting to EndDateTime.
        /// </summary>
        public string EndDate
        {
            get
            {
                return string.Format("{0:d4}/{1:d2}/{2:d2}"
                        , pc.GetYear(this.EndDateTime)
                        , pc.GetMonth(this.EndDateTime)
                        , pc.GetDayOfMonth(this.EndDateTime));
            }
        }
        public string EndTime
        {
            get
            {
                return string.Format("{0:d2}:{1:d2}"
                        , this.pc.GetHour(this.EndDateTime)
                        , this.pc.GetMinute(this.EndDateTime));
            }
        }
        public int ID { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public int PersonID { get; set; }
        /// <summary>
        /// RegisterID and EditorID are nullable; RegisterDate and RegisterTime are kept as strings,
        /// not DateTime.
        /// </summary>
        public int? RegisterID { get; set; }
        public string RegisterDate { get; set; }
        public string RegisterTime { get; set; }
        public int? EditorID { get; set; }
        public string TypeAdd { get; set; }
        public string TypeEdit { get; set; }
        public int? StatusID { get; set; }
        public virtual TC_StatusLog_tb TC_StatusLog_tb { get; set; }
        /// <summary>
        /// Three separate Person_tb references sit alongside the three person-related ids PersonID,
        /// RegisterID and EditorID.
        /// </summary>
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }
    }
}
