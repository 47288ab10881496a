/*
 * Reads and writes stop type rows in OEE_TypeStop_tb, and each call opens and disposes its own
 * context. DuplicateTypeStop checks a title against every row from GetAll. Edit and Remove rely on
 * IDTypeStop naming an existing row.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace DAL.Classes.OEE
{
    public class TypeStopDAL
    {
        public static List<OEE_TypeStop_tb> GetAll()
        {
            using (var _context = new AutomationEntities())
            {
                return _context.OEE_TypeStop_tb.ToList();
            }
        }

        public static OEE_TypeStop_tb Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {
                // Null if no type has the ID, exception if several do.
                return context.OEE_TypeStop_tb.Where(x => x.IDTypeStop.Equals(entityID)).SingleOrDefault();
            }
        }
        
        public static bool DuplicateTypeStop(string title,int id)
        {
            // Compares in memory: the stored title is trimmed, the given one is not, and case
            // matters. With id 3, row 3 titled "Power" is skipped, so renaming type 3 to its own
            // title returns false. Any other row stored as "Power " would return true.
            var result = GetAll();
            foreach (var item in result)
            {
                if (item.IDTypeStop != id)
                {
                    if(item.TitleTypeStop.Trim()== title)
                    {
                        return true; 
                    }
                }
            }
            return false;
        }
        //---------------------- Add New -----------------
        public static OEE_TypeStop_tb AddNew(OEE_TypeStop_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    var result = context.OEE_TypeStop_tb.Add(entity);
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
        public static OEE_TypeStop_tb Edit(OEE_TypeStop_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws when the ID is missing. Only the title and comment really change,
                // because IDTypeStop is reassigned the value it was found by.
                OEE_TypeStop_tb result = context.OEE_TypeStop_tb.Single(s => s.IDTypeStop.Equals(entity.IDTypeStop));

                result.IDTypeStop = entity.IDTypeStop;
                result.TitleTypeStop = entity.TitleTypeStop;
                result.CommentTypeStop = entity.CommentTypeStop;

                context.SaveChanges();
                return result;
            }
        }

        //--------------------- Remove
        public static void Remove(OEE_TypeStop_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach plus Remove lets SaveChanges delete the row by key without reading it
                // first.
                context.OEE_TypeStop_tb.Attach(entity);
                context.OEE_TypeStop_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
