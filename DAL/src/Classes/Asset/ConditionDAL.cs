/*
 * Provides create, read, update and delete access to Asset_Condition_tb rows identified by
 * ConditionID, plus a title-uniqueness check. Each method uses a short-lived AutomationEntities
 * context, so results come back detached. Edits are applied by reloading the row and copying
 * fields onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class ConditionDAL
    {
        public static List<Asset_Condition_tb> GetAll()
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                return _dbContext.Asset_Condition_tb.ToList();
            }
        }
        /// <summary>
        /// Loads every condition into memory and compares there. For a new record, any stored Title
        /// equal to Title counts. When editing, the stored Title is trimmed first and the record's
        /// own ConditionID is skipped; Title itself is never trimmed. Example: stored row 3 titled
        /// "Good " does not clash with a new "Good", but does clash when row 5 is edited to "Good".
        /// </summary>
        public static bool DuplicateTitle(string Title, int ID, bool isNew)
        {
            List<Asset_Condition_tb> allList = GetAll();
            return allList.Any(item => (isNew && item.Title == Title)
                                       || (!isNew && item.Title.Trim() == Title && item.ConditionID != ID));
        }
        public static Asset_Condition_tb Get(int entityID)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Returns null when no condition has this ID.
                return _dbContext.Asset_Condition_tb.Where(x => x.ConditionID.Equals(entityID)).SingleOrDefault();
            }
        }
        public static Asset_Condition_tb AddNew(Asset_Condition_tb entity)
        {
            try
            {
                using (AutomationEntities _dbContext = new AutomationEntities())
                {
                    Asset_Condition_tb addentity = _dbContext.Asset_Condition_tb.Add(entity);

                    _dbContext.SaveChanges();
                    return addentity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static Asset_Condition_tb Edit(Asset_Condition_tb entity)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Throws when the ID is not found; copying ConditionID back leaves the key as it
                // was.
                var updateData = _dbContext.Asset_Condition_tb.Single(s => s.ConditionID.Equals(entity.ConditionID));

                updateData.ConditionID = entity.ConditionID;
                updateData.Comment = entity.Comment;
                updateData.PersonID = entity.PersonID;
                updateData.DateRegister = entity.DateRegister;
                updateData.TimeRegister = entity.TimeRegister;
                updateData.Title = entity.Title;



                _dbContext.SaveChanges();
                return updateData;
            }
        }
        public static void Remove(Asset_Condition_tb entity)
        {
            using (AutomationEntities _dbContext = new AutomationEntities())
            {
                // Attach then Remove deletes by key from a detached object without a prior read.
                _dbContext.Asset_Condition_tb.Attach(entity);
                _dbContext.Asset_Condition_tb.Remove(entity);
                _dbContext.SaveChanges();
            }
        }
    }

    
}
