/*
 * Returns every priority row as a list, materialized before its short-lived context is disposed.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes
{
    public static class PriorityKarsepariDAL
    {
        public static List<PriorityKarsepari_tb> GetAllPriorityKarseparis()
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                return db.PriorityKarsepari_tb.ToList();
            }
        }
        
    }
}
