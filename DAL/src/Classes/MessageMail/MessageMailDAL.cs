/*
 * Reads and writes internal mail messages, their receivers and optional SMS records through the
 * AutomationEntities context. Each method opens its own short-lived context and disposes it before
 * returning, so results are materialized or eager-loaded first. Messages and their receivers are
 * matched on MsgID, and the How flag on returned messages marks unread incoming messages as false
 * and all others as true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
namespace DAL.Classes.MessageMail
{
    public static class MessageMailDAL
    {
      
        /// <summary>
        /// Any is checked first so an empty table yields 0 rather than running Max over no rows.
        /// </summary>
        public static long GetMaxId()
        {
            using (var dbContext = new AutomationEntities())
            {
                return dbContext.MessageMail_tb.Any() ? dbContext.MessageMail_tb.Max(m=>m.MsgID) : 0;
            }
        }

        /// <summary>
        /// Single throws when no row or more than one row has this MsgID; the file collection is
        /// loaded here because the context is disposed on return.
        /// </summary>
        public static MessageMail_tb GetMessageMail(long id)
        {
            using (var dbContext = new AutomationEntities())
            {
                return dbContext.MessageMail_tb.Include("Aut_MessageMail_File_tb").Single(s => s.MsgID.Equals(id));
            }
        }

        /// <summary>
        /// Returns unread incoming messages first, then read incoming, then sent ones. A message
        /// whose sender is also one of its receivers appears twice.
        /// </summary>
        public static List<MessageMail_tb> GetAll(int personID)
        {
            using (var dbContext = new AutomationEntities())
            {
                var returnMessageMails = new List<MessageMail_tb>();

                // Pass i = 0 selects unread receiver rows and pass i = 1 selects read ones. Each
                // pass runs its query within the same iteration, so the captured i has its current
                // value.
                for (int i = 0; i < 2; i++)
                {

                    // Distinct over the projected columns collapses repeated join rows, but the
                    // receiver filter already limits them to this person's rows.
                    var message = (from t in dbContext.MessageMail_tb
                                   join p in dbContext.MessageMailReceiver_tb on t.MsgID equals p.MsgID
                                   where p.ReceiverID.Equals(personID)
                                         && p.IsRead == (i != 0)
                                   select new { t.MsgID, t.SenderID, t.Title, t.Message, t.DateRegister, t.TimeRegister }).Distinct();

                    // The rows are materialized before new MessageMail_tb objects are built in
                    // memory.
                    returnMessageMails.AddRange(message.ToList()
                                                      .Select(
                                                          s =>
                                                          new MessageMail_tb
                                                              {
                                                                  How = i==0 ? false : true,
                                                                  MsgID = s.MsgID,
                                                                  SenderID = s.SenderID,
                                                                  Title = s.Title,
                                                                  Message =
                                                                      s.Message,
                                                                  DateRegister = s.DateRegister,
                                                                  TimeRegister = s.TimeRegister
                                                              })
                                                      .ToList());

                }

                // The inner join keeps only sent messages with at least one receiver row. Distinct
                // collapses a message sent to three receivers from three rows to one.
                var outMessages = (from t in dbContext.MessageMail_tb
                                   join p in dbContext.MessageMailReceiver_tb on t.MsgID equals p.MsgID
                                   where t.SenderID.Equals(personID)
                                   select new { t.MsgID, t.SenderID, t.Title, t.Message, t.DateRegister, t.TimeRegister }).Distinct();

                returnMessageMails.AddRange(outMessages.ToList()
                                                  .Select(
                                                      s =>
                                                      new MessageMail_tb
                                                          {
                                                              How = true,
                                                              MsgID = s.MsgID,
                                                              SenderID = s.SenderID,
                                                              Title = s.Title,
                                                              Message =
                                                                  s.Message,
                                                              DateRegister = s.DateRegister,
                                                              TimeRegister = s.TimeRegister
                                                          })
                                                  .ToList());

                return returnMessageMails;
            }
        }

        /// <summary>
        /// ToList runs the GetReceiversOneMessageMail function and buffers its rows before the
        /// context is disposed.
        /// </summary>
        public static List<GetReceiversOneMessageMail_Result> GetAllReceivers(long messageId)
        {
            using (var dbContext = new AutomationEntities())
            {
                return dbContext.GetReceiversOneMessageMail(messageId).ToList();
            }
        }

        /// <summary>
        /// The message and the optional SMS are saved together by one SaveChanges call; a null sms
        /// saves only the message.
        /// </summary>
        public static void AddMessageMail(MessageMail_tb messageMail,Sms_Sms_tb sms)
        {
            using (var dbContext = new AutomationEntities())
            {
                dbContext.MessageMail_tb.Add(messageMail);
                if (sms != null)
                {
                    dbContext.Sms_Sms_tb.Add(sms);
                    // Each contact in the SMS's contact collection is passed to Attach before the
                    // save.
                    foreach (var smsContact in sms.Sms_Contact_tb)
                    {
                        dbContext.Sms_Contact_tb.Attach(smsContact);
                    }
                }
                dbContext.SaveChanges();

            }

        }

        /// <summary>
        /// Only IsRead changes in effect, since ReceiverID is copied from the same value used to
        /// find the row. Single throws if no receiver row matches both keys.
        /// </summary>
        public static void EditMessageMailReceiver(MessageMailReceiver_tb messageReceiver)
        {
            using (var dbContext = new AutomationEntities())
            {
                MessageMailReceiver_tb receiver = dbContext.MessageMailReceiver_tb.Single(s => s.MsgID.Equals(messageReceiver.MsgID)&&s.ReceiverID.Equals(messageReceiver.ReceiverID));

                receiver.IsRead = messageReceiver.IsRead;
                receiver.ReceiverID = messageReceiver.ReceiverID;
                dbContext.SaveChanges();
            }
        }
         
        /// <summary>
        /// Counts distinct messages that still have an unread receiver row for this person, so one
        /// message is counted once however many such rows it has.
        /// </summary>
        public static int GetCountNoRead(int personID)
        {
            using (var dbContext = new AutomationEntities())
            {
                var queryMsg = (from t in dbContext.MessageMail_tb
                                join p in dbContext.MessageMailReceiver_tb on t.MsgID equals p.MsgID
                                where p.ReceiverID.Equals(personID)
                                      && p.IsRead == false
                                select t).Distinct();

                return queryMsg.Distinct().Count();
            }
        }

        


      
    }
}
