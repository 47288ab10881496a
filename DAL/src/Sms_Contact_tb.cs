/*
 * Entity class for an SMS contact that belongs to a person, with navigation collections to its
 * logs, groups and messages.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public class Sms_Contact_tb
    {
        /// <summary>
        /// The collections start as empty HashSets, so items can be added to a new contact without
        /// null checks.
        /// </summary>
        public Sms_Contact_tb()
        {
            this.Sms_Logs_tb = new HashSet<Sms_Logs_tb>();
            this.Sms_Group_tb = new HashSet<Sms_Group_tb>();
            this.Sms_Sms_tb = new HashSet<Sms_Sms_tb>();
        }

        public long ContactID { get; set; }
        public string FirstName { get; set; }


        public string LastName { get; set; }


        public string Mobile { get; set; }


        public System.DateTime DateTimeRegister { get; set; }


        public int PersonID { get; set; }


        /// <summary>
        /// Computed on each read and never stored. A null part concatenates as empty, so FirstName
        /// "X" with a null LastName gives "X ".
        /// </summary>
        public string FullName { get { return FirstName + " " + LastName; } }

        public Nullable<int> SelectContactID { get; set; }

        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Sms_Logs_tb> Sms_Logs_tb { get; set; }
        public virtual ICollection<Sms_Group_tb> Sms_Group_tb { get; set; }
        public virtual ICollection<Sms_Sms_tb> Sms_Sms_tb { get; set; }
    }
}
