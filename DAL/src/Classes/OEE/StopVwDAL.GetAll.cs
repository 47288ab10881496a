/*
 * Loads every OEE_Stop_vw row; ToList runs the query before the context is disposed.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.OEE
{
    public partial class StopVwDAL
    {
        public static List<OEE_Stop_vw> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                return db.OEE_Stop_vw.ToList();
            }
        }
    }
}
