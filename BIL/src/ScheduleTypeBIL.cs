/*
 * Returns every schedule-type row through a new DbDAL wrapper that is disposed when the call
 * returns, with no filter or ordering applied. MessageBIL reads the title of each message's linked
 * schedule type when it lists messages.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using DAL;

namespace BIL
{
    #region ScheduleTypeBIL
    public static class ScheduleTypeBIL
    {
        #region GetContext
        private static DbDAL<AutomationEntities> GetContext()
        {
            return new DbDAL<AutomationEntities>();
        }
        #endregion

        #region Method

        #region GetAllType
        /// <summary>
        ///نمایش تمام انواع زمان بندی
        /// </summary>
        /// <returns></returns>
        public static List<Sms_TypeSchedule_tb> GetAllType()
        {
            using (var _dbContext = GetContext())
            {
                return _dbContext.GetAll<Sms_TypeSchedule_tb>();
            }

        }
        #endregion

        #endregion
    }
    #endregion



}
