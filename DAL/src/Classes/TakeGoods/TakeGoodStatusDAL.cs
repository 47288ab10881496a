/*
 * Returns every take-goods status row as a list that is fully loaded before its context is
 * disposed.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.TakeGoods
{
    public class TakeGoodStatusDAL
    {
        public static List<Aut_TakeGoodsStatus_tb> GetAllTakeGoodStatus()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.Aut_TakeGoodsStatus_tb.ToList();
            }
        }
    }
}
