/*
 * Reads and writes Asset_Type_tb rows through short-lived AutomationEntities contexts, one opened
 * and disposed per call, so every entity returned is detached and nothing is shared between calls.
 * DuplicateTitle builds on GetAll to check a title before saving, while Get, AddNew, Edit and
 * Remove each handle one row by its TypeID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DAL;

namespace DAL.Classes.Asset
{
    public class TypeDAL
    {
        public static List<Asset_Type_tb> GetAll()
        {
            using (var context = new AutomationEntities())
            {
                // ToList runs the query before the context is disposed, so the whole table is
                // loaded into memory.
                return context.Asset_Type_tb.ToList();
            }
        }

        /// <summary>
        /// For a new item the stored title must equal Title exactly. For an edit the stored title
        /// is trimmed first and the row with the same ID is skipped, so editing row 5 to "Desk"
        /// passes when only row 5 holds "Desk " but fails when row 7 does.
        /// </summary>
        public static bool DuplicateTitle(string Title, int ID, bool isNew)
        {
            List<Asset_Type_tb> MyItemList;
            MyItemList = GetAll();
            foreach (Asset_Type_tb Item in MyItemList)
            {
                if (isNew && Item.Title == Title)
                    return true;
                if (!isNew && Item.Title.Trim() == Title  && Item.TypeID != ID)
                    return true;
            }
            return false;
        }

        public static Asset_Type_tb Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                // Single throws when no row, or more than one row, has this TypeID.
                return (from x in context.Asset_Type_tb
                        where x.TypeID.Equals(entityID)
                        select x).Single();
            }
        }

        public static Asset_Type_tb AddNew(Asset_Type_tb entity)
        {
            try
            {
                using (var context = new AutomationEntities())
                {
                    var addedItem = context.Asset_Type_tb.Add(entity);
                    context.SaveChanges();
                    return addedItem;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static Asset_Type_tb Edit(Asset_Type_tb entity)
        {
            using (var context = new AutomationEntities())
            {
                var item = (from s in context.Asset_Type_tb
                            where s.TypeID.Equals(entity.TypeID)
                            select s).Single();
                item.TypeID = entity.TypeID;
                item.Comment = entity.Comment;
                item.PersonID = entity.PersonID;
                item.DateRegister = entity.DateRegister;
                item.TimeRegister = entity.TimeRegister;
                item.Title = entity.Title;
                context.SaveChanges();
                return item;
            }
        }

        public static void Remove(Asset_Type_tb entity)
        {
            using (var context = new AutomationEntities())
            {
                context.Asset_Type_tb.Attach(entity);
                context.Asset_Type_tb.Remove(entity);
                context.SaveChanges();
            }
        }


    }
}
