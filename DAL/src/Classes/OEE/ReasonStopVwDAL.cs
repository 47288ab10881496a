/*
 * Reads the OEE_ReasonStop_vw view by CodeReasonStop, one context per call, and checks a code
 * against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class ReasonStopVwDAL
    {
        public static List<OEE_ReasonStop_vw> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                return db.OEE_ReasonStop_vw.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_ReasonStop_vw Get(long entityID)
        {
            using (var db = new AutomationEntities())
            {
                // Null when no view row has the code; throws if more than one does.
                return db.OEE_ReasonStop_vw.Where(x => x.CodeReasonStop.Equals(entityID)).SingleOrDefault();
            }
        }
        /// <summary>
        /// Scans the whole view and returns true on any row with this code. There is no old-code
        /// exclusion, so a row's own code counts as a duplicate.
        /// </summary>
        public static bool DuplicateCodeReasonStop(long code)
        {
            List<OEE_ReasonStop_vw> All = ReasonStopVwDAL.GetAll();
            foreach (var c in All)
            {
                if (c.CodeReasonStop == code)
                {
                    return true;
                }
            }
            return false;

        }
    }
}
