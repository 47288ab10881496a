/*
 * Lookup of first-request statuses with an ID, a title and the first requests in that status; the
 * constructor gives that set an empty HashSet.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public partial class Aut_FirstRequestStatus_tb
    {
        public Aut_FirstRequestStatus_tb()
        {
            this.Aut_FirstRequest_tb = new HashSet<Aut_FirstRequest_tb>();
        }
    
        public int FirstRequestStatusID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Aut_FirstRequest_tb> Aut_FirstRequest_tb { get; set; }
    }
}
