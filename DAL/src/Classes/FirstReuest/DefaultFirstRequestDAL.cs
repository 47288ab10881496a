/*
 * Reads every Aut_DefaultFirstRequest_tb row through a short-lived AutomationEntities context and
 * returns them as a detached list.
 */
namespace DAL.Classes.FirstReuest
{
    using System.Collections.Generic;
    using System.Linq;



    public class DefaultFirstRequestDAL
    {
        public static List<Aut_DefaultFirstRequest_tb> GetCitationDefaultFirstRequest()
        {
            using (var db = new AutomationEntities())
            {
                return db.Aut_DefaultFirstRequest_tb.ToList();
            }
        }

    }
}
