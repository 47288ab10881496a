/*
 * Runs the approval workflows for leave, short leave, missions, first requests and attendance
 * corrections against a test database seeded by AddThreePeople. Each workflow takes the same path:
 * default citation entries are saved, GetSortList turns them into a chain of approvers for the
 * requester's position, the request is added with that chain, citations are answered, and then the
 * request's status is derived or it is deleted with its citations. The refusal tests expect
 * validation messages as ArgumentNullException and confirm through GetMaxID that nothing was
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Classes.CorrectTraffic;
using BIL.Classes.FirstRequest;
using BIL.Classes.Mission;
using BIL.Classes.Vacation;
using DAL;
using DAL.Classes.CorrectTraffic;
using DAL.Classes.FirstReuest;
using DAL.Classes.Mission;
using DAL.Classes.Vacation;
using Xunit;

namespace Backend.Tests
{
    public class ApprovalTests
    {
        /// <summary>People 1 Director, 2 Manager (under 1), 3 Clerk (under 2); the workflows' lookups.</summary>
        internal static void AddThreePeople()
        {
            People.AddTwoWithUsers();
            using (var db = new AutomationEntities())
            {
                db.Person_tb.Add(new Person_tb { PersonID = 3, FirstName = "Reza", LastName = "Karimi" });
                db.Norrelin_tb.Add(new Norrelin_tb { Title = "Clerk", ParentID = 2, PersonID = 3, LevelID = 1, LevelChart = 3 });
                db.VacationStatus_tb.Add(new VacationStatus_tb { VacationStatusID = 1, Title = "pending" });
                db.TypeVacation_tb.Add(new TypeVacation_tb { TypeVacationID = 1, Title = "annual" });
                db.MissionStatus_tb.Add(new MissionStatus_tb { MissionStatusID = 1, Title = "pending" });
                db.TypeMission_tb.Add(new TypeMission_tb { TypeMissionID = 1, Title = "site" });
                // Both status tables get the same three titles; later assertions count three rows
                // in each.
                foreach (var title in new[] { "accepted", "review", "rejected" })
                {
                    db.Aut_FirstRequestStatus_tb.Add(new Aut_FirstRequestStatus_tb { Title = title });
                    db.Aut_CorrectTraffic_Status_tb.Add(new Aut_CorrectTraffic_Status_tb { Title = title });
                }
                db.TC_StatusLog_tb.Add(new TC_StatusLog_tb { ID = 1, Title = "entry" });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Builds a leave for person 3 in position 3 from 08:00 on the start date to 16:00 on the
        /// end date; VacationID -1 is replaced on add, since the first two adds come back as 1 and
        /// 2.
        /// </summary>
        private static Vacation_tb Leave(string title, string start, string end)
        {
            return new Vacation_tb { VacationID = -1, PersonID = 3, NorrelinID = 3, Title = title, StartDate = start, StartTime = "08:00", EndDate = end, EndTime = "16:00",
                VacationStatusID = 1, TypeVacationID = 1, DurationTimeVacation = 1440, ISRead = false };
        }

        [Fact]
        public void DefaultChainsAreReplacedAndResolvedThroughThePositions()
        {
            using (new TestDatabase())
            {
                AddThreePeople();
                CitationDefaultVacationDAL.Add(new List<CitationDefaultVacation_tb> { new CitationDefaultVacation_tb { Type = "مطلق", Refer = "2" } });
                // The second Add replaces the first list: only its two entries remain, numbered 1
                // and 2 in list order.
                CitationDefaultVacationDAL.Add(new List<CitationDefaultVacation_tb> { new CitationDefaultVacation_tb { Type = "نسبی", Refer = "-1" }, new CitationDefaultVacation_tb { Type = "مطلق", Refer = "1" } });
                Assert.Equal(new[] { 1, 2 }, CitationDefaultVacationDAL.GetCitationDefaultVacation().Select(c => c.Priority));

                // For position 3 the نسبی entry with Refer -1 resolves to the parent position 2
                // and its holder, person 2, and the مطلق entry with Refer 1 resolves to person 1,
                // giving persons 2 then 1.
                List<VacationCitation_tb> chain = new CitationDefaultVacationBIZ().GetSortList(3, 3);
                Assert.Equal(new[] { 2, 1 }, chain.Select(c => c.PersonID));
                Assert.Equal(new[] { 1, 2 }, chain.Select(c => c.Priority));
                // Each chain step also carries the title of the position it resolved to.
                Assert.Equal("Manager", chain[0].NorrelinTitle);
            }
        }

        [Fact]
        public void LeaveIsRequestedApprovedListedAndDeleted()
        {
            using (new TestDatabase())
            {
                AddThreePeople();
                CitationDefaultVacationDAL.Add(new List<CitationDefaultVacation_tb> { new CitationDefaultVacation_tb { Type = "نسبی", Refer = "-1" }, new CitationDefaultVacation_tb { Type = "مطلق", Refer = "1" } });
                // Each add gets its own freshly built chain, so the two leaves do not share
                // citation objects.
                Vacation_tb first = VacationBIL.AddVacation(Leave("Annual leave", "1403/01/05", "1403/01/07"), new CitationDefaultVacationBIZ().GetSortList(3, 3));
                Vacation_tb second = VacationBIL.AddVacation(Leave("Family", "1403/02/05", "1403/02/05"), new CitationDefaultVacationBIZ().GetSortList(3, 3));
                Assert.Equal(new[] { 1, 2 }, new[] { first.VacationID, second.VacationID });

                List<VacationCitation_tb> citations = VacationDAL.GetAllCitations(1);
                Assert.Equal(new[] { 2, 1 }, citations.Select(c => c.PersonID));
                // The requester counts both leaves as unread because ISRead is false on each; the
                // first approver counts its two unanswered citations.
                Assert.Equal(2, VacationDAL.GetCountNoRead(3));
                Assert.Equal(2, VacationDAL.GetCountNoRead(2));
                Assert.Equal(new[] { false, false }, VacationDAL.GetAll(2).Select(v => v.How));

                citations[0].ISRead = true;
                citations[0].ISAgreement = true;
                // Saving the answered citation marks it read for person 2, so that count drops to
                // 1 while the list still holds both leaves in ID order.
                VacationBIL.EditVacation(citations);
                Assert.True(VacationDAL.GetAllCitations(1)[0].ISAgreement);
                Assert.Equal(new[] { 1, 2 }, VacationDAL.GetAll(2).Select(v => v.VacationID));
                Assert.Equal(1, VacationDAL.GetCountNoRead(2));

                first.ISRead = true;
                first.Description = "approved";
                // Editing the leave with an empty citation list saves its read flag and
                // description; How then reads true only for the leave whose flag was set.
                VacationBIL.EditVacation(first, new List<VacationCitation_tb>());
                Assert.Equal(1, VacationDAL.GetCountNoRead(3));
                List<Vacation_tb> mine = VacationDAL.GetAll(3);
                Assert.Equal(new[] { 1, 2 }, mine.Select(v => v.VacationID));
                Assert.Equal(new[] { true, false }, mine.Select(v => v.How));

                // Deleting by ID alone also removes that leave's citations.
                VacationBIL.DeleteVacation(new Vacation_tb { VacationID = 2 });
                Assert.Equal(new[] { 1 }, VacationDAL.GetAll(3).Select(v => v.VacationID));
                Assert.Empty(VacationDAL.GetAllCitations(2));
                Assert.Equal("pending", Assert.Single(VacationStatusDAL.GetAllVacationStatus()).Title);
                Assert.Equal("annual", Assert.Single(VacationTypeDAL.GetAllVacationType()).Title);

                // Short leaves are stored with real dates and times; the two rows get IDs 1 and 2,
                // which the edit and remove below rely on.
                TinyVacationDAL.AddTinyVacation(new List<TC_TinyVacation_tb>
                {
                    new TC_TinyVacation_tb { PersonID = 3, Date = new DateTime(2024, 4, 1), StartTime = new TimeSpan(8, 0, 0), EndTime = new TimeSpan(10, 0, 0) },
                    new TC_TinyVacation_tb { PersonID = 2, Date = new DateTime(2024, 4, 2), StartTime = new TimeSpan(9, 0, 0), EndTime = new TimeSpan(9, 30, 0) },
                });
                TinyVacationDAL.EditVacation(new TC_TinyVacation_tb { VacationID = 1, PersonID = 3, Date = new DateTime(2024, 4, 1), StartTime = new TimeSpan(8, 30, 0), EndTime = new TimeSpan(11, 0, 0) });
                TinyVacationDAL.RemoveVacation(new TC_TinyVacation_tb { VacationID = 2 });
                TC_TinyVacation_tb shortLeave = Assert.Single(TinyVacationDAL.GetAllVacation());
                // EndDateTime joins the row's Date with its EndTime, so the edited 11:00 end
                // appears on the same day.
                Assert.Equal(new DateTime(2024, 4, 1, 11, 0, 0), shortLeave.EndDateTime);
            }
        }

        [Fact]
        public void LeaveWithoutTitleOrEndingBeforeItStartsIsRefused()
        {
            using (new TestDatabase())
            {
                AddThreePeople();
                // A title of only spaces is refused just like an empty one.
                Assert.StartsWith("عنوان را وارد کنید.", Assert.Throws<ArgumentNullException>(() => VacationBIL.AddVacation(Leave("  ", "1403/01/05", "1403/01/07"), new List<VacationCitation_tb>())).Message);
                // An end date before the start date is refused with its own message.
                Assert.StartsWith("تاریخ شروع نباید", Assert.Throws<ArgumentNullException>(() => VacationBIL.AddVacation(Leave("Annual", "1403/01/08", "1403/01/07"), new List<VacationCitation_tb>())).Message);
                // Same day with the end time before the start time passes the date check but fails
                // the combined date-and-time check.
                Vacation_tb backwards = Leave("Doctor", "1403/01/08", "1403/01/08");
                backwards.StartTime = "16:00";
                backwards.EndTime = "08:00";
                Assert.StartsWith("تاریخ و زمان را به درستی وارد کنید.", Assert.Throws<ArgumentNullException>(() => VacationBIL.AddVacation(backwards, new List<VacationCitation_tb>())).Message);
                // GetMaxID returns 0 on the empty table, showing none of the three refused leaves
                // was saved.
                Assert.Equal(0, VacationDAL.GetMaxID());
            }
        }

        [Fact]
        public void MissionIsRequestedWithItsChainEditedAndDeleted()
        {
            using (new TestDatabase())
            {
                AddThreePeople();
                CitationDefaultMissionDAL.Add(new List<CitationDefaultMission_tb> { new CitationDefaultMission_tb { Type = "نسبی", Refer = "-1" }, new CitationDefaultMission_tb { Type = "مطلق", Refer = "1" } });
                // Builds a fresh mission on each call, so every add or refusal case starts from
                // unchanged fields.
                Func<Mission_tb> trip = () => new Mission_tb { MissionID = -1, PersonID = 3, NorrelinID = 3, Title = "Site visit", Destination = "Isfahan", TypeMissionID = 1, MissionStatusID = 1,
                    StartDate = "1403/03/01", StartTime = "08:00", EndDate = "1403/03/02", EndTime = "18:00" };
                Mission_tb first = MissionBIL.AddMission(trip(), new CitationDefaultMissionBIZ().GetSortList(3, 3));
                List<MissionCitation_tb> citations = new CitationDefaultMissionBIZ().GetSortList(3, 3);
                Mission_tb second = MissionBIL.AddMission(trip(), citations);
                Assert.Equal(new[] { 1, 2 }, new[] { first.MissionID, second.MissionID });
                // Adding writes the new MissionID 2 into each citation object of the list passed
                // in.
                Assert.All(citations, c => Assert.Equal(2, c.MissionID));

                citations[0].ISAgreement = true;
                // The citations-only overload saves their answers; the overload with a mission
                // also saves the mission's fields and the citations given with it.
                MissionBIL.EditVacation(citations);
                second.Destination = "Shiraz";
                citations[1].ISRead = true;
                MissionBIL.EditVacation(second, new List<MissionCitation_tb> { citations[1] });
                // Deleting mission 1 removes its citations as well, so only mission 2's two rows
                // remain below.
                MissionBIL.DeleteMission(new Mission_tb { MissionID = 1 });
                using (var db = new AutomationEntities())
                {
                    Assert.Equal("Shiraz", db.Mission_tb.Single().Destination);
                    Assert.Equal(new[] { 2, 1 }, db.MissionCitation_tb.OrderBy(c => c.Priority).Select(c => c.PersonID));
                    // The second approver has not answered, so its ISAgreement stays null rather
                    // than false.
                    Assert.Equal(new bool?[] { true, null }, db.MissionCitation_tb.OrderBy(c => c.Priority).Select(c => c.ISAgreement));
                    Assert.True(db.MissionCitation_tb.Single(c => c.PersonID == 1).ISRead);
                }

                Mission_tb nowhere = trip();
                // An empty destination is refused.
                nowhere.Destination = "";
                Assert.StartsWith("مقصد را وارد کنید.", Assert.Throws<ArgumentNullException>(() => MissionBIL.AddMission(nowhere, new List<MissionCitation_tb>())).Message);
                Mission_tb backwards = trip();
                // Same date with end 07:00 before start 08:00 fails the combined date-and-time
                // check.
                backwards.EndDate = backwards.StartDate;
                backwards.EndTime = "07:00";
                Assert.StartsWith("تاریخ و زمان را به درستی وارد کنید.", Assert.Throws<ArgumentNullException>(() => MissionBIL.AddMission(backwards, new List<MissionCitation_tb>())).Message);
                // The max ID stays 2: neither refused mission was stored.
                Assert.Equal(2, MissionDAL.GetMaxID());
            }
        }

        /// <summary>
        /// Runs without a database: the date properties parse the stored year/month/day strings as
        /// Persian calendar dates and add the HH:mm time.
        /// </summary>
        [Fact]
        public void LeaveAndMissionDatesAreReadAsPersianDates()
        {
            var pc = new System.Globalization.PersianCalendar();
            // Day 31 of months 2 and 6 is valid in the Persian calendar, whose first six months
            // have 31 days, but would not be a valid Gregorian date.
            Vacation_tb leave = Leave("Annual", "1403/02/31", "1403/06/31");
            Assert.Equal(pc.ToDateTime(1403, 2, 31, 8, 0, 0, 0), leave.StartDateTime);
            Assert.Equal(pc.ToDateTime(1403, 6, 31, 16, 0, 0, 0), leave.EndDateTime);
            // Month 4 day 31 likewise exists only in the Persian calendar.
            var trip = new Mission_tb { StartDate = "1403/02/29", StartTime = "08:00", EndDate = "1403/04/31", EndTime = "18:00" };
            Assert.Equal(pc.ToDateTime(1403, 2, 29, 8, 0, 0, 0), trip.StartDateTime);
            Assert.Equal(pc.ToDateTime(1403, 4, 31, 18, 0, 0, 0), trip.EndDateTime);
        }

        [Fact]
        public void FirstRequestRunsThroughItsCitationsAndIsDecided()
        {
            using (new TestDatabase())
            {
                AddThreePeople();
                using (var db = new AutomationEntities())
                {
                    // Defaults are inserted directly with fixed priorities: a relative step from
                    // the requester's post, then person 1.
                    db.Aut_DefaultFirstRequest_tb.Add(new Aut_DefaultFirstRequest_tb { DefaultFirstRequestID = 1, Title = "نسبی", Refer = "-1", Priority = 1 });
                    db.Aut_DefaultFirstRequest_tb.Add(new Aut_DefaultFirstRequest_tb { DefaultFirstRequestID = 2, Title = "مطلق", Refer = "1", Priority = 2 });
                    db.SaveChanges();
                }
                Assert.Equal(2, DefaultFirstRequestDAL.GetCitationDefaultFirstRequest().Count);
                // Each call builds its own chain through GetSortList, so the two requests get
                // separate citation rows.
                Func<string, Aut_FirstRequest_tb> request = title => new Aut_FirstRequest_tb { PersonID = 3, NorrelinID = 3, Title = title, RequestDate = "1403/02/01", FirstRequestStatusID = 2,
                    txt1 = "1 laptop", Aut_CitationFirstRequest_tb = CitationDefaultFirstRequestBIL.GetSortList(3, 3) };
                Aut_FirstRequest_tb laptop = FirstRequestBIL.AddFirstRequest(request("Buy laptop"));
                Aut_FirstRequest_tb desk = FirstRequestBIL.AddFirstRequest(request("Buy desk"));
                Assert.Equal(new[] { 1, 2 }, new[] { laptop.FirstRequestID, desk.FirstRequestID });

                List<Aut_CitationFirstRequest_tb> citations = FirstRequestCitationBIL.GetCitationEachFirstRequest(1);
                Assert.Equal(new[] { 2, 1 }, citations.Select(c => c.PersonID));
                // Person 2 sees both requests while the flag is false; after viewing request 1's
                // citation, only request 1 comes back with the flag true.
                Assert.Equal(new[] { 1, 2 }, FirstRequestDAL.GetAllMessageReciver(2, false).Select(r => r.FirstRequestID));
                FirstRequestCitationBIL.ViewedFirstRequest(citations, citations[0]);
                Assert.Equal(1, FirstRequestDAL.GetAllMessageReciver(2, true).Single().FirstRequestID);
                Assert.Equal(new[] { 1, 2 }, FirstRequestDAL.GetAllMessageSender(3, false).Select(r => r.FirstRequestID));

                citations[0].ISAgreement = true;
                FirstRequestCitationBIL.EditFirstRequestCitation(citations[0]);
                // DetermineStatusFirstRequest returns one of the three IDs passed: 2 once every
                // citation agrees, 1 while some are unanswered, 3 after a refusal; here one of two
                // has agreed, so 1.
                Assert.Equal(1, FirstRequestBIL.DetermineStatusFirstRequest(laptop, 2, 1, 3).FirstRequestStatusID);
                // NextRecord returns the step after the given one, here the final approver, person
                // 1.
                Aut_CitationFirstRequest_tb last = FirstRequestCitationBIL.NextRecord(citations, 1);
                Assert.Equal(1, last.PersonID);
                // Changing an earlier answer is allowed only while the next step is unanswered; it
                // turns false once person 1 agrees.
                Assert.True(FirstRequestCitationBIL.ISAllowForRegisterChangePreviuse(1, 1));
                last.ISAgreement = true;
                FirstRequestCitationBIL.EditFirstRequestCitation(last);
                Assert.False(FirstRequestCitationBIL.ISAllowForRegisterChangePreviuse(1, 1));
                laptop = FirstRequestBIL.DetermineStatusFirstRequest(laptop, 2, 1, 3);
                Assert.Equal(2, laptop.FirstRequestStatusID);
                // Deriving the status leaves IsRead false; EditFirstRequest then saves the new
                // status.
                Assert.False(laptop.IsRead);
                FirstRequestBIL.EditFirstRequest(laptop);
                Assert.Equal(2, FirstRequestBIL.GetByID(1).FirstRequestStatusID);

                Aut_CitationFirstRequest_tb refusal = FirstRequestCitationBIL.GetByID(2, 2);
                refusal.ISAgreement = false;
                FirstRequestCitationBIL.EditFirstRequestCitation(refusal);
                // One refusal is enough for status 3 even though the other citation is still
                // unanswered.
                Assert.Equal(3, FirstRequestBIL.DetermineStatusFirstRequest(desk, 2, 1, 3).FirstRequestStatusID);

                FirstRequestBIL.DeleteFirstRequest(FirstRequestBIL.GetByID(2));
                Assert.Equal(new[] { 1 }, FirstRequestDAL.GetAllFirstRequest().Select(r => r.FirstRequestID));
                // Two requests with two citations each made four rows; deleting request 2 takes
                // its two with it.
                Assert.Equal(2, FirstRequestCitationDAL.GetAllFirstRequestCitation().Count);
                Assert.Equal(3, FirstRequestStatusDAL.GetAllFirstRequestStatus().Count);
            }
        }

        /// <summary>
        /// Builds a same-day correction for person 3 from timeStart to timeEnd; swapping the times
        /// is how the refusal case is built.
        /// </summary>
        private static Aut_CorrectTraffic_tb Correction(string timeStart, string timeEnd)
        {
            return new Aut_CorrectTraffic_tb { CTID = -1, SenderID = 3, NorrelinSenderID = 3, PersonID = 3, NorrelinID = 3, DateStart = "1403/02/10", TimeStart = timeStart,
                DateEnd = "1403/02/10", TimeEnd = timeEnd, TypeID = 1, StatusID = 2 };
        }

        /// <summary>
        /// Two citations, each carrying a response row; only the first response has a start time
        /// preset.
        /// </summary>
        private static List<Aut_CorrectTraffic_Citation_tb> CorrectionCitations()
        {
            return new List<Aut_CorrectTraffic_Citation_tb>
            {
                new Aut_CorrectTraffic_Citation_tb { PersonID = 2, NorrelinID = 2, Priority = 1, Aut_CorrectTraffic_ResponseTraffic_tb = new Aut_CorrectTraffic_ResponseTraffic_tb { TimeStart = "08:00" } },
                new Aut_CorrectTraffic_Citation_tb { PersonID = 1, NorrelinID = 1, Priority = 2, Aut_CorrectTraffic_ResponseTraffic_tb = new Aut_CorrectTraffic_ResponseTraffic_tb() },
            };
        }

        [Fact]
        public void AttendanceCorrectionIsSavedWithCitationsAndResponsesAndEdited()
        {
            using (new TestDatabase())
            {
                AddThreePeople();
                CorrectTrafficBIL.Add(Correction("08:00", "16:30"), CorrectionCitations());
                List<Aut_CorrectTraffic_Citation_tb> citations = CorrectionCitations();
                Aut_CorrectTraffic_tb second = CorrectTrafficBIL.Add(Correction("09:00", "17:00"), citations);
                Assert.Equal(2, second.CTID);
                // Adding copies each citation's priority onto its response.
                Assert.Equal(2, citations[1].Aut_CorrectTraffic_ResponseTraffic_tb.Priority);

                citations[0].Agreement = true;
                citations[0].Aut_CorrectTraffic_ResponseTraffic_tb.TimeStart = "09:15";
                // Editing citations alone saves their agreement and the response's new start time.
                CorrectTrafficBIL.Edit(citations);
                second.IsRead = true;
                citations[1].Agreement = false;
                // The overload with the correction also saves its IsRead flag.
                CorrectTrafficBIL.Edit(new List<Aut_CorrectTraffic_Citation_tb> { citations[1] }, second);
                using (var db = new AutomationEntities())
                {
                    Assert.Equal(new long[] { 1, 2 }, db.Aut_CorrectTraffic_tb.Select(c => c.CTID));
                    Assert.True(db.Aut_CorrectTraffic_tb.Single(c => c.CTID == 2).IsRead);
                    Assert.Equal(new bool?[] { true, false }, db.Aut_CorrectTraffic_Citation_tb.Where(c => c.CTID == 2).OrderBy(c => c.Priority).Select(c => c.Agreement));
                    Assert.Equal("09:15", db.Aut_CorrectTraffic_ResponseTraffic_tb.Single(r => r.CTID == 2 && r.PersonID == 2).TimeStart);
                    // Two corrections with two responses each make four rows: the edits update
                    // rows and add none.
                    Assert.Equal(4, db.Aut_CorrectTraffic_ResponseTraffic_tb.Count());
                }
                Assert.Equal(3, CorrectTrafficStatusDAL.GetAll().Count);

                Assert.StartsWith("تاریخ و زمان را به درستی وارد کنید.", Assert.Throws<ArgumentNullException>(() => CorrectTrafficBIL.Add(Correction("16:30", "08:00"), CorrectionCitations())).Message);
                // The refused correction left the max ID at 2.
                Assert.Equal(2, CorrectTrafficDAL.GetMaxID());
            }
        }

        [Fact]
        public void CorrectionDefaultsAreNumberedByTitleAndADuplicateTitleIsRefusedAndSavesNothing()
        {
            using (new TestDatabase())
            {
                CorrectTrafficCitationDefaultDAL.Add(new List<Aut_CorrectTraffic_CitationDefault_tb> { new Aut_CorrectTraffic_CitationDefault_tb { Title = "A", Refer = "1" } });
                // Each Add replaces the saved defaults, so the single A from the first call is
                // gone after this one.
                CorrectTrafficCitationDefaultDAL.Add(new List<Aut_CorrectTraffic_CitationDefault_tb> { new Aut_CorrectTraffic_CitationDefault_tb { Title = "A", Refer = "1" }, new Aut_CorrectTraffic_CitationDefault_tb { Title = "B", Refer = "2" } });
                // The duplicate C title makes the save throw DbUpdateException, and the rows from
                // the previous call remain.
                Assert.Throws<System.Data.Entity.Infrastructure.DbUpdateException>(() => CorrectTrafficCitationDefaultDAL.Add(new List<Aut_CorrectTraffic_CitationDefault_tb> { new Aut_CorrectTraffic_CitationDefault_tb { Title = "C", Refer = "3" }, new Aut_CorrectTraffic_CitationDefault_tb { Title = "C", Refer = "4" } }));
                List<Aut_CorrectTraffic_CitationDefault_tb> saved = CorrectTrafficCitationDefaultDAL.GetAll().OrderBy(c => c.Priority).ToList();
                // Ordered by priority the rows read B then A, with IDs 1 and 2 in that order.
                Assert.Equal(new[] { "B", "A" }, saved.Select(c => c.Title));
                Assert.Equal(new[] { 1, 2 }, saved.Select(c => c.ID));
            }
        }
    }
}
