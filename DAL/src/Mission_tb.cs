/*
 * Represents a mission whose start and end are stored as Persian-calendar date strings and
 * separate time strings. StartDateTime and EndDateTime both use the shared PersianCalendar field
 * to combine these into a Gregorian DateTime. FinalDurationMission formats the DurationTimeMission
 * minute count as days, hours and minutes, with Persian unit words.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DAL
{
    public partial class Mission_tb
    {
        public bool How { get; set; }

        public DateTime StartDateTime
        {
            get
            {
                // StartDate is split into its Persian year, month and day, and StartTime is parsed
                // with the current culture, e.g. 1393/01/23 becomes its Gregorian DateTime.
                string[] d = StartDate.Split('/');
                // Only the hour and minute of the parsed time are used, so any seconds are
                // dropped. An unparseable StartTime throws a FormatException.
                DateTime t = DateTime.Parse(StartTime);
                // A date with fewer than three parts throws IndexOutOfRangeException. A part out
                // of range for the Persian calendar makes ToDateTime throw.
                return pc.ToDateTime(int.Parse(d[0]), int.Parse(d[1]), int.Parse(d[2]), t.Hour, t.Minute, 0, 0);
            }
            set
            {
                
            }
        }

        public DateTime EndDateTime
        {
            get
            {
                // Converts EndDate and EndTime the same way StartDateTime converts the start.
                string[] d = EndDate.Split('/');
                DateTime t = DateTime.Parse(EndTime);
                return pc.ToDateTime(int.Parse(d[0]), int.Parse(d[1]), int.Parse(d[2]), t.Hour, t.Minute, 0, 0);
            }
            set
            {
                
            }
        }

        public string FinalDurationMission
        {
            get
            {
                // Stays null, not empty, when every part is zero. This happens for a total of 0 or
                // any negative total, since those fall into the zero branches below.
                string durationText = null;

                // Example: 1565 minutes gives 1 day and 125 minutes. That becomes 2 hours and 5
                // minutes, so the text reads "1روز2ساعت5دقیقه", with no spaces between the parts.
                int totalMinutes = DurationTimeMission;
                int day;
                int min;
                if (totalMinutes >= 1440)
                {
                    day = (totalMinutes / 1440);
                    min = (totalMinutes % 1440);
                }
                else
                {
                    day = 0;
                    min = totalMinutes;
                }

                int hour;
                int minutes;
                if (min >= 60)
                {
                    hour = (min / 60);
                    minutes = (min % 60);
                }
                else if (min <= 59 && min >= 1)
                {
                    minutes = min;
                    hour = 0;
                }
                else
                {
                    hour = 0;
                    minutes = 0;
                }

                // Zero parts are left out, so 60 minutes gives only the hour part, "1ساعت".
                if (day != 0)
                    durationText = durationText + day + "روز";

                if (hour != 0)
                    durationText = durationText + hour + "ساعت";

                if (minutes != 0)
                    durationText = durationText + minutes + "دقیقه";

                return durationText;
            }
        }

        /// <summary>
        /// Created once per instance by the field initializer and shared by both date getters.
        /// </summary>
        private PersianCalendar pc = new PersianCalendar();

        public Mission_tb()
        {
            this.MissionCitation_tb = new HashSet<MissionCitation_tb>();
        }

        public int MissionID { get; set; }
        public int PersonID { get; set; }
        public int NorrelinID { get; set; }
        public string Title { get; set; }
        public int TypeMissionID { get; set; }
        public string Destination { get; set; }
        public string RequestDate { get; set; }
        public string RequestTime { get; set; }
        /// <summary>
        /// Read as Persian year/month/day separated by '/', for example 1393/01/23.
        /// </summary>
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public int MissionStatusID { get; set; }
        public string Description { get; set; }
        public string Cause { get; set; }
        public Nullable<bool> ISRead { get; set; }
        /// <summary>
        /// A count of minutes, as FinalDurationMission divides it by 1440 and 60.
        /// </summary>
        public int DurationTimeMission { get; set; }
    
        public virtual MissionStatus_tb MissionStatus_tb { get; set; }
        public virtual TypeMission_tb TypeMission_tb { get; set; }
        public virtual ICollection<MissionCitation_tb> MissionCitation_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
