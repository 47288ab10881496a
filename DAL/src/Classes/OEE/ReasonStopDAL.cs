/*
 * Reads and writes OEE_ReasonStop_tb rows, keyed by CodeReasonStop, whose text is held in
 * ReasonStop. Each static method opens and disposes its own AutomationEntities context. AddNew and
 * Edit do no uniqueness check of their own. DuplicateCode and DuplicateTitle do that check: they
 * load every row through GetAll and test it in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class ReasonStopDAL
    {
        public static List<OEE_ReasonStop_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                // ToList fetches the rows while the context is open.
                return db.OEE_ReasonStop_tb.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_ReasonStop_tb Get(long entityID)
        {
            using (var db = new AutomationEntities())
            {
                // Null for an unknown code; throws for more than one match.
                return db.OEE_ReasonStop_tb.Where(x => x.CodeReasonStop.Equals(entityID)).SingleOrDefault();
            }
        }
        public static bool DuplicateCode(long code, long oldcode, string oldTitle, bool isNew)
        {
            List<OEE_ReasonStop_tb> reasonStops = ReasonStopDAL.GetAll();
            foreach (var c in reasonStops)
            {
                if (isNew)
                {
                    if (c.CodeReasonStop == code)
                    {
                        return true;
                    }
                }
                else
                {
                    // For an edit, a row is examined only if its text differs from oldTitle and
                    // code differs from oldcode. Example: oldcode 4, code 6, oldTitle "Jam". A row
                    // "Power" with code 6 returns true; with code 4, the result is false.
                    if (oldTitle != c.ReasonStop && oldcode != code)
                    {
                        if (c.CodeReasonStop == code)
                        {
                            return true;
                        }

                    }
                }
            }
            return false;

        }
        public static bool DuplicateTitle(string title, long oldcode, bool isNew)
        {
            List<OEE_ReasonStop_tb> reasonStops = ReasonStopDAL.GetAll();
            foreach (var c in reasonStops)
            {
                if (isNew)
                {
                    if (c.ReasonStop == title)
                    {
                        return true;
                    }
                }
                else
                {
                    // Edit mode trims the stored text but not title, and it skips the row being
                    // edited (code == oldcode). A null ReasonStop value throws here.
                    if (c.ReasonStop.Trim() == title && c.CodeReasonStop != oldcode)
                    {
                        return true;
                    }
                }
            }
            return false;

        }
        //add  a new entity to database and return the new entity
        public static OEE_ReasonStop_tb AddNew(OEE_ReasonStop_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    var newEntry = db.OEE_ReasonStop_tb.Add(entity);
                    db.SaveChanges();
                    return newEntry;
                }
            }

            catch (Exception e)
            {
                throw e;
            }



        }
        public static OEE_ReasonStop_tb Edit(OEE_ReasonStop_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // The lookup is by the incoming code, so Single throws for an unknown code and the
                // code itself is not changed. The comment, the text and IDTypeStop are updated.
                OEE_ReasonStop_tb reasonStop = db.OEE_ReasonStop_tb.Single(s => s.CodeReasonStop.Equals(entity.CodeReasonStop));
                reasonStop.CodeReasonStop = entity.CodeReasonStop;
                reasonStop.CommentReasonStop = entity.CommentReasonStop;
                reasonStop.ReasonStop = entity.ReasonStop;
                reasonStop.IDTypeStop = entity.IDTypeStop;

                db.SaveChanges();
                return reasonStop;
            }
        }

        //delete a entity from database
        public static void Remove(OEE_ReasonStop_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Attach needs the key set. SaveChanges throws if the row is already gone.
                db.OEE_ReasonStop_tb.Attach(entity);
                db.OEE_ReasonStop_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
