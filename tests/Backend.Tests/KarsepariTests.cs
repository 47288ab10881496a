/*
 * Exercises the task workflow built on KarsepariHeader_tb rows, each holding one KarseparBody_tb,
 * against a fresh TestDatabase per test. SeedLookups inserts the persons and the fixed-id lookup
 * rows. Task builds unsaved headers that go through KarsepariHeaderBIL, and the results are read
 * back through the DAL classes. The tests cover adding with an attached SMS, per-person listing
 * with the How flag, delete eligibility, edits, and refusal of bad input. They also cover
 * answering, closing and rating through KarpardazBody_tb and the header overloads. Every test must
 * call SeedLookups first, because Task references persons 1 and 2, status 1 and priority 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Calsses;
using BIL.Calsses.Karsepari;
using BIL.Reminder;
using DAL;
using DAL.Classes;
using DAL.Classes.Karsepari;
using DAL.Remidner;
using Xunit;

namespace Backend.Tests
{
    public class KarsepariTests
    {
        /// <summary>
        /// Fixes the ids that every assertion below depends on: persons 1 and 2, statuses 1 and 4,
        /// priority 2, agreement 1, quality 3 and SMS send type 1. Changing an id here means
        /// changing the matching literals in Task and in the tests.
        /// </summary>
        private static void SeedLookups()
        {
            People.AddTwoWithUsers();
            // The first four inserts use positional VALUES and so depend on the tables' column
            // order, while the Sms_TypeSend_tb insert names its columns.
            using (var context = new AutomationEntities())
                context.Database.ExecuteSqlCommand(
                    "INSERT INTO StatusKarsepari_tb VALUES (1, 'New'), (4, 'Done'); INSERT INTO PriorityKarsepari_tb VALUES (2, 'High'); " +
                    "INSERT INTO AgreementKarsepari_tb VALUES (1, 'Agree'); INSERT INTO QualityKarsepari_tb VALUES (3, 'Good'); INSERT INTO Sms_TypeSend_tb (ID, Title) VALUES (1, 'Now');");
        }

        /// <summary>
        /// Builds a header from person `from` to person `to` (1 to 2 by default) with status 1 and
        /// exactly one body with priority 2. Nothing is saved here; tests change the body or header
        /// afterwards to trigger each validation rule.
        /// </summary>
        private static KarsepariHeader_tb Task(string title, int from = 1, int to = 2)
        {
            var header = new KarsepariHeader_tb { KarseparID = from, KarpardazID = to, Title = title, DateRegister = "1403/02/10", TimeRegister = "09:30", StatusID = 1 };
            header.KarseparBody_tb.Add(new KarseparBody_tb { DateDo = "1403/02/20", PriorityID = 2, DateRegister = "1403/02/10", TimeRegister = "09:30" });
            return header;
        }

        [Fact]
        public void TasksAreAssignedListedEditedAndDeleted()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                KarsepariHeaderBIL.AddKarsepariHeader(Task("Monthly report"));
                KarsepariHeader_tb withSms = Task("Call back");
                var contact = new Sms_Contact_tb { ContactID = 1, FirstName = "Sara", LastName = "Ahmadi", Mobile = "0912", PersonID = 1, DateTimeRegister = DateTime.Now };
                // The contact is stored in its own context before the SMS that references it is
                // attached to the second task's body.
                using (var context = new AutomationEntities()) { context.Sms_Contact_tb.Add(contact); context.SaveChanges(); }
                var sms = new Sms_Sms_tb { SmsID = 1, Title = "Task", Message = "New task", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = DateTime.Now, EndDateTime = DateTime.Now, TypeSend = 1 };
                sms.Sms_Contact_tb.Add(contact);
                withSms.KarseparBody_tb.First().Sms_Sms_tb = sms;
                KarsepariHeaderBIL.AddKarsepariHeader(withSms);

                // Two adds with one body each leave the maximum header id and the maximum body id
                // both at 2.
                Assert.Equal(2, KarsepariHeaderDAL.GetMaxId());
                Assert.Equal(2, KarseparBodyDAL.GetMaxId());
                Assert.Equal("High", Assert.Single(PriorityKarsepariDAL.GetAllPriorityKarseparis()).Title);
                // Only header 2's body carries the SMS, so listing that body yields SmsID 1, and a
                // single Sms_Sms_tb row exists overall.
                Assert.Equal(1L, Assert.Single(KarseparBodyDAL.GetAllKarseparBodys(2)).SmsID);
                Assert.Equal(1, SMSDALCount());

                // The assignee sees both unread, the assigner both read, newest first.
                Assert.Equal(new[] { "2:False", "1:False" }, KarsepariHeaderDAL.GetAll(2).Select(h => h.KarsepariHeaderID + ":" + h.How));
                Assert.Equal(new[] { "2:True", "1:True" }, KarsepariHeaderDAL.GetAll(1).Select(h => h.KarsepariHeaderID + ":" + h.How));
                KarsepariHeader_tb first = KarsepariHeaderDAL.GetKarsepari(1);
                // Only the assigner (person 1) may delete a freshly assigned task; the assignee
                // (person 2) may not.
                Assert.True(KarsepariHeaderBIL.IsValidDelete(first, 1));
                Assert.False(KarsepariHeaderBIL.IsValidDelete(first, 2));

                // Passing true for body 1 is expected to do two things: block the assigner's
                // delete, and flip header 1 to How=True in the assignee's list while header 2
                // stays False.
                KarseparBodyDAL.EditKarseparBody(1, true);
                Assert.False(KarsepariHeaderBIL.IsValidDelete(first, 1));
                Assert.Equal(new[] { "2:False", "1:True" }, KarsepariHeaderDAL.GetAll(2).Select(h => h.KarsepariHeaderID + ":" + h.How));

                // EditKarsepariHeader takes the header together with its body. The changed title
                // is checked right away, and the body's changed DateDo is checked together with
                // the later description edit.
                KarseparBody_tb body = KarseparBodyDAL.GetAllKarseparBodys(1).Single();
                first.Title = "Monthly report, v2";
                body.DateDo = "1403/02/25";
                KarsepariHeaderBIL.EditKarsepariHeader(first, body);
                Assert.Equal("Monthly report, v2", KarsepariHeaderDAL.GetKarsepari(1).Title);
                body.Description = "with charts";
                KarseparBodyBIL.EditKarseparBody(body);
                Assert.Equal("1403/02/25 with charts", KarseparBodyDAL.GetAllKarseparBodys(1).Select(b => b.DateDo + " " + b.Description).Single());

                // Header 2 can still be deleted by the assigner although its body links an SMS.
                // Removing the header also takes its body with it, leaving one body and one
                // header.
                KarsepariHeader_tb second = KarsepariHeaderDAL.GetKarsepari(2);
                Assert.True(KarsepariHeaderBIL.IsValidDelete(second, 1));
                KarsepariHeaderDAL.RemoveKarsepariHeader(2);
                Assert.Equal(1, KarseparBodyDAL.GetAllKarseparBodys().Count);
                Assert.Equal(new long[] { 1 }, KarsepariHeaderDAL.GetAll(1).Select(h => h.KarsepariHeaderID));
            }
        }

        private static int SMSDALCount()
        {
            using (var context = new AutomationEntities())
                return context.Sms_Sms_tb.Count();
        }

        [Fact]
        public void TasksAreRefusedForTheSamePersonABadDateOrNoPriority()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                // An assigner equal to the assignee is refused with an ArgumentException carrying
                // this exact message text.
                Assert.Equal("کارسپار و کارپرداز نمی تواند یکسان باشد.", Assert.Throws<ArgumentException>(() => KarsepariHeaderBIL.AddKarsepariHeader(Task("Self", 1, 1))).Message);
                KarsepariHeader_tb badDate = Task("Bad date");
                // A month value above 12 in the body's deadline is rejected as out of range.
                badDate.KarseparBody_tb.First().DateDo = "1403/13/01";
                Assert.Throws<ArgumentOutOfRangeException>(() => KarsepariHeaderBIL.AddKarsepariHeader(badDate));
                // Month and day without leading zeros are refused too, so the deadline must be
                // fully zero-padded. The ParamName names the deadline field.
                badDate.KarseparBody_tb.First().DateDo = "1403/2/5";
                Assert.Equal("مهلت انجام کارسپاری", Assert.Throws<ArgumentOutOfRangeException>(() => KarsepariHeaderBIL.AddKarsepariHeader(badDate)).ParamName);
                // Non-numeric date parts get the same out-of-range refusal with the same
                // ParamName.
                badDate.KarseparBody_tb.First().DateDo = "1403/ab/05";
                Assert.Equal("مهلت انجام کارسپاری", Assert.Throws<ArgumentOutOfRangeException>(() => KarsepariHeaderBIL.AddKarsepariHeader(badDate)).ParamName);
                KarsepariHeader_tb badTime = Task("Bad time");
                // The registration time must also be zero-padded; a single-digit hour fails with
                // the registration field's ParamName.
                badTime.TimeRegister = "9:30";
                Assert.Equal("تاریخ ثبت", Assert.Throws<ArgumentOutOfRangeException>(() => KarsepariHeaderBIL.AddKarsepariHeader(badTime)).ParamName);
                KarsepariHeader_tb noPriority = Task("No priority");
                // A priority of -1 counts as "no priority" and raises ArgumentNullException rather
                // than an out-of-range error.
                noPriority.KarseparBody_tb.First().PriorityID = -1;
                Assert.Throws<ArgumentNullException>(() => KarsepariHeaderBIL.AddKarsepariHeader(noPriority));
                // None of the refused adds may leave a header behind for the assigner.
                Assert.Empty(KarsepariHeaderDAL.GetAll(1));
            }
        }

        [Fact]
        public void TasksAreAnsweredClosedAndRated()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                KarsepariHeaderBIL.AddKarsepariHeader(Task("Monthly report"));
                KarsepariHeaderBIL.AddKarsepariHeader(Task("Yearly report"));
                // Body 1 is flagged, and then an answer row with id 1 is added carrying only its
                // registration date and time.
                KarseparBodyDAL.EditKarseparBody(1, true);
                KarpardazBodyDAL.AddNewKarpardazBody(new KarpardazBody_tb { KarpardazBodyID = 1, DateRegister = "1403/02/11", TimeRegister = "08:00" });
                // After the bare answer is added, the assigner's list puts header 1 first with
                // How=False, ahead of header 2 with How=True.
                Assert.Equal(new[] { "1:False", "2:True" }, KarsepariHeaderDAL.GetAll(1).Select(h => h.KarsepariHeaderID + ":" + h.How));

                // Completing the answer with agreement 1, an offer date and IsRead=true restores
                // the normal newest-first order with both headers read.
                KarpardazBodyBIL.EditKarpardazBody(new KarpardazBody_tb { KarpardazBodyID = 1, AgreementID = 1, DateOffer = "1403/02/18", IsRead = true, DateRegister = "1403/02/11", TimeRegister = "08:00" });
                KarpardazBody_tb answer = Assert.Single(KarpardazBodyDAL.GetAllKarpardazBodys(1));
                Assert.Equal("1403/02/18", answer.DateOffer);
                // The answer belongs only to task 1, so task 2 has no answer rows.
                Assert.Empty(KarpardazBodyDAL.GetAllKarpardazBodys(2));
                Assert.Equal(new[] { "2:True", "1:True" }, KarsepariHeaderDAL.GetAll(1).Select(h => h.KarsepariHeaderID + ":" + h.How));
                // The (id, bool) overload only sets IsRead on the answer.
                KarpardazBodyDAL.EditKarpardazBody(1, false);
                Assert.False(KarpardazBodyDAL.GetAllKarpardazBodys().Single().IsRead);

                // This overload takes the assignee's result text, the end flag and the new status
                // (4).
                KarsepariHeaderDAL.EditKarsepariHeader(1, "Done", true, 4);
                KarsepariHeader_tb header = KarsepariHeaderDAL.GetKarsepari(1);
                Assert.True(header.EndKarpardaz);
                Assert.Equal(4, header.StatusID);
                // This overload records the assigner's result, end flag, quality 3 and status 4.
                // The combined string check confirms that the assignee's earlier result survives.
                KarsepariHeaderDAL.EditKarsepariHeader(1, "Well done", true, 3, 4);
                // The two-bool overload with a byte? quality sets only the rating on task 2.
                KarsepariHeaderDAL.EditKarsepariHeader(2, true, true, (byte?)3);
                header = KarsepariHeaderDAL.GetKarsepari(1);
                Assert.Equal("Done|Well done|True|3", header.ResultKarpardaz + "|" + header.ResultKarsepar + "|" + header.EndKarsepar + "|" + header.QualityID);
                Assert.Equal(3, KarsepariHeaderDAL.GetKarsepari(2).QualityID);
                Assert.Equal("Good", Assert.Single(QualityKarsepariDAL.GetAllQualityKarsepari()).Title);
                Assert.Equal("Agree", Assert.Single(AgreementKarsepariDAL.GetAllAgreement()).Title);
                Assert.Equal(2, StatusKarsepariDAL.GetAllStatuss().Count);

                // The BIL overload takes a header id and a status id, and it changes the status
                // alone.
                KarsepariHeaderBIL.EditKarsepariHeader(2, 4);
                Assert.Equal(4, KarsepariHeaderDAL.GetKarsepari(2).StatusID);
            }
        }

        [Fact]
        public void AnswersNeedAnAgreementAndStatusesMustExist()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                KarsepariHeaderBIL.AddKarsepariHeader(Task("Monthly report"));
                KarpardazBodyDAL.AddNewKarpardazBody(new KarpardazBody_tb { KarpardazBodyID = 1, DateRegister = "1403/02/11", TimeRegister = "08:00" });
                // An AgreementID of -1 is treated as a missing answer, and the ParamName names the
                // answer field.
                var noAnswer = Assert.Throws<ArgumentNullException>(() => KarpardazBodyBIL.EditKarpardazBody(new KarpardazBody_tb { KarpardazBodyID = 1, AgreementID = -1 }));
                Assert.Equal("پاسخ", noAnswer.ParamName);
                // An offer date with day 31 in month 7 is expected to be refused as out of range,
                // even with a valid agreement.
                Assert.Throws<ArgumentOutOfRangeException>(() => KarpardazBodyBIL.EditKarpardazBody(new KarpardazBody_tb { KarpardazBodyID = 1, AgreementID = 1, DateOffer = "1403/07/31" }));
                // Status 9 was never seeded, so the status change is refused. The asserts that
                // follow show that none of the failed calls changed stored data.
                Assert.Throws<ArgumentOutOfRangeException>(() => KarsepariHeaderBIL.EditKarsepariHeader(1, 9));
                Assert.Equal(1, KarsepariHeaderDAL.GetKarsepari(1).StatusID);
                Assert.Null(KarpardazBodyDAL.GetAllKarpardazBodys().Single().AgreementID);
            }
        }
    }
}
