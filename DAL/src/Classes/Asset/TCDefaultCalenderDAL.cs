/*
 * Static data-access methods for default-calendar rows, each opening its own AutomationEntities
 * context and disposing it before returning. Adding, editing or removing a default-calendar entry
 * also updates the tiny calendar. Every TC_TinyCalender_tb row on the same calendar date gets
 * HoliDay set true on add and on the new date after an edit. It gets HoliDay set false on removal
 * and on the old date before an edit. Each method commits both tables with one SaveChanges call,
 * so the calendar row and the holiday flags are written together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Asset
{
    public class TCDefaultCalenderDAL
    {
        public static List<TC_DefaultCalender_tb> GetAll()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.TC_DefaultCalender_tb.ToList();
            }
        }
        public static TC_DefaultCalender_tb Get(int entityID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Single throws if no row, or more than one row, has this ID.
                return context.TC_DefaultCalender_tb.Single(x => x.ID.Equals(entityID));
            }
        }
        public static TC_DefaultCalender_tb AddNew(TC_DefaultCalender_tb entity)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    // Add returns the same instance, now tracked as Added; its generated key is
                    // filled in by SaveChanges.
                    TC_DefaultCalender_tb tmp = context.TC_DefaultCalender_tb.Add(entity);

                    {
                        // Date.Value throws if Date is null; .Date drops the time of day, so an
                        // entry at 10:30 matches tiny rows on that day's midnight value.
                        DateTime date = entity.Date.Value.Date;
                        List<TC_TinyCalender_tb> tc_tiny = context.TC_TinyCalender_tb.Where(c => c.Date.Equals(date)).ToList();
                        if (tc_tiny.Any())
                        {
                            foreach (TC_TinyCalender_tb n in tc_tiny)
                            {
                                n.HoliDay = true;
                            }
                        }
                    }

                    // One SaveChanges writes the new row and the holiday flags; if it fails,
                    // neither is saved.
                    context.SaveChanges();
                    return tmp;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException)
            {
                // A bare throw passes validation errors to the caller with their original stack
                // trace.
                throw;
            }
        }
        public static TC_DefaultCalender_tb Edit(TC_DefaultCalender_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // The stored row is loaded and tracked, so only the fields copied below change.
                TC_DefaultCalender_tb u = context.TC_DefaultCalender_tb.Single(s => s.ID.Equals(entity.ID));
                // Tiny calendar rows on the previous date are no longer holidays, as in Remove.
                DateTime oldDate = u.Date.Value.Date;
                // Clearing runs before setting, so when the old and new dates are equal the rows
                // end up true again. Only rows that are currently true change; null stays null.
                foreach (TC_TinyCalender_tb n in context.TC_TinyCalender_tb.Where(c => c.Date.Equals(oldDate)).ToList())
                    if (n.HoliDay == true)
                        n.HoliDay = false;
                // Only Date and DayName are copied from the caller's entity.
                u.Date = entity.Date;
                u.DayName = entity.DayName;
                {
                    // Holidays are set on the new date.
                    DateTime date = entity.Date.Value.Date;
                    List<TC_TinyCalender_tb> tc_tiny = context.TC_TinyCalender_tb.Where(c => c.Date.Equals(date)).ToList();
                    if (tc_tiny.Any())
                    {
                        foreach (TC_TinyCalender_tb n in tc_tiny)
                        {
                            n.HoliDay = true;
                        }
                    }
                }


                context.SaveChanges();
                return u;
            }
        }
        public static void Remove(TC_DefaultCalender_tb entity)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Attach marks the caller's entity Unchanged, so Remove can delete it without
                // loading it first. The caller's Date, not the stored one, chooses which tiny rows
                // are cleared.
                context.TC_DefaultCalender_tb.Attach(entity);
                {
                    DateTime date = entity.Date.Value.Date;
                    List<TC_TinyCalender_tb> tc_tiny = context.TC_TinyCalender_tb.Where(c => c.Date.Equals(date)).ToList();
                    if (tc_tiny.Any())
                    {
                        foreach (TC_TinyCalender_tb n in tc_tiny)
                        {
                            // Only rows that are currently true are set false; rows with null keep
                            // null.
                            if (n.HoliDay == true && n.HoliDay != null)
                                n.HoliDay = false;
                        }
                    }
                }
                context.TC_DefaultCalender_tb.Remove(entity);
                // The delete and the cleared holiday flags are saved in one call.
                context.SaveChanges();
            }
        }
    }
}
