/*
 * Create, read, update and delete for form records used by access levels, each call using its own
 * short-lived AutomationEntities context.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data;


namespace DAL.Classes.Asset
{
    public class AccessLevelFormDAL
    {
        public static List<AccessLevel_Form_tb> GetAll()
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                return db.AccessLevel_Form_tb.ToList();
            }
        }
        public static AccessLevel_Form_tb Get(int entityID)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Single throws when no row, or more than one row, has this ID, so callers never
                // receive null here.
                return db.AccessLevel_Form_tb.Where(x => x.ID.Equals(entityID)).Single();
            }
        }
        public static AccessLevel_Form_tb AddNew(AccessLevel_Form_tb entity)
        {
            try
            {
                using (AutomationEntities db = new AutomationEntities())
                {
                    // Add returns the same instance it was given. After SaveChanges, any key the
                    // database generates is set on that instance.
                    AccessLevel_Form_tb classobj = db.AccessLevel_Form_tb.Add(entity);
                    db.SaveChanges();
                    return classobj;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static AccessLevel_Form_tb Edit(AccessLevel_Form_tb entity)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Only FormName is copied onto the tracked row, and every other field of the
                // passed entity is ignored.
                var editEntity = db.AccessLevel_Form_tb.Single(s => s.ID.Equals(entity.ID));
                editEntity.FormName = entity.FormName;
                db.SaveChanges();
                return editEntity;
            }
        }
        public static void Remove(AccessLevel_Form_tb entity)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Attaching first lets a detached entity be deleted by its key without a prior
                // query.
                db.AccessLevel_Form_tb.Attach(entity);
                db.AccessLevel_Form_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
