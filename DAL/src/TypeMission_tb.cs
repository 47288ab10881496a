/*
 * Lookup entity that names a mission type and gathers its missions; the set starts empty.
 */
using System.Collections.Generic;

namespace DAL
{
    public class TypeMission_tb
    {
        public TypeMission_tb()
        {
            this.Mission_tb = new HashSet<Mission_tb>();
        }

        public int TypeMissionID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<Mission_tb> Mission_tb { get; set; }
    }
}
