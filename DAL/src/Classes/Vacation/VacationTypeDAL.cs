/*
 * Loads every vacation type row into a list through a context disposed before returning, leaving
 * the entities detached.
 */
using System.Linq;
 

using System.Collections.Generic;
 
namespace DAL.Classes.Vacation
{
    public class VacationTypeDAL
    {

        public static List<TypeVacation_tb> GetAllVacationType()
        { 

            using (var dbContex = new AutomationEntities())
            {

                return dbContex.TypeVacation_tb.ToList();

            }
        }
    }
}
