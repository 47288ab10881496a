/*
 * Lists all Aut_Level_Norrelin_tb rows. GetContext hands out a new context on each call, which
 * GetAll disposes after loading the full table into a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Person
{
    public static class LevelNorrelinDAL
    {
        #region

        static AutomationEntities GetContext()
        {
            return new AutomationEntities();
        }

        public static List<Aut_Level_Norrelin_tb> GetAll()
        {
            using (var _context =GetContext())
            {
                return _context.Aut_Level_Norrelin_tb.ToList();
            }
        }
        #endregion
    }
}
