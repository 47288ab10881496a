/*
 * Create, read, update and delete for machine rows, each call in its own short-lived context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class TCMachinDAL
    {
        public static List<TC_Machin_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.TC_Machin_tb.ToList();
            }
        }
        public static TC_Machin_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws if no machine has this ID.
                return context.TC_Machin_tb.Where(x => x.MachinID.Equals(entityID)).Single();
            }
        }
        public static TC_Machin_tb AddNew(TC_Machin_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    TC_Machin_tb tmp = context.TC_Machin_tb.Add(entity);
                    context.SaveChanges();
                    return tmp;
                }
            }
            catch (Exception ex)
            {
                // Any exception from Add or SaveChanges reaches the caller.
                throw ex;
            }
        }
        public static TC_Machin_tb Edit(TC_Machin_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // The stored row is loaded, and the caller's values for the connection and
                // description fields are copied onto it.
                TC_Machin_tb u = context.TC_Machin_tb.Single(s => s.MachinID.Equals(entity.MachinID));
                u.MachinID = entity.MachinID;
                u.ComNumber = entity.ComNumber;
                u.Name = entity.Name;
                u.Protocol = entity.Protocol;
                u.TRT = entity.TRT;
                u.IP = entity.IP;
                u.Comment = entity.Comment;
          
                // Columns not copied above keep their stored values.
                context.SaveChanges();
                return u;
            }
        }
        public static void Remove(TC_Machin_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach then Remove deletes by the caller's key without loading the row first.
                context.TC_Machin_tb.Attach(entity);
                context.TC_Machin_tb.Remove(entity);
                context.SaveChanges();
            }
        }
    }
}
