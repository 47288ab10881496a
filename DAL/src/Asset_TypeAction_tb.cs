/*
 * Names one kind of logged action by ID and type text, and collects the log entries of that kind.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Asset_TypeAction_tb
    {
        public Asset_TypeAction_tb()
        {
            // Empty at construction, so log entries can be added directly.
            this.Asset_Log_tb = new HashSet<Asset_Log_tb>();
        }
    
        public int ActionTypeID { get; set; }
        public string Type { get; set; }
    
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb { get; set; }
    }
}
