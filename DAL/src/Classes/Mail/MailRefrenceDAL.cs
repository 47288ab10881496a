/*
 * Static data access for mail reference rows, where each call opens and disposes its own
 * AutomationEntities context. Reads build their list before the context closes, with both person
 * and both norrelin navigations included. Adding a reference numbers it and its follow-up from the
 * current maximum RefID. It also flags either its mail flow row or its parent reference. Edits
 * find the stored row by flow, priority, middle and receiver values and copy fields onto it.
 */
namespace DAL.Classes.Mail
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public static class MailRefrenceDAL
    {
        /// <summary>
        /// Returns 0 for an empty table, so the first IDs AddRefrence hands out are 1 and 2.
        /// </summary>
        public static long GetMaxRefID()
        {
            using (var EF = new AutomationEntities())
            {
                if (EF.Aut_Mail_Refrence_tb.Any())
                    return EF.Aut_Mail_Refrence_tb.Max(m => m.RefID);
                else
                    return 0;
            }


        }

        public static List<Aut_Mail_Refrence_tb> GetAllMailRefrence(long mailNumber)
        {

            using (var EF = new AutomationEntities())
            {
                // Selects reference rows whose MFID matches a flow row of the mail with this
                // number.
                var mailRefs = EF.Aut_Mail_Refrence_tb.
                        Join(EF.Aut_Mail_Flow_tb.Where(w => w.Aut_Mail_tb.MailNumber == mailNumber), r => r.MFID, j => j.MFID, (r, j) => r);
                // Intersecting the include query with the matched rows keeps the filter while
                // loading the four navigations.
                return
                    EF.Aut_Mail_Refrence_tb.Include("Person_tb").Include("Norrelin_tb")
                    .Include("Person_tb1").Include("Norrelin_tb1")
                    .Intersect(mailRefs)
                    .ToList<Aut_Mail_Refrence_tb>();
                
            }
        }
         
        public static void AddRefrence(Aut_Mail_Refrence_tb newRef, Aut_Mail_Refrence_tb nextRef)
        {
            
            using (var EF = new AutomationEntities())
            {
                // A reference with no parent is flagged on its flow row; otherwise the parent
                // reference is flagged. Single throws if that row is missing, before anything is
                // saved.
                if (newRef.ParentRefID == null)
                {
                    Aut_Mail_Flow_tb mailFlow = EF.Aut_Mail_Flow_tb.Single(s => s.MFID == newRef.MFID);
                    mailFlow.IsRefrenced = true;
                }
                else
                {
                    Aut_Mail_Refrence_tb parentRefrence = EF.Aut_Mail_Refrence_tb.Single(s => s.RefID == newRef.ParentRefID);
                    parentRefrence.IsReference = true;
                }
                var refId = DAL.Classes.Mail.MailRefrenceDAL.GetMaxRefID();
                // IDs continue from the maximum read through a separate context: with a maximum of
                // 40, newRef gets 41 and nextRef 42.
                newRef.RefID = ++refId;
                nextRef.RefID = ++refId;
                EF.Aut_Mail_Refrence_tb.Add(newRef);
                EF.Aut_Mail_Refrence_tb.Add(nextRef);
                // The flag change and both inserts are written in one save.
                EF.SaveChanges();
            }
        }

        public static void EditRefrence(Aut_Mail_Refrence_tb mailRef, Aut_Mail_Refrence_tb nextRef)
        {
            
            using (var EF = new AutomationEntities())
            {
                // Single throws unless exactly one row matches all four values.
                Aut_Mail_Refrence_tb r = EF.Aut_Mail_Refrence_tb.Single(s => s.MFID == mailRef.MFID && s.Priority == mailRef.Priority
                   && s.MiddleID == mailRef.MiddleID && s.ReceiverID == mailRef.ReceiverID);

                r.DateRegister = mailRef.DateRegister;
                r.DateSeeing = mailRef.DateSeeing;
                r.Description = mailRef.Description;
                r.IsRead = mailRef.IsRead;
                r.MiddleID = mailRef.MiddleID;
                r.MiddleNorrelinID = mailRef.MiddleNorrelinID;
                r.ReceiverNorrelinID = mailRef.ReceiverNorrelinID;
                r.ReceiverID = mailRef.ReceiverID;
                r.StatusID = mailRef.StatusID;
                r.TimeRegister = mailRef.TimeRegister;
                r.TimeSeeing = mailRef.TimeSeeing;
                // A null nextRef means only the existing row is updated.
                if (nextRef != null)
                    EF.Aut_Mail_Refrence_tb.Add(nextRef);
                EF.SaveChanges();

            }
        }

        public static void RemoveRef(Aut_Mail_Refrence_tb refer)
        {
            using (var EF = new AutomationEntities())
            {
                // Attaching lets a row read in another context be deleted here, by its key.
                EF.Aut_Mail_Refrence_tb.Attach(refer);
                EF.Aut_Mail_Refrence_tb.Remove(refer);
                EF.SaveChanges();
            }
        }
    }
}
