/*
 * Returns every karsepari status row, materialized into a list before the context is disposed.
 */
using System.Linq;
using System.Collections.Generic;

namespace DAL.Classes.Karsepari
{
    public static class StatusKarsepariDAL
    {
        public static List<StatusKarsepari_tb> GetAllStatuss()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.StatusKarsepari_tb.ToList();
            }
        }
    }
}
