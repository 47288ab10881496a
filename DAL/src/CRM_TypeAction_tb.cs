/*
 * Entity class for a CRM action type, with its stored options and performance records, plus eight
 * read-only flags that report true for every instance.
 */
namespace DAL {
    using System;
    
    using System.Collections.Generic;
    
    public class CRM_TypeAction_tb
    {
        /// <summary>
        /// StartDate through SMS have only a getter returning true, so they never change with
        /// stored data, unlike the settable nullable Service, Product and EndDate.
        /// </summary>
        public bool StartDate
        {
            get { return true; }

        }
        public bool PersonelComment
        {
            get { return true; }


        }
        public bool PublicComment
        {
            get { return true;}

        }

        public bool Result
        {
            get { return true; }


        }

        public bool Status
        {
            get { return true; }


        }
        public bool Customer
        {
            get { return true; }


        }
        public bool Reminder
        {
            get { return true; }


        }

        public bool SMS
        {
            get { return true; }


        }
        /// <summary>
        /// The performance set starts empty so a new action type can take records without a null
        /// check.
        /// </summary>
        public CRM_TypeAction_tb()
        {
            this.CRM_Performance_tb = new HashSet<CRM_Performance_tb>();
        }
    
        public int ActionID { get; set; }
        public string Name { get; set; }
        public Nullable<bool> Service { get; set; }
        public Nullable<bool> Product { get; set; }
        public Nullable<bool> EndDate { get; set; }
        public string RegisterDate { get; set; }
        public string RegisterTime { get; set; }
        public int PersonID { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<CRM_Performance_tb> CRM_Performance_tb { get; set; }
    }
    
}
