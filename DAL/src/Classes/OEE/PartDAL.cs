/*
 * Reads and writes rows of OEE_Part_tb, which are keyed by CodePart. Each static method uses its
 * own short-lived AutomationEntities context. DuplicateCode and DuplicateTitle scan the full table
 * in memory to check uniqueness. Edit, unlike the other entity classes here, takes the old code
 * separately, so it can give a part a new code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class PartDAL
    {
        public static List<OEE_Part_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                // Materialized with ToList so the query runs before the context is disposed.
                return db.OEE_Part_tb.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_Part_tb Get(long entityID)
        {
            using (var db = new AutomationEntities())
            {
                // SingleOrDefault: null for an unknown code, an exception for more than one match.
                return db.OEE_Part_tb.Where(x => x.CodePart.Equals(entityID)).SingleOrDefault();
            }
        }
        public static bool DuplicateCode(long codePart, long oldcode, string oldTitle, bool isNew)
        {
            List<OEE_Part_tb> parts = PartDAL.GetAll();
            foreach (var c in parts)
            {
                if (isNew)
                {
                    if (c.CodePart == codePart)
                    {
                        return true;
                    }
                }
                else
                {
                    // In edit mode a row is checked only when its name differs from oldTitle and
                    // codePart differs from oldcode. Example: oldcode 10, codePart 12, oldTitle
                    // "Gear". A row "Shaft" with code 12 returns true; if codePart is 10, the
                    // result is false.
                    if (oldTitle != c.NamePart && oldcode != codePart)
                    {
                        if (c.CodePart == codePart)
                        {
                            return true;
                        }

                    }
                }
            }
            return false;

        }
        public static bool DuplicateTitle(string TitlePart, long oldcode, bool isNew)
        {
            List<OEE_Part_tb> parts = PartDAL.GetAll();
            foreach (var c in parts)
            {
                if (isNew)
                {
                    if (c.NamePart == TitlePart)
                    {
                        return true;
                    }
                }
                else
                {
                    // Edit mode trims the stored name but not TitlePart, and it skips the part
                    // whose code is oldcode. A null NamePart throws here.
                    if (c.NamePart.Trim() == TitlePart && c.CodePart != oldcode)
                    {
                        return true;
                    }
                }
            }
            return false;

        }
        //add  a new entity to database and return the new entity
        public static OEE_Part_tb AddNew(OEE_Part_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    var newEntry = db.OEE_Part_tb.Add(entity);
                    db.SaveChanges();
                    return newEntry;
                }
            }

            catch (ArgumentNullException e)
            {
                // Only ArgumentNullException is caught and rethrown with its message. Other
                // exceptions, such as update failures, pass straight through.
                throw new ArgumentNullException(e.Message);
            }
            
        }
        public static OEE_Part_tb Edit(long old,OEE_Part_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    // Throws InvalidOperationException when no part has the old code. That
                    // exception is not caught by the handler below.
                    OEE_Part_tb part = db.OEE_Part_tb.Single(s => s.CodePart.Equals(old));
                    // A tracked row's key can't be changed, so a new code is written by SQL and the
                    // row read again; its production counts and cycle times follow through the
                    // schema's ON UPDATE CASCADE.
                    if (entity.CodePart != old)
                    {
                        // ExecuteSqlCommand sends the values as SQL parameters and runs at once,
                        // outside SaveChanges. The code change is therefore already stored even if
                        // SaveChanges below fails.
                        db.Database.ExecuteSqlCommand("UPDATE OEE_Part_tb SET CodePart = {0} WHERE CodePart = {1}", entity.CodePart, old);
                        // Detaching drops the instance that still holds the old key, so the
                        // re-read below is not served from the tracked instance.
                        db.Entry(part).State = System.Data.Entity.EntityState.Detached;
                        part = db.OEE_Part_tb.Single(s => s.CodePart.Equals(entity.CodePart));
                    }

                    // Only the name and weight are copied. Any other field of the incoming entity
                    // is ignored.
                    part.NamePart = entity.NamePart;
                    part.WeightPart = entity.WeightPart;
                
                    db.SaveChanges();
                    return part;
                }
            }
            catch (ArgumentNullException e)
            {

                throw new ArgumentNullException(e.Message);
            }
        }
 
        //delete a entity from database
        public static void Remove(OEE_Part_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Attach needs the entity's CodePart. SaveChanges throws if no row with that code
                // remains.
                db.OEE_Part_tb.Attach(entity);
                db.OEE_Part_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
