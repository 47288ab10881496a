/*
 * Holds one group with a name and a comment, and the people and calendar entries linked to it.
 */
using System.Collections.Generic;

namespace DAL
{
    public class TC_Group_tb
    {
        public TC_Group_tb()
        {
            // Starting both collections empty lets callers add members without a null check.
            this.Person_tb = new HashSet<Person_tb>();
            this.TC_TinyCalender_tb = new HashSet<TC_TinyCalender_tb>();
        }

        public int GroupID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }

        public virtual ICollection<Person_tb> Person_tb { get; set; }
        public virtual ICollection<TC_TinyCalender_tb> TC_TinyCalender_tb { get; set; }
    }
}
