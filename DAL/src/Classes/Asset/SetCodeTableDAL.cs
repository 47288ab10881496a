/*
 * Static data access for Asset_SetCodeTable_tb rows, each pairing a TableID with a TableName under
 * its own ID. Every method uses its own context. Reads return detached entities and each write
 * commits with one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class SetCodeTableDAL
    {
        #region Get

        public static List<Asset_SetCodeTable_tb> GetAll()
        {
            List<Asset_SetCodeTable_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_SetCodeTable_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        public static Asset_SetCodeTable_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Throws if no row, or more than one, has this ID.
                return Context.Asset_SetCodeTable_tb.Where(x => x.ID.Equals(entityID)).Single();
            }
        }
        #endregion
        #region Add

        public static Asset_SetCodeTable_tb AddNew(Asset_SetCodeTable_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    // Exceptions from Add or SaveChanges are caught and thrown again to the
                    // caller.
                    Asset_SetCodeTable_tb result = Context.Asset_SetCodeTable_tb.Add(entity);
                    Context.SaveChanges();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Edit

        public static Asset_SetCodeTable_tb Edit(Asset_SetCodeTable_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Only TableID and TableName change; ID is assigned its own value. Single throws
                // when entity.ID is not found.
                var result = Context.Asset_SetCodeTable_tb.Single(s => s.ID.Equals(entity.ID));
                {
                    result.ID = entity.ID;
                    result.TableID = entity.TableID;
                    result.TableName = entity.TableName;

                }
                Context.SaveChanges();
                return result;
            }
        }
        #endregion
        #region Delete

        public static void Remove(Asset_SetCodeTable_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Attach then Remove so the detached entity is deleted by its ID.
                Context.Asset_SetCodeTable_tb.Attach(entity);
                Context.Asset_SetCodeTable_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
