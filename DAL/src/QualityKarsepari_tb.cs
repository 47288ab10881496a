/*
 * Plain entity: QualityID and Title, with their KarsepariHeader_tb rows.
 */
using System.Collections.Generic;

namespace DAL
{
    public class QualityKarsepari_tb
    {
        public QualityKarsepari_tb()
        {
            // The collection is never null on a new instance, so headers can be added at once.
            this.KarsepariHeader_tb = new HashSet<KarsepariHeader_tb>();
        }

        public int QualityID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<KarsepariHeader_tb> KarsepariHeader_tb { get; set; }
    }
}
