/*
 * Loads every vacation status row into a list through a short-lived context, so the entities come
 * back detached.
 */
using System.Linq;
 

using System.Collections.Generic; 

namespace DAL.Classes.Vacation
{
    public class VacationStatusDAL
    {
        public static List<VacationStatus_tb> GetAllVacationStatus()
        {
            using (var dbContex = new AutomationEntities())
            {

                return dbContex.VacationStatus_tb.ToList();

            }
        }
    }
}
