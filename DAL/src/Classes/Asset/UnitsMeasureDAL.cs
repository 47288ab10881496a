/*
 * Keeps Asset_UnitsMeasure_tb rows, keyed by UnitsMeasureID, in the same pattern. Each method
 * opens and disposes its own AutomationEntities context, so returned entities are detached, and
 * DuplicateTitle scans the full list from GetAll before an insert or edit.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DAL;

namespace DAL.Classes.Asset
{
    public class UnitsMeasureDAL
    {
        public static List<Asset_UnitsMeasure_tb> GetAll()
        {
            using (var context = new AutomationEntities())
            {
                return context.Asset_UnitsMeasure_tb.ToList();
            }
        }

        /// <summary>
        /// Comparison is case-sensitive string equality. Only the edit branch trims the stored
        /// title and excludes the row whose UnitsMeasureID equals ID, which lets an unchanged title
        /// be saved back onto its own row.
        /// </summary>
        public static bool DuplicateTitle(string Title, int ID, bool isNew)
        {
            List<Asset_UnitsMeasure_tb> MyItemList;
            MyItemList = GetAll();
            foreach (Asset_UnitsMeasure_tb Item in MyItemList)
            {
                if (isNew && Item.Title == Title)
                    return true;
                if (!isNew && Item.Title.Trim() == Title  && Item.UnitsMeasureID != ID)
                    return true;
            }
            return false;
        }

        public static Asset_UnitsMeasure_tb Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                return (from x in context.Asset_UnitsMeasure_tb
                        where x.UnitsMeasureID.Equals(entityID)
                        select x).Single();
            }
        }

        public static Asset_UnitsMeasure_tb AddNew(Asset_UnitsMeasure_tb entity)
        {
            try
            {
                using (var context = new AutomationEntities())
                {
                    // Add returns the same instance it was given, and after SaveChanges it carries
                    // any key values the database generated.
                    var addedItem = context.Asset_UnitsMeasure_tb.Add(entity);
                    context.SaveChanges();
                    return addedItem;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static Asset_UnitsMeasure_tb Edit(Asset_UnitsMeasure_tb entity)
        {
            using (var context = new AutomationEntities())
            {
                // The row is loaded into this context so SaveChanges below sends only the columns
                // whose copied values differ. A missing UnitsMeasureID makes Single throw before
                // anything is written.
                var item = (from s in context.Asset_UnitsMeasure_tb
                            where s.UnitsMeasureID.Equals(entity.UnitsMeasureID)
                            select s).Single();
                item.UnitsMeasureID = entity.UnitsMeasureID;
                item.Comment = entity.Comment;
                item.PersonID = entity.PersonID;
                item.DateRegister = entity.DateRegister;
                item.TimeRegister = entity.TimeRegister;
                item.Title = entity.Title;
                context.SaveChanges();
                return item;
            }
        }

        public static void Remove(Asset_UnitsMeasure_tb entity)
        {
            using (var context = new AutomationEntities())
            {
                // Attach registers the caller's detached entity as unchanged so Remove can mark it
                // deleted. SaveChanges then deletes by key and throws if no row was affected.
                context.Asset_UnitsMeasure_tb.Attach(entity);
                context.Asset_UnitsMeasure_tb.Remove(entity);
                context.SaveChanges();
            }
        }


    }
}
