/*
 * A data-access entity for a company record: its scalar columns, the link to the owning person,
 * and navigation to an owner type and to the customers that reference the company. The constructor
 * only prepares the customer collection, and nothing here reads or validates the other values.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class CRM_Company_tb
    {
        /// <summary>
        /// Extra text field kept beside the numeric TypeOwner; nothing in this class fills it, so
        /// callers must set it themselves.
        /// </summary>
        public string TitleTypeOwner { get; set; }

        /// <summary>
        /// The customer collection starts empty rather than null, so callers can add to or
        /// enumerate it on a new instance without a null check.
        /// </summary>
        public CRM_Company_tb()
        {
            this.CRM_Customer_tb = new HashSet<CRM_Customer_tb>();
        }
    
        public int CompanyID { get; set; }
        public string Name { get; set; }
        public string NumberRegister { get; set; }
        public string EconomicCode { get; set; }
        /// <summary>
        /// Dates and times in this class are stored as strings, so nothing here checks their format
        /// or lets them be compared as dates.
        /// </summary>
        public string DateCreate { get; set; }
        /// <summary>
        /// Nullable, so a company can exist with no owner type value.
        /// </summary>
        public Nullable<int> TypeOwner { get; set; }
        public string Country { get; set; }
        public string Shire { get; set; }
        public string City { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string DateRegister { get; set; }
        public string Email { get; set; }
        public string PostalCode { get; set; }
        public string Area { get; set; }
        public string Fax { get; set; }
        public string WebSite { get; set; }
        public string Address { get; set; }
        public string RegisterTime { get; set; }
        /// <summary>
        /// Not nullable, so every company carries a person id, with 0 as the default when none is
        /// assigned.
        /// </summary>
        public int PersonID { get; set; }
    
        public virtual CRM_TypeOwner_tb CRM_TypeOwner_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<CRM_Customer_tb> CRM_Customer_tb { get; set; }
    }
}
