namespace DAL
{
    using System;
    
    /// <summary>
    /// Links a group to one of its extra columns; GroupID selects the owning Asset_Group_tb, and
    /// IsSearch is nullable, so unset is neither true nor false.
    /// </summary>
    public class Asset_ColumnGroup_tb
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string ContentColumn { get; set; }
        public int GroupID { get; set; }
        public string ColumnAsset { get; set; }
        public Nullable<bool> IsSearch { get; set; }
    
        public virtual Asset_Group_tb Asset_Group_tb { get; set; }
        /// <summary>
        /// Tracks the add, change or delete state for this row when it is handled outside a
        /// context.
        /// </summary>
        public System.Data.Entity.EntityState EntityState { get; set; }
    }
}
