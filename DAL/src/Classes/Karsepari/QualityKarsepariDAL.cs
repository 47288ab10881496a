/*
 * Returns every quality karsepari row as a list, materialized with ToList before the context is
 * disposed, so no query runs afterwards.
 */
using System.Linq;
using System.Transactions;
using System.Collections.Generic;

namespace DAL.Classes.Karsepari
{
    public static class QualityKarsepariDAL
    {
        public static List<QualityKarsepari_tb> GetAllQualityKarsepari()
        {
            using (AutomationEntities automationEntity = new AutomationEntities())
            {
                return automationEntity.QualityKarsepari_tb.ToList();
            }
        }
    }
}
