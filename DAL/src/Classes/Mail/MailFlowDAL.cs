/*
 * Reads and updates the flow rows that track a letter as it moves between positions and persons,
 * plus the default-flow setting, with each call using its own short-lived context. New flow ids
 * are GetMaxId plus one, and AddMailFlowAndCopies hands them out in sequence to the next flow and
 * then its copies. The edit methods load the stored flow by MFID, copy the caller's values onto it
 * and, when a follow-up row is given, insert it in the same SaveChanges. EditMailFlow and
 * AddMailFlowAndCopies also set the letter's status from the current flow at that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Mail
{
    public static class MailFlowDAL
    {
        /// <summary>
        /// دریافت آخرین شماره جریان کار نامه
        /// </summary>
        public static long GetMaxId()
        {
            using (var context = new AutomationEntities())
            {
                // An empty table gives 0, so the first MFID assigned in AddMailFlowAndCopies is 1.
                return context.Aut_Mail_Flow_tb.Any()
                    ? context.Aut_Mail_Flow_tb.Max(m => m.MFID)
                    : 0;
            }
        }
        /// <summary>
        /// دریافت جریان کار براساس شماره سمت و شماره نامه
        /// </summary>
        public static Aut_Mail_Flow_tb GetByNorrelinAndMail(int norrelinID, Int64 mailNumber)
        {
            using (var context = new AutomationEntities())
            {
                if (!context.Aut_Mail_Flow_tb.Any())
                    return null;
                // Among this letter's flows whose middle position is norrelinID, the one with the
                // highest MFID is returned: with matches 7 and 12, the result is row 12. No match
                // gives null.
                var oldMailFlow = context.Aut_Mail_Flow_tb.Where(x => x.MiddleNorrelinID == norrelinID && x.MailNumber == mailNumber);
                if (!oldMailFlow.Any())
                    return null;
                var id = oldMailFlow.Max(m => m.MFID);
                return context.Aut_Mail_Flow_tb.FirstOrDefault(x => x.MFID == id);
            }
        }
        /// <summary>
        /// دریافت اطلاعات فلوی پیش فرض
        /// </summary>
        public static Aut_Default_Flow_Mail_tb GetDefaultFlow()
        {
            using (var context = new AutomationEntities())
            {
                // Returns the first row, or null when the table is empty; only the first row is
                // ever read or changed here.
                return context.Aut_Default_Flow_Mail_tb.FirstOrDefault();
            }
        }
        /// <summary>
        /// آپدیت مرجع فلوی پیش فرض
        /// </summary>
        public static void UpdateDefaultFlow(string refer)
        {
            using (var context = new AutomationEntities())
            {
                // When the table is empty, flow is null and the assignment throws; no row is
                // created.
                var flow = context.Aut_Default_Flow_Mail_tb.FirstOrDefault();
                flow.Refer = refer;
                context.SaveChanges();
            }
        }

        public static List<Aut_Mail_Flow_tb> GetAllMailFlow(long mailNumber)
        {
            using (var context = new AutomationEntities())
            {
                // Both position relations, both person relations and the status are loaded eagerly
                // so callers can read them after the context is disposed. The filter goes through
                // the flow's letter and matches on its MailNumber.
                var query = context.Aut_Mail_Flow_tb.Include("Norrelin_tb")
                                   .Include("Person_tb").Include("Norrelin_tb1").Include("Person_tb1").Include("Aut_Status_Mail_tb")
                                   .Where(w => w.Aut_Mail_tb.MailNumber == mailNumber);
                return query.ToList();
            }
        }

        /// <summary>
        /// ویرایش جدول گردش نامه
        /// </summary>
        public static void EditMailFlow(Aut_Mail_Flow_tb flow, Aut_Mail_Flow_tb newFlow)
        {
            using (var context = new AutomationEntities())
            {
                // Single throws unless exactly one flow has this MFID, and MailNumber is never
                // changed here.
                var oldFlow = context.Aut_Mail_Flow_tb.Single(s => s.MFID.Equals(flow.MFID));
                oldFlow.DateRegister = flow.DateRegister;
                oldFlow.TimeRegister = flow.TimeRegister;
                oldFlow.DateSeeing = flow.DateSeeing;
                oldFlow.TimeSeeing = flow.TimeSeeing;
                oldFlow.Description = flow.Description;
                oldFlow.IsCopy = flow.IsCopy;
                oldFlow.IsRefrenced = flow.IsRefrenced;
                oldFlow.StatusID = flow.StatusID;
                oldFlow.IsRead = flow.IsRead;
                oldFlow.IsSenderSide = flow.IsSenderSide;
                oldFlow.MiddleID = flow.MiddleID;
                oldFlow.MiddleNorrelinID = flow.MiddleNorrelinID;
                oldFlow.ReceiverID = flow.ReceiverID;
                oldFlow.ReceiverNorrelinID = flow.ReceiverNorrelinID;
                // When a follow-up flow is given, the letter takes the current flow's status, and
                // StatusID.Value throws if that status is null. newFlow is inserted with whatever
                // MFID it already carries.
                if (newFlow != null)
                {
                    var mail = context.Aut_Mail_tb.Single(s => s.MailNumber == flow.MailNumber);
                    mail.StatusID = flow.StatusID.Value;
                    context.Aut_Mail_Flow_tb.Add(newFlow);
                }
                context.SaveChanges();
            }
        }

        public static void AddMailFlowAndCopies(Aut_Mail_Flow_tb currentFlow, Aut_Mail_Flow_tb newFlow, ICollection<Aut_Mail_Flow_tb> copies)
        {
            using (var context = new AutomationEntities())
            {
                // The MFID base is read before any insert. With a current maximum of 30, newFlow
                // gets 31 and two copies get 32 and 33, or 31 and 32 when newFlow is null.
                var maxId = GetMaxId();
                var oldFlow = context.Aut_Mail_Flow_tb.Single(s => s.MFID == currentFlow.MFID);
                oldFlow.DateRegister = currentFlow.DateRegister;
                oldFlow.TimeRegister = currentFlow.TimeRegister;
                oldFlow.DateSeeing = currentFlow.DateSeeing;
                oldFlow.TimeSeeing = currentFlow.TimeSeeing;
                oldFlow.Description = currentFlow.Description;
                oldFlow.IsCopy = currentFlow.IsCopy;
                oldFlow.IsRefrenced = currentFlow.IsRefrenced;
                oldFlow.StatusID = currentFlow.StatusID;
                oldFlow.IsRead = currentFlow.IsRead;
                oldFlow.IsSenderSide = currentFlow.IsSenderSide;
                oldFlow.MiddleID = currentFlow.MiddleID;
                oldFlow.MiddleNorrelinID = currentFlow.MiddleNorrelinID;
                oldFlow.ReceiverID = currentFlow.ReceiverID;
                oldFlow.ReceiverNorrelinID = currentFlow.ReceiverNorrelinID;
                if (newFlow != null)
                {
                    var mail = context.Aut_Mail_tb.Single(s => s.MailNumber == currentFlow.MailNumber);
                    mail.StatusID = currentFlow.StatusID.Value;
                    newFlow.MFID = ++maxId;
                    context.Aut_Mail_Flow_tb.Add(newFlow);
                }
                // copies must not be null, and an empty collection adds nothing. All updates and
                // inserts commit in one SaveChanges.
                foreach (var copy in copies)
                {
                    copy.MFID = ++maxId;
                    context.Aut_Mail_Flow_tb.Add(copy);
                }
                context.SaveChanges();
            }
        }
        /// <summary>
        /// افزودن جدول رونوشت نامه
        /// </summary>
        public static void AddMailCopy(Aut_Mail_Flow_tb copy)
        {
            using (var context = new AutomationEntities())
            {
                // The copy is inserted as given, including any MFID it carries.
                context.Aut_Mail_Flow_tb.Add(copy);
                context.SaveChanges();
            }
        }
        /// <summary>
        /// ویرایش جدول رونوشت نامه
        /// </summary>
        public static void EditMailCopy(Aut_Mail_Flow_tb copy, Aut_Mail_Flow_tb newCopy)
        {
            using (var context = new AutomationEntities())
            {
                // Unlike EditMailFlow, this leaves Description, IsCopy and IsSenderSide as stored
                // and never changes the letter's status. newCopy, if given, is simply inserted.
                var oldMailCopy = context.Aut_Mail_Flow_tb.Single(s => s.MFID == copy.MFID);
                oldMailCopy.DateRegister = copy.DateRegister;
                oldMailCopy.TimeRegister = copy.TimeRegister;
                oldMailCopy.DateSeeing = copy.DateSeeing;
                oldMailCopy.TimeSeeing = copy.TimeSeeing;
                oldMailCopy.IsRefrenced = copy.IsRefrenced;
                oldMailCopy.StatusID = copy.StatusID;
                oldMailCopy.IsRead = copy.IsRead;
                oldMailCopy.MiddleID = copy.MiddleID;
                oldMailCopy.MiddleNorrelinID = copy.MiddleNorrelinID;
                oldMailCopy.ReceiverID = copy.ReceiverID;
                oldMailCopy.ReceiverNorrelinID = copy.ReceiverNorrelinID;
                oldMailCopy.StatusID = copy.StatusID;
                if (newCopy != null)
                    context.Aut_Mail_Flow_tb.Add(newCopy);
                context.SaveChanges();
            }
        }
        /// <summary>
        /// حذف جدول روتوشتهای نامه
        /// </summary>
        public static void RemoveMailCopy(Aut_Mail_Flow_tb copy)
        {
            using (var context = new AutomationEntities())
            {
                // Attach lets this new context delete an entity it did not load, and SaveChanges
                // then deletes the row by its key.
                context.Aut_Mail_Flow_tb.Attach(copy);
                context.Aut_Mail_Flow_tb.Remove(copy);
                context.SaveChanges();
            }
        }
    }
}
