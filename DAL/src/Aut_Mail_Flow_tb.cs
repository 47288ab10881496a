/*
 * Data class for one flow entry of a mail, linked by MailID and MailNumber. It holds a priority,
 * middle and receiver IDs each paired with a Norrelin ID, copy, read and edited flags, and
 * register and seeing date-time pairs. Navigation properties point to the related mail, status,
 * edit record, two Norrelin_tb objects and two Person_tb objects, plus a collection of
 * Aut_Mail_Refrence_tb entries. The constructor starts that collection as an empty HashSet, so
 * items can be added without a null check.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Aut_Mail_Flow_tb
    {
        public Aut_Mail_Flow_tb()
        {
            this.Aut_Mail_Refrence_tb = new HashSet<Aut_Mail_Refrence_tb>();
        }
    
        public long MFID { get; set; }
        public long MailID { get; set; }
        public long MailNumber { get; set; }
        public int Priority { get; set; }
        public int MiddleID { get; set; }
        public int MiddleNorrelinID { get; set; }
        public int ReceiverID { get; set; }
        public int ReceiverNorrelinID { get; set; }
        public bool IsCopy { get; set; }
        /// <summary>
        /// StatusID, IsSenderSide and IsEdited are nullable and may be unset, unlike the plain bool
        /// flags.
        /// </summary>
        public Nullable<int> StatusID { get; set; }
        public Nullable<bool> IsSenderSide { get; set; }
        public bool IsRefrenced { get; set; }
        public Nullable<bool> IsEdited { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Dates and times are separate plain strings that nothing here parses or checks.
        /// </summary>
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string DateSeeing { get; set; }
        public string TimeSeeing { get; set; }
        public bool IsRead { get; set; }
    
        public virtual Aut_Edit_Mail_tb Aut_Edit_Mail_tb { get; set; }
        public virtual Aut_Mail_tb Aut_Mail_tb { get; set; }
        public virtual Aut_Status_Mail_tb Aut_Status_Mail_tb { get; set; }
        public virtual Norrelin_tb Norrelin_tb { get; set; }
        /// <summary>
        /// Norrelin_tb and Norrelin_tb1 are two separate navigations to the same type, one for the middle
        /// and one for the receiver position.
        /// </summary>
        public virtual Norrelin_tb Norrelin_tb1 { get; set; }
        public virtual ICollection<Aut_Mail_Refrence_tb> Aut_Mail_Refrence_tb { get; set; }
        /// <summary>
        /// Like the Norrelin pair, these are two distinct references to the same type.
        /// </summary>
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
    }
}
