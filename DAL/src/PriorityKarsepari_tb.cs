/*
 * Holds a priority with an int ID and a title, plus the KarseparBody_tb records that use it.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public class PriorityKarsepari_tb
    {
        public PriorityKarsepari_tb()
        {
            // The collection starts empty, so adding records needs no null check.
            this.KarseparBody_tb = new HashSet<KarseparBody_tb>();
        }
    
        public int PriorityID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<KarseparBody_tb> KarseparBody_tb { get; set; }
    }
}
