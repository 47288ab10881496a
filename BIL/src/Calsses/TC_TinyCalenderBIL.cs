#region

using System.Collections.Generic;
using DAL;
using DAL.Classes.Asset;

#endregion

namespace BIL.Calsses
{
    /// <summary>
    /// بیزنس کلاس برای عملیات روی تقویم کوچک
    /// </summary>
    public static class TC_TinyCalenderBIL
    {
        /// <summary>
        /// ثبت گزارش
        /// </summary>
        /// <param name="entityList">موجودیت لیست گزارش</param>
        /// <returns>موجودیت لیست گزارش</returns>
        public static List<TC_TinyCalender_tb> Add(List<TC_TinyCalender_tb> entityList)
        {
            // Inserts the whole list through data access and returns what data access gives back.
            return TCTinyCalenderDAL.AddNew(entityList);
        }

        /// <summary>
        /// ویرایش گزارش
        /// </summary>
        /// <param name="entityList">موجودیت لیست گزارش</param>
        /// <returns>موجودیت لیست گزارش</returns>
        public static List<TC_TinyCalender_tb> EditList(List<TC_TinyCalender_tb> entityList)
        {
            // Updates the whole list through data access and returns its result.
            return TCTinyCalenderDAL.EditList(entityList);
        }
    }
}
