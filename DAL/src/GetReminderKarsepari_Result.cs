/*
 * Holds one reminder row tied to a Karsepari header through KarsepariHeaderID. Remind and register
 * moments are each separate date and time strings, and Type is free text.
 */
namespace DAL
{
    using System;
    
    public partial class GetReminderKarsepari_Result
    {
        public long ReminderID { get; set; }
        public int PersonID { get; set; }
        public string DateRemind { get; set; }
        public string TimeRemind { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public long KarsepariHeaderID { get; set; }
    }
}
