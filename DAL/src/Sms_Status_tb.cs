/*
 * Lookup entity that names a status and gathers the log rows carrying it; the collection starts
 * empty.
 */
using System.Collections.Generic;

namespace DAL
{
    public class Sms_Status_tb
    {
        public Sms_Status_tb()
        {
            this.Sms_Logs_tb = new HashSet<Sms_Logs_tb>();
        }

        public int StatusID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<Sms_Logs_tb> Sms_Logs_tb { get; set; }
    }
}
