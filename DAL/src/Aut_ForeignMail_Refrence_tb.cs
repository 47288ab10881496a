/*
 * Carries one record of ids, flags and string dates, plus navigation references to related rows,
 * including rows of its own type, so records can link to one another. Dates and times are plain
 * strings, so no format or ordering is checked here.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Aut_ForeignMail_Refrence_tb
    {
        public Aut_ForeignMail_Refrence_tb()
        {
            // The collection starts empty so related records can be added to a new object without
            // a null check.
            this.Aut_ForeignMail_Refrence_tb1 = new HashSet<Aut_ForeignMail_Refrence_tb>();
        }
    
        public long RefID { get; set; }
        /// <summary>
        /// Nullable, so a record may exist without this link.
        /// </summary>
        public Nullable<long> ParentRefID { get; set; }
        public long MFID { get; set; }
        public int Priority { get; set; }
        public int MiddleID { get; set; }
        public int MiddleNorrelinID { get; set; }
        public int ReceiverID { get; set; }
        public int ReceiverNorrelinID { get; set; }
        /// <summary>
        /// Nullable, unlike the other ids, so a record may carry no status.
        /// </summary>
        public Nullable<int> StatusID { get; set; }
        public bool IsReference { get; set; }
        public string Description { get; set; }
        public string DateSeeing { get; set; }
        public string TimeSeeing { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool IsRead { get; set; }
    
        public virtual ICollection<Aut_ForeignMail_Refrence_tb> Aut_ForeignMail_Refrence_tb1 { get; set; }
        public virtual Aut_ForeignMail_Refrence_tb Aut_ForeignMail_Refrence_tb2 { get; set; }
        public virtual Aut_Status_Refrence_tb Aut_Status_Refrence_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        public virtual Aut_ForeignMail_Flow_tb Aut_ForeignMail_Flow_tb { get; set; }
    }
}
