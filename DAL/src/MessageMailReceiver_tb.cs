/*
 * Links one message to one receiving person, with a read flag and an optional SMS.
 */
namespace DAL
{
    using System;
    
    public class MessageMailReceiver_tb
    {
        /// <summary>
        /// Non-nullable pair matching the MessageMail_tb and Person_tb references below.
        /// </summary>
        public long MsgID { get; set; }
        public int ReceiverID { get; set; }
        public bool IsRead { get; set; }
        public Nullable<long> SmsID { get; set; }
    
        public virtual MessageMail_tb MessageMail_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Sms_Sms_tb Sms_Sms_tb { get; set; }
    }
}
