/*
 * Reads and writes rows of OEE_Machin_tb, which are keyed by CodeMachin. Every static method opens
 * and disposes its own AutomationEntities context, so calls share no state. AddNew and Edit do no
 * uniqueness check of their own. DuplicateCode and DuplicateTitle cover that: they pull the whole
 * table through GetAll and scan it in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class MachinDAL
    {
        public static List<OEE_Machin_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                // ToList runs the query before the context is disposed; returned rows are not
                // saved unless passed back to Edit or Remove.
                return db.OEE_Machin_tb.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_Machin_tb Get(long entityID)
        {
            using (var db = new AutomationEntities())
            {
                // Gives null when no machine has this code, and throws if more than one does.
                return db.OEE_Machin_tb.Where(x => x.CodeMachin.Equals(entityID)).SingleOrDefault();
            }
        }
        public static bool DuplicateCode(long code, long oldcode, string oldTitle, bool isNew)
        {
            List<OEE_Machin_tb> machins = MachinDAL.GetAll();
            foreach (var c in machins)
            {
                if (isNew)
                {
                    if (c.CodeMachin == code)
                    {
                        return true;
                    }
                }
                else
                {
                    // On edit, a row is tested only when its name differs from oldTitle and the
                    // code has changed. Example: oldcode 3, code 9, oldTitle "Press 1". A row
                    // "Press 2" with code 9 gives true. If code equals oldcode, nothing is tested
                    // and the result is false.
                    if (oldTitle != c.NameMachin && oldcode != code)
                    {
                        if (c.CodeMachin == code)
                        {
                            return true;
                        }

                    }
                }
            }
            return false;

        }
        public static bool DuplicateTitle(string Title, long oldcode, bool isNew)
        {
            List<OEE_Machin_tb> machins = MachinDAL.GetAll();
            foreach (var c in machins)
            {
                if (isNew)
                {
                    if (c.NameMachin == Title)
                    {
                        return true;
                    }
                }
                else
                {
                    // Edit mode trims the stored name, compares it to Title as given, and ignores
                    // the machine's own row (code == oldcode). A null NameMachin throws
                    // NullReferenceException here.
                    if (c.NameMachin.Trim() == Title && c.CodeMachin != oldcode)
                    {
                        return true;
                    }
                }
            }
            return false;

        }
        //add  a new entity to database and return the new entity
        public static OEE_Machin_tb AddNew(OEE_Machin_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    var newEntry = db.OEE_Machin_tb.Add(entity);
                    db.SaveChanges();
                    return newEntry;
                }
            }

            catch (Exception e)
            {
                throw e;
            }



        }
        public static OEE_Machin_tb Edit(OEE_Machin_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // The lookup uses the incoming code, so Single throws when no row has it. The code
                // therefore stays the same and only the other five fields change.
                OEE_Machin_tb machin = db.OEE_Machin_tb.Single(s => s.CodeMachin.Equals(entity.CodeMachin));
                machin.NameMachin = entity.NameMachin;
                machin.NameLine = entity.NameLine;
                machin.CommentMachin = entity.CommentMachin;
                machin.CodeMachin = entity.CodeMachin;
                machin.StatusMachin = entity.StatusMachin;
                machin.TypeMachin = entity.TypeMachin;
                db.SaveChanges();
                return machin;
            }
        }

        //delete a entity from database
        public static void Remove(OEE_Machin_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Deletes by key without reading the row first. SaveChanges throws if the row no
                // longer exists.
                db.OEE_Machin_tb.Attach(entity);
                db.OEE_Machin_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
