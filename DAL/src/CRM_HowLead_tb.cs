/*
 * Entity with an ID and a title; its constructor starts the related CRM_Customer_tb collection as
 * an empty set.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class CRM_HowLead_tb
    {
        public CRM_HowLead_tb()
        {
            this.CRM_Customer_tb = new HashSet<CRM_Customer_tb>();
        }
    
        public int ID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<CRM_Customer_tb> CRM_Customer_tb { get; set; }
    }
}
