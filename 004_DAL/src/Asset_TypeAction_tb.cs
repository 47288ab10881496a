namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A kind of hand-over action; each log must name one by its required ActionTypeID.
    /// </summary>
    public class Asset_TypeAction_tb
    {
        public Asset_TypeAction_tb()
        {
            // Starts the log set empty so callers can add without a null check.
            this.Asset_Log_tb = new HashSet<Asset_Log_tb>();
        }
    
        public int ActionTypeID { get; set; }
        public string Type { get; set; }
    
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb { get; set; }
    }
}
