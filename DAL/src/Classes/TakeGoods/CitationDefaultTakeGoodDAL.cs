/*
 * Keeps the default take-good list. Add replaces the whole table: it renumbers the incoming rows
 * by Type, queues them for insert, marks every stored row for deletion and commits both in one
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.TakeGoods
{
    public static class CitationDefaultTakeGoodDAL
    {
        public static List<Aut_DefaultTakeGood_tb> GetCitationDefaultTakeGood()
        {
            using (var context = new AutomationEntities())
            {
                return context.Aut_DefaultTakeGood_tb.ToList();
            }
        }
        public static List<Aut_DefaultTakeGood_tb> Add(List<Aut_DefaultTakeGood_tb> takeGoodList)
        {
            using (var context = new AutomationEntities())
            {
                // OrderBy is stable, so rows with equal Type keep their input order. For input
                // Types 2, 1, 1, the two Type 1 rows get IDs and priorities 1 and 2, and the Type
                // 2 row gets 3.
                takeGoodList = takeGoodList.OrderBy(x => x.Type).ToList();
                int priority = 1,DefaultTGID=1;
                foreach (var item in takeGoodList)
                {
                    item.Priority = priority;
                    item.DefaultTGID = DefaultTGID;
                    DefaultTGID++;
                    priority++;
                }
                context.Aut_DefaultTakeGood_tb.AddRange(takeGoodList);
                // The stored rows are read through a second, already disposed context, so Entry
                // attaches each one here before marking it Deleted.
                var citationTakeGoodDefault = GetCitationDefaultTakeGood();
                foreach (var item in citationTakeGoodDefault)
                {
                    context.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                }
                context.SaveChanges();
                return takeGoodList;
            }
        }
    }
}
