/*
 * Lookup entity that gives a status title and the KarsepariHeader_tb rows linked to it; the
 * collection begins empty.
 */
using System.Collections.Generic;

namespace DAL
{
    public class StatusKarsepari_tb
    {
        public StatusKarsepari_tb()
        {
            this.KarsepariHeader_tb = new HashSet<KarsepariHeader_tb>();
        }

        public int StatusID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<KarsepariHeader_tb> KarsepariHeader_tb { get; set; }
    }
}
