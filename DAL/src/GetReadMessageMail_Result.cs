/*
 * Has the same properties as GetNoReadMessageMail_Result but is a separate type, so converting
 * between them means copying each field.
 */
namespace DAL
{
    public partial class GetReadMessageMail_Result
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
