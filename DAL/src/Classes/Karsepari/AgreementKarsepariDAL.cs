/*
 * Returns every agreement row as one list, read through a context that is disposed before the list
 * is handed back.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Karsepari
{
    public static class AgreementKarsepariDAL
    {
        public static List<AgreementKarsepari_tb> GetAllAgreement()
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                return db.AgreementKarsepari_tb.ToList();
            }
        }

    }
}
