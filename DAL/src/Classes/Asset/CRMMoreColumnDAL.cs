/*
 * Stores extra column definitions in CRM_CustomerMoreColumn_tb, where a row is identified by ID
 * together with TableID. The database does not assign the IDs. AddNew and Actions take the largest
 * ID already stored and count up from it, reading the table in a separate context through GetMaxID
 * or GetAll. Actions applies a caller's mixed list of new, changed and deleted columns in one
 * SaveChanges, using a state flag that each column carries.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class CRMMoreColumnDAL
    {

        public static List<CRM_CustomerMoreColumn_tb> GetAll()
        {
            using (AutomationEntities  context = new AutomationEntities())
                return context.CRM_CustomerMoreColumn_tb.ToList();
        }

        public static CRM_CustomerMoreColumn_tb Get(int entityID, int tableID)
        {
            using (AutomationEntities context = new AutomationEntities())
                return context.CRM_CustomerMoreColumn_tb.SingleOrDefault(x => x.ID.Equals(entityID) && x.TableID == tableID);
        }

        /// <summary>
        /// Any is checked first because Max over an empty int sequence throws. An empty table
        /// yields 0, so the first ID assigned is 1.
        /// </summary>
        public static int GetMaxID()
        {
            using (AutomationEntities context = new AutomationEntities())
                if (context.CRM_CustomerMoreColumn_tb.Any())
                    return context.CRM_CustomerMoreColumn_tb.Max(x => x.ID);
            return 0;
        }

        public static CRM_CustomerMoreColumn_tb AddNew(CRM_CustomerMoreColumn_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Example: stored IDs 3 and 7 give GetMaxID 7, so the new column gets ID 8.
                    entity.ID = GetMaxID() + 1;
                    CRM_CustomerMoreColumn_tb _entity = context.CRM_CustomerMoreColumn_tb.Add(entity);
                    context.SaveChanges();
                    return _entity;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }      
            
        }

        /// <summary>
        /// Applies each column's own EntityState flag: Added items are inserted with consecutive IDs
        /// past the current maximum, Modified or Deleted ones are applied only if their ID exists.
        /// </summary>
        public static void Actions(List<CRM_CustomerMoreColumn_tb> columnList)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Example: stored IDs 2, 5 and 9 make nextMaxID 10, so two unknown items in
                    // columnList get 10 and 11 in list order.
                    int nextMaxID = 1;
                    var list = GetAll();
                    if (list.Any())
                        nextMaxID = list.Select(a => a.ID).Max() + 1;
                    foreach (CRM_CustomerMoreColumn_tb item in columnList)
                    {
                        // Matching uses ID alone, not TableID, against the snapshot read before
                        // the loop.
                        var existing = list.FirstOrDefault(x => x.ID == item.ID);
                        if (existing == null)
                        {
                            item.ID = nextMaxID;
                            nextMaxID = nextMaxID + 1;
                        }
                        else if (item.EntityState == EntityState.Modified || item.EntityState == EntityState.Deleted)
                        {
                            context.CRM_CustomerMoreColumn_tb.Attach(item);
                            context.Entry(item).State = item.EntityState;
                        }
                        // This check runs whether or not the ID matched. An item that is not in
                        // the snapshot and not flagged Added gets a new ID but is not saved.
                        if (item.EntityState == EntityState.Added)
                            context.CRM_CustomerMoreColumn_tb.Add(item);
                    }
                    context.SaveChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public static CRM_CustomerMoreColumn_tb Edit(CRM_CustomerMoreColumn_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attaching and marking Modified writes every mapped column from the passed
                // instance, so it must carry all values and not just the changed ones.
                context.CRM_CustomerMoreColumn_tb.Attach(entity);
                context.Entry(entity).State = EntityState.Modified;
                context.SaveChanges();
                return entity;
            }
        }

        public static void Remove(CRM_CustomerMoreColumn_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {               
                // Only the key of the passed entity is needed to delete the row.
                context.CRM_CustomerMoreColumn_tb.Attach(entity);
                context.CRM_CustomerMoreColumn_tb.Remove(entity);
                context.SaveChanges();
            }
        }
        

    }
}
