/*
 * Replaces the whole Aut_CorrectTraffic_CitationDefault_tb table with a caller's list in one save,
 * numbering the new rows by title, and reads the table back with two equivalent list methods.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;
using System.Data.Entity;

namespace DAL.Classes.CorrectTraffic
{
    public static class CorrectTrafficCitationDefaultDAL
    {
        public static List<Aut_CorrectTraffic_CitationDefault_tb> GetCitationDefaultFirstRequest()
        {
            using (var context = new AutomationEntities())
            {
                return context.Aut_CorrectTraffic_CitationDefault_tb.ToList();
            }
        }

        public static void Add(List<Aut_CorrectTraffic_CitationDefault_tb> trafficList)
        {
            try
            {
                using (var context = new AutomationEntities())
                {
                    // Sorting by Title descending before numbering means titles C, B and A get ID
                    // and Priority 1, 2 and 3. The caller's list keeps its order, but its items
                    // receive the new values.
                    trafficList = trafficList.OrderByDescending(x => x.Title).ToList();
                    int priority = 1;
                    int id = 1;
                    foreach (var item in trafficList)
                    {
                        item.Priority = priority;
                        item.ID = id;
                        id++;
                        priority++;

                    }
                    context.Aut_CorrectTraffic_CitationDefault_tb.AddRange(trafficList);


                    // The existing rows come from a separate context, so they are detached here.
                    // Setting their state to Deleted attaches them, and the single SaveChanges
                    // runs these deletes and the inserts together.
                    List<Aut_CorrectTraffic_CitationDefault_tb> defaultReqList = GetCitationDefaultFirstRequest();
                    foreach (var item in defaultReqList)
                    {
                        context.Entry(item).State = EntityState.Deleted;
                    }
                    context.SaveChanges();
                }
            }
            catch (DbUpdateException dbUpdateEx)
            {
                // 2627 and 2601 are SQL Server's unique constraint and unique index violation
                // numbers. In every case the original exception is rethrown.
                var sqlException = dbUpdateEx.InnerException.InnerException as SqlException;

                if (sqlException != null)
                    if (sqlException.Number == 2627 || sqlException.Number == 2601)
                    {
                        // The INSERT statement conflicted with the additional UNIQUE KEY constraint for the column Title./ Cannot insert duplicate key  
                    }
                throw;
            }
        }
        public static List<Aut_CorrectTraffic_CitationDefault_tb> GetAll()
        {
            using (var context = new AutomationEntities())
            {
                return context.Aut_CorrectTraffic_CitationDefault_tb.ToList();
            }
        }
    }
}
