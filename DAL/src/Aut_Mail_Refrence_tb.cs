/*
 * Data class for a reference entry tied to one Aut_Mail_Flow_tb through MFID. It repeats the flow
 * entry's priority, middle, receiver, status, read and date-time fields. It also holds a single
 * Aut_Mail_Refrence_tb2 and a collection Aut_Mail_Refrence_tb1 of its own type, and the
 * constructor starts that collection as an empty HashSet.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Aut_Mail_Refrence_tb
    {
        public Aut_Mail_Refrence_tb()
        {
            Aut_Mail_Refrence_tb1 = new HashSet<Aut_Mail_Refrence_tb>();
        }
    
        public long RefID { get; set; }
        /// <summary>
        /// ParentRefID is nullable, so an entry may carry no parent value.
        /// </summary>
        public Nullable<long> ParentRefID { get; set; }
        public long MFID { get; set; }
        public int Priority { get; set; }
        public int MiddleID { get; set; }
        public int MiddleNorrelinID { get; set; }
        public int ReceiverID { get; set; }
        public int ReceiverNorrelinID { get; set; }
        /// <summary>
        /// Status here navigates to Aut_Status_Refrence_tb, not the mail status type that flow
        /// entries use.
        /// </summary>
        public Nullable<int> StatusID { get; set; }
        public bool IsReference { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Seeing and register dates and times are unchecked strings, as in the flow entry.
        /// </summary>
        public string DateSeeing { get; set; }
        public string TimeSeeing { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool IsRead { get; set; }
    
        public virtual Aut_Mail_Flow_tb Aut_Mail_Flow_tb { get; set; }
        public virtual ICollection<Aut_Mail_Refrence_tb> Aut_Mail_Refrence_tb1 { get; set; }
        public virtual Aut_Mail_Refrence_tb Aut_Mail_Refrence_tb2 { get; set; }
        public virtual Aut_Status_Refrence_tb Aut_Status_Refrence_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
    }
}
