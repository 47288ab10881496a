/*
 * Reads and writes TC_ResultsLog_tb rows, which hold per-person totals and balances for absence,
 * break, delay, mission, overtime, presence and vacation. Each method uses its own
 * AutomationEntities context, disposed before returning. Lookups by ID require exactly one match,
 * and edits copy the caller's values onto the stored row. Removal attaches the caller's object and
 * deletes it by key.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Entity.Validation;

namespace DAL.Classes.Asset
{
    public class TC_ResultsDAL
    {
        // Retrive all TC_ResultsDAL
        public static List<TC_ResultsLog_tb> GetAll()
        {
            using (var db = new AutomationEntities())
            {
                // Person_tb is not included, so each row's person is read while the context is
                // open to fill FirstName and LastName. AsEnumerable lets the rows be copied into
                // new detached objects.
                return (from a in db.TC_ResultsLog_tb.AsEnumerable() select new TC_ResultsLog_tb() { PersonID = a.PersonID, LastName = a.Person_tb.LastName, FirstName = a.Person_tb.FirstName, ID = a.ID, Date = a.Date, Sum = a.Sum, TotalABSENCE = a.TotalABSENCE, TotalBREAK = a.TotalBREAK, TotalDelay = a.TotalDelay, TotalMission = a.TotalMission, TotalOVERTIME = a.TotalOVERTIME, TotalPRESENCE = a.TotalPRESENCE, TotalVacation = a.TotalVacation, BalanceVacation = a.BalanceVacation, BalancePresence = a.BalancePresence, BalanceOverTime = a.BalanceOverTime, BalanceMission = a.BalanceMission, BalanceBreak = a.BalanceBreak, BalanceAbsence = a.BalanceAbsence }).ToList();
            }
        }

        // Get By ID
        public static TC_ResultsLog_tb Get(int entityID)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws InvalidOperationException when no row, or more than one row, has
                // this ID.
                return db.TC_ResultsLog_tb.Where(x => x.ID.Equals(entityID)).Single();
            }
        }

        // Add New TC_ResultsDAL
        public static TC_ResultsLog_tb AddNew(TC_ResultsLog_tb entity)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    // Add returns the same object, now tracked, and it is returned after
                    // SaveChanges so the caller gets the saved instance.
                    var addedResult = db.TC_ResultsLog_tb.Add(entity);
                    db.SaveChanges();
                    return addedResult;
                }

            }
            catch (DbEntityValidationException e)
            {
                // Each failing entity, and each of its property errors, is written to the console.
                // The bare throw then rethrows the original exception with its stack trace kept.
                foreach (var eve in e.EntityValidationErrors)
                {
                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        eve.Entry.Entity.GetType().Name, eve.Entry.State);
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                            ve.PropertyName, ve.ErrorMessage);
                    }
                }
                throw;
            }
        }

        // Add List TC_ResultsDAL
        public static void AddList(List<TC_ResultsLog_tb> entitylist)
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    db.TC_ResultsLog_tb.AddRange(entitylist);
                    db.SaveChanges();

                }
            }

            catch (DbEntityValidationException)
            {

                // The validation exception is rethrown unchanged to the caller.
                throw;
            }
        }

        // Edit TC_ResultsLog_tb
        public static TC_ResultsLog_tb Edit(TC_ResultsLog_tb entity)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws if the ID is missing or duplicated, so an edit never creates a
                // row.
                TC_ResultsLog_tb c = db.TC_ResultsLog_tb.Where(s => s.ID.Equals(entity.ID)).Single();
                // The row was found by this ID, so this assignment leaves the key as it is.
                c.ID = entity.ID;
                c.PersonID = entity.PersonID;
                c.Date = entity.Date;
                c.Sum = entity.Sum;
                c.TotalABSENCE = entity.TotalABSENCE;
                c.TotalBREAK = entity.TotalBREAK;
                c.TotalDelay = entity.TotalDelay;
                c.TotalMission = entity.TotalMission;
                c.TotalOVERTIME = entity.TotalOVERTIME;
                c.TotalPRESENCE = entity.TotalPRESENCE;
                c.TotalVacation = entity.TotalVacation;
                c.BalanceVacation = entity.BalanceVacation;
                c.BalancePresence = entity.BalancePresence;
                c.BalanceOverTime = entity.BalanceOverTime;
                c.BalanceMission = entity.BalanceMission;
                c.BalanceBreak = entity.BalanceBreak;
                c.BalanceAbsence = entity.BalanceAbsence;
                db.SaveChanges();
                return c;
            }
        }


        // Remove TC_ResultsLog_tb 
        public static void Remove(TC_ResultsLog_tb entity)
        {
            using (AutomationEntities db = new AutomationEntities())
            {

                // Attach marks the caller's object as unchanged by its key, and Remove then marks
                // it deleted, so no read is needed. The object must carry the ID of an existing
                // row; otherwise SaveChanges affects no row and Entity Framework reports a
                // concurrency error.
                db.TC_ResultsLog_tb.Attach(entity);
                db.TC_ResultsLog_tb.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}
