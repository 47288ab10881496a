/*
 * Holds one reminder appointment for a person, with its start and end, recurrence text, status
 * flags and an optional request link, and exposes the stored snooze text as a TimeSpan.
 */
using System;

namespace DAL
{
    public class Rem_Appointment_tb
    {
        public Guid AppID { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string RecurrenceRule { get; set; }
        public string RequestType { get; set; }
        public Nullable<long> RequestID { get; set; }
        public string Description { get; set; }
        public int StatusID { get; set; }
        public bool Dismissed { get; set; }
        public string Snoozed { get; set; }
        public int PersonID { get; set; }
        public DateTime DateRegister { get; set; }
        public Nullable<long> ID { get; set; }

        public TimeSpan Snoozedd
        {
            // Parses on every read, so "00:10:00" gives ten minutes, while null or malformed text
            // throws.
            get { return TimeSpan.Parse(Snoozed); }
        }

        public virtual Person_tb Person_tb { get; set; }
    }
}
