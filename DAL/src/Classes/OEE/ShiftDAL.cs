/*
 * Reads and writes shift rows in OEE_Shift_tb. Each method opens its own AutomationEntities
 * context and disposes it before returning, so nothing is shared between calls and returned
 * objects are no longer tracked. DuplicateTitleShift builds on GetAll. Edit and Remove expect an
 * object whose IDShift names an existing row.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace DAL.Classes.OEE
{
    public class ShiftDAL
    {
        public static List<OEE_Shift_tb> GetAll()
        {
            using (var _context = new AutomationEntities())
            {
                return _context.OEE_Shift_tb.ToList();
            }
        }

        public static OEE_Shift_tb Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                // SingleOrDefault gives null when no shift has this ID and throws if more than one
                // does.
                return context.OEE_Shift_tb.Where(x => x.IDShift.Equals(entityID)).SingleOrDefault();
            }
        }

        public static bool DuplicateTitleShift(string Title, int? ID)
        {
           // Loads every shift and compares in memory. The stored name is trimmed but Title is
           // not, and case matters, so stored "Day " matches "Day" but " Day" matches nothing.
           // Passing the shift's own ID skips it, so renaming a shift to its current name is not a
           // duplicate.
           var result =  GetAll();

           foreach (var item in result)
           {
               if (item.IDShift != ID)
               {
                   if (item.NameShift.Trim() == Title)
                   {
                       return true;
                   }
               }
           }
           return false;
        }
        //---------------------- Add New -----------------
        public static OEE_Shift_tb AddNew(OEE_Shift_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Add returns the object it was given, which SaveChanges then inserts.
                    var result = context.OEE_Shift_tb.Add(entity);
                    context.SaveChanges();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //--------------------- Edit
        public static OEE_Shift_tb Edit(OEE_Shift_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws when no row has this IDShift, so editing a missing shift fails
                // instead of inserting; only the fields below are overwritten.
                OEE_Shift_tb result = context.OEE_Shift_tb.Single(s => s.IDShift.Equals(entity.IDShift));

                result.IDShift = entity.IDShift;
                result.NameShift = entity.NameShift;
                result.DurationShift = entity.DurationShift;
                result.CommentShift = entity.CommentShift;
                
                context.SaveChanges();
                return result;
            }
        }

        //--------------------- Remove
        public static void Remove(OEE_Shift_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach makes the fresh context track the caller's object, so Remove can mark it
                // deleted and SaveChanges deletes by key without loading the row first.
                context.OEE_Shift_tb.Attach(entity);
                context.OEE_Shift_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
