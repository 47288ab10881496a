/*
 * Returns every Aut_FirstRequestStatus_tb row as a list, read through a short-lived
 * AutomationEntities context that is disposed before returning.
 */
namespace DAL.Classes.FirstReuest
{
    using System.Collections.Generic;
    using System.Linq;



    public class FirstRequestStatusDAL
    {
        public static List<Aut_FirstRequestStatus_tb> GetAllFirstRequestStatus()
        {
            using (var db = new AutomationEntities())
            {
               return db.Aut_FirstRequestStatus_tb.ToList();
            }
        }

    }
}
