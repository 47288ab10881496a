/*
 * Entity class for a CRM customer record with personal, contact and lead details, ten spare text
 * columns, and links to a company, a lead source, two people and a collection of performance
 * records.
 */
namespace DAL {
    using System;
    
    using System.Collections.Generic;
    
    public class CRM_Customer_tb
    {
        /// <summary>
        /// Joins Name and Family with one space. C# treats a null part as empty, so Name "Ali" with
        /// Family null gives "Ali " with a trailing space.
        /// </summary>
        public String FullName
        {
            get
            {
                return this.Name + " " + this.Family;
            }
        }
        /// <summary>
        /// These four strings are plain settable values, and nothing in this class fills them from
        /// CRM_Company_tb, CRM_HowLead_tb or the Person_tb links.
        /// </summary>
        public string CompanyName { get; set; }
        public string TitleHowLead { get; set; }
        public string NameLeaderPerson { get; set; }
        public string FamilyLeaderPerson { get; set; }
        /// <summary>
        /// Starting with an empty set lets callers add performance records to a new customer
        /// without a null check.
        /// </summary>
        public CRM_Customer_tb()
        {
            this.CRM_Performance_tb = new HashSet<CRM_Performance_tb>();
        }
    
        public int CustomerID { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string FatherName { get; set; }
        public string CertificateNumber { get; set; }
        public string MeliCode { get; set; }
        public string Mobile1 { get; set; }
        public string Phone1 { get; set; }
        public Nullable<int> Code { get; set; }
        /// <summary>
        /// Dates and times are kept as strings, so no format is checked here.
        /// </summary>
        public string BirthdayDate { get; set; }
        public string RegisterDate { get; set; }
        /// <summary>
        /// These nullable flags have three states, and null means no value was given, which is
        /// distinct from false.
        /// </summary>
        public Nullable<bool> Sex { get; set; }
        public Nullable<bool> IsMarage { get; set; }
        public string Norrelin { get; set; }
        public string Email { get; set; }
        public string PostalCode { get; set; }
        public string Area { get; set; }
        public string City { get; set; }
        public string Fax { get; set; }
        public Nullable<int> HowLead { get; set; }
        public Nullable<int> LeaderPerson { get; set; }
        public string CommentLead { get; set; }
        public string WebSite { get; set; }
        public string Country { get; set; }
        public string Shire { get; set; }
        public string Address { get; set; }
        public string Phone2 { get; set; }
        public string MarageDate { get; set; }
        public string Comment { get; set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public string Column9 { get; set; }
        public string Column10 { get; set; }
        public Nullable<int> CompanyID { get; set; }
        public string Mobile2 { get; set; }
        public Nullable<bool> Enable { get; set; }
        public string RegisterTime { get; set; }
        public int PersonID { get; set; }
    
        /// <summary>
        /// Navigation properties are virtual so Entity Framework can supply lazy-loading proxies
        /// for them.
        /// </summary>
        public virtual CRM_HowLead_tb CRM_HowLead_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual CRM_Company_tb CRM_Company_tb { get; set; }
        public virtual ICollection<CRM_Performance_tb> CRM_Performance_tb { get; set; }
    }
    
}
