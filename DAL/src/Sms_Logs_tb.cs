/*
 * SMS log entity. It adds read-only properties that show the maturity and send timestamps as
 * Persian-calendar text, using the instance's PersianCalendar. Dates come out as zero-padded
 * yyyy/MM/dd and times as HH:mm. Both send values return an empty string while DateTimeSend is
 * null.
 */
using System;
using System.Globalization;

namespace DAL
{
    using System;
    
    public class Sms_Logs_tb
    {
        public string DateMaturity
        {
            get
            {
                // d4 and d2 pad with zeros, so Persian year 1402, month 5, day 3 becomes
                // 1402/05/03.
                return string.Format("{0:d4}/{1:d2}/{2:d2}", pc.GetYear(DateTimeMaturity), pc.GetMonth(DateTimeMaturity), pc.GetDayOfMonth(DateTimeMaturity));
            }
        }

        public string DateSend
        {
            get
            {
                // The check is needed because casting a null Nullable DateTime throws
                // InvalidOperationException.
                if (DateTimeSend != null)
                    return string.Format("{0:d4}/{1:d2}/{2:d2}", pc.GetYear((System.DateTime)DateTimeSend), pc.GetMonth((System.DateTime)DateTimeSend), pc.GetDayOfMonth((System.DateTime)DateTimeSend));
                else
                    return "";
            }
        }

        public string TimeMaturity
        {
            get
            {
                // Seconds are dropped and hours run from 0 to 23, so 7:05:59 in the evening shows
                // as 19:05.
                return string.Format("{0:d2}:{1:d2}", pc.GetHour(DateTimeMaturity), pc.GetMinute(DateTimeMaturity));
            }
        }

        public string TimeSend
        {
            get
            {
                if (DateTimeSend != null)
                    return string.Format("{0:d2}:{1:d2}", pc.GetHour((System.DateTime)DateTimeSend), pc.GetMinute((System.DateTime)DateTimeSend));
                else
                    return "";
            }
        }

        public string TitleStatus { get; set; }
        public string ContactName { get; set; }
        public string ContactFamily { get; set; }
        public long SmsID { get; set; }
        public long ContactID { get; set; }
        public System.DateTime DateTimeMaturity { get; set; }
        public Nullable<System.DateTime> DateTimeSend { get; set; }
        public string TitleMessage { get; set; }
        public string Message { get; set; }
        public int StatusID { get; set; }
        public int PersonID { get; set; }
        public string Mobile { get; set; }
        public string TypeSend { get; set; }

        public virtual Sms_Status_tb Sms_Status_tb { get; set; }
        public virtual Sms_Contact_tb Sms_Contact_tb { get; set; }
        public virtual Sms_Sms_tb Sms_Sms_tb { get; set; }

        /// <summary>
        /// Each entity holds its own calendar instance, used only by the formatting getters above.
        /// </summary>
        private PersianCalendar pc = new PersianCalendar();

    }
}
