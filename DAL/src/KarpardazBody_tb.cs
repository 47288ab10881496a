/*
 * Stores one record: register, seeing and offer dates and times as plain strings, a condition, a
 * description, a read flag, and optional agreement and SMS links.
 */
namespace DAL
{
    using System;
    
    public class KarpardazBody_tb
    {
        public long KarpardazBodyID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string DateSeeing { get; set; }
        public string TimeSeeing { get; set; }
        public Nullable<int> AgreementID { get; set; }
        public string DateOffer { get; set; }
        public string Condition { get; set; }
        public string Description { get; set; }
        public bool IsRead { get; set; }
        public Nullable<long> SmsID { get; set; }
    
        public virtual AgreementKarsepari_tb AgreementKarsepari_tb { get; set; }
        /// <summary>
        /// No ID property in this class backs this reference, while KarseparBody_tb holds the
        /// matching reverse reference.
        /// </summary>
        public virtual KarseparBody_tb KarseparBody_tb { get; set; }
        public virtual Sms_Sms_tb Sms_Sms_tb { get; set; }
    }
}
