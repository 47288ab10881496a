/*
 * Static data access for main asset groups. Each method opens and disposes its own
 * AutomationEntities context, so no state is shared between calls and the entities it returns are
 * detached. Reads either keep only main groups whose secondary groups hold groups, or return every
 * row. AddNew, Edit and Remove each commit with one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class MainGroupDAL
    {
        #region Get

        /// <summary>
        /// Include eager-loads each main group's secondary groups and their groups in the same
        /// query, so those collections are filled before the context is disposed.
        /// </summary>
        public static List<Asset_MainGroup_tb> GetAll()
        {
            List<Asset_MainGroup_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_MainGroup_tb.Include("Asset_SecondaryGroup_tb.Asset_Group_tb")
                          where item.Asset_SecondaryGroup_tb.Any(sec => sec.Asset_Group_tb.Any())
                          select item;



                Result = obj.ToList();
            }
            return Result;
        }

        /// <summary>
        /// Unfiltered, so DuplicateTitle also checks the names of main groups that have no
        /// secondary groups.
        /// </summary>
        public static List<Asset_MainGroup_tb> GetAll2()
        {
            List<Asset_MainGroup_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_MainGroup_tb
                          select item;
                Result = obj.ToList();
            }
            return Result;
        }

        public static int GetMaxID()
        {
            int Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                // Max over an empty table throws because the int result cannot be null, so an
                // empty table gives 0; IDs 3 and 7 give 7.
                if (dbEntity.Asset_MainGroup_tb.Any())
                {

                    Result = dbEntity.Asset_MainGroup_tb.Max(x => x.ID);
                }
                else
                    Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Same filter as GetAll but without Include, so secondary groups are not eagerly loaded.
        /// </summary>
        public static List<Asset_MainGroup_tb> GetAllMainGroup()
        {

            List<Asset_MainGroup_tb> Result;
            using (AutomationEntities dbEntity = new AutomationEntities())
            {
                var obj = from item in dbEntity.Asset_MainGroup_tb
                          where item.Asset_SecondaryGroup_tb.Any(sec => sec.Asset_Group_tb.Any())
                          select item;



                Result = obj.ToList();
            }
            return Result;
        }

        /// <summary>
        /// For a new record any exact Name match counts. On edit the stored Name is trimmed before
        /// comparing and the row with this ID is skipped. Editing ID 5 to "Tools" returns false if
        /// only ID 5 holds "Tools ", and true if ID 8 holds "Tools".
        /// </summary>
        public static bool DuplicateTitle(string Title, int ID, bool isNew)
        {

            var Lst = GetAll2();
            foreach (var item in Lst)
            {
                if ((isNew == true && item.Name == Title))
                    return true;
                if ((isNew == false && item.Name.Trim() == Title && item.ID != ID))
                    return true;
            }

            return false;
        }

        public static Asset_MainGroup_tb Get(int entityID)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Returns null when no row has this ID, and throws if more than one does.
                return Context.Asset_MainGroup_tb.SingleOrDefault(x => x.ID.Equals(entityID));
            }
        }
        #endregion
        #region Add

        public static Asset_MainGroup_tb AddNew(Asset_MainGroup_tb entity)
        {
            try
            {
                using (AutomationEntities Context = new AutomationEntities())
                {
                    Asset_MainGroup_tb result = Context.Asset_MainGroup_tb.Add(entity);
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

        public static Asset_MainGroup_tb Edit(Asset_MainGroup_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Single throws for an unknown ID; fields not copied below keep their stored
                // values.
                var result = Context.Asset_MainGroup_tb.Single(s => s.ID.Equals(entity.ID));
                {
                    result.ID = entity.ID;
                    result.Comment = entity.Comment;
                    result.PersonID = entity.PersonID;
                    result.DateRegister = entity.DateRegister;
                    result.TimeRegister = entity.TimeRegister;
                    result.Name = entity.Name;

                }
                Context.SaveChanges();
                return result;
            }
        }
        #endregion
        #region Delete

        public static void Remove(Asset_MainGroup_tb entity)
        {
            using (AutomationEntities Context = new AutomationEntities())
            {
                // Attach lets the caller's detached entity be marked deleted and removed by key
                // without loading it first.
                Context.Asset_MainGroup_tb.Attach(entity);
                Context.Asset_MainGroup_tb.Remove(entity);
                Context.SaveChanges();
            }
        }
        #endregion
    }
}
