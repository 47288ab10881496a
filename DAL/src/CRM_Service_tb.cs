/*
 * Holds one service record as plain properties over private fields. It carries an ID, name,
 * comment, registration date and time as text, and an owning person given both as PersonID and as
 * a Person_tb reference. Its performance records sit in a collection that starts empty. It has the
 * same shape as the product record, except that it has no code and no product date.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public class CRM_Service_tb
    {
        private int ID_val;
        private string Name_val;
        private string RegisterDate_val;
        private string Comment_val;
        private string RegisterTime_val;
        private int PersonID_val;
        private Person_tb Person_tb_val;
        private ICollection<CRM_Performance_tb> CRM_Performance_tb_val;
    
        /// <summary>
        /// The HashSet gives an empty, non-null collection from the start. Because it is a set,
        /// adding the same performance object twice keeps one entry.
        /// </summary>
        public CRM_Service_tb()
        {
            this.CRM_Performance_tb = new HashSet<CRM_Performance_tb>();
        }
    
       public int ID
        {
            get { return this.ID_val; }
            set { this.ID_val = value; }
        }

       public string Name
        {
            get { return this.Name_val; }
            set { this.Name_val = value; }
        }

      public  string RegisterDate
        {
            get { return this.RegisterDate_val; }
            set { this.RegisterDate_val = value; }
        }

      public  string Comment
        {
            get { return this.Comment_val; }
            set { this.Comment_val = value; }
        }

      public  string RegisterTime
        {
            get { return this.RegisterTime_val; }
            set { this.RegisterTime_val = value; }
        }

      /// <summary>
      /// Stored apart from Person_tb, so the two can disagree until a caller sets both.
      /// </summary>
      public  int PersonID
        {
            get { return this.PersonID_val ; }
            set { this.PersonID_val = value; }
        }
    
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
