/*
 * Reads and writes TC_TinyCalender_tb rows, each holding the work, pause and overtime time ranges
 * tied to a group, through the AutomationEntities context. Every method opens its own short-lived
 * context and disposes it before returning, so results come back detached and no state is shared
 * between calls. Reads eagerly load the group and its people so callers can still use them after
 * the context closes. Writes match rows by ID and commit with a single SaveChanges per call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace DAL.Classes.Asset
{
    public class TCTinyCalenderDAL
    {
        // Retrive all TCTinyCalender
        public static List<TC_TinyCalender_tb> GetAll()
        {
            using (var context = new AutomationEntities())
            {
                // Include loads each row's group with its people. AsEnumerable then switches to
                // in-memory LINQ so the rows can be copied into new TC_TinyCalender_tb objects,
                // which a LINQ to Entities query could not construct. The copies take TitleGroup
                // from the group's Name, so every row is expected to have a group. They also keep
                // the loaded TC_Group_tb reference for use after the context is disposed.
                return (from a in context.TC_TinyCalender_tb.Include("TC_Group_tb.Person_tb").AsEnumerable() select new TC_TinyCalender_tb() { ID = a.ID, GroupID = a.GroupID, StartTimeWork = a.StartTimeWork, EndTimeWork = a.EndTimeWork, StartTimeOvertime = a.StartTimeOvertime, StartTimePause = a.StartTimePause, EndTimeOvertime = a.EndTimeOvertime, EndTimePause = a.EndTimePause, HoliDay = a.HoliDay, DayName = a.DayName, StartTimeWork2 = a.StartTimeWork2, EndTimeWork2 = a.EndTimeWork2, StartTimeOvertime2 = a.StartTimeOvertime2, EndTimeOvertime2 = a.EndTimeOvertime2, StartTimePause2 = a.StartTimePause2, EndTimePause2 = a.EndTimePause2, StartTimeOvertime4 = a.StartTimeOvertime4, EndTimeOvertime4 = a.EndTimeOvertime4, StartTimeOvertime3 = a.StartTimeOvertime3, EndTimeOvertime3 = a.EndTimeOvertime3, RecordID = a.RecordID, NightShift = a.NightShift, Date = a.Date, TitleGroup = a.TC_Group_tb.Name, TC_Group_tb = a.TC_Group_tb }).ToList();
            }
        }

        // Get By Predicate
        public static List<TC_TinyCalender_tb> GetBy(System.Linq.Expressions.Expression<Func<TC_TinyCalender_tb, bool>> predicate)
        {
            using (var context = new AutomationEntities())
            {
                // The predicate is translated to SQL, so it may only use members that LINQ to
                // Entities supports. ToList runs the query before the context is disposed. Unlike
                // GetAll, this does not fill TitleGroup.
                return context.TC_TinyCalender_tb.Include("TC_Group_tb.Person_tb").Where(predicate).ToList();
            }

        }
        // Add New TCTinyCalender
        public static List<TC_TinyCalender_tb> AddNew(List<TC_TinyCalender_tb> entityList)
        {
            try
            {
                using (var context = new AutomationEntities())
                {
                    // AddRange returns the same objects it was given, now tracked as Added, so
                    // after SaveChanges the returned list holds the caller's saved instances.
                    var dbEntityList = context.TC_TinyCalender_tb.AddRange(entityList);

                    context.SaveChanges();

                    return dbEntityList.ToList();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // Edit TCTinyCalender
        public static List<TC_TinyCalender_tb> EditList(List<TC_TinyCalender_tb> entityList)
        {
            using (var context = new AutomationEntities())
            {
                TC_TinyCalender_tb resultEntity;

                // Each item costs one lookup query. Items whose ID matches no row are skipped
                // without error, and SingleOrDefault throws if an ID matches more than one row.
                foreach (var item in entityList)
                {

                    resultEntity = context.TC_TinyCalender_tb.SingleOrDefault(s => s.ID == item.ID);

                    if (resultEntity != null)
                    {
                        // Only the fields below are copied. Date is not among them, so a stored
                        // row keeps its Date.
                        resultEntity.GroupID = item.GroupID;
                        resultEntity.NightShift = item.NightShift;
                        resultEntity.RecordID = item.RecordID;
                        resultEntity.StartTimeOvertime = item.StartTimeOvertime;
                        resultEntity.EndTimeOvertime = item.EndTimeOvertime;
                        resultEntity.StartTimeWork = item.StartTimeWork;
                        resultEntity.EndTimeWork = item.EndTimeWork;
                        resultEntity.StartTimePause = item.StartTimePause;
                        resultEntity.EndTimePause = item.EndTimePause;
                        resultEntity.StartTimeOvertime2 = item.StartTimeOvertime2;
                        resultEntity.EndTimeOvertime2 = item.EndTimeOvertime2;
                        resultEntity.StartTimeWork2 = item.StartTimeWork2;
                        resultEntity.EndTimeWork2 = item.EndTimeWork2;
                        resultEntity.StartTimePause2 = item.StartTimePause2;
                        resultEntity.EndTimePause2 = item.EndTimePause2;
                        resultEntity.HoliDay = item.HoliDay;
                        resultEntity.DayName = item.DayName;
                        resultEntity.StartTimeOvertime3 = item.StartTimeOvertime3;
                        resultEntity.EndTimeOvertime3 = item.EndTimeOvertime3;
                        resultEntity.StartTimeOvertime4 = item.StartTimeOvertime4;
                        resultEntity.EndTimeOvertime4 = item.EndTimeOvertime4;




                    }

                }
                // One SaveChanges after the loop commits all updates together. The method returns
                // the caller's own list, not the tracked rows.
                context.SaveChanges();
                return entityList;
            }
        }

        // Remove TCTinyCalender 
        public static void Remove(List<TC_TinyCalender_tb> entityList)
        {
            using (AutomationEntities context = new AutomationEntities())
            {

                // AsEnumerable loads every stored row, and the ID match against the caller's list
                // runs in memory, because a list of entity objects cannot be turned into SQL. IDs
                // with no stored row are ignored.
                List<TC_TinyCalender_tb> list =
                    context.TC_TinyCalender_tb.AsEnumerable().Where(c => entityList.Any(a => a.ID == c.ID)).ToList();

                context.TC_TinyCalender_tb.RemoveRange(list);

                context.SaveChanges();


            }
        }
    }
}
