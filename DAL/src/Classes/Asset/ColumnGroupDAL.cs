/*
 * Reads and writes Asset_ColumnGroup_tb rows, each found by the pair ID and GroupID. Every static
 * method opens its own AutomationEntities context and disposes it before returning. Returned
 * objects are therefore no longer tracked, and no call relies on another having run first. Edit
 * and Remove take such detached objects back and match them to the database by that pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class ColumnGroupDAL
    {
        public static List<Asset_ColumnGroup_tb> GetAll()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                return _dbContext.Asset_ColumnGroup_tb.ToList();
            }
        }
        public static Asset_ColumnGroup_tb Get(int entityID, int groupID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // SingleOrDefault yields null when no row has this ID and GroupID pair, and throws
                // when more than one does.
                return _dbContext.Asset_ColumnGroup_tb.Where(x => x.ID.Equals(entityID) && x.GroupID == groupID).SingleOrDefault();
            }
        }
        public static List<Asset_ColumnGroup_tb> GetByGroupID(int groupID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                var cur = _dbContext.Asset_ColumnGroup_tb.Where(x => x.GroupID.Equals(groupID));
                return cur.ToList();
            }
        }
        public static Asset_ColumnGroup_tb AddNew(Asset_ColumnGroup_tb entity)
        {
            try
            {
                using (AutomationEntities _dbContext = new AutomationEntities())
                {
                    // Add returns the object it was given; SaveChanges inserts it and writes any
                    // store-generated values back onto that same object.
                    Asset_ColumnGroup_tb addentity = _dbContext.Asset_ColumnGroup_tb.Add(entity);

                    _dbContext.SaveChanges();
                    return addentity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static Asset_ColumnGroup_tb Edit(Asset_ColumnGroup_tb entity)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Single throws InvalidOperationException when the pair is not found, so Edit
                // cannot insert; ID and GroupID are then reassigned the values they were matched
                // on.
                var updateData = _dbContext.Asset_ColumnGroup_tb.Single(s => s.ID.Equals(entity.ID) && s.GroupID.Equals(entity.GroupID));

                updateData.ID = entity.ID;
                updateData.GroupID = entity.GroupID;
                updateData.ColumnAsset = entity.ColumnAsset;
                updateData.ContentColumn = entity.ContentColumn;
                updateData.Name = entity.Name;
                updateData.IsSearch = entity.IsSearch;
               
                _dbContext.SaveChanges();
                return updateData;
            }
        }
        public static void Remove(Asset_ColumnGroup_tb entity)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Attach marks the caller's object as an existing row so Remove can delete it
                // without reading it first; only its key values need to be set.
                _dbContext.Asset_ColumnGroup_tb.Attach(entity);
                _dbContext.Asset_ColumnGroup_tb.Remove(entity);
                _dbContext.SaveChanges();
            }
        }
    }
    
}
