/*
 * Log entry for an asset action, with required DeliveryID, ReceiverID and ActionTypeID, nullable
 * PersonID and NumberRequest, dates and times kept as strings, and the set of assets it covers.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_Log_tb
    {
        public Asset_Log_tb()
        {
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int ID { get; set; }
        public string Date { get; set; }
        public int DeliveryID { get; set; }
        public int ReceiverID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public int ActionTypeID { get; set; }
        public Nullable<int> NumberRequest { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string Time { get; set; }
        public string Comment { get; set; }
    
        public virtual Asset_TypeAction_tb Asset_TypeAction_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        /// <summary>
        /// Person_tb, Person_tb1 and Person_tb2 are three separate person references; the names
        /// alone do not show which ID each one follows.
        /// </summary>
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        /// <summary>
        /// These name and title strings have no tie to the navigation properties above, so they
        /// hold whatever a caller copies in.
        /// </summary>
        public string MainGroup { get; set; }
        public string SecondaryGroup { get; set; }
        public string DeliveryFamily { get; set; }
        public string DeliveryName { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverFamily { get; set; }
        public string TypeAction { get; set; }
    }
}
