using System.Collections.Generic;
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    /// <summary>
    /// Has the same body as TC_TinyCalenderBIL: it stores small-calendar rows, not log rows.
    /// </summary>
    public static class TC_LogrBIL
    {
        /// <summary>
        /// ثبت گزارش
        /// </summary>
        /// <param name="entityList">موجودیت لیست گزارش</param>
        /// <returns>موجودیت لیست گزارش</returns>
        public static List<TC_TinyCalender_tb> Add(List<TC_TinyCalender_tb> entityList)
        {
            // Writes to the small-calendar table, like TC_TinyCalenderBIL.Add.
            return TCTinyCalenderDAL.AddNew(entityList);
        }

        /// <summary>
        /// ویرایش گزارش
        /// </summary>
        /// <param name="entityList">موجودیت لیست گزارش</param>
        /// <returns>موجودیت لیست گزارش</returns>
        public static List<TC_TinyCalender_tb> EditList(List<TC_TinyCalender_tb> entityList)
        {
            return TCTinyCalenderDAL.EditList(entityList);
        }
    }
}
