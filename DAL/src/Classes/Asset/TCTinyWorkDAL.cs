/*
 * Stores and fetches TC_TinyWork_tb records, each tying a person to a start and end date-time
 * along with status and register data. Each method opens and disposes its own AutomationEntities
 * context, so nothing is shared between calls and results are materialized before returning.
 * AddOrEditOrRemove rewrites a person's whole day in one save, while AddList only inserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data;

namespace DAL.Classes.Asset
{
    public class TCTinyWorkDAL
    {

        public static IEnumerable<TC_TinyWork_tb> GetBy(System.Linq.Expressions.Expression<Func<TC_TinyWork_tb, bool>> predicate)
        {
            using (var context = new AutomationEntities())
            {
                // ToList runs the query while the context is open; returning the bare query would
                // fail once the context is disposed.
                return context.TC_TinyWork_tb.Where(predicate).ToList();
            }

        }

        public static List<TC_TinyWork_tb> GetAll()
        {
            using (var context = new AutomationEntities())
            {
                // Person_tb and TC_StatusLog_tb are not included up front, so each row's person
                // and status are read while the context is still open. A row without a status gets
                // an empty TitleStatus.
                return (from a in context.TC_TinyWork_tb.AsEnumerable() select new TC_TinyWork_tb() { EditorID = a.EditorID, PersonID = a.PersonID, ID = a.ID, StatusID = a.StatusID, EndDateTime = a.EndDateTime, RegisterDate = a.RegisterDate, RegisterID = a.RegisterID, RegisterTime = a.RegisterTime, StartDateTime = a.StartDateTime, TypeAdd = a.TypeAdd, TypeEdit = a.TypeEdit, FirstName = a.Person_tb.FirstName, LastName = a.Person_tb.LastName, TitleStatus = a.TC_StatusLog_tb != null ? a.TC_StatusLog_tb.Title : "" }).ToList();
            }
        }


        /// <summary>
        /// Replaces all records of one person for the calendar day of entity.StartDateTime with
        /// newRecords; an empty newRecords list just clears that day.
        /// </summary>
        public static void AddOrEditOrRemove(TC_TinyWork_tb entity, List<TC_TinyWork_tb> newRecords)
        {
            using (AutomationEntities automation = new AutomationEntities())
            {

                var date = entity.StartDateTime.Date;

                // The day is compared by its Day, Month and Year parts because these translate to
                // SQL, while DateTime.Date does not in LINQ to Entities. For example, an entity
                // starting at 14:30 matches the person's stored rows at 00:00 and at 23:59 of that
                // same day. Only PersonID and the date are taken from entity.
                List<TC_TinyWork_tb> storedRecords =
                     automation.TC_TinyWork_tb.Where(x => x.PersonID == entity.PersonID &&
                         x.StartDateTime.Day == date.Day && x.StartDateTime.Month == date.Month && x.StartDateTime.Year == date.Year).ToList();

                if (storedRecords.Any()) automation.TC_TinyWork_tb.RemoveRange(storedRecords);

                if (newRecords.Any()) automation.TC_TinyWork_tb.AddRange(newRecords);

                // The removal and the insert are saved together by one SaveChanges, so this call
                // never leaves the day half-replaced. newRecords must not be null.
                automation.SaveChanges();
            }
        }

        public static void AddList(List<TC_TinyWork_tb> entityList)
        {
            using (var context = new AutomationEntities())
            {
                context.TC_TinyWork_tb.AddRange(entityList);
                context.SaveChanges();
            }
        }


    }
}
