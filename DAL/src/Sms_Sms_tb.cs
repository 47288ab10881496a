/*
 * SMS definition entity. It holds message text, scheduling fields, related collections and
 * computed Persian-calendar strings for the schedule's start and end. The constructor sets every
 * collection to an empty HashSet, so related rows can be added without null checks. StartDate,
 * EndDate, StartTime and EndTime format StartDateTime and EndDateTime in the same padded way as
 * the log entity. TitleTypeSend and TitleScheduleType are plain stored strings with no link to
 * TypeSend or TypeSchedule.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    
    public class Sms_Sms_tb
    {
        /// <summary>
        /// Used only by the four date and time getters. Each entity gets its own instance.
        /// </summary>
        private PersianCalendar pc = new PersianCalendar();

        /// <summary>
        /// Each collection starts empty rather than null, so code can call Add on a new entity
        /// right away.
        /// </summary>
        public Sms_Sms_tb()
        {
            this.KarpardazBody_tb = new HashSet<KarpardazBody_tb>();
            this.KarseparBody_tb = new HashSet<KarseparBody_tb>();
            this.MessageMailReceiver_tb = new HashSet<MessageMailReceiver_tb>();
            this.Sms_Logs_tb = new HashSet<Sms_Logs_tb>();
            this.Sms_Contact_tb = new HashSet<Sms_Contact_tb>();
        }
    
        public long SmsID { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
        public string RequestType { get; set; }
        public string RequestID { get; set; }
        public System.DateTime DateTimeRegister { get; set; }
        public int PersonID { get; set; }
        public string WeekDays { get; set; }
        public Nullable<int> MonthDay { get; set; }
        public Nullable<int> TypeSchedule { get; set; }
        public System.DateTime StartDateTime { get; set; }
        public System.DateTime EndDateTime { get; set; }
        public int TypeSend { get; set; }
        public Nullable<int> RecurseEvery { get; set; }
        public Nullable<int> FromMonthOrYear { get; set; }

        public string StartDate
        {
            get
            {
                // Month and day are Persian-calendar values, so they differ from the Gregorian
                // parts of StartDateTime. For example, Persian year 1403, month 1, day 1 shows as
                // 1403/01/01.
                return string.Format("{0:d4}/{1:d2}/{2:d2}", pc.GetYear(StartDateTime), pc.GetMonth(StartDateTime), pc.GetDayOfMonth(StartDateTime));
            }
        }
        public string EndDate
        {
            get
            {
                // Formatted the same way as StartDate, but from EndDateTime.
                return string.Format("{0:d4}/{1:d2}/{2:d2}", pc.GetYear(EndDateTime), pc.GetMonth(EndDateTime), pc.GetDayOfMonth(EndDateTime));
            }
        }
        public string StartTime
        {
            get
            {
                // Only hours and minutes are shown. Two start times that differ only in seconds
                // display the same.
                return string.Format("{0:d2}:{1:d2}", pc.GetHour(StartDateTime), pc.GetMinute(StartDateTime));
            }
        }
        public string EndTime
        {
            get
            {
                return string.Format("{0:d2}:{1:d2}", pc.GetHour(EndDateTime), pc.GetMinute(EndDateTime));
            }
        }

        /// <summary>
        /// The getter and setter do no work. The value is never derived from TypeSend here, so
        /// whoever builds the entity must set it.
        /// </summary>
        private string _TitleTypeSend;
        public string TitleTypeSend
        {
            get { return _TitleTypeSend; }
            set { _TitleTypeSend = value;  }
        }

        /// <summary>
        /// Like TitleTypeSend, this is only stored and is not filled from TypeSchedule in this
        /// class.
        /// </summary>
        private string _TitleScheduleType;
        public string TitleScheduleType
        {
            get { return _TitleScheduleType; }
            set { _TitleScheduleType = value; }
        }

        #region new
        /// <summary>
        /// The navigation properties are virtual, which lets Entity Framework proxies load them
        /// lazily. That load works only while the entity's context is still open.
        /// </summary>
        public virtual ICollection<KarpardazBody_tb> KarpardazBody_tb { get; set; }
        public virtual ICollection<KarseparBody_tb> KarseparBody_tb { get; set; }
        public virtual ICollection<MessageMailReceiver_tb> MessageMailReceiver_tb { get; set; }
        public virtual ICollection<Sms_Logs_tb> Sms_Logs_tb { get; set; }
        public virtual Sms_TypeSchedule_tb Sms_TypeSchedule_tb { get; set; }
        public virtual Sms_TypeSend_tb Sms_TypeSend_tb { get; set; }
        public virtual ICollection<Sms_Contact_tb> Sms_Contact_tb { get; set; }
        #endregion


    }
}
