/*
 * Reads every access-level row through a DbDAL context that is opened for the call and disposed
 * once the list is returned.
 */
using System.Collections.Generic;
using DAL;

namespace BIL
{
    public static class  AccessLevelBIL
    {
        /// <summary>
        /// Each call builds a new context, so no context is shared between calls.
        /// </summary>
        private static DbDAL<DAL.AutomationEntities> GetContext()
        {
            return new DbDAL<DAL.AutomationEntities>();
        }

       
       
        public static List<DAL.AccessLevel_tb> GetAll()
        {
            using (DbDAL<AutomationEntities> Context = GetContext())
            {
                return Context.GetAll<AccessLevel_tb>();
            }
        }

        
    }
}
