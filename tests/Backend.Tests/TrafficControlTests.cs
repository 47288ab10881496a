/*
 * Exercises the traffic-control business and data classes end to end: clock logs, readers, work
 * groups, calendars, holidays, status titles, work periods, short leaves and daily results. Each
 * test runs inside its own TestDatabase and seeds two people with People.AddTwoWithUsers, then
 * relies on IDs being handed out from 1 in insert order. The assertions fix the expected
 * behaviour, including how edits and removals treat IDs that do not exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Calsses;
using BIL.Calsses.TrafficControl;
using DAL;
using DAL.Classes.Asset;
using DAL.Classes.Person;
using DAL.Classes.TrafficControl;
using DAL.Classes.Vacation;
using Xunit;

namespace Backend.Tests
{
    public class TrafficControlTests
    {
        [Fact]
        public void ClockLogsAndReadersAreKept()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // The first log inserted, so it is expected to get ID 1; the two added next take
                // IDs 2 and 3.
                TC_Log_tb arrival = TCLogBIL.Add(new TC_Log_tb { PersonID = 2, DateTime = new DateTime(2024, 4, 29, 7, 58, 0), Vorood = true, TypeAdd = "manual", RegisterID = 1 });
                TCLogDAL.AddList(new List<TC_Log_tb>
                {
                    new TC_Log_tb { PersonID = 2, DateTime = new DateTime(2024, 4, 29, 16, 30, 0), Vorood = false, TypeAdd = TC_Log_tb.Automatic },
                    new TC_Log_tb { PersonID = 1, DateTime = new DateTime(2024, 4, 29, 8, 5, 0), Vorood = true, TypeAdd = TC_Log_tb.Automatic },
                });
                // Person 2 owns logs 1 and 2, and the query is expected to return them in ID
                // order.
                Assert.Equal(new[] { 1, 2 }, TCLogDAL.GetBy(l => l.PersonID == 2).Select(l => l.ID));
                // GetAll fills the name fields from the person each log belongs to.
                Assert.Equal("Sara Ahmadi", TCLogDAL.GetAll().Where(l => l.ID == 1).Select(l => l.FirstName + " " + l.LastName).Single());

                arrival.DateTime = new DateTime(2024, 4, 29, 7, 50, 0);
                arrival.TypeAdd = "changed";
                arrival.EditorID = 1;
                // The assertion below expects Edit to store the new time and EditorID but keep the
                // stored TypeAdd, so "changed" never reaches the database.
                TCLogBIL.Edit(arrival);
                TC_Log_tb stored = TCLogDAL.Get(1);
                Assert.Equal("07:50 manual 1", stored.DateTime.ToString("HH:mm") + " " + stored.TypeAdd + " " + stored.EditorID);
                // Editing an ID that is not stored is expected to throw rather than insert a new
                // row.
                Assert.Throws<InvalidOperationException>(() => TCLogBIL.Edit(new TC_Log_tb { ID = 9, PersonID = 2 }));
                // Log 3 is person 1's automatic entry, leaving the two logs of person 2.
                TCLogDAL.Remove(TCLogDAL.Get(3));
                Assert.Equal(2, TCLogDAL.GetAll().Count);

                // Gets MachinID 1, which the removal below relies on.
                TCMachinDAL.AddNew(new TC_Machin_tb { Name = "Gate", IP = "10.0.0.5", ComNumber = 1 });
                TC_Machin_tb office = TCMachinDAL.AddNew(new TC_Machin_tb { Name = "Office", ComNumber = 2 });
                office.IP = "10.0.0.6";
                TCMachinDAL.Edit(office);
                Assert.Equal("10.0.0.6", TCMachinDAL.Get(office.MachinID).IP);
                TCMachinDAL.Remove(TCMachinDAL.Get(1));
                Assert.Equal("Office", Assert.Single(TCMachinDAL.GetAll()).Name);
            }
        }

        private static NorrelinPerson Member(int personID) => new NorrelinPerson { PersonID = personID };

        private static TC_TinyCalender_tb Day(int groupID, DateTime date) =>
            new TC_TinyCalender_tb { GroupID = groupID, Date = date, DayName = date.DayOfWeek.ToString(), StartTimeWork = TimeSpan.FromHours(8), EndTimeWork = TimeSpan.FromHours(16) };

        [Fact]
        public void WorkGroupsCalendarsAndHolidaysAreKept()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // The third member has no PersonID set and matches no seeded person, so only
                // people 1 and 2 are expected to join the group.
                TC_Group_tb office = TCGroupBIL.Add(new TC_Group_tb { Name = "Office" }, new List<NorrelinPerson> { Member(1), Member(2), new NorrelinPerson() });
                TC_Group_tb night = TCGroupBIL.Add(new TC_Group_tb { Name = "Night" }, new List<NorrelinPerson>());
                Assert.Equal(new int?[] { office.GroupID, office.GroupID }, PersonDAL.GetBy(p => true).OrderBy(p => p.PersonID).Select(p => p.GroupID));

                office.Comment = "Day staff";
                // The second argument lists members to add and the third members to remove; null
                // stands for none, as the assertions that follow expect.
                TCGroupBIL.Edit(office, null, new List<NorrelinPerson> { Member(2) });
                Assert.Null(PersonDAL.GetByID(2).GroupID);
                TCGroupBIL.Edit(night, new List<NorrelinPerson> { Member(2) }, null);
                Assert.Equal("Day staff", TCGroupDAL.Get(office.GroupID).Comment);
                Assert.Equal(new int?[] { office.GroupID, night.GroupID }, PersonDAL.GetBy(p => true).OrderBy(p => p.PersonID).Select(p => p.GroupID));

                DateTime monday = new DateTime(2024, 4, 29), tuesday = monday.AddDays(1);
                List<TC_TinyCalender_tb> days = TC_TinyCalenderBIL.Add(new List<TC_TinyCalender_tb> { Day(office.GroupID, monday), Day(office.GroupID, tuesday) });
                // TC_LogrBIL.Add is expected to add calendar rows too, giving the third row, for
                // the night group.
                TC_LogrBIL.Add(new List<TC_TinyCalender_tb> { Day(night.GroupID, monday) });
                // TitleGroup is filled from the group name, and StartTimeWork prints in the
                // TimeSpan default format.
                Assert.Equal(new[] { "Office 08:00:00", "Office 08:00:00", "Night 08:00:00" }, TCTinyCalenderDAL.GetAll().Select(d => d.TitleGroup + " " + d.StartTimeWork));

                int tuesdayID = days[1].ID;
                days[1].EndTimeWork = TimeSpan.FromHours(14);
                // The row with ID 99 is not stored; the count check below expects it to be
                // skipped, not inserted.
                TC_TinyCalenderBIL.EditList(new List<TC_TinyCalender_tb> { days[1], new TC_TinyCalender_tb { ID = 99, GroupID = office.GroupID } });
                TC_LogrBIL.EditList(new List<TC_TinyCalender_tb>());
                Assert.Equal(TimeSpan.FromHours(14), TCTinyCalenderDAL.GetBy(d => d.ID == tuesdayID).Single().EndTimeWork);
                Assert.Equal(3, TCTinyCalenderDAL.GetAll().Count);

                TC_DefaultCalender_tb holiday = TCDefaultCalenderDAL.AddNew(new TC_DefaultCalender_tb { Date = monday, DayName = "Monday" });
                // Rows on the holiday's date become true, while a row no holiday has touched stays
                // null.
                Assert.Equal(new bool?[] { true, null, true }, TCTinyCalenderDAL.GetAll().Select(d => d.HoliDay));
                holiday.Date = tuesday;
                TCDefaultCalenderDAL.Edit(holiday);
                // Moving the holiday sets the rows of the old date to false, not back to null.
                Assert.Equal(new bool?[] { false, true, false }, TCTinyCalenderDAL.GetAll().Select(d => d.HoliDay));
                TCDefaultCalenderDAL.Remove(TCDefaultCalenderDAL.Get(holiday.ID));
                Assert.Equal(new bool?[] { false, false, false }, TCTinyCalenderDAL.GetAll().Select(d => d.HoliDay));
                Assert.Empty(TCDefaultCalenderDAL.GetAll());

                // Removing a list that holds an unknown ID is expected to drop only the stored
                // row, taking the count from 3 to 2.
                TCTinyCalenderDAL.Remove(new List<TC_TinyCalender_tb> { days[0], new TC_TinyCalender_tb { ID = 99 } });
                Assert.Equal(2, TCTinyCalenderDAL.GetAll().Count);
            }
        }

        private static TC_TinyWork_tb Work(int personID, DateTime start, DateTime end, int? status = null) =>
            new TC_TinyWork_tb { PersonID = personID, StartDateTime = start, EndDateTime = end, StatusID = status, TypeAdd = TC_TinyWork_tb.Manual };

        [Fact]
        public void WorkPeriodsShortLeavesAndResultsAreKept()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                TC_StatusLog_tb present = TCStatusLogDAL.AddNew(new TC_StatusLog_tb { Title = "Present" });
                TC_StatusLog_tb late = TCStatusLogDAL.AddNew(new TC_StatusLog_tb { Title = "Lte" });
                late.Title = "Late";
                TCStatusLogDAL.Edit(late);
                Assert.Equal("Late", TCStatusLogDAL.Get(late.ID).Title);

                DateTime day = new DateTime(2024, 4, 29);
                // Person 2 works 8 to 12 on the first day and 8 to 16 on the next; person 1 has
                // one period with no status.
                TCTinyWorkDAL.AddList(new List<TC_TinyWork_tb> { Work(2, day.AddHours(8), day.AddHours(12), present.ID), Work(2, day.AddDays(1).AddHours(8), day.AddDays(1).AddHours(16), present.ID), Work(1, day.AddHours(9), day.AddHours(17)) });
                // The first argument picks existing periods by person and start, and the list
                // replaces them; here the 8 to 12 period becomes 8 to 16:30 with the Late status.
                TCTinyWorkDAL.AddOrEditOrRemove(new TC_TinyWork_tb { PersonID = 2, StartDateTime = day.AddHours(8) },
                    new List<TC_TinyWork_tb> { Work(2, day.AddHours(8), day.AddHours(16.5), late.ID) });
                // AddHours(16.5) gives the 16:30 end shown in the expected text.
                Assert.Equal(new[] { "04/29 16:30 Late", "04/30 16:00 Present" }, TCTinyWorkDAL.GetBy(w => w.PersonID == 2).OrderBy(w => w.StartDateTime).Select(w => w.StartDateTime.ToString("MM/dd") + " " + w.EndDateTime.ToString("HH:mm") + " " + TitleOf(w.StatusID)));
                // The key starts at midnight yet removes the 08:00 period, so matching is expected
                // to go by the day, and an empty list leaves nothing in its place.
                TCTinyWorkDAL.AddOrEditOrRemove(new TC_TinyWork_tb { PersonID = 2, StartDateTime = day.AddDays(1) }, new List<TC_TinyWork_tb>());
                // The person-1 period has no status, so its title is empty, hence the space before
                // the separator.
                Assert.Equal("Ali |Sara Late", string.Join("|", TCTinyWorkDAL.GetAll().OrderBy(w => w.PersonID).Select(w => w.FirstName + " " + w.TitleStatus)));
                TCStatusLogDAL.Remove(TCStatusLogDAL.AddNew(new TC_StatusLog_tb { Title = "Unused" }));
                Assert.Equal(2, TCStatusLogDAL.GetAll().Count);

                TinyVacationDAL.AddTinyVacation(new List<TC_TinyVacation_tb>
                {
                    new TC_TinyVacation_tb { PersonID = 2, Date = day, StartTime = TimeSpan.FromHours(10), EndTime = TimeSpan.FromHours(11) },
                    new TC_TinyVacation_tb { PersonID = 1, Date = day, StartTime = TimeSpan.FromHours(14), EndTime = TimeSpan.FromHours(15) },
                });
                TC_TinyVacation_tb leave = TinyVacationDAL.GetAllVacation().First();
                leave.EndTime = new TimeSpan(11, 30, 0);
                TinyVacationDAL.EditVacation(leave);
                // EndDateTime is expected to be Date plus EndTime: the day plus 11:30 equals
                // AddHours(11.5).
                Assert.Equal(day.AddHours(11.5), TinyVacationDAL.GetAllVacation().First().EndDateTime);
                TinyVacationDAL.RemoveVacation(TinyVacationDAL.GetAllVacation().Last());
                // Removing the last leave keeps the first, which belongs to person 2.
                Assert.Equal(2, Assert.Single(TinyVacationDAL.GetAllVacation()).PersonID);

                TC_ResultsLog_tb sara = TC_ResultsDAL.AddNew(new TC_ResultsLog_tb { PersonID = 2, Date = day, TotalPRESENCE = 8, BalancePresence = TimeSpan.FromHours(8) });
                TC_ResultsDAL.AddList(new List<TC_ResultsLog_tb> { new TC_ResultsLog_tb { PersonID = 1, Date = day, TotalPRESENCE = 7 }, new TC_ResultsLog_tb { PersonID = 1, Date = day.AddDays(1), TotalPRESENCE = 6 } });
                sara.TotalPRESENCE = 7.5;
                sara.TotalDelay = 0.5;
                sara.BalancePresence = new TimeSpan(7, 30, 0);
                sara.BalanceVacation = TimeSpan.FromHours(1);
                sara.Sum = 8;
                TC_ResultsDAL.Edit(sara);
                TC_ResultsLog_tb stored = TC_ResultsDAL.Get(sara.ID);
                // The text fields are expected to read 07:30 and 01:00, matching the new presence
                // and vacation balances; the numbers are joined with the current culture, so "7.5"
                // assumes a dot as the decimal separator.
                Assert.Equal("7.5 0.5 8 07:30 01:00", stored.TotalPRESENCE + " " + stored.TotalDelay + " " + stored.Sum + " " + stored.TotalPRESENCEText + " " + stored.TotalVacationText);
                Assert.Throws<InvalidOperationException>(() => TC_ResultsDAL.Edit(new TC_ResultsLog_tb { ID = 9 }));
                // Result 3 is person 1's second-day row, leaving one result per person in ID
                // order.
                TC_ResultsDAL.Remove(TC_ResultsDAL.Get(3));
                Assert.Equal(new[] { "Sara 7.5", "Ali 7" }, TC_ResultsDAL.GetAll().Select(r => r.FirstName + " " + r.TotalPRESENCE));
            }
        }

        /// <summary>
        /// Callers pass only periods that have a status; a null StatusID would throw at Value.
        /// </summary>
        private static string TitleOf(int? statusID) => TCStatusLogDAL.Get(statusID.Value).Title;
    }
}
