/*
 * Returns every send-type row through a new DbDAL wrapper that is disposed when the call returns,
 * with no filter or ordering applied. MessageBIL.GetAllMessages copies the title of each message's
 * linked send type.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using DAL;

namespace BIL
{
    #region TypeSendBIL
    public static class TypeSendBIL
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
        ///نمایش تمام انواع ارسال پیام
        /// </summary>
        /// <returns></returns>
        public static List<Sms_TypeSend_tb> GetAllType()
        {
            using (var _dbContext = GetContext())
            {
                return _dbContext.GetAll<Sms_TypeSend_tb>();
            }

        }
        #endregion

        #endregion

    }
    #endregion




}
