/*
 * Describes one stop reason, with a long code, a text, a comment, registration stamps and an
 * optional person. IDTypeStop places it under one stop type, and it links to the stops that cite
 * it.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class OEE_ReasonStop_tb
    {
        public OEE_ReasonStop_tb()
        {
            // The stop collection starts empty rather than null.
            this.OEE_Stop_tb = new HashSet<OEE_Stop_tb>();
        }
    
        public long CodeReasonStop { get; set; }
        public string ReasonStop { get; set; }
        /// <summary>
        /// IDTypeStop is a non-nullable int, so every reason points at a type.
        /// </summary>
        public int IDTypeStop { get; set; }
        public string CommentReasonStop { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public Nullable<int> PersonID { get; set; }
    
        public virtual OEE_TypeStop_tb OEE_TypeStop_tb { get; set; }
        public virtual ICollection<OEE_Stop_tb> OEE_Stop_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
