/*
 * Gives read-only access to the OEE_PartPerTime_vw view, keyed by IDPartPerTime, through one
 * context per call. Nothing here writes to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class PartPerTimeVwDAL
    {
        public static List<OEE_PartPerTime_vw> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                return db.OEE_PartPerTime_vw.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_PartPerTime_vw Get(int entityID)
        {
            using (var db = new AutomationEntities())
            {
                // Null when no view row has the ID; throws if several rows share it.
                return db.OEE_PartPerTime_vw.Where(x => x.IDPartPerTime.Equals(entityID)).SingleOrDefault();
            }
        }
    }
}
