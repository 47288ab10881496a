/*
 * Static data access for asset statuses in Asset_Status_tb, keyed by StatusID, opening a fresh
 * context in each method. DuplicateTitle loads the whole list through GetAll and checks titles in
 * memory. Writes each commit with one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class StatusDAL
    {
        #region Get

        public static List<Asset_Status_tb> GetAll()
        {
            List<Asset_Status_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_Status_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        /// <summary>
        /// With isNew true, any stored Title equal to Title is a duplicate. With isNew false, each
        /// stored Title is trimmed first and the status whose StatusID is ID is ignored, so giving
        /// status 3 its own current title returns false.
        /// </summary>
        public static bool DuplicateTitle(string Title, int ID, bool isNew)
        {

            var Lst = GetAll();
            foreach (var item in Lst)
            {
                if ((isNew == true && item.Title == Title))
                    return true;
                if ((isNew == false && item.Title.Trim() == Title && item.StatusID != ID))
                    return true;
            }

            return false;
        }

        public static Asset_Status_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Single throws for a StatusID that is absent or repeated.
                return Context.Asset_Status_tb.Where(x => x.StatusID.Equals(entityID)).Single();
            }
        }
        #endregion
        #region Add

        public static Asset_Status_tb AddNew(Asset_Status_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    // SaveChanges fills any database-generated StatusID into the returned entity.
                    Asset_Status_tb result = Context.Asset_Status_tb.Add(entity);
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

        public static Asset_Status_tb Edit(Asset_Status_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // The tracked row takes Comment, PersonID, the registration date and time, and
                // Title from the caller; SaveChanges then writes only what differs.
                var result = Context.Asset_Status_tb.Single(s => s.StatusID.Equals(entity.StatusID));
                {
                    result.StatusID = entity.StatusID;
                    result.Comment = entity.Comment;
                    result.PersonID = entity.PersonID;
                    result.DateRegister = entity.DateRegister;
                    result.TimeRegister = entity.TimeRegister;
                    result.Title = entity.Title;

                }
                Context.SaveChanges();
                return result;
            }
        }
        #endregion
        #region Delete

        public static void Remove(Asset_Status_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Attaching lets the caller's detached entity be deleted by StatusID.
                Context.Asset_Status_tb.Attach(entity);
                Context.Asset_Status_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
