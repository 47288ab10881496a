/*
 * Provides read, insert, update and delete for CRM_Service_tb rows. Each call uses its own
 * AutomationEntities context that is disposed before returning, so the entities handed back are
 * detached.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class CRMServiceDAL
    {

        public static List<CRM_Service_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())

                return context.CRM_Service_tb.ToList();
        }

        /// <summary>
        /// Looks up the row by ID and returns null if there is no match.
        /// </summary>
        public static CRM_Service_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
                return context.CRM_Service_tb.SingleOrDefault(x => x.ID.Equals(entityID));
        }

        public static CRM_Service_tb AddNew(CRM_Service_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Add returns the instance passed in, so the caller's object and _entity are
                    // the same.
                    CRM_Service_tb _entity = context.CRM_Service_tb.Add(entity);
                    context.SaveChanges();
                    return _entity;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }      

        }

        public static CRM_Service_tb Edit(CRM_Service_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                context.CRM_Service_tb.Attach(entity);
                // Every mapped column is written from the passed instance, not just the fields the
                // caller changed.
                context.Entry(entity).State = EntityState.Modified;
                context.SaveChanges();
                return entity;
            }
        }

        public static void Remove(CRM_Service_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {               
                // Only the key of the passed entity matters, because the row is deleted by key
                // without being loaded.
                context.CRM_Service_tb.Attach(entity);
                context.CRM_Service_tb.Remove(entity);
   
                context.SaveChanges();
            }
        }

    }
}
