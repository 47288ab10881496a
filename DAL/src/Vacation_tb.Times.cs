/*
 * Adds computed members to Vacation_tb. StartDateTime and EndDateTime combine a Persian-calendar
 * date string in year/month/day form with a time string, and turn the result into a DateTime
 * through a PersianCalendar held per instance. FinalDurationVacation reads DurationTimeVacation as
 * minutes and renders it as days, hours and minutes.
 */
using System;
using System.Globalization;
namespace DAL
{
    public partial class Vacation_tb
    {
        /// <summary>
        /// Plain flag with no logic attached.
        /// </summary>
        public bool How { get; set; }
        public DateTime StartDateTime
        {
            get
            {
               
                // StartDate is split into its Persian year, month and day, and StartTime is parsed
                // with the current culture; a parse failure throws from this getter.
                string[] d = StartDate.Split('/');
                DateTime t = DateTime.Parse(StartTime);
                // The parts must form a valid Persian date, or ToDateTime throws
                // ArgumentOutOfRangeException. Seconds are set to zero, so any seconds in
                // StartTime are dropped.
                return pc.ToDateTime(int.Parse(d[0]), int.Parse(d[1]), int.Parse(d[2]), t.Hour, t.Minute, 0, 0);
            }
            // The empty setter discards any assigned value, and the getter always recomputes from
            // StartDate and StartTime.
            set { }
        }
        public DateTime EndDateTime
        {
            get
            {
                // Same parsing as StartDateTime. A date with fewer than three parts throws
                // IndexOutOfRangeException.
                string[] d = EndDate.Split('/');
                DateTime t = DateTime.Parse(EndTime);
                return pc.ToDateTime(int.Parse(d[0]), int.Parse(d[1]), int.Parse(d[2]), t.Hour, t.Minute, 0, 0);
            }
            set { }
        }


        public string FinalDurationVacation
        {
            get
            {
                string FinalDurationVac = null;
                // Example: 1505 minutes gives 1 day and 65 minutes, then 1 hour and 5 minutes.
                // Each number is followed directly by its Persian unit word, with no space in
                // between.
                int time = this.DurationTimeVacation;

                int d, m;
                if (time >= 1440)
                {
                     d = time / 1440;
                     m = time % 1440;
                }
                else
                {
                    d = 0;
                    m = time;
                }
                int h, min;
                if (m >= 60)
                {
                    h = m / 60;
                    min = m % 60;
                }
                else if (m < 60 && m >= 1)
                {
                    min = m;
                    h = 0;
                }
                else
                {
                    // Zero or negative minutes land here.
                    h = 0;
                    min = 0;

                }

                // Units equal to zero are skipped. When all three are zero, as for a duration of
                // 0, the result stays null.
                if (d != 0)
                    FinalDurationVac += d + "روز";
                if (h != 0)
                    FinalDurationVac += h + "ساعت";
                if (min != 0)
                    FinalDurationVac += min + "دقیقه";

                return FinalDurationVac;
            }

        }

       /// <summary>
       /// Created for each instance and used only by the two date getters.
       /// </summary>
       private PersianCalendar pc=new PersianCalendar();   

    }
}
