/*
 * Holds one part record: a long code, name, optional weight, comment, registration date and time
 * as strings, and an optional person ID. It also links the part to its per-time records, its
 * production entries and a person.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class OEE_Part_tb
    {
        public OEE_Part_tb()
        {
            // Both collections start as empty HashSets, so related records can be added without a
            // null check, and adding the same object twice keeps one copy.
            this.OEE_PartPerTime_tb = new HashSet<OEE_PartPerTime_tb>();
            this.OEE_Product_tb = new HashSet<OEE_Product_tb>();
        }
    
        public long CodePart { get; set; }
        public string NamePart { get; set; }
        /// <summary>
        /// WeightPart is null when no weight is given, so arithmetic on it needs a null check or a
        /// default.
        /// </summary>
        public Nullable<double> WeightPart { get; set; }
        public string CommentPart { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual ICollection<OEE_PartPerTime_tb> OEE_PartPerTime_tb { get; set; }
        public virtual ICollection<OEE_Product_tb> OEE_Product_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
