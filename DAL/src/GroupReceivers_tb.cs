/*
 * Models a named receiver group with an OwnerID, one Person_tb and many Norrelin_tb entries.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class GroupReceivers_tb
    {
        public GroupReceivers_tb()
        {
            // Starts the collection empty rather than null, so callers can add entries at once.
            this.Norrelin_tb = new HashSet<Norrelin_tb>();
        }
    
        public int GroupID { get; set; }
        public string Title { get; set; }
        public int OwnerID { get; set; }
    
        public virtual ICollection<Norrelin_tb> Norrelin_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
    }
}
