/*
 * Holds one receiver entry of a message, pairing MsgID and ReceiverID with read state and display
 * fields.
 */
namespace DAL
{
    using System;
    
    public partial class GetReceiversOneMessageMail_Result
    {
        public long MsgID { get; set; }
        public int ReceiverID { get; set; }
        public bool IsRead { get; set; }
        public Nullable<long> SmsID { get; set; }
        public string PicPath { get; set; }
        public string FullName { get; set; }
    }
}
