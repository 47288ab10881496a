/*
 * Entity for a titled contact group that belongs to a person, with its registration time and its
 * contacts.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public class Sms_Group_tb
    {
        public Sms_Group_tb()
        {
            // Starting with an empty set lets callers add contacts to a new group at once.
            this.Sms_Contact_tb = new HashSet<Sms_Contact_tb>();
        }

        public long GroupID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateTimeRegister { get; set; }
        public int PersonID { get; set; }

        public virtual ICollection<Sms_Contact_tb> Sms_Contact_tb { get; set; }
    }
}
