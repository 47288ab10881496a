/*
 * Returns the stop view row from GetAll whose IDStop equals entityID, null when none matches,
 * throwing if several do.
 */
using System.Linq;
using System;

namespace DAL.Classes.OEE
{
    public partial class StopVwDAL
    {
        public static OEE_Stop_vw Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                return GetAll().Where(x => x.IDStop.Equals(entityID)).SingleOrDefault();
            }
        }
    }
}
