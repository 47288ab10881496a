/*
 * Reads and writes the position records in Norrelin_tb and its Norrelin_vw view through the
 * AutomationEntities context. Every method opens its own context in a using block and reads its
 * results with ToList, Single or SingleOrDefault before that context is disposed, so returned
 * entities are detached and each call stands alone. Adds and edits are saved at once. The batch
 * removal runs inside one database transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Person
{
    public static class NorrelinDAL
    {
        #region GetNorrelin
        /// <summary>
        /// Returns null when no row has the id. More than one match throws
        /// InvalidOperationException.
        /// </summary>
        public static Norrelin_tb GetNorrelin(int norrelinID)
        {
            using(AutomationEntities entities = new AutomationEntities())
            {
                return entities.Norrelin_tb.SingleOrDefault(s => s.NorrelinID.Equals(norrelinID));
            }
        }
        #endregion GetNorrelin

        #region GetNorrelinByPersonId
        public static List<Norrelin_vw> GetNorrelinByPersonId(int personId)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Norrelin_vw.Where(s => s.PersonID == personId).ToList();
            }
        }
        #endregion GetNorrelinByPersonId

        #region GetAllNorrelin
        /// <summary>
        /// Uses the same person filter as GetNorrelinByPersonId but queries the table, so rows come
        /// back as Norrelin_tb rather than view rows.
        /// </summary>
        public static List<Norrelin_tb> GetAllNorrelin(int personId)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Norrelin_tb.Where(w => w.PersonID == personId).ToList();
            }
        }
        #endregion GetAllNorrelin

        #region GetNorrelin_vw
        public static Norrelin_vw GetNorrelin_vw(int norrelinID)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Unlike GetNorrelin, this throws when no row matches the id.
                return entities.Norrelin_vw.Single(s => s.NorrelinID.Equals(norrelinID));
            }
        }
        #endregion GetNorrelin_vw

        #region GetAllSemats
        public static List<Norrelin_vw> GetAllSemats()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Loads every view row, with no filter or order.
                return entities.Norrelin_vw.ToList();
            }
        }
        #endregion GetAllSemats

        #region GetSematsPersonel
        public static List<GetSematsPersonel_Result> GetSematsPersonel()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // ToList reads the results of the GetSematsPersonel context call while the context
                // is still open.
                return entities.GetSematsPersonel().ToList();
            }
        }
        #endregion GetSematsPersonel

        #region GetAllNorrelin_tb
        public static List<Norrelin_tb> GetAllNorrelin_tb()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Sorts ascending by NorrelinID, so ids 7, 2, 5 come back as 2, 5, 7.
                var query = entities.Norrelin_tb.OrderBy(s => s.NorrelinID);
                return query.ToList();
            }
        }
        #endregion GetAllNorrelin_tb

        #region AddNorrelin

        public static void AddNorrelin(Norrelin_tb norrelinEntity)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Add marks the entity Added and SaveChanges inserts it. Any key the store
                // generates is written back into the passed object.
                entities.Norrelin_tb.Add(norrelinEntity);
                entities.SaveChanges();
            }
        }
        #endregion AddNorrelin

        #region GetAllCurrentNorrelin
        public static List<Norrelin_tb> GetAllCurrentNorrelin()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Include loads Person_tb in the same query, so the person is already filled in on
                // the returned rows after the context is gone. Rows with a null PersonID are left
                // out.
                return entities.Norrelin_tb.Include("Person_tb").Where(w => w.PersonID != null).ToList();
            }
        }
        #endregion GetAllCurrentNorrelin

        #region EditNorrelin

        public static void EditNorrelin(Norrelin_tb norrelinEntity)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Attach plus Modified makes SaveChanges update every mapped column from the
                // passed object. The caller must therefore send a fully populated entity, because
                // properties left unset overwrite the stored values. A NorrelinID with no row
                // makes SaveChanges throw.
                entities.Norrelin_tb.Attach(norrelinEntity);
                entities.Entry(norrelinEntity).State = EntityState.Modified;
                entities.SaveChanges();
            }
        }
        #endregion EditNorrelin

        #region RemoveNorrelin

        public static void RemoveNorrelin(ICollection<Norrelin_tb> semats)
        {
            using (var entities = new AutomationEntities())
            {
                // All removals share one transaction, so either every listed row is deleted or
                // none is.
                using (var scope = entities.Database.BeginTransaction())
                {
                    try
                    {
                        foreach (var item in semats)
                        {
                            // Each item is looked up again by NorrelinID in this context, so the
                            // passed objects only need their ids. An id with no row makes Single
                            // throw, and the whole batch rolls back.
                            var itemToRemove = entities.Norrelin_tb.Single(s => s.NorrelinID.Equals(item.NorrelinID));
                            entities.Norrelin_tb.Remove(itemToRemove);
                        }
                        // One SaveChanges issues all the deletes. An empty collection saves
                        // nothing and still commits.
                        entities.SaveChanges();
                        scope.Commit();
                    }
                    catch
                    {
                        // Any failure, from a lookup or from the save, is rolled back and replaced
                        // by a new Exception with a fixed message.
                        scope.Rollback();
                        throw new Exception("حذف سمت انجام نشد.");
                    }
                }
            }
        }

        #endregion RemoveNorrelin
    }
}
