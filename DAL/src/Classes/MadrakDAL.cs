/*
 * Loads all madrak rows into a list inside a short-lived context that is disposed before the list
 * is returned.
 */
using System.Linq;
using System.Transactions;
using System.Collections.Generic;

namespace DAL.Classes
{
    public static class MadrakDAL
    {
        public static List<Madrak_tb> GetAllMadrak()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.Madrak_tb.ToList();
            }
        }
    }
}
