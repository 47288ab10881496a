namespace DAL
{
    using System;
    
    public class AccessLevel_tb
    {
        public int ID { get; set; }
        /// <summary>
        /// Null NorrelinID or FormID leaves the row unattached to a position or form.
        /// </summary>
        public Nullable<int> NorrelinID { get; set; }
        public Nullable<int> FormID { get; set; }
        /// <summary>
        /// Each action flag is nullable, so a permission can be granted, denied or unset.
        /// </summary>
        public Nullable<bool> AddAction { get; set; }
        public Nullable<bool> EditAction { get; set; }
        public Nullable<bool> DeleteAction { get; set; }
        public Nullable<bool> Column1 { get; set; }
        public Nullable<bool> Column2 { get; set; }
        public Nullable<bool> Column3 { get; set; }
    
        public virtual AccessLevel_Form_tb AccessLevel_Form_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
    }
}
