/*
 * Reads and writes reference rows of foreign letters, opening a fresh AutomationEntities context
 * in each call. AddRefrence numbers two new rows from the current highest RefID and marks the
 * record they hang under as referenced, either the letter flow or a parent reference. EditRefrence
 * copies caller values onto a stored row found by a four-field match. GetAllMailRefrence lists the
 * rows tied to one letter number through that letter's flow rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.ForeignMail
{
    public static class ForeignMailRefrenceDAL
    {
        public static long GetMaxRefID()
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Any() guards Max, which throws on an empty table; an empty table yields 0, so
                // the first pair added gets RefIDs 1 and 2.
                return db.Aut_ForeignMail_Refrence_tb.Any() ? db.Aut_ForeignMail_Refrence_tb.Max(m => m.RefID) : 0;
            }
        }

        public static List<Aut_ForeignMail_Refrence_tb> GetAllMailRefrence(long mailNumber)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                //هم ساختار بودن موارد زیر  در اینر جوین حائز اهمیت است
                //===================================================
                var mailRefs = from q in db.Aut_ForeignMail_Refrence_tb.Include("Person_tb").Include("Norrelin_tb").Include("Person_tb1").Include("Norrelin_tb1")
                    .Intersect(from r in db.Aut_ForeignMail_Refrence_tb
                               join m in db.Aut_ForeignMail_Flow_tb.Where(w => w.Aut_ForeignMail_tb.MailNumber == mailNumber)
                               on r.MFID equals m.MFID
                               select r)
                            select q;
                return mailRefs.ToList();
            }
        }

        public static void AddRefrence(Aut_ForeignMail_Refrence_tb newRef, Aut_ForeignMail_Refrence_tb nextRef)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // A top-level reference marks its flow row, and a nested one marks its parent
                // reference; Single throws if that row is missing or duplicated.
                if (!newRef.ParentRefID.HasValue)
                {
                    Aut_ForeignMail_Flow_tb mailflow = db.Aut_ForeignMail_Flow_tb.Single(s => s.MFID == newRef.MFID);
                    mailflow.IsRefrenced = true;
                }
                else
                {
                    Aut_ForeignMail_Refrence_tb mailref = db.Aut_ForeignMail_Refrence_tb.Single(s => s.RefID == newRef.ParentRefID);
                    mailref.IsReference = true;
                }

                // GetMaxRefID uses its own context and sees only saved rows; with a maximum of 7,
                // newRef gets 8 and nextRef gets 9.
                long MaxRefID = GetMaxRefID();
                newRef.RefID = ++MaxRefID;
                nextRef.RefID = ++MaxRefID;
                db.Aut_ForeignMail_Refrence_tb.Add(newRef);
                db.Aut_ForeignMail_Refrence_tb.Add(nextRef);
                db.SaveChanges();
            }
        }

        public static void EditRefrence(Aut_ForeignMail_Refrence_tb mailRef, Aut_ForeignMail_Refrence_tb nextRef)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Single throws unless exactly one stored row matches all four fields, so MiddleID
                // and ReceiverID serve both as lookup keys and as copied values.
                var storedRef = db.Aut_ForeignMail_Refrence_tb.Single(s => s.MFID == mailRef.MFID &&
                                  s.Priority == mailRef.Priority &&
                                  s.MiddleID == mailRef.MiddleID &&
                                  s.ReceiverID == mailRef.ReceiverID);

                storedRef.DateRegister = mailRef.DateRegister;
                storedRef.DateSeeing = mailRef.DateSeeing;
                storedRef.Description = mailRef.Description;
                storedRef.IsRead = mailRef.IsRead;
                storedRef.MiddleID = mailRef.MiddleID;
                storedRef.MiddleNorrelinID = mailRef.MiddleNorrelinID;
                storedRef.ReceiverNorrelinID = mailRef.ReceiverNorrelinID;
                storedRef.ReceiverID = mailRef.ReceiverID;
                storedRef.StatusID = mailRef.StatusID;
                storedRef.TimeRegister = mailRef.TimeRegister;
                storedRef.TimeSeeing = mailRef.TimeSeeing;

                // nextRef is inserted with whatever RefID the caller set; a null nextRef only
                // updates the stored row.
                if (nextRef != null)
                    db.Aut_ForeignMail_Refrence_tb.Add(nextRef);

                db.SaveChanges();
            }
        }

        public static void RemoveRef(Aut_ForeignMail_Refrence_tb refer)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Attaching by key lets Remove delete a row loaded in another context without
                // reloading it first.
                db.Aut_ForeignMail_Refrence_tb.Attach(refer);
                db.Aut_ForeignMail_Refrence_tb.Remove(refer);
                db.SaveChanges();
            }
        }
    }
}
