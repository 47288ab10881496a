/*
 * Holds one log entry for a person, keeping the raw timestamp and deriving Persian-calendar date
 * and 24-hour time strings from it on each read, alongside stored registration details, an editor
 * link and three person references.
 */
using System;
using System.Globalization;

namespace DAL
{
    public class TC_Log_tb
    {
        public string Date
        {
            get
            {
                PersianCalendar pc = new PersianCalendar();
                // The year is padded to four digits and the month and day to two, joined by
                // slashes.
                return string.Format("{0:d4}/{1:d2}/{2:d2}",
                                                pc.GetYear(DateTime),
                                                pc.GetMonth(DateTime),
                                                pc.GetDayOfMonth(DateTime));
            }
        }
        public string Time
        {
            get
            {
                PersianCalendar pc = new PersianCalendar();
                // GetHour returns 0 to 23, so this is 24-hour hours:minutes text, and seconds are
                // dropped.
                return string.Format("{0:d2}:{1:d2}",
                                                pc.GetHour(DateTime),
                                                pc.GetMinute(DateTime));
            }
        }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int ID { get; set; }
        public System.DateTime DateTime { get; set; }
        public int PersonID { get; set; }
        public string TypeAdd { get; set; }
        public string TypeEdit { get; set; }
        public Nullable<int> RegisterID { get; set; }
        public string RegisterDate { get; set; }
        public string RegisterTime { get; set; }
        public Nullable<int> EditorID { get; set; }
        public Nullable<bool> Vorood { get; set; }

        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }

        /// <summary>
        /// Both constants are compiled into any code that reads them, so changing their text
        /// requires rebuilding the callers.
        /// </summary>
        public const string Automatic = "اتوماتیک";
        public const string Manual = "دستی";
    }
}
