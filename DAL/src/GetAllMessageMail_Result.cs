/*
 * Holds one row of a mail message listing as plain properties. Each row has a message id, title,
 * sender id, message body and registration date and time as text. The receivers are stored as a
 * single string rather than a collection.
 */
namespace DAL
{
    public class GetAllMessageMail_Result
    {
        /// <summary>
        /// MsgID is a long while SenderID is an int, so message ids and person ids have different
        /// ranges.
        /// </summary>
        private long MsgID_val;
        private string Title_val;
        private int SenderID_val;
        private string TimeRegister_val;
        private string DateRegister_val;
        private string Message_val;
        /// <summary>
        /// This is a single text value, so any split into separate receivers is left to the code
        /// that reads it.
        /// </summary>
        private string Receivers_val;

        public long MsgID
        {
            get { return this.MsgID_val; }
            set { this.MsgID_val = value; }
        }

        public string Title
        {
            get { return this.Title_val; }
            set { this.Title_val = value; }
        }

        public int SenderID
        {
            get { return this.SenderID_val; }
            set { this.SenderID_val = value; }
        }

        public string TimeRegister
        {
            get { return this.TimeRegister_val; }
            set { this.TimeRegister_val = value; }
        }

        public string DateRegister
        {
            get { return this.DateRegister_val; }
            set { this.DateRegister_val = value; }
        }

        public string Message
        {
            get { return this.Message_val; }
            set { this.Message_val = value; }
        }

        public string Receivers
        {
            get { return this.Receivers_val; }
            set { this.Receivers_val = value; }
        }
    }
}
