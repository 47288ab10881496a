/*
 * Data access for access-level rows that pair a form ID with a position (Norrelin) ID. Every
 * method opens its own AutomationEntities context and disposes it before returning, so no state is
 * shared between calls. AddNew replaces a whole set of rows in one save, while Edit and Remove act
 * on a single row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data;


namespace DAL.Classes.Asset
{
    public class AccessLevelDAL
    {
        public static List<AccessLevel_tb> GetAll()
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                return db.AccessLevel_tb.ToList();
            }
        }
        public static AccessLevel_tb Get(int formID, ICollection<Norrelin_tb> Semats)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // The whole table is loaded and then filtered in memory. It returns the first row
                // with this FormID whose NorrelinID is in Semats, or null when nothing matches.
                return db.AccessLevel_tb.ToList().Where(x =>
                  x.FormID.Equals(formID)
                  && Semats.Any(s => s.NorrelinID.Equals(x.NorrelinID))).FirstOrDefault();
            }
        }
        public static List<AccessLevel_tb> GetByNorrelin(ICollection<Norrelin_tb> Semats)
        {

            try
            {
                using (AutomationEntities db = new AutomationEntities())
                {
                    // Filtering happens after loading every row, so Semats can be any in-memory
                    // collection. An empty collection yields an empty list.
                    return db.AccessLevel_tb.ToList().Where(x =>
                       Semats.Any(s => s.NorrelinID.Equals(x.NorrelinID))).ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static void AddNew(List<AccessLevel_tb> newList, List<AccessLevel_tb> oldList)
        {
            try
            {
                using (AutomationEntities db = new AutomationEntities())
                {
                    // Old rows are marked Deleted and new rows added in one context, so a single
                    // SaveChanges writes both together. For example, replacing three rows with two
                    // issues three deletes and two inserts.
                    foreach (var item in oldList)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                    }

                    db.AccessLevel_tb.AddRange(newList);
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static AccessLevel_tb Edit(AccessLevel_tb entity)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Throws if no row or more than one row has this ID. Only NorrelinID is copied.
                var editEntity = db.AccessLevel_tb.Single(s => s.ID.Equals(entity.ID));
                editEntity.NorrelinID = entity.NorrelinID;
                db.SaveChanges();
                return editEntity;
            }
        }
        public static void Remove(AccessLevel_tb entity)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Attach tracks the passed object as unchanged so Remove can mark it deleted
                // without loading it. Its key must match an existing row.
                db.AccessLevel_tb.Attach(entity);
                db.AccessLevel_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
