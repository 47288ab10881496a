/*
 * Reads and writes stop records in OEE_Stop_tb. Each call uses a fresh context, so entities come
 * back untracked. Edit and Remove work from an object whose IDStop names an existing row.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace DAL.Classes.OEE
{
    public class StopDAL
    {
        public static List<OEE_Stop_tb> GetAll()
        {
            using (var _context = new AutomationEntities())
            {
                return _context.OEE_Stop_tb.ToList();
            }
        }

        public static OEE_Stop_tb Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                // Null when no stop has the ID; more than one match throws.
                return context.OEE_Stop_tb.Where(x => x.IDStop.Equals(entityID)).SingleOrDefault();
            }
        }

        //---------------------- Add New -----------------
        public static OEE_Stop_tb AddNew(OEE_Stop_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Add returns the passed object; SaveChanges inserts it, and any failure
                    // reaches the caller.
                    var result = context.OEE_Stop_tb.Add(entity);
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
        public static OEE_Stop_tb Edit(OEE_Stop_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws when no stop has this IDStop. The machine code, date, duration,
                // reason code and shift ID are overwritten, so changing IDShift moves a stop to
                // another shift.
                OEE_Stop_tb result = context.OEE_Stop_tb.Single(s => s.IDStop.Equals(entity.IDStop));
                result.CodeMachin = entity.CodeMachin;
                result.DateStop = entity.DateStop;
                result.DurationStop = entity.DurationStop;
                result.CodeReasonStop = entity.CodeReasonStop;
                result.IDStop = entity.IDStop;
                result.IDShift = entity.IDShift;
                context.SaveChanges();
                return result;
            }
        }

        //--------------------- Remove
        public static void Remove(OEE_Stop_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach tracks the caller's object so Remove can delete the row by key without
                // loading it.
                context.OEE_Stop_tb.Attach(entity);
                context.OEE_Stop_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
