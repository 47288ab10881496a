/*
 * Stores one record under a header: register, seeing and due dates and times as strings, an
 * optional priority and SMS, a description and a read flag.
 */
namespace DAL
{
    using System;
    
    public class KarseparBody_tb
    {
        public long KarseparBodyID { get; set; }
        /// <summary>
        /// Unlike PriorityID and SmsID this is not nullable, so it always holds a value, 0 if never
        /// set.
        /// </summary>
        public long KarsepariHeaderID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string DateSeeing { get; set; }
        public string TimeSeeing { get; set; }
        public string DateDo { get; set; }
        public Nullable<int> PriorityID { get; set; }
        public string Description { get; set; }
        public bool IsRead { get; set; }
        public Nullable<long> SmsID { get; set; }
    
        public virtual KarpardazBody_tb KarpardazBody_tb { get; set; }
        public virtual KarsepariHeader_tb KarsepariHeader_tb { get; set; }
        public virtual PriorityKarsepari_tb PriorityKarsepari_tb { get; set; }
        public virtual Sms_Sms_tb Sms_Sms_tb { get; set; }
    }
}
