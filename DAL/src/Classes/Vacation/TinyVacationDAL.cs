/*
 * Adds, edits, removes and lists TC_TinyVacation_tb entries, each holding a person, a date and a
 * start and end time. Each method opens and disposes its own AutomationEntities context, so the
 * objects passed in or returned are not tracked between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Vacation
{
    public class TinyVacationDAL
    {

        public static void AddTinyVacation(List<TC_TinyVacation_tb> vacations)
        {
            using (var context = new AutomationEntities())
            {
                context.TC_TinyVacation_tb.AddRange(vacations);
                context.SaveChanges();

            }
        }

        // Edit 
        public static void EditVacation(TC_TinyVacation_tb vacationEntity)
        {
            using (var context = new AutomationEntities())
            {

                // Single finds the entry by VacationID and throws if none or several match. Only
                // PersonID, Date, StartTime and EndTime are then copied over.
                TC_TinyVacation_tb tinyVacation = context.TC_TinyVacation_tb.Single(s => s.VacationID.Equals(vacationEntity.VacationID));
                tinyVacation.PersonID = vacationEntity.PersonID;
                tinyVacation.Date = vacationEntity.Date;
                tinyVacation.StartTime = vacationEntity.StartTime;
                tinyVacation.EndTime = vacationEntity.EndTime;
                context.SaveChanges();
            }
        }

        // Remove 
        public static void RemoveVacation(TC_TinyVacation_tb vacationEntity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach then Remove deletes by key without a prior read, so the object must carry
                // the key of a stored entry.
                context.TC_TinyVacation_tb.Attach(vacationEntity);
                context.TC_TinyVacation_tb.Remove(vacationEntity);
                context.SaveChanges();
            }
        }


        // Get ByAll
        public static List<TC_TinyVacation_tb> GetAllVacation()
        {
            List<TC_TinyVacation_tb> objList = new List<TC_TinyVacation_tb>();

            using (var context = new AutomationEntities())
            {
                // The query result replaces the empty list created above, and the rows are loaded
                // before the context is disposed.
                objList = context.TC_TinyVacation_tb.ToList();
            }


            return objList;
        }

    }
}
