/*
 * Reads and writes rows of OEE_Action_tb, which are keyed by CodeAction. Each static method opens
 * and disposes its own AutomationEntities context, so calls share no state. AddNew and Edit do no
 * uniqueness check of their own. DuplicateCode and DuplicateTitle do that check: they load the
 * whole table through GetAll and scan it in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public class ActionDAL
    {
        public static List<OEE_Action_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                // ToList runs the query while the context is still open, because a deferred query
                // could not run after the using block disposes it.
                return db.OEE_Action_tb.ToList();
            }
        }

        //get one entity by its entityID
        public static OEE_Action_tb Get(long entityID)
        {
            using (var db = new AutomationEntities())
            {
                // SingleOrDefault gives null when no row has this code and throws if more than one
                // row does.
                return db.OEE_Action_tb.Where(x => x.CodeAction.Equals(entityID)).SingleOrDefault();
            }
        }
        public static bool DuplicateCode(long code, long oldcode, string oldTitle, bool isNew)
        {
            List<OEE_Action_tb> actions = ActionDAL.GetAll();
            foreach (var c in actions)
            {
                if (isNew)
                {
                    if (c.CodeAction == code)
                    {
                        return true;
                    }
                }
                else
                {
                    // When editing, a row counts only if its name differs from oldTitle and the
                    // code has changed. Example: oldcode 5, code 7, oldTitle "Cut". A row named
                    // "Drill" with code 7 gives true, and a row named "Cut" with code 7 is
                    // skipped. If code equals oldcode, the result is always false.
                    if (oldTitle != c.NameAction && oldcode != code)
                    {
                        if (c.CodeAction == code)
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
            List<OEE_Action_tb> actions = ActionDAL.GetAll();
            foreach (var c in actions)
            {
                if (isNew)
                {
                    if (c.NameAction == Title)
                    {
                        return true;
                    }
                }
                else
                {
                    // Editing trims the stored name but not Title, and it skips the row whose code
                    // is oldcode. A null NameAction throws here. A new title is compared exactly,
                    // so a stored " Cut " does not match "Cut".
                    if (c.NameAction.Trim() == Title && c.CodeAction != oldcode)
                    {
                        return true;
                    }
                }
            }
            return false;

        }
        //add  a new entity to database and return the new entity
        public static OEE_Action_tb AddNew(OEE_Action_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    var newEntry = db.OEE_Action_tb.Add(entity);
                    db.SaveChanges();
                    return newEntry;
                }
            }

            catch (Exception e)
            {
                throw e;
            }



        }
        public static OEE_Action_tb Edit(OEE_Action_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws InvalidOperationException when no row has the code, so this method
                // cannot move a row to a new code.
                OEE_Action_tb action = db.OEE_Action_tb.Single(s => s.CodeAction.Equals(entity.CodeAction));
                action.CodeAction = entity.CodeAction;
                action.CommentAction = entity.CommentAction;
                action.NameAction = entity.NameAction;
                db.SaveChanges();
                return action;
            }
        }

        //delete a entity from database
        public static void Remove(OEE_Action_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Attach then Remove deletes by the entity's key without loading the row.
                // SaveChanges throws a concurrency exception if no row was affected.
                db.OEE_Action_tb.Attach(entity);
                db.OEE_Action_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
