/*
 * Reads and writes vacation requests and their citation rows, which are linked by VacationID,
 * through Entity Framework. Each static method opens its own AutomationEntities context and
 * disposes it before returning. Returned entities therefore come back detached, and the edit and
 * remove methods take detached entities and attach them first. GetAll and GetCountNoRead use the
 * same join and filter, and the count equals what GetAll's second, unread pass returns.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DAL.Classes.Vacation
{
    public class VacationDAL
    {
        public static int GetMaxID()
        {
            using (var dbContext = new AutomationEntities())
            {
                // Max over an empty table throws, so the Any check returns 0 instead, at the cost
                // of two queries.
                return dbContext.Vacation_tb.Any() ? dbContext.Vacation_tb.Max(m => m.VacationID) : 0;
            }
        }
        
        public static void AddVacation(Vacation_tb vacationEntity, List<VacationCitation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {

                dbContext.Vacation_tb.Add(vacationEntity);
                dbContext.VacationCitation_tb.AddRange(citations);
                // A single SaveChanges writes the vacation and all its citations in one
                // transaction, so either every row is inserted or none is.
                dbContext.SaveChanges();

            }


        }

        public static void EditVacation(Vacation_tb vacationEntity, List<VacationCitation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {

                dbContext.Vacation_tb.Attach(vacationEntity);
                // Marking the entity Modified updates every mapped column, so any property left
                // unset on the detached object overwrites the stored value. A key with no matching
                // row makes SaveChanges fail.
                dbContext.Entry(vacationEntity).State = EntityState.Modified;

                foreach (var citation in citations)
                {
                    dbContext.VacationCitation_tb.Attach(citation);
                    dbContext.Entry(citation).State = EntityState.Modified;
                }

                dbContext.SaveChanges();

            }
        }
        /// <summary>
        /// Updates only the citation rows, in the same way as above, and leaves the vacation row
        /// untouched.
        /// </summary>
        public static void EditVacation(List<VacationCitation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {
 
                foreach (var citation in citations)
                {
                    dbContext.VacationCitation_tb.Attach(citation);
                    dbContext.Entry(citation).State = EntityState.Modified;
                }

                dbContext.SaveChanges();

            }
        }
        
        public static void RemoveVacation(Vacation_tb vacationEntity)
        {
            using (var dbContext = new AutomationEntities())
            {
                // Attaching by key lets Remove delete the row without loading it first.
                dbContext.Vacation_tb.Attach(vacationEntity);
                dbContext.Vacation_tb.Remove(vacationEntity);

                dbContext.SaveChanges();

            }
        }

 

        public static List<Vacation_tb> GetAll(int personID)
        {

            using (var dbContext = new AutomationEntities())
            {
                var col = new List<Vacation_tb>();

                // There are two passes. The first returns rows that match as read (isRead true),
                // and the second returns rows that match as unread. How records which pass
                // produced a row, and a vacation that matches in both passes appears twice.
                bool isRead = true;
                for (int i = 0; i < 2; i++)
                {
                    // The inner join means a request with no approval entries is never returned,
                    // even to its requester. The filter reads as (own request with matching
                    // ISRead) or (own approval entry with matching ISRead, an entry not yet viewed
                    // counting as unread), since && binds tighter than ||.
                    var query = dbContext.Vacation_tb
                        .Join(dbContext.VacationCitation_tb, v => v.VacationID, j => j.VacationID, (v, j) => new { v, j })
                        .Where(h => h.v.PersonID == personID && (h.v.ISRead == isRead) || h.j.PersonID == personID && ((h.j.ISRead ?? false) == isRead))
                        .Select(h => new { h.v.Description, h.v.DurationTimeVacation, h.v.EndDate, h.v.EndTime, h.v.ISRead, h.v.PersonID, h.v.RequestDate, h.v.RequestTime, h.v.NorrelinID, h.v.StartDate, h.v.StartTime, h.v.Title, h.v.TypeVacationID, h.v.VacationID, h.v.VacationStatusID });


                    // Each citation yields one joined row. Distinct over the projected columns
                    // collapses, for example, a request with three citations into one entry. The
                    // Vacation_tb objects are built in memory after ToList, because EF cannot
                    // construct a mapped entity inside the query.
                    col.AddRange(query.Distinct().ToList().Select(v => new Vacation_tb
                        {
                            How = isRead,
                            Description = v.Description,
                            DurationTimeVacation = v.DurationTimeVacation,
                            EndDate = v.EndDate,
                            EndTime = v.EndTime,
                            ISRead = v.ISRead,
                            PersonID = v.PersonID,
                            RequestDate = v.RequestDate,
                            RequestTime = v.RequestTime,
                            NorrelinID = v.NorrelinID,
                            StartDate = v.StartDate,
                            StartTime = v.StartTime,
                            Title = v.Title,
                            TypeVacationID = v.TypeVacationID,
                            VacationID = v.VacationID,
                            VacationStatusID = v.VacationStatusID
                        }

                        ).ToList());


                    isRead = false;


                }

                return col;
            }

        }


        
        public static List<VacationCitation_tb> GetAllCitations(int vacationID)
        {

            using (var dbContext = new AutomationEntities())
            {
                var query = dbContext.VacationCitation_tb.Where(w=>w.VacationID == vacationID);
              
                // Citations are ordered by ascending Priority, and an unknown vacationID gives an
                // empty list.
                return query.OrderBy(o=>o.Priority).ToList();
            }
        }

        public static int GetCountNoRead(int personID)
        {


            using (var dbContext = new AutomationEntities())
            {

                // Uses the same filter as GetAll's unread pass, and Distinct makes a vacation
                // joined to several citations count only once.
                var query = dbContext.Vacation_tb
                    .Join(dbContext.VacationCitation_tb, v => v.VacationID, j => j.VacationID, (v, j) => new { v, j })
                    .Where(h => h.v.PersonID == personID && (h.v.ISRead == false) || h.j.PersonID == personID && ((h.j.ISRead ?? false) == false))
                    .Select(h => h.v);

                return query.Distinct().Count();


              
            }

        }


    }
}
