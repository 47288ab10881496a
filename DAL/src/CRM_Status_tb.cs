/*
 * A data-access entity for a status: title, color code, registration strings, the person id, and
 * the performance records that point to this status.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class CRM_Status_tb
    {
        /// <summary>
        /// Starts the performance collection empty, never null, so it can be added to or enumerated
        /// at once.
        /// </summary>
        public CRM_Status_tb()
        {
            this.CRM_Performance_tb = new HashSet<CRM_Performance_tb>();
        }
    
        public int StatusID { get; set; }
        public string Title { get; set; }
        public string ColorCode { get; set; }
        public string RegisterDate { get; set; }
        public string RegisterTime { get; set; }
        public int PersonID { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<CRM_Performance_tb> CRM_Performance_tb { get; set; }
    }
}
