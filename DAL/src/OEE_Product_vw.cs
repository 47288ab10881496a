/*
 * Flat row that combines a production entry's fields with its part name and weight, machine name,
 * type and status, line name, and action name. It carries all of these in one object, with no
 * references to other records.
 */
namespace DAL
{
    using System;
    
    public class OEE_Product_vw
    {
        /// <summary>
        /// IDProduct and the three codes have the same names and types as in the production entry
        /// class, so a row can be matched back to its entry by IDProduct.
        /// </summary>
        public int IDProduct { get; set; }
        public long CodeMachin { get; set; }
        public long CodePart { get; set; }
        public long CodeAction { get; set; }
        public Nullable<int> NumberHealthyParts { get; set; }
        public Nullable<int> NumberDefectiveParts { get; set; }
        public Nullable<int> NumberTotallParts { get; set; }
        public string CommentProduct { get; set; }
        public string DateProduct { get; set; }
        public string NamePart { get; set; }
        public Nullable<double> WeightPart { get; set; }
        public string NameMachin { get; set; }
        public string TypeMachin { get; set; }
        /// <summary>
        /// StatusMachin is a nullable bool, so code must handle null apart from true and false.
        /// </summary>
        public Nullable<bool> StatusMachin { get; set; }
        public string NameLine { get; set; }
        /// <summary>
        /// Expr1 is a required long that sits alongside the three codes above.
        /// </summary>
        public long Expr1 { get; set; }
        public string NameAction { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    }
}
