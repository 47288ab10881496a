/*
 * Entity class for an extra customer column definition. It holds the column's name, optional
 * content, table, registering person and registration date and time, plus an EntityState value
 * carried beside the stored fields.
 */
namespace DAL
{
    using System;
    
    using System.Data.Entity;
    
    public class CRM_CustomerMoreColumn_tb
    {
        public EntityState EntityState { get; set; }
        public string Type
        {
            get
            {
                // The label depends only on ContentColumn: null gives the first label, and any
                // other value gives the second, even an empty string.
                if(ContentColumn==null)
                return "کادر متنی";
                return "لیست کشویی";
            }
        }
        public int ID { get; set; }
        public string Name { get; set; }
        public string ContentColumn { get; set; }
        public int TableID { get; set; }
        public string ColumnCustomer { get; set; }
        public string NameTable { get; set; }
        public string RegisterTime { get; set; }
        public int PersonID { get; set; }
        public string RegisterDate { get; set; }
    
        public virtual Person_tb Person_tb { get; set; }
    }
    
}
