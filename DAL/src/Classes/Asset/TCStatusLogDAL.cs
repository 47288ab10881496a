/*
 * Create, read, update and delete for status-log rows, each call opening and disposing its own
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class TCStatusLogDAL
    {
        public static List<TC_StatusLog_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.TC_StatusLog_tb.ToList();
            }
        }
        public static TC_StatusLog_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws if no row, or more than one row, has this ID.
                return context.TC_StatusLog_tb.Single(x => x.ID.Equals(entityID));
            }
        }
        public static TC_StatusLog_tb AddNew(TC_StatusLog_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    TC_StatusLog_tb tmp = context.TC_StatusLog_tb.Add(entity);
                    context.SaveChanges();
                    return tmp;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException)
            {
                // Validation failures are passed on with their original stack trace.
                throw;
            }
        }
        public static TC_StatusLog_tb Edit(TC_StatusLog_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                TC_StatusLog_tb u = context.TC_StatusLog_tb.Single(s => s.ID.Equals(entity.ID));
                // Title is the only field an edit changes; everything else in the caller's entity
                // is ignored.
                u.Title = entity.Title;
                context.SaveChanges();
                return u;
            }
        }
        public static void Remove(TC_StatusLog_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // The entity is attached as Unchanged, then marked Deleted, so only its key
                // matters for the delete.
                context.TC_StatusLog_tb.Attach(entity);
                context.TC_StatusLog_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
