/*
 * Entity for a self-referencing tree, where each row may name a parent row through ParentID and a
 * person through PersonID, and has group receivers.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Norrelin_tb
    {
        /// <summary>
        /// Both collections start empty, so children or receivers can be added to a new object
        /// without a null check.
        /// </summary>
        public Norrelin_tb()
        {
            this.Norrelin_tb1 = new HashSet<Norrelin_tb>();
            this.GroupReceivers_tb = new HashSet<GroupReceivers_tb>();
        }
    
        public int NorrelinID { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// A null ParentID marks a row with no parent.
        /// </summary>
        public Nullable<int> ParentID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public int LevelChart { get; set; }
        public int LevelID { get; set; }
    
        /// <summary>
        /// Norrelin_tb1 holds the children and Norrelin_tb2 the parent, both from the same ParentID link.
        /// </summary>
        public virtual ICollection<Norrelin_tb> Norrelin_tb1 { get; set; }
        public virtual Norrelin_tb Norrelin_tb2 { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<GroupReceivers_tb> GroupReceivers_tb { get; set; }
    }
}
