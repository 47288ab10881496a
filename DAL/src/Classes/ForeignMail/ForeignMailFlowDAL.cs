/*
 * Reads and writes flow rows, each tied to a letter by MailNumber and to an edit record by MailID.
 * Each method uses its own AutomationEntities context. The edit methods load the stored flow by
 * MFID, overwrite fields from the passed copy, and can add a follow-up row in the same
 * SaveChanges. EditMailFlow and AddMailFlowAndCopies also copy the flow's status onto the letter
 * when that follow-up exists. Only AddMailFlowAndCopies assigns MFIDs, from GetMaxId plus one; the
 * other add paths save the MFID the caller set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DAL.Classes.ForeignMail
{
    public static class ForeignMailFlowDAL
    {

        /// <summary>
        /// Largest MFID, or 0 on an empty table, read through its own context.
        /// </summary>
        public static long GetMaxId()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Aut_ForeignMail_Flow_tb.Any() ? entities.Aut_ForeignMail_Flow_tb.Max(m => m.MFID) : 0;
            }
        }

        #region .GetBy...

        public static Aut_ForeignMail_Flow_tb GetByNorrelinAndMail(int norrelinID, long mailNumber)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Returns the matching flow with the highest MFID, or null when none match: of
                // matches 3 and 9 it returns 9. This takes up to four queries.
                if (entities.Aut_ForeignMail_Flow_tb.Any())
                {
                    var items = entities.Aut_ForeignMail_Flow_tb.Where(x => x.MiddleNorrelinID == norrelinID && x.MailNumber == mailNumber);
                    if (items.Any())
                    {
                        var id = items.Max(m => m.MFID);
                        return entities.Aut_ForeignMail_Flow_tb.FirstOrDefault(x => x.MFID == id);
                    }
                }
                return null;
            }
        }

        public static Aut_Default_Flow_Mail_tb GetDefaultFlow()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // With no ordering, the query does not fix which row comes back when the table
                // holds several; it returns null when the table is empty.
                return entities.Aut_Default_Flow_Mail_tb.FirstOrDefault();
            }
        }

        #endregion

        #region flow

        public static List<Aut_ForeignMail_Flow_tb> GetAllMailFlow(long mailNumber)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // The Includes load the two person navigations, the two Norrelin navigations and
                // the status, so they are usable after the context is disposed. The filter goes
                // through the flow's letter to its MailNumber.
                var result = from w in entities.Aut_ForeignMail_Flow_tb.Include("Norrelin_tb").
                                 Include("Person_tb").Include("Norrelin_tb1").Include("Person_tb1").
                                 Include("Aut_Status_Mail_tb")
                             where w.Aut_ForeignMail_tb.MailNumber == mailNumber
                             select w;

                return result.ToList();
            }
        }

        #endregion

        #region Flow

        public static void EditMailFlow(Aut_ForeignMail_Flow_tb flow, Aut_ForeignMail_Flow_tb newFlow)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Single throws unless exactly one flow has this MFID. The fields below are taken
                // from flow, and its other values are ignored.
                Aut_ForeignMail_Flow_tb flowObj = entities.Aut_ForeignMail_Flow_tb.Single(s => s.MFID.Equals(flow.MFID));
                flowObj.DateRegister = flow.DateRegister;
                flowObj.TimeRegister = flow.TimeRegister;
                flowObj.DateSeeing = flow.DateSeeing;
                flowObj.TimeSeeing = flow.TimeSeeing;
                flowObj.Description = flow.Description;
                flowObj.IsCopy = flow.IsCopy;
                flowObj.IsRefrenced = flow.IsRefrenced;
                flowObj.StatusID = flow.StatusID;
                flowObj.IsRead = flow.IsRead;
                flowObj.IsSenderSide = flow.IsSenderSide;
                flowObj.MiddleID = flow.MiddleID;
                flowObj.MiddleNorrelinID = flow.MiddleNorrelinID;
                flowObj.ReceiverID = flow.ReceiverID;
                flowObj.ReceiverNorrelinID = flow.ReceiverNorrelinID;

                if (newFlow != null)
                {
                    // The status is copied onto the external letter. Single throws if no letter has
                    // this number, and .Value throws if StatusID is null.
                    Aut_ForeignMail_tb mailObj = entities.Aut_ForeignMail_tb.Single(s => s.MailNumber == flow.MailNumber);
                    mailObj.StatusID = flow.StatusID.Value;

                    // newFlow is added with whatever MFID it carries; unlike AddMailFlowAndCopies,
                    // this method assigns none.
                    entities.Aut_ForeignMail_Flow_tb.Add(newFlow);
                }

                entities.SaveChanges();
            }
        }

        public static void AddMailFlowAndCopies(Aut_ForeignMail_Flow_tb currentFlow,
            Aut_ForeignMail_Flow_tb newFlow, ICollection<Aut_ForeignMail_Flow_tb> copies)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // This is read through a separate context. newFlow and then each copy, in order,
                // take the next numbers: with a maximum of 20, newFlow gets 21 and two copies get
                // 22 and 23, or 21 and 22 when there is no newFlow.
                long mfId = GetMaxId();

                Aut_ForeignMail_Flow_tb flowObj = entities.Aut_ForeignMail_Flow_tb.Single(s => s.MFID == currentFlow.MFID);
                flowObj.DateRegister = currentFlow.DateRegister;
                flowObj.TimeRegister = currentFlow.TimeRegister;
                flowObj.DateSeeing = currentFlow.DateSeeing;
                flowObj.TimeSeeing = currentFlow.TimeSeeing;
                flowObj.Description = currentFlow.Description;
                flowObj.IsCopy = currentFlow.IsCopy;
                flowObj.IsRefrenced = currentFlow.IsRefrenced;
                flowObj.StatusID = currentFlow.StatusID;
                flowObj.IsRead = currentFlow.IsRead;
                flowObj.IsSenderSide = currentFlow.IsSenderSide;
                flowObj.MiddleID = currentFlow.MiddleID;
                flowObj.MiddleNorrelinID = currentFlow.MiddleNorrelinID;
                flowObj.ReceiverID = currentFlow.ReceiverID;
                flowObj.ReceiverNorrelinID = currentFlow.ReceiverNorrelinID;

                if (newFlow != null)
                {
                    Aut_ForeignMail_tb mailObj = entities.Aut_ForeignMail_tb.Single(s => s.MailNumber == currentFlow.MailNumber);
                    // .Value throws if currentFlow.StatusID is null, and Single throws unless
                    // exactly one letter has this number.
                    mailObj.StatusID = currentFlow.StatusID.Value;

                    newFlow.MFID = ++mfId;
                    entities.Aut_ForeignMail_Flow_tb.Add(newFlow);
                }

                // copies must not be null; an empty collection adds nothing.
                foreach (Aut_ForeignMail_Flow_tb copy in copies)
                {
                    copy.MFID = ++mfId;
                    entities.Aut_ForeignMail_Flow_tb.Add(copy);
                }

                entities.SaveChanges();
            }
        }

        #endregion

        #region Copy

        public static void AddMailCopy(Aut_ForeignMail_Flow_tb copy)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // The row is saved with the MFID the caller set; no number is assigned here.
                entities.Aut_ForeignMail_Flow_tb.Add(copy);

                entities.SaveChanges();
            }
        }

        public static void EditMailCopy(Aut_ForeignMail_Flow_tb copy, Aut_ForeignMail_Flow_tb newCopy)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Unlike EditMailFlow, this does not copy Description, IsCopy or IsSenderSide, and
                // a non-null newCopy does not change the letter's status.
                Aut_ForeignMail_Flow_tb copyObj = entities.Aut_ForeignMail_Flow_tb.Single(s => s.MFID == copy.MFID);
                copyObj.DateRegister = copy.DateRegister;
                copyObj.TimeRegister = copy.TimeRegister;
                copyObj.DateSeeing = copy.DateSeeing;
                copyObj.TimeSeeing = copy.TimeSeeing;
                copyObj.IsRefrenced = copy.IsRefrenced;
                copyObj.StatusID = copy.StatusID;
                copyObj.IsRead = copy.IsRead;
                copyObj.MiddleID = copy.MiddleID;
                copyObj.MiddleNorrelinID = copy.MiddleNorrelinID;
                copyObj.ReceiverID = copy.ReceiverID;
                copyObj.ReceiverNorrelinID = copy.ReceiverNorrelinID;
                copyObj.StatusID = copy.StatusID;

                if (newCopy != null) entities.Aut_ForeignMail_Flow_tb.Add(newCopy);

                entities.SaveChanges();
            }
        }

        public static void RemoveMailCopy(Aut_ForeignMail_Flow_tb copy)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Attaching the caller's object lets it be deleted by key without loading the row
                // first, so copy must carry the MFID of an existing flow. If no row matches,
                // SaveChanges throws.
                entities.Aut_ForeignMail_Flow_tb.Attach(copy);
                entities.Aut_ForeignMail_Flow_tb.Remove(copy);
                entities.SaveChanges();
            }
        }

        #endregion
    }
}
