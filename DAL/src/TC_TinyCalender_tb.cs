/*
 * Holds one calendar day linked to a group record: its Date, weekday, nullable holiday and
 * night-shift flags, and nullable start and end TimeSpan values for two work periods, two pause
 * periods and four overtime periods. Read-only text properties turn these into display strings.
 * DateWork converts Date to a Persian-calendar date. dayOfWeek maps the English weekday name held
 * in _dayOfWeek to a Persian name. Each ...Text property renders one TimeSpan as hours and
 * minutes. Their setters take a value and discard it, so the text changes only when the Date or
 * TimeSpan it is built from changes.
 */
using System;

namespace DAL
{
    public class TC_TinyCalender_tb
    {
        /// <summary>
        /// One PersianCalendar per object, used only by DateWork to split Date into Persian year,
        /// month and day.
        /// </summary>
        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        public string TitleGroup { get; set; }
        /// <summary>
        /// Raw weekday text read by the dayOfWeek getter, settable directly or through the
        /// dayOfWeek setter; only the seven English names Saturday to Friday, in exact case, are
        /// translated.
        /// </summary>
        public string _dayOfWeek;
        public bool NotAllow { get; set; }
        /// <summary>
        /// Formats Date as Persian year/month/day with four- and two-digit padding and a trailing
        /// space, so a Date of 21 March 2021 gives "1400/01/01 ". PersianCalendar throws
        /// ArgumentOutOfRangeException for dates before its supported minimum, which includes a
        /// default, unassigned Date.
        /// </summary>
        public string DateWork
        {
            get
            {
                return string.Format("{0:d4}/{1:d2}/{2:d2} "
                        , pc.GetYear(this.Date)
                        , pc.GetMonth(this.Date)
                        , pc.GetDayOfMonth(this.Date));
            }
            // Assignments are discarded; the text is recomputed from Date on every read.
            set
            { }

        }
        /// <summary>
        /// Reading this writes the Persian weekday name into DayName and then returns DayName, so
        /// the getter has a side effect. When _dayOfWeek is null or not one of the seven recognised
        /// names, DayName keeps whatever it already held, possibly null.
        /// </summary>
        public string dayOfWeek
        {
            get
            {
                switch (_dayOfWeek)
                {
                    case "Saturday":
                        DayName = "شنبه";
                        break;
                    case "Sunday":
                        DayName = "یکشنبه";
                        break;
                    case "Monday":
                        DayName = "دوشنبه";
                        break;
                    case "Tuesday":
                        DayName = "سه شنبه";
                        break;
                    case "Wednesday":
                        DayName = "چهارشنبه";
                        break;
                    case "Thursday":
                        DayName = "پنج شنبه";
                        break;
                    case "Friday":
                        DayName = "جمعه";
                        break;
                    default:
                        break;
                }
                return DayName;
            }
            // Stores only the English name; translation happens on each read.
            set
            { _dayOfWeek = value; }
        }
        /// <summary>
        /// Renders StartTimeWork as zero-padded hours and minutes, dropping seconds: 08:05:30
        /// becomes "08:05". Only the Hours component, 0 to 23, is used, so a span of 1 day 2 hours
        /// shows "02:00". A null value gives an empty string rather than null. Every ...Text
        /// property below repeats this pattern for its own TimeSpan.
        /// </summary>
        public string StartTimeWorkText
        {
            get
            {
                if (StartTimeWork.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimeWork.Value.Hours
                        , StartTimeWork.Value.Minutes);
                else
                    return "";
            }
            // Discarded, as with every other ...Text setter in this class.
            set
            { }

        }
        /// <summary>
        /// Same hh:mm rendering for StartTimeWork2, empty when it is null.
        /// </summary>
        public string StartTimeWork2Text
        {
            get
            {
                if (StartTimeWork2.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimeWork2.Value.Hours
                        , StartTimeWork2.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same hh:mm rendering for EndTimeWork, empty when it is null.
        /// </summary>
        public string EndTimeWorkText
        {
            get
            {
                if (EndTimeWork.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimeWork.Value.Hours
                        , EndTimeWork.Value.Minutes);
                else
                    return "";
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimeWork2.
        /// </summary>
        public string EndTimeWork2Text
        {
            get
            {
                if (EndTimeWork2.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimeWork2.Value.Hours
                        , EndTimeWork2.Value.Minutes);
                else
                    return "";
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for StartTimeOvertime; the four overtime slots are formatted
        /// independently, and none is checked against another.
        /// </summary>
        public string StartTimeOvertimeText
        {
            get
            {
                if (StartTimeOvertime.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimeOvertime.Value.Hours
                        , StartTimeOvertime.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for StartTimeOvertime2.
        /// </summary>
        public string StartTimeOvertime2Text
        {
            get
            {
                if (StartTimeOvertime2.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimeOvertime2.Value.Hours
                        , StartTimeOvertime2.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for StartTimeOvertime3.
        /// </summary>
        public string StartTimeOvertime3Text
        {
            get
            {
                if (StartTimeOvertime3.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimeOvertime3.Value.Hours
                        , StartTimeOvertime3.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for StartTimeOvertime4.
        /// </summary>
        public string StartTimeOvertime4Text
        {
            get
            {
                if (StartTimeOvertime4.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimeOvertime4.Value.Hours
                        , StartTimeOvertime4.Value.Minutes);
                else
                    return "";
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimeOvertime.
        /// </summary>
        public string EndTimeOvertimeText
        {
            get
            {
                if (EndTimeOvertime.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimeOvertime.Value.Hours
                        , EndTimeOvertime.Value.Minutes);
                else
                    return "";
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimeOvertime2.
        /// </summary>
        public string EndTimeOvertime2Text
        {
            get
            {
                if (EndTimeOvertime2.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimeOvertime2.Value.Hours
                        , EndTimeOvertime2.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimeOvertime4, declared here ahead of the slot-3 property.
        /// </summary>
        public string EndTimeOvertime4Text
        {
            get
            {
                if (EndTimeOvertime4.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimeOvertime4.Value.Hours
                        , EndTimeOvertime4.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimeOvertime3.
        /// </summary>
        public string EndTimeOvertime3Text
        {
            get
            {
                if (EndTimeOvertime3.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimeOvertime3.Value.Hours
                        , EndTimeOvertime3.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for StartTimePause.
        /// </summary>
        public string StartTimePauseText
        {
            get
            {
                if (StartTimePause.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimePause.Value.Hours
                        , StartTimePause.Value.Minutes);
                else
                    return "";
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for StartTimePause2.
        /// </summary>
        public string StartTimePause2Text
        {
            get
            {
                if (StartTimePause2.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , StartTimePause2.Value.Hours
                        , StartTimePause2.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimePause.
        /// </summary>
        public string EndTimePauseText
        {
            get
            {
                if (EndTimePause.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimePause.Value.Hours
                        , EndTimePause.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        /// <summary>
        /// Same rendering for EndTimePause2.
        /// </summary>
        public string EndTimePause2Text
        {
            get
            {
                if (EndTimePause2.HasValue)
                    return string.Format("{0:d2}:{1:d2}"
                        , EndTimePause2.Value.Hours
                        , EndTimePause2.Value.Minutes);
                else
                {
                    return "";
                }
            }
            set
            { }

        }
        public int ID { get; set; }
        public int GroupID { get; set; }
        /// <summary>
        /// Nullable start and end times; a null leaves that slot unset and its ...Text property
        /// returns an empty string.
        /// </summary>
        public TimeSpan? StartTimeWork { get; set; }
        public TimeSpan? EndTimeWork { get; set; }
        public TimeSpan? StartTimeOvertime { get; set; }
        public TimeSpan? StartTimePause { get; set; }
        public TimeSpan? EndTimeOvertime { get; set; }
        public TimeSpan? EndTimePause { get; set; }
        /// <summary>
        /// HoliDay and NightShift are nullable, so null has to be handled apart from false.
        /// </summary>
        public bool? HoliDay { get; set; }
        /// <summary>
        /// Filled in by the dayOfWeek getter but also assignable directly; a direct assignment is
        /// overwritten on the next dayOfWeek read whenever _dayOfWeek holds a recognised name.
        /// </summary>
        public string DayName { get; set; }
        public TimeSpan? StartTimeWork2 { get; set; }
        public TimeSpan? EndTimeWork2 { get; set; }
        public TimeSpan? StartTimeOvertime2 { get; set; }
        public TimeSpan? EndTimeOvertime2 { get; set; }
        public TimeSpan? StartTimePause2 { get; set; }
        public TimeSpan? EndTimePause2 { get; set; }
        public TimeSpan? StartTimeOvertime4 { get; set; }
        public TimeSpan? EndTimeOvertime4 { get; set; }
        public TimeSpan? StartTimeOvertime3 { get; set; }
        public TimeSpan? EndTimeOvertime3 { get; set; }
        public int RecordID { get; set; }
        public bool? NightShift { get; set; }
        /// <summary>
        /// Drives DateWork; only its year, month and day appear there, never its time of day.
        /// </summary>
        public DateTime Date { get; set; }
        public virtual TC_Group_tb TC_Group_tb { get; set; }
    }
}
