/*
 * Holds one product record as plain get/set properties over private fields, with no validation or
 * logic of its own. The product links to its owning person twice: once as the PersonID number and
 * once as the Person_tb object reference. Nothing in this class keeps those two in step, so a
 * caller that changes one must set the other itself. Its performance records live in a collection
 * that the constructor creates empty.
 */
namespace DAL{
    using System.Collections.Generic;
    
    public class CRM_Product_tb
    {
        private int ID_val;
        private string Code_val;
        private string Name_val;
        /// <summary>
        /// Dates and times are kept as free text with no enforced format, so comparing or sorting
        /// them only follows string order.
        /// </summary>
        private string RegisterDate_val;
        private string ProductDate_val;
        private string Comment_val;
        private string RegisterTime_val;
        private int PersonID_val;
        private Person_tb Person_tb_val;
        private ICollection<CRM_Performance_tb> CRM_Performance_tb_val;
    
        /// <summary>
        /// Starting with an empty HashSet lets a new product be enumerated or added to without a
        /// null check. The setter can still replace the collection, including with null.
        /// </summary>
        public CRM_Product_tb()
        {
            this.CRM_Performance_tb = new HashSet<CRM_Performance_tb>();
        }
    
       public int ID
        {
            get { return this.ID_val; }
            set { this.ID_val = value; }
        }

       public string Code
        {
            get { return this.Code_val; }
            set { this.Code_val = value; }
        }

       public string Name
        {
            get { return this.Name_val; }
            set { this.Name_val = value; }
        }

       public string RegisterDate
        {
            get { return this.RegisterDate_val; }
            set { this.RegisterDate_val = value; }
        }

      public  string ProductDate
        {
            get { return this.ProductDate_val; }
            set { this.ProductDate_val = value; }
        }

       public string Comment
        {
            get { return this.Comment_val; }
            set { this.Comment_val = value; }
        }

       public string RegisterTime
        {
            get { return this.RegisterTime_val; }
            set { this.RegisterTime_val = value; }
        }

      public  int PersonID
        {
            get { return this.PersonID_val; }
            set { this.PersonID_val = value; }
        }
    
        /// <summary>
        /// Marked virtual, so a derived type can override how the linked person is read or stored.
        /// </summary>
        public virtual Person_tb Person_tb
        {
            get { return this.Person_tb_val; }
            set { this.Person_tb_val = value; }
        }
     
        public virtual ICollection<CRM_Performance_tb> CRM_Performance_tb
        {
            get { return this.CRM_Performance_tb_val; }
            set { this.CRM_Performance_tb_val = value; }
        }
    }
}
