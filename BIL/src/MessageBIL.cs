/*
 * Stores scheduled SMS messages together with their linked contacts and their per-send log rows.
 * Reads either copy each of one person's rows into a new Sms_Sms_tb with the schedule and
 * send-type titles filled in, or fetch messages with Sms_Contact_tb and Sms_Logs_tb through
 * GetIncluding. AddMessage assigns the next SmsID as the current maximum plus one, attaches the
 * given contacts, and inserts the message and its logs with one SaveChanges. EditMessage loads the
 * stored message through GetMessage, copies the schedule fields, adjusts contacts through
 * ContactBIL.GetContact, keeps only logs whose maturity has passed, appends the new logs and saves
 * on its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DAL;

namespace BIL
{
    #region MessageBIL
    public static class MessageBIL
    {
        #region GetContext
        /// <summary>
        /// Each call gets a new wrapper that the caller's using block disposes, so entity tracking
        /// never carries over from one method to the next.
        /// </summary>
        private static DbDAL<AutomationEntities> GetContext()
        {
            return new DbDAL<AutomationEntities>();
        }
        #endregion

        #region Method

        #region GetAllMessages
        /// <summary>
        /// نمابش همه پیامها
        /// </summary>
        /// <param name="personID">شماره شناسایی کاربر</param>
        /// <returns></returns>
        public static List<Sms_Sms_tb> GetAllMessages(int personID)
        {
            using (var _dbContext = new AutomationEntities())
            {

                // Only the PersonID filter reaches the database. After AsEnumerable, each row is
                // copied into a new object in memory, because LINQ to Entities does not allow
                // constructing an entity type in a query. TitleScheduleType falls back to an empty
                // string when no schedule type is linked, while TitleTypeSend reads the send
                // type's title directly.
                return (from sms in _dbContext.Sms_Sms_tb.Where(w => w.PersonID.Equals(personID))
                        .AsEnumerable().Select(a => new Sms_Sms_tb()
                        {
                            SmsID = a.SmsID,
                            RecurseEvery = a.RecurseEvery,
                            Title = a.Title,
                            PersonID = a.PersonID,
                            DateTimeRegister = a.DateTimeRegister,
                            Description = a.Description,
                            EndDateTime = a.EndDateTime,
                            FromMonthOrYear = a.FromMonthOrYear,
                            Message = a.Message,
                            MonthDay = a.MonthDay,
                            RequestID = a.RequestID,
                            RequestType = a.RequestType,
                            StartDateTime = a.StartDateTime,
                            TypeSchedule = a.TypeSchedule,
                            TypeSend = a.TypeSend,
                            WeekDays = a.WeekDays,

                            TitleScheduleType = a.Sms_TypeSchedule_tb != null ? a.Sms_TypeSchedule_tb.Title : "",
                            TitleTypeSend = a.Sms_TypeSend_tb.Title

                        })
                        select sms).ToList();
            }

        }

        #endregion

        #region GetMessage
        /// <summary>
        /// نمابش یک پیام
        /// </summary>
        /// <param name="msgID">شماره شناسائی پیام</param>
        /// <returns></returns>
        public static Sms_Sms_tb GetMessage(long msgID)
        {
            using (var _dbContext = GetContext())
            {

                // Single throws InvalidOperationException when no message has this SmsID.
                // EditMessage calls this method, so it also fails for an unknown ID.
                return _dbContext
                                        .GetIncluding<Sms_Sms_tb>(w => w.Sms_Contact_tb, w => w.Sms_Logs_tb)
                                           .Single(s => s.SmsID == msgID);
            }
        }

        #endregion

        #region GetMessageCustom
        /// <summary>
        /// نمابش یک پیام
        /// </summary>
        /// <param name="requestID">شماره شناسائی سفارش</param>
        /// <returns></returns>
        public static Sms_Sms_tb GetMessageCustom(int requestID)
        {
            using (var _dbContext = GetContext())
            {

                // RequestID is stored as text, so the integer is converted with ToString before
                // comparing; for example, 42 matches "42". Only rows whose RequestType equals the
                // fixed literal match. SingleOrDefault returns null when none match and throws if
                // two do.
                return _dbContext
                                        .GetIncluding<Sms_Sms_tb>(w => w.Sms_Contact_tb, w => w.Sms_Logs_tb)
                                           .SingleOrDefault(s => s.RequestID == requestID.ToString() && s.RequestType == "عملکرد سفارشی");
            }
        }

        #endregion

        #region GetMessageForDelete
        /// <summary>
        /// نمابش یک پیام جهت حذف
        /// </summary>
        /// <param name="requestID">شماره شناسائی سفارش</param>
        /// <returns></returns>
        public static Sms_Sms_tb GetMessageForDelete(string requestID)
        {
            using (var _context = GetContext())
            {

                // Unlike GetMessageCustom, any RequestType matches here and several matches are
                // allowed. FirstOrDefault takes one of them, or returns null if there are none.
                return _context.GetAll<Sms_Sms_tb>(s => s.RequestID == requestID).FirstOrDefault();

            }
        }
        #endregion

        #region GetByMessage
        /// <summary>
        /// نمابش یک پیام بر اساس شرط
        /// </summary>
        /// <returns></returns>
        public static Sms_Sms_tb GetByMessage(Expression<Func<Sms_Sms_tb, bool>> expression)
        {
            using (var _dbContext = GetContext())
            {
                // The caller's condition is applied after the includes. SingleOrDefault returns
                // null when nothing matches and throws if more than one message satisfies the
                // condition.
                return _dbContext.GetIncluding<Sms_Sms_tb>(w => w.Sms_Contact_tb, w => w.Sms_Logs_tb).Where(expression).SingleOrDefault();
            }
        }

        #endregion

        #region AddMessage
        /// <summary>
        ///   افزودن پیام
        /// </summary>
        public static void AddMessage(Sms_Sms_tb newMessage, List<Sms_Logs_tb> logs, List<Sms_Contact_tb> contacts)
        {


            // A plain context is used so that the ID lookup, the contact attachments and both
            // inserts share one unit of work, saved by a single SaveChanges.
            using (var _dbContext = new AutomationEntities())
            {
                try
                {
                    // Any guards against calling Max on an empty table, so the first message gets
                    // SmsID 1. If the highest existing SmsID is 41, _id becomes 42 after the
                    // pre-increment below, and that same value is stamped on every log.
                    long _id = _dbContext.Sms_Sms_tb.Any() ? _dbContext.Sms_Sms_tb.Max(m => m.SmsID) : 0;

                    newMessage.SmsID = ++_id;
                    // The caller's own contact collection is emptied and refilled from contacts,
                    // so the message links exactly the contacts passed in. Both contacts and logs
                    // must be non-null, because a foreach over null throws.
                    newMessage.Sms_Contact_tb.Clear();
                    foreach (var contact in contacts)
                    {
                        newMessage.Sms_Contact_tb.Add(contact);
                        // Attaching marks each contact as existing, so SaveChanges links it to the
                        // message instead of inserting it as a new contact row.
                        _dbContext.Set<Sms_Contact_tb>().Attach(contact);
                    }

                    _dbContext.Sms_Sms_tb.Add(newMessage);
                    foreach (var log in logs)
                    {
                        // _id already holds the new SmsID at this point, which ties each log to
                        // this message.
                        log.SmsID = _id;
                        _dbContext.Sms_Logs_tb.Add(log);
                    }

                    _dbContext.SaveChanges();

                }

                catch (Exception err)
                {
                    throw err;
                }
            }
        }

        #endregion

        #region GetMaxID
        /// <summary>
        /// بیشترین شماره شناسائی پیام
        /// </summary>
        /// <returns></returns>
        public static long GetMaxID()
        {
            using (var _dbContext = GetContext())
            {
                IQueryable<Sms_Sms_tb> _queryable = _dbContext.Query<Sms_Sms_tb>();
                // Returns 0 for an empty table instead of calling Max on no rows, the same rule
                // AddMessage applies before it adds a message.
                return _queryable.Any() ? _queryable.Max(m => m.SmsID) : 0;
            }
        }

        #endregion

        #region EditMessage
        /// <summary>
        ///  ویرایش یک پیام
        /// </summary>               
        /// <param name="newMessage"></param>
        /// <param name="logs"></param>
        /// <param name="newContact"></param>
        /// <param name="deleteContact"></param>
        public static void EditMessage(Sms_Sms_tb newMessage,
                                        List<Sms_Logs_tb> logs,
                                        List<Sms_Contact_tb> newContact,
                                        List<Sms_Contact_tb> deleteContact
                                       )
        {
            try
            {

                // Runs on its own AutomationEntities context. The message loaded below comes from
                // GetMessage's separate context and is attached here when its state is set.
                using (var _dbContext = new AutomationEntities())
                {

                    // GetMessage loads the message together with its contacts and logs, and the
                    // collection edits below work on those collections.
                    var _newMessage = GetMessage(newMessage.SmsID);

                    // RequestID, RequestType and PersonID are not copied, so those fields stay as
                    // they were stored.
                    _newMessage.DateTimeRegister = newMessage.DateTimeRegister;
                    _newMessage.Description = newMessage.Description;
                    _newMessage.EndDateTime = newMessage.EndDateTime;
                    _newMessage.FromMonthOrYear = newMessage.FromMonthOrYear;
                    _newMessage.Message = newMessage.Message;
                    _newMessage.MonthDay = newMessage.MonthDay;
                    _newMessage.RecurseEvery = newMessage.RecurseEvery;
                    _newMessage.Title = newMessage.Title;
                    _newMessage.StartDateTime = newMessage.StartDateTime;
                    _newMessage.TypeSchedule = newMessage.TypeSchedule;
                    _newMessage.TypeSend = newMessage.TypeSend;
                    _newMessage.WeekDays = newMessage.WeekDays;
                    // Setting the Modified state attaches the loaded message to this context, so
                    // the copied fields and the collection changes below are written by
                    // SaveChanges.
                    _dbContext.Entry<Sms_Sms_tb>(_newMessage).State = System.Data.Entity.EntityState.Modified;

                    #region contact delete
                    if (deleteContact != null)
                    {

                        foreach (var contactTb in deleteContact)
                        {
                            // Single throws when a contact to delete is not linked to the message.
                            // The exception skips SaveChanges, so nothing is saved.
                            var _oContactTb = _newMessage.Sms_Contact_tb.Single(x => x.ContactID == contactTb.ContactID);
                            _newMessage.Sms_Contact_tb.Remove(_oContactTb);

                        }
                    }
                    #endregion

                    #region contact add

                    if (newContact != null)
                    {
                        foreach (var contactTb in newContact)
                        {
                            // Each added contact is reloaded by ContactID, so only the ID of each
                            // item in newContact is used.
                            var _oContactTb = ContactBIL.GetContact(contactTb.ContactID);

                            _dbContext.Entry<Sms_Contact_tb>(_oContactTb).State = System.Data.Entity.EntityState.Modified;
                            _newMessage.Sms_Contact_tb.Add(_oContactTb);

                        }
                    }
                    #endregion


                    // Logs whose DateTimeMaturity is already earlier than now are kept, and later
                    // ones are dropped from the collection before the new logs are appended. For
                    // example, of two logs due yesterday and tomorrow, only yesterday's stays.
                    if (_newMessage.Sms_Logs_tb.Any())
                        _newMessage.Sms_Logs_tb = _newMessage.Sms_Logs_tb.Where(x => x.DateTimeMaturity.CompareTo(DateTime.Now) < 0).ToList();
                    else
                        _newMessage.Sms_Logs_tb = new List<Sms_Logs_tb>();

                    // logs must not be null. Each new log is stamped with this message's SmsID
                    // before it is added to the collection.
                    foreach (var oLog in logs)
                    {
                        oLog.SmsID = _newMessage.SmsID;
                        _newMessage.Sms_Logs_tb.Add(oLog);
                    }

                    _dbContext.SaveChanges();


                }



            }
            catch (Exception err)
            {
                // Rethrows the inner exception, or the exception itself when it has none.
                throw err.InnerException ?? err;
            }
        }

        #endregion

        #region DeleteMessage
        /// <summary>
        /// حذف پیام
        /// </summary>
        /// <param name="message">پیام</param>
        public static void DeleteMessage(Sms_Sms_tb message)
        {
            using (var _dbContext = GetContext())
            {

                // The caller's message object itself is passed to Delete, unlike the key-only
                // stubs that the group and log deletions build.
                _dbContext.Delete<Sms_Sms_tb>(message);
                _dbContext.Save<Sms_Sms_tb>(message);

            }

        }
        #endregion

        #endregion

    }
    #endregion
}
