/*
 * Status lookup of ID and title whose Mission_tb set starts empty in the constructor, so missions
 * can be added without a null check.
 */
namespace DAL
{
    using System.Collections.Generic;
    
    public class MissionStatus_tb
    {
        public MissionStatus_tb()
        {
            this.Mission_tb = new HashSet<Mission_tb>();
        }
    
        public int MissionStatusID { get; set; }
        public string Title { get; set; }
    
        public virtual ICollection<Mission_tb> Mission_tb { get; set; }
    }
}
