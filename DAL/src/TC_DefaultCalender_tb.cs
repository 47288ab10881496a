/*
 * Holds one default calendar day with its day name, and exposes its date as Persian-calendar text.
 */
using System;
using System.Globalization;

namespace DAL
{
    public class TC_DefaultCalender_tb
    {
        public string DateFarsi
        {
            get
            {
                PersianCalendar pc = new PersianCalendar();
                // Reads Date.Value, so a null Date throws; the output is a four-digit year and a
                // two-digit month and day, separated by slashes.
                return string.Format("{0:d4}/{1:d2}/{2:d2}",
                                                pc.GetYear(Date.Value),
                                                pc.GetMonth(Date.Value),
                                                pc.GetDayOfMonth(Date.Value));
            }

        }
        public int ID { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string DayName { get; set; }
    }
}
