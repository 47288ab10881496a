namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A hand-over record between a deliverer and a receiver, tied to a type of action.
    /// </summary>
    public class Asset_Log_tb
    {
        public Asset_Log_tb()
        {
            // Starts the asset set empty so one log can list several assets.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int ID { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// DeliveryID and ReceiverID are required and each maps to its own Person_tb link.
        /// </summary>
        public int DeliveryID { get; set; }
        public int ReceiverID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public int ActionTypeID { get; set; }
        public Nullable<int> NumberRequest { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string Time { get; set; }
        public string Comment { get; set; }
    
        /// <summary>
        /// Three person links share one type, so Person_tb, Person_tb1 and Person_tb2 must be
        /// matched to the right key columns when mapping.
        /// </summary>
        public virtual Asset_TypeAction_tb Asset_TypeAction_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual Person_tb Person_tb1 { get; set; }
        public virtual Person_tb Person_tb2 { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        /// <summary>
        /// Display values for lists and reports, filled by queries rather than stored with the log.
        /// </summary>
        public string DeliveryName { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverFamily { get; set; }
        public string DeliveryFamily { get; set; }
        public string TypeAction { get; set; }
    }
}
