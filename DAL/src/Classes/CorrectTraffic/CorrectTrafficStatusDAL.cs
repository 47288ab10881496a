/*
 * Returns every Aut_CorrectTraffic_Status_tb row as a list, without filter or order, read through
 * an AutomationEntities context that is disposed before the list is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Classes.CorrectTraffic
{
    public static class CorrectTrafficStatusDAL
    {
        /// <summary>
        /// لیست تمام وضعیت های جابه جایی
        /// </summary>
        /// <returns></returns>
        public static List<Aut_CorrectTraffic_Status_tb> GetAll()
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                return ctx.Aut_CorrectTraffic_Status_tb.ToList();
            }
        }
    }
}
