/*
 * Manages CRM_Status_tb rows with one AutomationEntities context per call. AddNew writes each
 * validation failure to the console and then rethrows it. Edit turns a SQL Server duplicate-key
 * error into an exception with a fixed message and rethrows any other update error.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace DAL.Classes.Asset
{
    public class CRMStatusDAL
    {
        public static List<CRM_Status_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
                return context.CRM_Status_tb.ToList();
        }

        public static CRM_Status_tb Get(int entityID)
        {
            // Looks up the row by StatusID and returns null when it is absent.
            using (AutomationEntities context = new AutomationEntities())
                return context.CRM_Status_tb.SingleOrDefault(x => x.StatusID.Equals(entityID));
        }

        public static CRM_Status_tb AddNew(CRM_Status_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    CRM_Status_tb _entity = context.CRM_Status_tb.Add(entity);
                    context.SaveChanges();
                    return _entity;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException exc)
            {
                // For each entity that failed, this prints its type name and state, then one line
                // per invalid property with its message.
                foreach (System.Data.Entity.Validation.DbEntityValidationResult eve in exc.EntityValidationErrors)
                {
                    System.Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:", eve.Entry.Entity.GetType().Name, eve.Entry.State);
                    foreach (System.Data.Entity.Validation.DbValidationError ve in eve.ValidationErrors)
                    {
                        System.Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"", ve.PropertyName, ve.ErrorMessage);
                    }
                }
                // A bare throw rethrows the same validation exception after logging, so callers
                // still receive it.
                throw;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }      
           
        }

        public static CRM_Status_tb Edit(CRM_Status_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    context.CRM_Status_tb.Attach(entity);
                    context.Entry(entity).State = EntityState.Modified;
                    context.SaveChanges();
                    return entity;
                }
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException e)
            {
                // DbUpdateException wraps an UpdateException, which wraps the SqlException. The
                // cast yields null when the innermost cause is not a SqlException.
                var sqlex = e.InnerException.InnerException as System.Data.SqlClient.SqlException;
                // SQL Server error 2627 is a unique constraint violation and 2601 is a duplicate
                // key in a unique index; either one means this status already exists.
                if (sqlex != null)
                    if (sqlex.Number == 2627 || sqlex.Number == 2601)
                    {
                        // The replacement exception carries only the message and does not keep the
                        // original exception.
                        throw new System.Exception("وضعیت وارد شده تکراری است..");
                    }
                throw e;

            }
        }

        public static void Remove(CRM_Status_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {               
                context.CRM_Status_tb.Attach(entity);
                // Deletes the row by key, so the passed entity only needs its StatusID.
                context.CRM_Status_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
