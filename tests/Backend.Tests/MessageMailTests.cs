/*
 * Tests internal messages (MessageMail_tb) with per-receiver rows, an optional SMS and
 * attachments, each test inside a fresh TestDatabase. Message builds an unsaved message whose
 * MsgID is read as max plus one at build time, so each message must be saved before the next is
 * built. The tests check unread counts, receiver names, the How flag per person, validation
 * through MessageMailBIL, and that a failed add leaves no message or file rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using BIL.Classes.MessageMailBIL;
using DAL;
using DAL.Classes.FileData;
using DAL.Classes.MessageMail;
using Xunit;

namespace Backend.Tests
{
    public class MessageMailTests
    {
        /// <summary>
        /// The receivers list may be empty; that case is used to trigger the missing-receivers
        /// error.
        /// </summary>
        private static MessageMail_tb Message(int sender, string title, params int[] receivers)
        {
            var message = new MessageMail_tb { MsgID = MessageMailDAL.GetMaxId() + 1, SenderID = sender, Title = title, Message = "Tomorrow 10:00", DateRegister = "1403/02/10", TimeRegister = "11:00" };
            foreach (int receiver in receivers)
                message.MessageMailReceiver_tb.Add(new MessageMailReceiver_tb { ReceiverID = receiver });
            return message;
        }

        [Fact]
        public void MessagesReachTheirReceiversWithSmsAndFilesAndAreMarkedRead()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                using (var context = new AutomationEntities())
                {
                    // A third person is added because the messages go to persons 2 and 3.
                    context.Person_tb.Add(new Person_tb { PersonID = 3, FirstName = "Reza", LastName = "Karimi" });
                    context.Sms_TypeSend_tb.Add(new Sms_TypeSend_tb { ID = 1, Title = "Now" });
                    context.Sms_Contact_tb.Add(new Sms_Contact_tb { ContactID = 1, FirstName = "Sara", LastName = "Ahmadi", Mobile = "09121234567", PersonID = 1, DateTimeRegister = DateTime.Now });
                    context.SaveChanges();
                }
                var sms = new Sms_Sms_tb { SmsID = 1, Title = "Meeting", Message = "Tomorrow 10:00", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = DateTime.Now, EndDateTime = DateTime.Now.AddDays(1), TypeSend = 1 };
                // The SMS is given a new contact object with the same ContactID as the stored one,
                // and only receiver 2 is linked to it.
                sms.Sms_Contact_tb.Add(new Sms_Contact_tb { ContactID = 1, FirstName = "Sara", LastName = "Ahmadi", Mobile = "09121234567", PersonID = 1, DateTimeRegister = DateTime.Now });
                MessageMail_tb meeting = Message(1, "Meeting", 2, 3);
                meeting.MessageMailReceiver_tb.First().SmsID = 1;
                MessageMailBIL.AddMessageMail(meeting, sms);
                // Add takes the message, a null SMS and a list of files. Its attachment is later
                // found under request id 2 with this category string.
                MessageMailBIL.Add(Message(2, "Report", 3), null, new List<FileData_tb> { new FileData_tb { FileID = Guid.NewGuid(), Name = "report", FileData = new byte[] { 1 } } });

                // Person 2 got one message and person 3 got two, all unread so far.
                Assert.Equal(1, MessageMailDAL.GetCountNoRead(2));
                Assert.Equal(2, MessageMailDAL.GetCountNoRead(3));
                Assert.Equal("report", Assert.Single(FileDataDAL.GetbyRequestID(2, "پیغام")).Name);
                Assert.Equal(new[] { "Sara Ahmadi", "Reza Karimi" }, MessageMailDAL.GetAllReceivers(1).OrderBy(r => r.ReceiverID).Select(r => r.FullName));
                Assert.Equal(1, MessageMailDAL.GetAllReceivers(1).Single(r => r.ReceiverID == 2).SmsID);
                // The first message was sent without files, so it has no file links.
                Assert.Empty(MessageMailDAL.GetMessageMail(1).Aut_MessageMail_File_tb);

                // Marking person 3's receiver row on message 1 as read lowers that person's unread
                // count from 2 to 1.
                MessageMailBIL.EditMessageMailReceiver(new MessageMailReceiver_tb { MsgID = 1, ReceiverID = 3, IsRead = true });
                Assert.Equal(1, MessageMailDAL.GetCountNoRead(3));
                // Lists run newest first. The sender also sees the sent message with How=True.
                Assert.Equal(new[] { "Report:False", "Meeting:True" }, MessageMailDAL.GetAll(3).Select(m => m.Title + ":" + m.How));
                Assert.Equal(new[] { "Meeting:True" }, MessageMailDAL.GetAll(1).Select(m => m.Title + ":" + m.How));
            }
        }

        [Fact]
        public void AMessageNeedsReceiversAndAFailedAddSavesNothing()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // A message with no receivers is refused, and the ParamName names the receivers.
                ArgumentNullException none = Assert.Throws<ArgumentNullException>(() => MessageMailBIL.AddMessageMail(Message(1, "Meeting"), null));
                Assert.Equal("گیرندگان", none.ParamName);
                Assert.Throws<ArgumentNullException>(() => MessageMailBIL.AddMessageMail(Message(1, "", 2), null));
                // A receiver id of -1 counts as missing when a receiver row is edited.
                Assert.Throws<ArgumentNullException>(() => MessageMailBIL.EditMessageMailReceiver(new MessageMailReceiver_tb { MsgID = 1, ReceiverID = -1 }));

                // Receiver 9 is not a person, so the database refuses the add. Afterwards the
                // maximum id is still 0 and no file row exists.
                Assert.Throws<DbUpdateException>(() => MessageMailBIL.Add(Message(1, "Lost", 9), null, new List<FileData_tb> { new FileData_tb { FileID = Guid.NewGuid(), Name = "lost" } }));
                Assert.Equal(0, MessageMailDAL.GetMaxId());
                Assert.Empty(FileDataDAL.GetAll());
            }
        }
    }
}
