/*
 * Holds one mail message row. Receivers is a single string, not a collection, and date and time
 * are separate strings.
 */
namespace DAL
{
    public partial class GetNoReadMessageMail_Result
    {
        public long MsgID { get; set; }
        public string Title { get; set; }
        public int SenderID { get; set; }
        public string TimeRegister { get; set; }
        public string DateRegister { get; set; }
        public string Message { get; set; }
        public string Receivers { get; set; }
    }
}
