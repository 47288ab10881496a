/*
 * Holds a named owner type, with an ID and a Title, together with the company records that belong
 * to it. Those records are kept in a collection that the constructor starts as an empty HashSet.
 */
namespace DAL{
    using System.Collections.Generic;
    
    public class CRM_TypeOwner_tb
    {
        private int ID_val;
        private string Title_val;
        private ICollection<CRM_Company_tb> CRM_Company_tb_val;
    
        public CRM_TypeOwner_tb()
        {
            this.CRM_Company_tb = new HashSet<CRM_Company_tb>();
        }
    
       public int ID
        {
            get { return this.ID_val; }
            set { this.ID_val = value; }
        }

       public string Title
        {
            get { return this.Title_val; }
            set { this.Title_val = value; }
        }
    
        /// <summary>
        /// The setter swaps the whole collection, so code holding the old reference no longer sees
        /// later changes.
        /// </summary>
        public virtual ICollection<CRM_Company_tb> CRM_Company_tb
        {
            get { return this.CRM_Company_tb_val; }
            set { this.CRM_Company_tb_val = value; }
        }
    }
}
