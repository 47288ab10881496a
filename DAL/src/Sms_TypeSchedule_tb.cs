/*
 * Lookup entity that names a schedule type and gathers the messages using it; the set starts
 * empty.
 */
using System.Collections.Generic;

namespace DAL
{
    public class Sms_TypeSchedule_tb
    {
        public Sms_TypeSchedule_tb()
        {
            this.Sms_Sms_tb = new HashSet<Sms_Sms_tb>();
        }

        public int TypeID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<Sms_Sms_tb> Sms_Sms_tb { get; set; }
    }
}
