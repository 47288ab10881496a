/*
 * Gives access to karsepar body rows through short-lived contexts: a max-ID query, reads by header
 * or of all rows, inserts, and two kinds of update. Updates first load the tracked row by ID and
 * then copy values onto it, so only changed columns are saved, and a missing ID makes Single
 * throw.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;

namespace DAL.Classes
{
    public static class KarseparBodyDAL
    {
        public static long GetMaxId()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                long result;
                // The Any check is needed because Max over an empty set of a non-nullable key
                // throws; an empty table yields 0, and IDs 3 and 7 yield 7.
                if (automationEntity.KarseparBody_tb.Any())
                    result = automationEntity.KarseparBody_tb.Max(m => m.KarseparBodyID);
                else
                    result = 0;
                return result;
            }
        }

        public static List<KarseparBody_tb> GetAllKarseparBodys(long karsepariHeaderID)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.KarseparBody_tb.Where(w => w.KarsepariHeaderID.Equals(karsepariHeaderID)).ToList();
            }
        }

        public static List<KarseparBody_tb> GetAllKarseparBodys()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.KarseparBody_tb.ToList();
            }
        }

        public static KarseparBody_tb AddNewKaseparBody(KarseparBody_tb newKaseparBody)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                KarseparBody_tb attachable = automationEntity.KarseparBody_tb.Add(newKaseparBody);
                automationEntity.SaveChanges();
                // Add returns the same instance that was passed in, now saved.
                return attachable;
            }
        }

        public static void EditKarseparBody(KarseparBody_tb karseparBody)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Only the listed fields are copied; every other column keeps its stored value.
                KarseparBody_tb result = automationEntity.KarseparBody_tb.Single(s => s.KarseparBodyID.Equals(karseparBody.KarseparBodyID));

                result.DateDo = karseparBody.DateDo;
                result.DateRegister = karseparBody.DateRegister;
                result.DateSeeing = karseparBody.DateSeeing;
                result.Description = karseparBody.Description;
                result.IsRead = karseparBody.IsRead;
                result.KarsepariHeaderID = karseparBody.KarsepariHeaderID;
                result.PriorityID = karseparBody.PriorityID;
                result.TimeRegister = karseparBody.TimeRegister;
                result.TimeSeeing = karseparBody.TimeSeeing;
                automationEntity.SaveChanges();
            }
        }

        public static void EditKarseparBody(long karseparBodyID, bool isRead)
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                // Unlike the full edit, this changes only IsRead, so a caller can mark a body read
                // without supplying the rest.
                KarseparBody_tb result = automationEntity.KarseparBody_tb.Single(s => s.KarseparBodyID.Equals(karseparBodyID));

                result.IsRead = isRead;
                automationEntity.SaveChanges();
            }
        }
    }
}
