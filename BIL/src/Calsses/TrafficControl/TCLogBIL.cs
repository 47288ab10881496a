using DAL;
using DAL.Classes.TrafficControl;

namespace BIL.Calsses.TrafficControl
{
    /// <summary>
    /// Pass-through to data access for traffic-control program logs.
    /// </summary>
    public static class TCLogBIL
    {
        /// <summary>
        /// درج سابقه برنامه ناظر ترافیک
        /// </summary>
        /// <param name="entity">درج سابقه برنامه ناظر ترافیک</param>
        /// <returns></returns>
        public static TC_Log_tb Add(TC_Log_tb entity)
        {
            // Returns the entity as data access gives it back after the insert.
            return TCLogDAL.AddNew(entity);
        }

        /// <summary>
        /// ویرایش سابقه برنامه ناظر ترافیک
        /// </summary>
        /// <param name="entity">ویرایش سابقه برنامه ناظر ترافیک</param>
        /// <returns></returns>
        public static TC_Log_tb Edit(TC_Log_tb entity)
        {
            return TCLogDAL.Edit(entity);
        }
    }
}
