/*
 * Records one production entry that ties a machine, a part and an action, by their long codes, to
 * optional counts of healthy, defective and total parts, plus a comment, product date,
 * registration stamps and person.
 */
namespace DAL
{
    using System;
    
    public class OEE_Product_tb
    {
        public int IDProduct { get; set; }
        public long CodeMachin { get; set; }
        public long CodePart { get; set; }
        public long CodeAction { get; set; }
        /// <summary>
        /// The three counts are separate nullable values, and nothing here derives the total from
        /// the healthy and defective counts, so they can disagree.
        /// </summary>
        public Nullable<int> NumberHealthyParts { get; set; }
        public Nullable<int> NumberDefectiveParts { get; set; }
        public Nullable<int> NumberTotallParts { get; set; }
        public string CommentProduct { get; set; }
        public string DateProduct { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        /// <summary>
        /// Each reference matches a key above: CodeMachin, CodePart and CodeAction are required,
        /// while PersonID may be null.
        /// </summary>
        public virtual OEE_Action_tb OEE_Action_tb { get; set; }
        public virtual OEE_Machin_tb OEE_Machin_tb { get; set; }
        public virtual OEE_Part_tb OEE_Part_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
