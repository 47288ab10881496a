/*
 * Lookup entity that names a vacation status and gathers its vacations; the set starts empty.
 */
using System.Collections.Generic;

namespace DAL
{
    public class VacationStatus_tb
    {
        public VacationStatus_tb()
        {
            this.Vacation_tb = new HashSet<Vacation_tb>();
        }

        public int VacationStatusID { get; set; }
        public string Title { get; set; }

        public virtual ICollection<Vacation_tb> Vacation_tb { get; set; }
    }
}
