/*
 * Reads the default vacation citation rows ordered by priority, and replaces the whole set. Add
 * renumbers the incoming list, stages it for insertion, marks every stored row as deleted, and
 * commits both changes in one save.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Vacation
{
    public class CitationDefaultVacationDAL
    {
        public static List<CitationDefaultVacation_tb> GetCitationDefaultVacation()
        {
            using (var db = new AutomationEntities())
            {
                return db.CitationDefaultVacation_tb.OrderBy(o => o.Priority).ToList();
            }
        }

        public static void Add(List<CitationDefaultVacation_tb> newList)
        {
            using (var db = new AutomationEntities())
            {
                // Priority and id both follow list order, so a list of three gets 1, 2 and 3 for
                // each.
                int priority = 1;
                int i = 1;
                foreach (var citationDefaultVacationTb in newList)
                {
                    citationDefaultVacationTb.Priority = priority;
                    citationDefaultVacationTb.CitationDefaultVacationID = i;
                    i++;
                    priority++;
                }

                db.CitationDefaultVacation_tb.AddRange(newList);

                // This read uses its own context, so the rows come back untracked; setting their
                // state attaches them to db as deletions.
                var removeList = GetCitationDefaultVacation();
                foreach (var item in removeList)
                {
                    db.Entry(item).State = EntityState.Deleted;
                }
                // Inserts and deletions go to the database in this single save.
                db.SaveChanges();
            }
        }
    }
}
