/*
 * Checks external mail end to end: adding letters with attachments, listing, editing and removing
 * them, routing flows and copies, referrals and relation groups. Letter, Flow and Referral build
 * the entities, and each test first calls MailTests.Seed. Letter reads the current maximum mail
 * number and flow id when it is called. Each letter must therefore be saved before the next is
 * built, or two letters get the same number and flow id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Classes.ForeignMail;
using DAL;
using DAL.Classes.FileData;
using DAL.Classes.ForeignMail;
using Xunit;

namespace Backend.Tests
{
    public class ForeignMailTests
    {
        /// <summary>
        /// MailID and MailNumber get the same value, which matches the test data as long as a
        /// letter's row id equals its number. Sender and receiver person ids double as their
        /// position ids.
        /// </summary>
        private static Aut_ForeignMail_Flow_tb Flow(long mfid, long mailNumber, int priority, int from, int to, int? status = 1)
        {
            return new Aut_ForeignMail_Flow_tb { MFID = mfid, MailID = mailNumber, MailNumber = mailNumber, Priority = priority, MiddleID = from, MiddleNorrelinID = from, ReceiverID = to, ReceiverNorrelinID = to, StatusID = status, DateRegister = "1403/02/11", TimeRegister = "09:00" };
        }

        private static Aut_ForeignMail_tb Letter(string title, int from = 1, int to = 2, long number = 0)
        {
            // A number of 0 means the next free one. On the seeded database the first letter gets
            // 1 and the second gets 2. A nonzero number targets an existing letter for an edit.
            number = number == 0 ? ForeignMailDAL.GetMaxMailNumber() + 1 : number;
            var mail = new Aut_ForeignMail_tb { MailNumber = number, CreatorID = from, CreatorNorrelinID = from, SenderID = from, SenderNorrelinID = from, ReceiverID = to, ReceiverNorrelinID = to,
                Title = title, MailText = "Text of " + title, PersonDestination = "ACME", TypeID = 1, GroupID = 1, StatusID = 1, DateRegister = "1403/02/11", TimeRegister = "09:00" };
            // The flow id is also taken as max plus one, so the first two letters get flows 1 and
            // 2.
            mail.Aut_ForeignMail_Flow_tb.Add(Flow(ForeignMailFlowDAL.GetMaxId() + 1, number, 1, from, to));
            return mail;
        }

        [Fact]
        public void ExternalLettersAreRegisteredListedEditedAndRemoved()
        {
            using (new TestDatabase())
            {
                MailTests.Seed();
                ForeignMailBIL.AddNewMail(Letter("Supplier offer"), new List<FileData_tb> { new FileData_tb { FileID = Guid.NewGuid(), Name = "offer", FileData = new byte[] { 1 } } });
                ForeignMailBIL.AddNewMail(Letter("Customs form", 2, 1), new List<FileData_tb>());

                Assert.Equal("ACME", ForeignMailDAL.GetMail(1).PersonDestination);
                Assert.Equal("ACME", ForeignMailDAL.GetOneMail(1).PersonDestination);
                Assert.Equal("offer", Assert.Single(FileDataDAL.GetbyRequestID(1, "نامه خارجی")).Name);
                // Person 2 receives letter 1 and sends letter 2, and with false both letters are
                // listed.
                Assert.Equal(new long[] { 1, 2 }, ForeignMailDAL.GetMailForDG(2, false).Select(m => m.MailNumber).OrderBy(i => i));
                Assert.Empty(ForeignMailDAL.GetMailForDG(2, true));

                ForeignMailBIL.EditMail(Letter("Supplier offer, final", number: 1));
                Assert.Equal("Supplier offer, final", ForeignMailDAL.GetOneMail(1).Title);
                // The edit letter was built with a new flow id 3, and letter 1 is expected to end
                // with only that flow.
                Assert.Equal(3, Assert.Single(ForeignMailFlowDAL.GetAllMailFlow(1)).MFID);
                Aut_ForeignMail_tb second = Letter("Supplier offer, v2", number: 1);
                // AddEditMail creates a new row with MailID 3 for letter number 1 and moves the
                // existing flow 3 onto it, so mail ids and mail numbers part ways from here.
                Assert.Equal(3, ForeignMailBIL.AddEditMail(second, new Aut_ForeignMail_Flow_tb { MFID = 3 }).MailID);
                Assert.Equal(3, ForeignMailFlowDAL.GetAllMailFlow(1).Single().MailID);
                Assert.Equal(3, ForeignMailDAL.GetMaxMailID());
                ForeignMailBIL.EditMail(Letter("Supplier offer, v3", number: 1));
                // This edit lands on row 3, the row the flow now points to, and does not create a
                // fourth.
                Assert.Equal("Supplier offer, v3", ForeignMailDAL.GetOneMail(3).Title);
                Assert.Equal(3, ForeignMailFlowDAL.GetAllMailFlow(1).Single().MailID);

                // Removal goes by MailNumber. Afterwards GetMail(1) is expected to throw
                // InvalidOperationException rather than return null.
                ForeignMailDAL.RemoveMail(new Aut_Mail_tb { MailNumber = 1 });
                Assert.Throws<InvalidOperationException>(() => ForeignMailDAL.GetMail(1));
                Assert.Equal(2, ForeignMailDAL.GetMaxMailNumber());
                Assert.Single(ForeignMailDAL.GetMailForDG(2, false));
            }
        }

        [Fact]
        public void AnExternalLetterToItsSenderIsRefused()
        {
            using (new TestDatabase())
            {
                MailTests.Seed();
                ForeignMailBIL.AddNewMail(Letter("Supplier offer"), new List<FileData_tb>());
                // The message is checked with StartsWith because ArgumentException appends
                // parameter details to the message.
                Assert.StartsWith("فرستنده و گیرنده نامه نمی تواند یکسان باشد.", Assert.Throws<ArgumentException>(() => ForeignMailBIL.EditMail(Letter("Supplier offer", 2, 2, 1))).Message);
                // A refused letter must not leave its attachment behind, as the empty file table
                // at the end confirms.
                Assert.Throws<ArgumentException>(() => ForeignMailBIL.AddNewMail(Letter("To myself", 1, 1), new List<FileData_tb> { new FileData_tb { FileID = Guid.NewGuid(), Name = "lost" } }));
                // An empty title is refused with ArgumentNullException. Letter still computed
                // number 2, but nothing was stored.
                Assert.Throws<ArgumentNullException>(() => ForeignMailBIL.AddNewMail(Letter(""), new List<FileData_tb>()));
                Assert.Equal(1, ForeignMailDAL.GetMaxMailNumber());
                // The refused edit leaves letter 1's title unchanged.
                Assert.Equal("Supplier offer", ForeignMailDAL.GetOneMail(1).Title);
                Assert.Empty(FileDataDAL.GetAll());
            }
        }

        /// <summary>
        /// RefID is left unset, and callers set it when a referral must name an existing row.
        /// </summary>
        private static Aut_ForeignMail_Refrence_tb Referral(long mfid, int priority, int from, int to, int? status = 1)
        {
            return new Aut_ForeignMail_Refrence_tb { MFID = mfid, Priority = priority, MiddleID = from, MiddleNorrelinID = from, ReceiverID = to, ReceiverNorrelinID = to, StatusID = status, DateRegister = "1403/02/12", TimeRegister = "11:00" };
        }

        [Fact]
        public void ExternalLettersAreRoutedReferredAndRelated()
        {
            using (new TestDatabase())
            {
                MailTests.Seed();
                ForeignMailBIL.AddNewMail(Letter("Supplier offer"), new List<FileData_tb>());
                ForeignMailBIL.AddNewMail(Letter("Customs form", 2, 1), new List<FileData_tb>());

                Aut_ForeignMail_Flow_tb copy = Flow(0, 1, 2, 2, 1, null);
                copy.IsCopy = true;
                // The first flow already exists (id 1) and is updated with status 2. The new flow
                // and the copy both have id 0 and are expected to receive ids 3 and 4.
                ForeignMailFlowDAL.AddMailFlowAndCopies(Flow(1, 1, 1, 1, 2, 2), Flow(0, 1, 2, 2, 1, null), new List<Aut_ForeignMail_Flow_tb> { copy });
                // The mail takes the status of the updated flow.
                Assert.Equal(2, ForeignMailDAL.GetMail(1).StatusID);
                Assert.Equal(new long[] { 1, 3, 4 }, ForeignMailFlowDAL.GetAllMailFlow(1).Select(f => f.MFID).OrderBy(i => i));
                Assert.Equal(4, ForeignMailFlowDAL.GetByNorrelinAndMail(2, 1).MFID);
                // This call differs from the accepted one below only in the second flow's priority
                // and its status of 1 instead of null.
                Assert.Throws<ArgumentException>(() => ForeignMailFlowBIL.EditFlowMail(Flow(3, 1, 2, 2, 1), Flow(5, 1, 2, 1, 2)));
                ForeignMailFlowBIL.EditFlowMail(Flow(3, 1, 2, 2, 1, 1), Flow(5, 1, 3, 1, 2, null));
                // After the edit the mail's status is back to 1.
                Assert.Equal(1, ForeignMailDAL.GetMail(1).StatusID);
                Assert.Equal(5, ForeignMailFlowDAL.GetMaxId());
                ForeignMailFlowDAL.AddMailCopy(Flow(6, 2, 1, 2, 1, null));
                // The copy's status changes from null to 2 in place, without a new row.
                ForeignMailFlowDAL.EditMailCopy(Flow(6, 2, 1, 2, 1, 2), null);
                Assert.Equal(2, ForeignMailFlowDAL.GetAllMailFlow(2).Single(f => f.MFID == 6).StatusID);
                ForeignMailFlowDAL.RemoveMailCopy(new Aut_ForeignMail_Flow_tb { MFID = 6 });
                // Only the letter's original flow 2 remains.
                Assert.Single(ForeignMailFlowDAL.GetAllMailFlow(2));

                // Both referrals hang off flow 3, which becomes marked as referred. They get
                // RefIDs 1 and 2.
                ForeignMailRefrenceDAL.AddRefrence(Referral(3, 1, 2, 1), Referral(3, 2, 1, 2, null));
                Assert.True(ForeignMailFlowDAL.GetAllMailFlow(1).Single(f => f.MFID == 3).IsRefrenced);
                Assert.Equal(new long[] { 1, 2 }, ForeignMailRefrenceDAL.GetAllMailRefrence(1).Select(r => r.RefID).OrderBy(i => i));
                Aut_ForeignMail_Refrence_tb next = Referral(3, 3, 2, 1, null);
                next.RefID = 3;
                // A status of -1 is refused with ArgumentNullException. The same call with status
                // 2 then succeeds.
                ArgumentNullException noType = Assert.Throws<ArgumentNullException>(() => ForeignMailRefrenceBIL.EditRefrence(Referral(3, 2, 1, 2, -1), next));
                Assert.StartsWith("تاییدیه یا نوع ارجاع نامه را مشخص کنید.", noType.Message);
                ForeignMailRefrenceBIL.EditRefrence(Referral(3, 2, 1, 2, 2), next);
                Assert.Equal(2, ForeignMailRefrenceDAL.GetAllMailRefrence(1).Single(r => r.RefID == 2).StatusID);
                // Removing referral 3, which was added by the edit, brings the maximum RefID back
                // to 2.
                ForeignMailRefrenceDAL.RemoveRef(ForeignMailRefrenceDAL.GetAllMailRefrence(1).Single(r => r.RefID == 3));
                Assert.Equal(2, ForeignMailRefrenceDAL.GetMaxRefID());

                // Taking max plus one gives a group number that no existing relation uses.
                long groups = ForeignMailDAL.GetMaxRelationGroups() + 1;
                ForeignMailRelationsDAL.AddRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 1, ParentMailNum = 1, Groups = groups, Kind = "اصل" });
                ForeignMailRelationsDAL.AddRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 2, ParentMailNum = 1, Groups = groups, Kind = "پیرو" });
                Assert.Equal(groups, ForeignMailRelationsDAL.GetGroups(2));
                // Both relations of the group count for letter 2 here: the origin and letter 2
                // itself.
                Assert.Equal(2, ForeignMailRelationsDAL.GetPursuantTurning(ForeignMailDAL.GetMail(2)).Count);
                ForeignMailRelationsDAL.RemoveRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 2, ParentMailNum = 1 });
                // Removal matches on the MailNumber and ParentMailNum pair, leaving only letter
                // 1's relation in the group.
                Assert.Equal(1, ForeignMailRelationsDAL.GetRelations(groups).Single().MailNumber);
            }
        }

        [Fact]
        public void RelatedExternalLettersRegisteredLaterAreNotPursuantAndALetterMayBeInTwoGroups()
        {
            using (new TestDatabase())
            {
                MailTests.Seed();
                ForeignMailBIL.AddNewMail(Letter("Supplier offer"), new List<FileData_tb>());
                ForeignMailBIL.AddNewMail(Letter("Customs form", 2, 1), new List<FileData_tb>());
                Aut_ForeignMail_tb later = Letter("Supplier answer");
                // A later registration date and time make this letter the newest one in the group.
                later.DateRegister = "1403/02/12";
                later.TimeRegister = "08:00";
                ForeignMailBIL.AddNewMail(later, new List<FileData_tb>());
                ForeignMailRelationsDAL.AddRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 1, ParentMailNum = 1, Groups = 1, Kind = "اصل" });
                ForeignMailRelationsDAL.AddRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 2, ParentMailNum = 1, Groups = 1, Kind = "پیرو" });
                ForeignMailRelationsDAL.AddRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 3, ParentMailNum = 1, Groups = 1, Kind = "پیرو" });
                // Letter 3 has the same kind and parent as letter 2, but it is left out because it
                // was registered after letter 2.
                Assert.Equal(new long[] { 1, 2 }, ForeignMailRelationsDAL.GetPursuantTurning(ForeignMailDAL.GetMail(2)).Select(r => r.MailNumber).OrderBy(i => i));

                ForeignMailRelationsDAL.AddRelation(new Aut_ForeignMail_Relation_tb { MailNumber = 2, ParentMailNum = 2, Groups = 2, Kind = "اصل" });
                // GetGroups returns a single value. Letter 2 now belongs to groups 1 and 2, so
                // either one is accepted.
                Assert.Contains(ForeignMailRelationsDAL.GetGroups(2), new long[] { 1, 2 });
            }
        }
    }
}
