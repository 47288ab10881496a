/*
 * Static data access for creation-method records in Asset_MethodCreate_tb, keyed by
 * MethodCreateID, with each call using its own short-lived context. GetAll feeds DuplicateTitle,
 * which checks titles in memory. AddNew, Edit and Remove each commit with one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class MethodCreateDAL
    {
        #region Get

        public static List<Asset_MethodCreate_tb> GetAll()
        {
            List<Asset_MethodCreate_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_MethodCreate_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        /// <summary>
        /// A new title conflicts on any exact match. An edited title is compared with each stored
        /// Title after trimming it, and the row whose MethodCreateID is ID is ignored. With isNew
        /// false, ID 2 and Title "Purchase", a row 4 holding "Purchase " returns true.
        /// </summary>
        public static bool DuplicateTitle(string Title, int ID, bool isNew)
        {

            var Lst = GetAll();
            foreach (var item in Lst)
            {
                if ((isNew == true && item.Title == Title))
                    return true;
                if ((isNew == false && item.Title.Trim() == Title && item.MethodCreateID != ID))
                    return true;
            }

            return false;
        }

        public static Asset_MethodCreate_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Single throws if no row, or more than one, has this MethodCreateID.
                return Context.Asset_MethodCreate_tb.Where(x => x.MethodCreateID.Equals(entityID)).Single();
            }
        }
        #endregion
        #region Add

        public static Asset_MethodCreate_tb AddNew(Asset_MethodCreate_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    Asset_MethodCreate_tb result = Context.Asset_MethodCreate_tb.Add(entity);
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

        public static Asset_MethodCreate_tb Edit(Asset_MethodCreate_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Only Comment, PersonID, DateRegister, TimeRegister and Title are taken from the
                // caller; assigning the key leaves it unchanged.
                var result = Context.Asset_MethodCreate_tb.Single(s => s.MethodCreateID.Equals(entity.MethodCreateID));
                {
                    result.MethodCreateID = entity.MethodCreateID;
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

        public static void Remove(Asset_MethodCreate_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Attaching first lets the detached entity be marked deleted by its key without a
                // separate load.
                Context.Asset_MethodCreate_tb.Attach(entity);
                Context.Asset_MethodCreate_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
