/*
 * Reads and maintains the log of sent SMS messages. Queries filter either by an expression the
 * caller supplies or by PersonID. GetAll also copies each row into a new Sms_Logs_tb and fills in
 * the status title and the contact's first and last names from the related rows. Edit, Add and
 * Delete each open a new DbDAL wrapper and call the matching DAL operation, followed by Save.
 * Delete identifies the row with a stub built from SmsID, ContactID and DateTimeMaturity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DAL;
using System.Data.Entity.Infrastructure;

namespace BIL
{
    public static class LogSmsBIL
    {
        #region GetContext
        private static DbDAL<AutomationEntities> GetContext()
        {
            return new DbDAL<AutomationEntities>();
        }
        #endregion

        #region Method

        #region GetBy
        /// <summary>
        ///نمایش لاگ  پیامک های ارسالی بر اساس شرط
        /// </summary> 
        /// <param name="expression">شرط</param>
        public static List<Sms_Logs_tb> GetBy(Expression<Func<Sms_Logs_tb, bool>> expression)
        {
            using (var _dbContext = new AutomationEntities())
            {
                // The expression is applied to the database query before ToList. The list is built
                // before the context is disposed, so the results can be used afterwards.
                return _dbContext.Sms_Logs_tb.Where(expression).ToList();
            }
        }
        #endregion

        #region GetAll
        /// <summary>
        ///  نمایش همه  لاگ  پیامک های ارسالی 
        /// </summary>
        public static List<Sms_Logs_tb> GetAll(int personID)
        {
            using (var _dbContext = new AutomationEntities())
            {
                // Only the PersonID filter runs in the database. AsEnumerable moves the Select
                // into memory, because LINQ to Entities does not allow constructing an entity type
                // such as Sms_Logs_tb inside a query. The status and contact values are read from
                // the related rows while the context is still open.
                return (_dbContext.Sms_Logs_tb.Where(x => x.PersonID.Equals(personID)).AsEnumerable()
                         .Select(a => new Sms_Logs_tb()
                         {
                             PersonID = a.PersonID,
                             TitleStatus = a.Sms_Status_tb.Title,
                             StatusID = a.StatusID,
                             Message = a.Message,
                             SmsID = a.SmsID,
                             Mobile = a.Mobile,
                             DateTimeSend = a.DateTimeSend,
                             DateTimeMaturity = a.DateTimeMaturity,
                             ContactID = a.ContactID,
                             ContactFamily = a.Sms_Contact_tb.LastName,
                             ContactName = a.Sms_Contact_tb.FirstName,
                             TitleMessage = a.TitleMessage,
                             TypeSend = a.TypeSend
                         })).ToList();


            }
        }
        #endregion

        #region GetAllSMS
        /// <summary>
        ///  نمایش تمام پیامک های ارسالی
        /// </summary>
        /// <returns></returns>
        public static List<Sms_Logs_tb> GetAllSMS()
        {
            using (var _dbContext = GetContext())
            {
                // GetAll's result is copied into a list again by ToList. No owner filter is
                // applied, so the logs of every person are returned.
                return _dbContext.GetAll<Sms_Logs_tb>().ToList();
            }
        }

        #endregion

        #region Edit
        /// <summary>
        /// ویرایش لاگ
        /// </summary>
        /// <param name="log"> مشخصات لاگ برای ویرایش</param>
        public static void Edit(Sms_Logs_tb log)
        {

            try
            {
                using (var _dbContext = GetContext())
                {
                    // Update and Save run on the same wrapper. The log passed in must identify an
                    // existing row.
                    _dbContext.Update<Sms_Logs_tb>(log);
                    _dbContext.Save<Sms_Logs_tb>(log);
                }
            }
            catch (DbUpdateException)
            {
                // Only DbUpdateException is caught, and it is rethrown unchanged. Exceptions of
                // any other type pass straight through.
                throw;
            }

        }

        #endregion

        #region Add
        /// <summary>
        /// افزودن یک لاگ  جدید
        /// </summary>
        /// <param name="log"> مشخصاتیک لاگ  برای افزودن</param>
        public static void Add(Sms_Logs_tb log)
        {
            using (var _dbContext = GetContext())
            {
                _dbContext.Add<Sms_Logs_tb>(log);
                _dbContext.Save<Sms_Logs_tb>(log);
            }
        }

        #endregion

        #region Delete
        /// <summary>
        /// حذف یک لاگ
        /// </summary>
        /// <param name="log"> مشخصات لاگ  برای حذف</param>
        public static void Delete(Sms_Logs_tb log)
        {
            using (var _dbContext = GetContext())
            {
                // The stub carries only SmsID, ContactID and DateTimeMaturity, the three fields
                // this code treats as identifying one log row.
                Sms_Logs_tb _log = new Sms_Logs_tb()
                {
                    SmsID = log.SmsID,
                    ContactID = log.ContactID,
                    DateTimeMaturity = log.DateTimeMaturity
                };
                _dbContext.Delete<Sms_Logs_tb>(_log);
                _dbContext.Save<Sms_Logs_tb>(log);
            }
        }
        #endregion

        #endregion

    }
}
