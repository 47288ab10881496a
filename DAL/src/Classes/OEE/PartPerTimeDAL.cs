/*
 * Reads and writes OEE_PartPerTime_tb records, which link a machine, a part, a date and a build
 * duration and are keyed by the integer IDPartPerTime. Each static method opens and disposes its
 * own AutomationEntities context. This class does no duplicate check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class PartPerTimeDAL
    {
        public static List<OEE_PartPerTime_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                return db.OEE_PartPerTime_tb.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_PartPerTime_tb Get(int entityID)
        {
            using (var db = new AutomationEntities())
            {
                // Null when no record has this ID; throws if more than one does.
                return db.OEE_PartPerTime_tb.Where(x => x.IDPartPerTime.Equals(entityID)).SingleOrDefault();
            }
        }
       
        //add  a new entity to database and return the new entity
        public static OEE_PartPerTime_tb AddNew(OEE_PartPerTime_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    var newEntry = db.OEE_PartPerTime_tb.Add(entity);
                    db.SaveChanges();
                    return newEntry;
                }
            }

            catch (Exception e)
            {
                throw e;
            }

        }
        public static OEE_PartPerTime_tb Edit(OEE_PartPerTime_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws when the ID is unknown. The ID used for the lookup is the same one
                // assigned below, so the key never changes.
                OEE_PartPerTime_tb partPerTime = db.OEE_PartPerTime_tb.Single(s => s.IDPartPerTime.Equals(entity.IDPartPerTime));
                partPerTime.CodeMachin = entity.CodeMachin;
                partPerTime.DatePartPerTime = entity.DatePartPerTime;
                partPerTime.CodePart = entity.CodePart;
                partPerTime.IDPartPerTime = entity.IDPartPerTime;
                partPerTime.DurationBuildPart = entity.DurationBuildPart;
                partPerTime.CommentPartPerTime = entity.CommentPartPerTime;
                db.SaveChanges();
                return partPerTime;
            }
        }

        //delete a entity from database
        public static void Remove(OEE_PartPerTime_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Deletes by IDPartPerTime without reading the row; a missing row makes
                // SaveChanges throw.
                db.OEE_PartPerTime_tb.Attach(entity);
                db.OEE_PartPerTime_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
