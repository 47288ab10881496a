/*
 * Row with a message id, its text, a byte status code and one mobile number.
 */
namespace DAL
{
    public class SmsForSend_vw
    {
        public long SmsID { get; set; }
        public string Message { get; set; }
        public byte StatusSmsID { get; set; }
        public string Mobile1 { get; set; }
    }
}
