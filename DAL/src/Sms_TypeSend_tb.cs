/*
 * Lookup entity that names a send type and collects its messages, beginning with an empty set.
 */
using System.Collections.Generic;

namespace DAL
{
    public class Sms_TypeSend_tb
    {
        public Sms_TypeSend_tb()
        {
            this.Sms_Sms_tb = new HashSet<Sms_Sms_tb>();
        }

        public int ID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<Sms_Sms_tb> Sms_Sms_tb { get; set; }
    }
}
