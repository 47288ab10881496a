/*
 * Reads and updates hot-key records, opening a new DbDAL wrapper in each method and disposing it
 * when the call returns. Lookups return either every row or the one whose Title equals the given
 * text. EditHotKey hands the caller's object to Update and then to Save.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DAL;

namespace BIL
{
    #region HotKeysBIL
    public static class HotKeysBIL
    {
        #region GetContext
        private static DbDAL<AutomationEntities> GetContext()
        {
            return new DbDAL<AutomationEntities>();
        }
        #endregion

        #region Method

        #region GetAllHotKey
        /// <summary>
        /// نمابش کلید های میانبر
        /// </summary>
        /// <returns></returns>
        public static List<HotKey_tb> GetAllHotKey()
        {
            using (var _dbContext = GetContext())
            {
                return _dbContext.GetAll<HotKey_tb>();
            }

        }

        #endregion

        #region GetHotKey
        /// <summary>
        /// نمابش یک  کلید میانبر
        /// </summary>
        /// <param name="title">عنوان کلید</param>
        /// <returns></returns>
        public static HotKey_tb GetHotKey(string title)
        {
            using (var _dbContext = GetContext())
            {
                // The hot key is looked up by its exact Title string, not by a numeric ID.
                return _dbContext.GetSingleBy<HotKey_tb>(w => w.Title.Equals(title));
            }
        }

        #endregion

        #region EditHotKey
        /// <summary>
        /// ویرایش کلید میانبر
        /// </summary>
        /// <param name="newHotKey">مشخصات کلید میانبر</param>
        public static void EditHotKey(HotKey_tb newHotKey)
        {

            try
            {
                using (var _dbContext = GetContext())
                {
                    // The caller's object is passed as it is, so it must already carry the values
                    // that identify the existing row.
                    _dbContext.Update<HotKey_tb>(newHotKey);
                    _dbContext.Save<HotKey_tb>(newHotKey);
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows the failure with its original stack, so callers see the
                // DAL's own exception unchanged.
                throw;
            }

        }

        #endregion

        #endregion
    }
    #endregion



}
