/*
 * Lookup entity for a status title that is shared by TC_TinyWork_tb, Aut_CorrectTraffic_tb and
 * Aut_CorrectTraffic_ResponseTraffic_tb rows.
 */
using System.Collections.Generic;

namespace DAL
{
    public class TC_StatusLog_tb
    {
        public TC_StatusLog_tb()
        {
            // All three sets start empty, so related rows can be added to a new status before
            // anything else fills them.
            this.TC_TinyWork_tb = new HashSet<TC_TinyWork_tb>();
            this.Aut_CorrectTraffic_tb = new HashSet<Aut_CorrectTraffic_tb>();
            this.Aut_CorrectTraffic_ResponseTraffic_tb = new HashSet<Aut_CorrectTraffic_ResponseTraffic_tb>();
        }

        public int ID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<TC_TinyWork_tb> TC_TinyWork_tb { get; set; }
        public virtual ICollection<Aut_CorrectTraffic_tb> Aut_CorrectTraffic_tb { get; set; }
        public virtual ICollection<Aut_CorrectTraffic_ResponseTraffic_tb> Aut_CorrectTraffic_ResponseTraffic_tb { get; set; }
    }
}
