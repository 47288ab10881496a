/*
 * Tests internal letters (Aut_Mail_tb) together with their flow rows, attachments, versions,
 * referrals and relation groups, each test inside a fresh TestDatabase. Seed adds the persons and
 * the group, type, mail-status and referral-status lookups. Letter reads the next mail number and
 * the next flow MFID from the database at build time, so a letter must be saved before the next
 * one is built, or both would get the same numbers. The tests check MailBIL's registration and
 * edit rules, and that a failed registration leaves neither letter nor file rows. They also check
 * routing and copies through MailFlowDAL, referrals through MailRefrenceDAL and grouping through
 * MailRelationsDAL.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using BIL.Classes.Mail;
using DAL;
using DAL.Classes.FileData;
using DAL.Classes.Mail;
using Xunit;

namespace Backend.Tests
{
    public class MailTests
    {
        /// <summary>Persons 1 and 2 with positions 1 and 2, and the letter lookups.</summary>
        internal static void Seed()
        {
            People.AddTwoWithUsers();
            using (var context = new AutomationEntities())
            {
                context.Aut_Group_Mail_tb.Add(new Aut_Group_Mail_tb { GroupID = 1, Title = "Finance" });
                context.Aut_Group_Mail_tb.Add(new Aut_Group_Mail_tb { GroupID = 2, Title = "Staff" });
                context.Aut_Type_Mail_tb.Add(new Aut_Type_Mail_tb { TypeID = 1, Title = "Ordinary" });
                context.Aut_Type_Mail_tb.Add(new Aut_Type_Mail_tb { TypeID = 2, Title = "Urgent" });
                context.Aut_Status_Mail_tb.Add(new Aut_Status_Mail_tb { StatusID = 1, Title = "Agreed" });
                context.Aut_Status_Mail_tb.Add(new Aut_Status_Mail_tb { StatusID = 2, Title = "Sent on" });
                context.Aut_Status_Refrence_tb.Add(new Aut_Status_Refrence_tb { StatusID = 1, Title = "For action" });
                context.Aut_Status_Refrence_tb.Add(new Aut_Status_Refrence_tb { StatusID = 2, Title = "For information" });
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Builds a flow row in which MailID and MailNumber both receive mailNumber, and each
        /// party's id is copied into its Norrelin counterpart. A null status is allowed and is used
        /// for the newly created next step.
        /// </summary>
        internal static Aut_Mail_Flow_tb Flow(long mfid, long mailNumber, int priority, int from, int to, int? status = 1)
        {
            return new Aut_Mail_Flow_tb { MFID = mfid, MailID = mailNumber, MailNumber = mailNumber, Priority = priority, MiddleID = from, MiddleNorrelinID = from, ReceiverID = to, ReceiverNorrelinID = to, StatusID = status, DateRegister = "1403/02/10", TimeRegister = "10:15" };
        }

        /// <summary>
        /// A number of 0 means "take the next number". For example, with letters 1 and 2 already
        /// saved, the next call yields number 3. Passing an existing number rebuilds that letter
        /// for an edit.
        /// </summary>
        internal static Aut_Mail_tb Letter(string title, int from = 1, int to = 2, long number = 0)
        {
            number = number == 0 ? MailDAL.GetMaxMailNumber() + 1 : number;
            var mail = new Aut_Mail_tb { MailNumber = number, CreatorID = from, CreatorNorrelinID = from, SenderID = from, SenderNorrelinID = from, ReceiverID = to, ReceiverNorrelinID = to,
                Title = title, MailText = "Text of " + title, TypeID = 1, GroupID = 1, StatusID = 1, DateRegister = "1403/02/10", TimeRegister = "10:15" };
            // The flow's MFID is also computed now as max plus one, so a rebuilt letter carries a
            // fresh MFID even when it edits an existing letter.
            mail.Aut_Mail_Flow_tb.Add(Flow(MailFlowDAL.GetMaxId() + 1, number, 1, from, to));
            return mail;
        }

        private static FileData_tb Attachment(string name)
        {
            // Each call gets a new Guid, so the same name can be attached twice, and the one-byte
            // payload only needs to be non-empty.
            return new FileData_tb { FileID = Guid.NewGuid(), Name = name, Postfix = ".pdf", FileData = new byte[] { 7 } };
        }

        [Fact]
        public void InternalLettersAreRegisteredWithVersionFlowAndFilesThenEditedAndRemoved()
        {
            using (new TestDatabase())
            {
                Seed();
                MailBIL.AddNewMail(Letter("Budget 1403"), new List<FileData_tb> { Attachment("budget"), Attachment("annex") });
                MailBIL.AddNewMail(Letter("Leave plan", 2, 1), new List<FileData_tb>());

                // GetMail looks letters up by mail number, while GetOneMail looks them up by mail
                // id. Right after registration the two coincide.
                Aut_Mail_tb budget = Assert.Single(MailDAL.GetMail(1));
                Assert.Equal("Budget 1403", budget.Title);
                Assert.Equal(1, MailDAL.GetOneMail(1).MailNumber);
                Assert.Equal(2, MailDAL.GetOneMail(2).MailNumber);
                Assert.Equal(1, Assert.Single(MailFlowDAL.GetAllMailFlow(1)).MailID);
                // Attachments are fetched by the letter's number plus this literal category
                // string; the assertion sorts the names because their order is not fixed.
                Assert.Equal(new[] { "annex", "budget" }, FileDataDAL.GetbyRequestID(1, "نامه داخلی").Select(f => f.Name).OrderBy(n => n));
                Assert.Equal(2, GroupMailDAL.GetAllGroups().Count());
                Assert.Equal(2, TypeMailDAL.GetAllTypes().Count());
                // The status lookups take a predicate, so only the status with id 2 passes this
                // filter.
                Assert.Equal("Sent on", StatusMailDAL.GetAllStatusMail(s => s.StatusID > 1).Single().Title);
                Assert.Equal(2, StatusMailDAL.GetAllStatusRefrence(s => s.Title != null).Count());

                // The rebuilt letter's flow row has a new MFID, yet after EditMail letter 1 is
                // expected to still have exactly one flow row, now with status 2.
                budget = Letter("Budget 1403, revised", number: 1);
                budget.TypeID = 2;
                budget.Aut_Mail_Flow_tb.Single().StatusID = 2;
                MailBIL.EditMail(budget);
                Assert.Equal("Budget 1403, revised", MailDAL.GetOneMail(1).Title);
                Assert.Equal(2, Assert.Single(MailFlowDAL.GetAllMailFlow(1)).StatusID);

                budget.MailText = "Second version";
                // AddEditMail stores a new version as mail id 3 (ids 1 and 2 are taken). Lookup by
                // number 1 now returns that version, and the letter's flow row is re-pointed to
                // MailID 3.
                Aut_Edit_Mail_tb version = MailBIL.AddEditMail(budget, new Aut_Mail_Flow_tb { MFID = 3 });
                Assert.Equal(3, version.MailID);
                Assert.Equal("Second version", MailDAL.GetMail(1).Single().MailText);
                Assert.Equal(3, MailFlowDAL.GetAllMailFlow(1).Single().MailID);
                budget = Letter("Budget 1403, third", number: 1);
                // A later EditMail on number 1 updates the newest version (id 3), not the original
                // row.
                MailBIL.EditMail(budget);
                Assert.Equal("Budget 1403, third", MailDAL.GetOneMail(3).Title);
                Assert.Equal(3, MailFlowDAL.GetAllMailFlow(1).Single().MailID);

                // Removal by letter is expected to delete every row for number 1, leaving letter 2
                // as the highest mail id.
                MailDAL.RemoveMail(budget);
                Assert.Empty(MailDAL.GetMail(1));
                Assert.Single(MailDAL.GetMail(2));
                Assert.Equal(2, MailDAL.GetMaxMailID());
            }
        }

        [Fact]
        public void ALetterWithoutTitleIsRefusedAndAFailedRegistrationSavesNothing()
        {
            using (new TestDatabase())
            {
                Seed();
                MailBIL.AddNewMail(Letter("Budget 1403"), new List<FileData_tb>());
                Aut_Mail_tb budget = Letter("", number: 1);
                // An empty title is refused with an ArgumentNullException whose ParamName names
                // the title field.
                Assert.Equal("عنوان نامه", Assert.Throws<ArgumentNullException>(() => MailBIL.EditMail(budget)).ParamName);
                budget.Title = "Budget";
                budget.SenderID = 2;
                // A sender different from the creator makes EditMail throw, and the stored title
                // stays unchanged.
                Assert.Throws<ArgumentException>(() => MailBIL.EditMail(budget));
                Assert.Equal("Budget 1403", MailDAL.GetOneMail(1).Title);

                // Three failed registrations follow: identical sender and receiver, an empty
                // title, and a receiver (9) that the database rejects. The final asserts show that
                // none of them stored a letter or an attachment.
                Assert.Throws<ArgumentException>(() => MailBIL.AddNewMail(Letter("Ghost", 1, 1), new List<FileData_tb> { Attachment("ghost") }));
                Assert.Throws<ArgumentNullException>(() => MailBIL.AddNewMail(Letter(""), new List<FileData_tb> { Attachment("untitled") }));
                Aut_Mail_tb unknownPerson = Letter("Nobody", 1, 9);
                // The last failure comes from the database itself as DbUpdateException, not from a
                // BIL check.
                Assert.Throws<DbUpdateException>(() => MailBIL.AddNewMail(unknownPerson, new List<FileData_tb>()));
                Assert.Equal(1, MailDAL.GetMaxMailNumber());
                Assert.Empty(FileDataDAL.GetAll());
            }
        }
    

        private static Aut_Mail_Refrence_tb Referral(long mfid, int priority, int from, int to, int? status = 1, long? parent = null)
        {
            return new Aut_Mail_Refrence_tb { MFID = mfid, ParentRefID = parent, Priority = priority, MiddleID = from, MiddleNorrelinID = from, ReceiverID = to, ReceiverNorrelinID = to, StatusID = status, DateRegister = "1403/02/11", TimeRegister = "09:00" };
        }

        [Fact]
        public void InternalLettersAreRoutedCopiedReferredAndRelated()
        {
            using (new TestDatabase())
            {
                Seed();
                MailBIL.AddNewMail(Letter("Budget 1403"), new List<FileData_tb>());
                MailBIL.AddNewMail(Letter("Leave plan", 2, 1), new List<FileData_tb>());

                // A next flow built with MFID 0 receives its id on insert. The edited current flow
                // (MFID 1, status 2) goes first, then the next flow and the copies.
                Aut_Mail_Flow_tb copy = Flow(0, 1, 2, 2, 1, null);
                copy.IsCopy = true;
                MailFlowDAL.AddMailFlowAndCopies(Flow(1, 1, 1, 1, 2, 2), Flow(0, 1, 2, 2, 1, null), new List<Aut_Mail_Flow_tb> { copy });
                // Saving the flow also sets the letter's own status to 2. The new rows get MFIDs 3
                // and 4, because MFID 2 belongs to letter 2's flow.
                Assert.Equal(2, MailDAL.GetMail(1).Single().StatusID);
                Assert.Equal(new long[] { 1, 3, 4 }, MailFlowDAL.GetAllMailFlow(1).Select(f => f.MFID).OrderBy(i => i));
                Assert.True(MailFlowDAL.GetAllMailFlow(1).Single(f => f.MFID == 4).IsCopy);
                // The lookup for these two ids is expected to return the copy row (MFID 4), and
                // the reversed pair finds nothing.
                Assert.Equal(4, MailFlowDAL.GetByNorrelinAndMail(2, 1).MFID);
                Assert.Null(MailFlowDAL.GetByNorrelinAndMail(1, 2));

                // A priority that jumps from 2 to 4 is refused with a message starting with this
                // text, and a current-flow status of -1 counts as missing.
                Assert.StartsWith("اولویت روند اشتباه است.", Assert.Throws<ArgumentException>(() => MailFlowBIL.EditFlowMail(Flow(3, 1, 2, 2, 1), Flow(5, 1, 4, 1, 2))).Message);
                Assert.Throws<ArgumentNullException>(() => MailFlowBIL.EditFlowMail(Flow(3, 1, 2, 2, 1, -1), Flow(5, 1, 3, 1, 2)));
                // A valid edit keeps status 1 on flow 3 and inserts the next step as MFID 5.
                MailFlowBIL.EditFlowMail(Flow(3, 1, 2, 2, 1, 1), Flow(5, 1, 3, 1, 2, null));
                Assert.Equal(1, MailFlowDAL.GetAllMailFlow(1).Single(f => f.MFID == 3).StatusID);
                Assert.Equal(5, MailFlowDAL.GetMaxId());

                // Copies are added, edited together with a following copy, and removed directly.
                // Afterwards letter 2 keeps its original flow 2 and copy 6.
                MailFlowDAL.AddMailCopy(Flow(6, 2, 1, 2, 1, null));
                Aut_Mail_Flow_tb read = Flow(6, 2, 1, 2, 1, 2);
                read.IsRead = true;
                MailFlowDAL.EditMailCopy(read, Flow(7, 2, 2, 1, 2, null));
                Assert.True(MailFlowDAL.GetAllMailFlow(2).Single(f => f.MFID == 6).IsRead);
                MailFlowDAL.RemoveMailCopy(MailFlowDAL.GetAllMailFlow(2).Single(f => f.MFID == 7));
                Assert.Equal(new long[] { 2, 6 }, MailFlowDAL.GetAllMailFlow(2).Select(f => f.MFID).OrderBy(i => i));

                // No default flow row exists until one is inserted. UpdateDefaultFlow then
                // rewrites only its Refer value.
                Assert.Null(MailFlowDAL.GetDefaultFlow());
                using (var context = new AutomationEntities())
                {
                    context.Aut_Default_Flow_Mail_tb.Add(new Aut_Default_Flow_Mail_tb { DefaultFlowID = 1, Priority = 1, Type = "نسبی", Refer = "-1" });
                    context.SaveChanges();
                }
                MailFlowDAL.UpdateDefaultFlow("2");
                Assert.Equal("2", MailFlowDAL.GetDefaultFlow().Refer);

                // Each AddRefrence call stores two rows and marks flow 3 as referred. Two calls
                // therefore give RefIDs 1 to 4, with the first row flagged IsReference.
                MailRefrenceDAL.AddRefrence(Referral(3, 1, 2, 1), Referral(3, 2, 1, 2, null));
                Assert.True(MailFlowDAL.GetAllMailFlow(1).Single(f => f.MFID == 3).IsRefrenced);
                MailRefrenceDAL.AddRefrence(Referral(3, 1, 1, 2, parent: 1), Referral(3, 2, 2, 1, null, 1));
                Assert.Equal(new long[] { 1, 2, 3, 4 }, MailRefrenceDAL.GetAllMailRefrence(1).Select(r => r.RefID).OrderBy(i => i));
                Assert.True(MailRefrenceDAL.GetAllMailRefrence(1).Single(r => r.RefID == 1).IsReference);
                Assert.Equal(4, MailRefrenceDAL.GetMaxRefID());

                Aut_Mail_Refrence_tb next = Referral(3, 3, 2, 1, null);
                next.RefID = 5;
                // A current referral status of -1 is refused with this ParamName. A current
                // priority of 1 paired with a next priority of 3 makes EditRefrence throw
                // ArgumentException.
                Assert.Equal("تاییدیه ارجاع", Assert.Throws<ArgumentNullException>(() => MailRefrenceBIL.EditRefrence(Referral(3, 2, 1, 2, -1), next)).ParamName);
                Assert.Throws<ArgumentException>(() => MailRefrenceBIL.EditRefrence(Referral(3, 1, 2, 1), next));
                // A valid edit sets status 2 on referral 2 and inserts the next one as RefID 5,
                // which is removed again so that four rows remain.
                MailRefrenceBIL.EditRefrence(Referral(3, 2, 1, 2, 2), next);
                Assert.Equal(2, MailRefrenceDAL.GetAllMailRefrence(1).Single(r => r.RefID == 2).StatusID);
                MailRefrenceDAL.RemoveRef(MailRefrenceDAL.GetAllMailRefrence(1).Single(r => r.RefID == 5));
                Assert.Equal(4, MailRefrenceDAL.GetAllMailRefrence(1).Count);

                // The group number comes from the current maximum plus one. It is 1 here, as the
                // final assert shows once letter 2's relation is removed.
                long groups = MailDAL.GetMaxRelationGroups() + 1;
                MailRelationsDAL.AddRelation(new Aut_Mail_Relation_tb { MailNumber = 1, ParentMailNum = 1, Groups = groups, Kind = "اصل" });
                MailRelationsDAL.AddRelation(new Aut_Mail_Relation_tb { MailNumber = 2, ParentMailNum = 1, Groups = groups, Kind = "پیرو" });
                Assert.Equal(groups, MailRelationsDAL.GetGroups(2));
                Assert.Equal(new long[] { 1, 2 }, MailRelationsDAL.GetRelations(groups).Select(r => r.MailNumber).OrderBy(i => i));
                // Letter 2 is registered at the same moment as letter 1, and both relations in the
                // group are returned for it.
                Assert.Equal(2, MailRelationsDAL.GetPursuantTurning(MailDAL.GetMail(2).Single()).Count);
                MailRelationsDAL.RemoveRelation(new Aut_Mail_Relation_tb { MailNumber = 2, ParentMailNum = 1 });
                // Removal is matched by mail number and parent number, so only letter 1's relation
                // stays in the group.
                Assert.Equal(1, MailRelationsDAL.GetRelations(groups).Single().MailNumber);
                Assert.Equal(1, MailDAL.GetMaxRelationGroups());
            }
        }

        [Fact]
        public void RelatedLettersRegisteredLaterAreNotPursuantAndALetterMayBeInTwoGroups()
        {
            using (new TestDatabase())
            {
                Seed();
                MailBIL.AddNewMail(Letter("Budget 1403"), new List<FileData_tb>());
                MailBIL.AddNewMail(Letter("Leave plan", 2, 1), new List<FileData_tb>());
                // Letter 3 gets a later registration date and time than letters 1 and 2, although
                // it joins the same group as a follow-up letter.
                Aut_Mail_tb later = Letter("Budget answer");
                later.DateRegister = "1403/02/11";
                later.TimeRegister = "09:00";
                MailBIL.AddNewMail(later, new List<FileData_tb>());
                MailRelationsDAL.AddRelation(new Aut_Mail_Relation_tb { MailNumber = 1, ParentMailNum = 1, Groups = 1, Kind = "اصل" });
                MailRelationsDAL.AddRelation(new Aut_Mail_Relation_tb { MailNumber = 2, ParentMailNum = 1, Groups = 1, Kind = "پیرو" });
                MailRelationsDAL.AddRelation(new Aut_Mail_Relation_tb { MailNumber = 3, ParentMailNum = 1, Groups = 1, Kind = "پیرو" });
                // The later letter is left out of letter 2's pursuant list, which holds only
                // letters 1 and 2.
                Assert.Equal(new long[] { 1, 2 }, MailRelationsDAL.GetPursuantTurning(MailDAL.GetMail(2).Single()).Select(r => r.MailNumber).OrderBy(i => i));

                MailRelationsDAL.AddRelation(new Aut_Mail_Relation_tb { MailNumber = 2, ParentMailNum = 2, Groups = 2, Kind = "اصل" });
                // Letter 2 now belongs to groups 1 and 2; GetGroups returns one value, and the
                // test accepts either group.
                Assert.Contains(MailRelationsDAL.GetGroups(2), new long[] { 1, 2 });
            }
        }
    }
}
