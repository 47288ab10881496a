/*
 * Returns every SMS status row through a new DbDAL wrapper that is disposed when the call returns,
 * with no filter or ordering applied. LogSmsBIL.GetAll shows the title of each log's linked
 * status.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using DAL;

namespace BIL
{
    #region StatusLogBIL
    public static class StatusLogBIL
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
        ///نمایش تمام انواع توضیحات پیام
        /// </summary>
        /// <returns></returns>
        public static List<Sms_Status_tb> GetAllType()
        {
            using (var _dbContext = GetContext())
            {
                return _dbContext.GetAll<Sms_Status_tb>();
            }

        }

        #endregion

        #endregion
    }
    #endregion

}
