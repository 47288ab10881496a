/*
 * Tests the SMS module on a fresh database: contacts and groups for a person, messages with their
 * recipients and per-contact send logs, and the lookup tables for send type, schedule type and
 * statuses. Contacts are created first because messages, logs and group memberships refer to them
 * by ContactID. The lookup rows are inserted by raw SQL in SeedLookups before any message is
 * saved. Ids start at 1 in each test, and the assertions use them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL;
using DAL;
using DAL.Classes.SMS;
using DAL.Classes.Sms;
using Xunit;

namespace Backend.Tests
{
    public class SmsTests
    {
        /// <summary>
        /// Builds an unsaved contact for person 1. The last digit of the mobile is the first name's
        /// length, so contacts differ by number as well as by name.
        /// </summary>
        private static Sms_Contact_tb Contact(string first, int? selected = null) =>
            new Sms_Contact_tb { PersonID = 1, FirstName = first, LastName = "Rezaei", Mobile = "0912123456" + first.Length, SelectContactID = selected, DateTimeRegister = DateTime.Now };

        [Fact]
        public void ContactsAndGroupsAreKept()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // Sara gets SelectContactID 2, which ExistPerson and GetContactByPeson match on
                // below. The list overload then adds Reza and Mina as ids 2 and 3.
                ContactBIL.AddContact(Contact("Sara", 2));
                ContactBIL.AddContact(new List<Sms_Contact_tb> { Contact("Reza"), Contact("Mina") });
                Assert.Equal(new long[] { 1, 2, 3 }, ContactBIL.GetAllContacts(1).Select(c => c.ContactID));
                // ExistPerson checks the pair of owning person and SelectContactID, and person 2
                // has no such contact.
                Assert.True(ContactBIL.ExistPerson(1, 2));
                Assert.False(ContactBIL.ExistPerson(2, 2));
                Assert.Equal("Sara Rezaei", ContactBIL.GetContactByPeson(1, 2).FullName);
                // An unmatched SelectContactID gives null.
                Assert.Null(ContactBIL.GetContactByPeson(1, 5));

                Sms_Contact_tb reza = ContactBIL.GetContact(2);
                reza.Mobile = "09350000000";
                ContactBIL.EditContact(reza);
                Assert.Equal("09350000000", ContactBIL.GetContact(2).Mobile);

                // Family is registered a minute earlier, so the newest-first listing puts Friends
                // ahead of it.
                GroupBIL.AddGroup(new Sms_Group_tb { Title = "Family", PersonID = 1, DateTimeRegister = DateTime.Now.AddMinutes(-1) });
                var friends = new Sms_Group_tb { Title = "Friends", PersonID = 1, DateTimeRegister = DateTime.Now };
                GroupBIL.AddGroup(friends);
                Assert.Equal(new[] { "Friends", "Family" }, GroupBIL.GetAllGroups(1).Select(g => g.Title));

                // EditGroup takes the group, the contacts to add and the contacts to remove.
                // Friends is group 2, and this call renames it and adds contacts 1 and 2.
                GroupBIL.EditGroup(new Sms_Group_tb { GroupID = 2, Title = "Close friends" }, new List<Sms_Contact_tb> { ContactBIL.GetContact(1), ContactBIL.GetContact(2) }, null);
                // The second call adds contact 3, removes contact 1 and sets the description,
                // leaving members 2 and 3.
                GroupBIL.EditGroup(new Sms_Group_tb { GroupID = 2, Title = "Close friends", Description = "two" }, new List<Sms_Contact_tb> { ContactBIL.GetContact(3) }, new List<Sms_Contact_tb> { ContactBIL.GetContact(1) });
                Sms_Group_tb edited = GroupBIL.GetAllGroups(1).First();
                Assert.Equal("Close friends two", edited.Title + " " + edited.Description);
                Assert.Equal(new long[] { 2, 3 }, edited.Sms_Contact_tb.Select(c => c.ContactID).OrderBy(i => i));
                // Membership is visible from the contact side as well.
                Assert.Equal("Close friends", Assert.Single(ContactBIL.GetAllContacts(1).Single(c => c.ContactID == 3).Sms_Group_tb).Title);

                // Contact 3 is deleted while still a member of group 2.
                ContactBIL.DeleteContact(ContactBIL.GetContact(3));
                Assert.Equal(new long[] { 1, 2 }, ContactBIL.GetAllContacts(1).Select(c => c.ContactID));
                // Deleting the group must also drop its memberships, so no contact of person 1
                // lists a group afterwards.
                GroupBIL.DeleteGroup(GroupBIL.GetGroup(2));
                Assert.Null(GroupBIL.GetGroup(2));
                Assert.Empty(ContactBIL.GetAllContacts(1).SelectMany(c => c.Sms_Group_tb));
            }
        }

        /// <summary>
        /// Seeds the two people, the send-type, schedule-type and status lookup rows, and two
        /// contacts: Sara as id 1 and Reza as id 2.
        /// </summary>
        private static void SeedLookups()
        {
            People.AddTwoWithUsers();
            using (var context = new AutomationEntities())
                context.Database.ExecuteSqlCommand(
                    "INSERT INTO Sms_TypeSend_tb (ID, Title) VALUES (1, 'Now'), (2, 'Scheduled'); INSERT INTO Sms_TypeSchedule_tb VALUES (1, 'Daily');" +
                    "INSERT INTO Sms_Status_tb VALUES (1, 'Waiting'), (2, 'Sent'); INSERT INTO StatusSms_tb VALUES (1, 'Delivered');");
            ContactBIL.AddContact(new List<Sms_Contact_tb> { Contact("Sara"), Contact("Reza") });
        }

        /// <summary>
        /// Builds an unsaved send log for a contact, due at the given time and in status 1.
        /// </summary>
        private static Sms_Logs_tb Log(long contactID, DateTime due) => new Sms_Logs_tb { ContactID = contactID, DateTimeMaturity = due, StatusID = 1, PersonID = 1, Message = "At 10" };

        [Fact]
        public void MessagesAreScheduledWithLogsEditedAndDeleted()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                DateTime past = DateTime.Now.AddDays(-1), future = DateTime.Now.AddDays(1);
                // GetMaxID reports 0 while no message exists.
                Assert.Equal(0, MessageBIL.GetMaxID());
                // Meeting has contact 1 as recipient and two logs for it: one already due and one
                // due tomorrow.
                MessageBIL.AddMessage(new Sms_Sms_tb { Title = "Meeting", Message = "At 10", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = past, EndDateTime = future, TypeSend = 1, TypeSchedule = 1 },
                    new List<Sms_Logs_tb> { Log(1, past), Log(1, future) }, new List<Sms_Contact_tb> { ContactBIL.GetContact(1) });
                // Offer carries a request link of a type and id 7, and has no TypeSchedule.
                MessageBIL.AddMessage(new Sms_Sms_tb { Title = "Offer", Message = "10% off", RequestType = "عملکرد سفارشی", RequestID = "7", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = future, EndDateTime = future, TypeSend = 2 },
                    new List<Sms_Logs_tb> { Log(2, future) }, new List<Sms_Contact_tb> { ContactBIL.GetContact(2) });
                Assert.Equal(2, SMSDAL.GetMaxID());
                // Each listing row joins the send-type and schedule-type titles. Offer has no
                // schedule, so its schedule title is empty and its string ends in a space.
                Assert.Equal(new[] { "1 Meeting Now Daily", "2 Offer Scheduled " }, MessageBIL.GetAllMessages(1).Select(m => m.SmsID + " " + m.Title + " " + m.TitleTypeSend + " " + m.TitleScheduleType));
                Sms_Sms_tb meeting = MessageBIL.GetMessage(1);
                Assert.Equal("1 2", meeting.Sms_Contact_tb.Single().ContactID + " " + meeting.Sms_Logs_tb.Count);
                // GetMessageCustom finds a message by the numeric request id and
                // GetMessageForDelete by the string one. Both give null when nothing matches.
                Assert.Equal(2, MessageBIL.GetMessageCustom(7).SmsID);
                Assert.Null(MessageBIL.GetMessageCustom(999));
                Assert.Equal(2, MessageBIL.GetMessageForDelete("7").SmsID);
                Assert.Null(MessageBIL.GetMessageForDelete("999"));
                Assert.Equal("Offer", MessageBIL.GetByMessage(m => m.TypeSend == 2).Title);

                // EditMessage takes new logs, contacts to add and contacts to remove. Here contact
                // 2 replaces contact 1, and one new log is given.
                MessageBIL.EditMessage(new Sms_Sms_tb { SmsID = 1, Title = "Meeting moved", Message = "At 11", DateTimeRegister = DateTime.Now, StartDateTime = past, EndDateTime = future.AddDays(1), TypeSend = 1, TypeSchedule = 1 },
                    new List<Sms_Logs_tb> { Log(2, future.AddDays(1)) }, new List<Sms_Contact_tb> { ContactBIL.GetContact(2) }, new List<Sms_Contact_tb> { ContactBIL.GetContact(1) });
                meeting = MessageBIL.GetMessage(1);
                Assert.Equal("Meeting moved 2", meeting.Title + " " + meeting.Sms_Contact_tb.Single().ContactID);
                // Afterwards the log due yesterday remains, the one due tomorrow is gone and the
                // new one is present. Times are compared in the sortable format, so only whole
                // seconds count.
                Assert.Equal(new[] { past, future.AddDays(1) }.Select(d => d.ToString("s")), meeting.Sms_Logs_tb.Select(l => l.DateTimeMaturity).OrderBy(d => d).Select(d => d.ToString("s")));

                // Deleting Offer takes its log with it, so the two logs left are Meeting's.
                MessageBIL.DeleteMessage(MessageBIL.GetMessageForDelete("7"));
                Assert.Equal(1, Assert.Single(MessageBIL.GetAllMessages(1)).SmsID);
                Assert.Equal(2, LogSmsBIL.GetAllSMS().Count);
            }
        }

        [Fact]
        public void AFailedMessageEditReportsItsOwnError()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                MessageBIL.AddMessage(new Sms_Sms_tb { Title = "Meeting", Message = "At 10", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = DateTime.Now, EndDateTime = DateTime.Now, TypeSend = 1 },
                    new List<Sms_Logs_tb>(), new List<Sms_Contact_tb> { ContactBIL.GetContact(1) });
                // The edit asks to remove contact 2, which the message does not have, and is
                // expected to throw InvalidOperationException. The stored text stays At 10.
                Assert.Throws<InvalidOperationException>(() => MessageBIL.EditMessage(new Sms_Sms_tb { SmsID = 1, Title = "Meeting", Message = "At 11", TypeSend = 1 },
                    new List<Sms_Logs_tb>(), null, new List<Sms_Contact_tb> { ContactBIL.GetContact(2) }));
                Assert.Equal("At 10", MessageBIL.GetMessage(1).Message);
            }
        }

        [Fact]
        public void SendLogsAndLookupsAreRead()
        {
            using (new TestDatabase())
            {
                SeedLookups();
                DateTime due = new DateTime(2024, 5, 1, 10, 0, 0);
                MessageBIL.AddMessage(new Sms_Sms_tb { Title = "Meeting", Message = "At 10", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = due, EndDateTime = due, TypeSend = 1 },
                    new List<Sms_Logs_tb> { Log(1, due) }, new List<Sms_Contact_tb> { ContactBIL.GetContact(1), ContactBIL.GetContact(2) });
                // Adds a second log directly, for contact 2 under message 1.
                LogSmsBIL.Add(new Sms_Logs_tb { SmsID = 1, ContactID = 2, DateTimeMaturity = due, StatusID = 1, PersonID = 1, Message = "At 10" });
                Sms_Logs_tb sent = LogSmsBIL.GetBy(l => l.ContactID == 2).Single();
                // Marks that log as sent one minute after it was due.
                sent.StatusID = 2;
                sent.DateTimeSend = due.AddMinutes(1);
                LogSmsBIL.Edit(sent);
                // GetAll joins the contact name and the status title. TimeSend shows the hours and
                // minutes of the send time and is empty for an unsent log.
                Assert.Equal(new[] { "Sara Waiting ", "Reza Sent 10:01" }, LogSmsBIL.GetAll(1).OrderBy(l => l.ContactID).Select(l => l.ContactName + " " + l.TitleStatus + " " + l.TimeSend));
                // Deleting contact 1's log leaves only contact 2's log in the whole table.
                LogSmsBIL.Delete(LogSmsBIL.GetBy(l => l.ContactID == 1).Single());
                Assert.Equal(2, Assert.Single(LogSmsBIL.GetAllSMS()).ContactID);

                // The lookup readers return the rows inserted by SeedLookups.
                Assert.Equal("Daily", Assert.Single(ScheduleTypeBIL.GetAllType()).Title);
                Assert.Equal(new[] { "Waiting", "Sent" }, StatusLogBIL.GetAllType().Select(s => s.Title));
                Assert.Equal(2, TypeSendBIL.GetAllType().Count);
                Assert.Equal("Delivered", Assert.Single(StatusSmsDAL.GetAllStatusSms()).Title);
            }
        }
    }
}
