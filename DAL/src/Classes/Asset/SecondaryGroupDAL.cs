/*
 * Static data access for secondary asset groups, each linked to a main group through MainGroupID.
 * Every method opens its own context. Get also loads the parent main group, GetByGroupID lists the
 * children of one main group, and DuplicateName checks names in memory against GetAll.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class SecondaryGroupDAL
    {
        #region Get

        public static List<Asset_SecondaryGroup_tb> GetAll()
        {
            List<Asset_SecondaryGroup_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_SecondaryGroup_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        /// <summary>
        /// For a new group any exact Name match is a duplicate. On edit the stored Name is trimmed
        /// and the group with ID is excluded. Names are compared across all main groups, not only
        /// within the same parent.
        /// </summary>
        public static bool DuplicateName(string Name, int ID, bool isNew)
        {

            var Lst = GetAll();
            foreach (var item in Lst)
            {
                if ((isNew == true && item.Name == Name))
                    return true;
                if ((isNew == false && item.Name.Trim() == Name && item.ID != ID))
                    return true;
            }

            return false;
        }

        public static Asset_SecondaryGroup_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Include loads the related main group in the same query so it can be read after
                // the context is disposed; Single throws when there is no match.
                return Context.Asset_SecondaryGroup_tb.Where(x => x.ID.Equals(entityID)).Include("Asset_MainGroup_tb").Single();
            }
        }

        public static List<Asset_SecondaryGroup_tb> GetByGroupID(int groupID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Returns an empty list when the main group has no secondary groups or does not
                // exist.
                return Context.Asset_SecondaryGroup_tb.Where(x => x.MainGroupID.Equals(groupID)).ToList();
            }
        }
        #endregion
        #region Add

        public static Asset_SecondaryGroup_tb AddNew(Asset_SecondaryGroup_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    Asset_SecondaryGroup_tb result = Context.Asset_SecondaryGroup_tb.Add(entity);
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

        public static Asset_SecondaryGroup_tb Edit(Asset_SecondaryGroup_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Single throws for an unknown ID. MainGroupID is copied too, so an edit can move
                // the group under another main group.
                var result = Context.Asset_SecondaryGroup_tb.Single(s => s.ID.Equals(entity.ID));
                {
                    result.ID = entity.ID;
                    result.Comment = entity.Comment;
                    result.PersonID = entity.PersonID;
                    result.DateRegister = entity.DateRegister;
                    result.TimeRegister = entity.TimeRegister;
                    result.Name = entity.Name;
                    result.MainGroupID = entity.MainGroupID;

                }
                Context.SaveChanges();
                return result;
            }
        }
        #endregion
        #region Delete

        public static void Remove(Asset_SecondaryGroup_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Attach then Remove issues a delete by key for the passed entity.
                Context.Asset_SecondaryGroup_tb.Attach(entity);
                Context.Asset_SecondaryGroup_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
