/*
 * Reads the highest Aut_CorrectTraffic_tb key and saves requests with their citations. Every
 * method opens its own AutomationEntities context and calls SaveChanges once, so each call is
 * written in one transaction and nothing stays tracked afterwards. Both Edit overloads take
 * detached entities and share EditCitations to attach them and mark them modified.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.CorrectTraffic
{
    public static class CorrectTrafficDAL
    {
        public static long GetMaxID()
        {
            using (var dbContext = new AutomationEntities())
            {
                // Any is checked first because Max over no rows throws on a non-nullable key, so
                // an empty table gives 0.
                return dbContext.Aut_CorrectTraffic_tb.Any() ? dbContext.Aut_CorrectTraffic_tb.Max(m => m.CTID) : 0;
            }
        }

        /// <summary>
        /// Saves the request with its citations; each citation's response row goes with it.
        /// </summary>
        public static void Add(Aut_CorrectTraffic_tb correctTraffic, List<Aut_CorrectTraffic_Citation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {
                dbContext.Aut_CorrectTraffic_tb.Add(correctTraffic);
                dbContext.Aut_CorrectTraffic_Citation_tb.AddRange(citations);
                dbContext.SaveChanges();
            }
        }

        public static void Edit(List<Aut_CorrectTraffic_Citation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {
                EditCitations(dbContext, citations);
                dbContext.SaveChanges();
            }
        }

        public static void Edit(List<Aut_CorrectTraffic_Citation_tb> citations, Aut_CorrectTraffic_tb correctTraffic)
        {
            using (var dbContext = new AutomationEntities())
            {
                dbContext.Aut_CorrectTraffic_tb.Attach(correctTraffic);
                // Modified marks every mapped column as changed, so the UPDATE writes all of them
                // from correctTraffic's current values, not only the edited ones.
                dbContext.Entry(correctTraffic).State = EntityState.Modified;
                EditCitations(dbContext, citations);
                dbContext.SaveChanges();
            }
        }

        private static void EditCitations(AutomationEntities dbContext, List<Aut_CorrectTraffic_Citation_tb> citations)
        {
            foreach (var citation in citations)
            {
                // Attach also brings in the entities this citation reaches, in the Unchanged
                // state. A list with two citations sharing a key makes it throw.
                dbContext.Aut_CorrectTraffic_Citation_tb.Attach(citation);
                dbContext.Entry(citation).State = EntityState.Modified;
                // Only an existing response row is updated; a citation without one leaves response
                // rows alone.
                if (citation.Aut_CorrectTraffic_ResponseTraffic_tb != null)
                    dbContext.Entry(citation.Aut_CorrectTraffic_ResponseTraffic_tb).State = EntityState.Modified;
            }
        }
    }
}
