/*
 * Reads and writes external letters, their edit records and their flows through Entity Framework.
 * Each method opens and disposes its own AutomationEntities context, and each write method calls
 * SaveChanges once. AddMail creates a letter together with a first edit record copied from it, and
 * links the letter's flows to that record. AddEditMail later adds a newer edit record, and
 * EditMail overwrites the letter and its newest edit record and replaces its flows. New edit
 * record IDs are the current maximum plus one, read by GetMaxMailID through a separate context.
 * GetMailForDG lists the letters for one person, and RemoveMail deletes a letter with its flows
 * and edit records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;

namespace DAL.Classes.ForeignMail
{
    public static class ForeignMailDAL
    {

        /// <summary>
        /// Returns the largest edit record MailID, or 0 on an empty table. The Any check is needed
        /// because Max over an empty set of a non-nullable long throws. AddMail and AddEditMail add
        /// one to this value, so the first record gets 1.
        /// </summary>
        public static long GetMaxMailID()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Aut_ForeignEdit_Mail_tb.Any() ? entities.Aut_ForeignEdit_Mail_tb.Max(m => m.MailID) : 0;
            }
        }

        /// <summary>
        /// Largest letter number, or 0 when no letter exists, so the maximum plus one is 1 for an
        /// empty table.
        /// </summary>
        public static long GetMaxMailNumber()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Aut_ForeignMail_tb.Any() ? entities.Aut_ForeignMail_tb.Max(m => m.MailNumber) : 0;
            }
        }

        /// <summary>
        /// Largest Groups value in the relation table, or 0 when it is empty, using the same
        /// Any-then-Max pattern.
        /// </summary>
        public static long GetMaxRelationGroups()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                return entities.Aut_ForeignMail_Relation_tb.Any() ? entities.Aut_ForeignMail_Relation_tb.Max(m => m.Groups) : 0;
            }
        }

        public static Aut_ForeignMail_tb GetMail(long mailNumber)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // First throws when no letter has this number. The entity comes back after its
                // context is disposed, and no related rows are included.
                return (from w in entities.Aut_ForeignMail_tb where w.MailNumber == mailNumber select w).First();
            }
        }

        public static Aut_ForeignEdit_Mail_tb GetOneMail(long mailID)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Single throws unless exactly one edit record has this MailID.
                return entities.Aut_ForeignEdit_Mail_tb.Single(s => s.MailID == mailID);
            }
        }

        public static void AddMail(Aut_ForeignMail_tb mail)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // This is read through a separate context before anything is saved. The new record
                // gets the maximum plus one: a maximum of 41 gives 42, and an empty table gives 1.
                long mailID = ForeignMailDAL.GetMaxMailID();
                // The edit record copies the letter fields listed below, with IsDraft forced to
                // false whatever the letter holds.
                Aut_ForeignEdit_Mail_tb emailObj = new Aut_ForeignEdit_Mail_tb
                {
                    MailID = ++mailID,
                    CreatorID = mail.CreatorID,
                    CreatorNorrelinID = mail.CreatorNorrelinID,
                    DateRegister = mail.DateRegister,
                    GroupID = mail.GroupID,
                    IsDraft = false,
                    MailNumber = mail.MailNumber,
                    MailText = mail.MailText,
                    ReceiverID = mail.ReceiverID,
                    ReceiverNorrelinID = mail.ReceiverNorrelinID,
                    SenderID = mail.SenderID,
                    SenderNorrelinID = mail.SenderNorrelinID,
                    StatusID = mail.StatusID,
                    TimeRegister = mail.TimeRegister,
                    Title = mail.Title,
                    TypeID = mail.TypeID,
                    NorrelinDestination = mail.NorrelinDestination,
                    PersonDestination = mail.PersonDestination,
                    Description = mail.Description
                };
                // The record is linked to the letter, and every incoming flow is linked to the
                // record. That lets the single Add of the letter bring the whole graph into the
                // context, so one SaveChanges writes the letter, its edit record and its flows
                // together.
                mail.Aut_ForeignEdit_Mail_tb.Add(emailObj);
                foreach (Aut_ForeignMail_Flow_tb Flow in mail.Aut_ForeignMail_Flow_tb)
                {
                    Flow.Aut_ForeignEdit_Mail_tb = emailObj;
                }
                entities.Aut_ForeignMail_tb.Add(mail);
                entities.SaveChanges();
            }
        }
        /// <summary>
        /// Overwrites the letter and its latest edit record in place, then replaces the whole set of
        /// flows with the ones passed in. StatusID, Description, NorrelinDestination and
        /// PersonDestination on the stored letter are left unchanged.
        /// </summary>
        public static void EditMail(Aut_ForeignMail_tb mail)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                #region Foreign
                // Include loads the stored flows so that RemoveRange below can delete them. Single
                // throws unless exactly one letter has this number.
                Aut_ForeignMail_tb mailObj = entities.Aut_ForeignMail_tb.Include("Aut_ForeignMail_Flow_tb").Single(s => s.MailNumber == mail.MailNumber);
                mailObj.CreatorID = mail.CreatorID;
                mailObj.CreatorNorrelinID = mail.CreatorNorrelinID;
                mailObj.DateRegister = mail.DateRegister;
                mailObj.GroupID = mail.GroupID;
                mailObj.IsDraft = false;
                mailObj.MailText = mail.MailText;
                mailObj.ReceiverID = mail.ReceiverID;
                mailObj.ReceiverNorrelinID = mail.ReceiverNorrelinID;
                mailObj.SenderID = mail.SenderID;
                mailObj.SenderNorrelinID = mail.SenderNorrelinID;
                mailObj.TimeRegister = mail.TimeRegister;
                mailObj.Title = mail.Title;
                mailObj.TypeID = mail.TypeID;
                #endregion

                #region Foreign Edit
                // A letter has more than one edit record once AddEditMail has run for it; the
                // latest one is overwritten and earlier ones stay.
                Aut_ForeignEdit_Mail_tb mailEdt = entities.Aut_ForeignEdit_Mail_tb.Where(s => s.MailNumber == mail.MailNumber).OrderByDescending(s => s.MailID).First();
                mailEdt.CreatorID = mail.CreatorID;
                mailEdt.CreatorNorrelinID = mail.CreatorNorrelinID;
                mailEdt.DateRegister = mail.DateRegister;
                mailEdt.GroupID = mail.GroupID;
                mailEdt.IsDraft = false;
                mailEdt.MailText = mail.MailText;
                mailEdt.ReceiverID = mail.ReceiverID;
                mailEdt.ReceiverNorrelinID = mail.ReceiverNorrelinID;
                mailEdt.SenderID = mail.SenderID;
                mailEdt.SenderNorrelinID = mail.SenderNorrelinID;
                mailEdt.TimeRegister = mail.TimeRegister;
                mailEdt.Title = mail.Title;
                mailEdt.TypeID = mail.TypeID;
                #endregion

                // Stored flows are deleted rather than matched. Each incoming flow is pointed at
                // the newest edit record: with edit records 7 and 12 for this letter, every flow
                // gets MailID 12. The deletes, the adds and the field changes all go in the one
                // SaveChanges.
                entities.Aut_ForeignMail_Flow_tb.RemoveRange(mailObj.Aut_ForeignMail_Flow_tb);
                foreach (Aut_ForeignMail_Flow_tb item in mail.Aut_ForeignMail_Flow_tb)
                {
                    item.MailID = mailEdt.MailID;
                }
                entities.Aut_ForeignMail_Flow_tb.AddRange(mail.Aut_ForeignMail_Flow_tb);
                entities.SaveChanges();
            }
        }
        /// <summary>
        /// Adds a newer edit record for an existing letter, moves the given flow onto it, marks
        /// that flow IsEdited, and overwrites the same letter fields as EditMail. The new MailID is
        /// one above the current maximum, so EditMail picks this record as the newest afterwards.
        /// Returns the new record after saving.
        /// </summary>
        public static Aut_ForeignEdit_Mail_tb AddEditMail(Aut_ForeignMail_tb mail, Aut_ForeignMail_Flow_tb mailFlow)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                long mailID = ForeignMailDAL.GetMaxMailID();

                Aut_ForeignEdit_Mail_tb emailObj = new Aut_ForeignEdit_Mail_tb
                {
                    MailID = ++mailID,
                    CreatorID = mail.CreatorID,
                    CreatorNorrelinID = mail.CreatorNorrelinID,
                    DateRegister = mail.DateRegister,
                    GroupID = mail.GroupID,
                    IsDraft = false,
                    MailNumber = mail.MailNumber,
                    MailText = mail.MailText,
                    ReceiverID = mail.ReceiverID,
                    ReceiverNorrelinID = mail.ReceiverNorrelinID,
                    SenderID = mail.SenderID,
                    SenderNorrelinID = mail.SenderNorrelinID,
                    StatusID = mail.StatusID,
                    TimeRegister = mail.TimeRegister,
                    Title = mail.Title,
                    TypeID = mail.TypeID,
                    NorrelinDestination = mail.NorrelinDestination,
                    PersonDestination = mail.PersonDestination,
                    Description = mail.Description
                };
                // Only MFID is read from mailFlow; the stored flow is loaded and changed, so other
                // values on mailFlow are ignored. Single throws if no flow has that MFID.
                Aut_ForeignMail_Flow_tb flowObj = entities.Aut_ForeignMail_Flow_tb.Single(s => s.MFID == mailFlow.MFID);
                flowObj.Aut_ForeignEdit_Mail_tb = emailObj;
                flowObj.IsEdited = true;


                #region Foreign
                // Single throws unless exactly one letter has this number. As in EditMail,
                // StatusID, Description and the destination fields stay as stored on the letter,
                // while the new edit record above takes them from mail.
                Aut_ForeignMail_tb mailObj = entities.Aut_ForeignMail_tb.Single(s => s.MailNumber == mail.MailNumber);
                mailObj.CreatorID = mail.CreatorID;
                mailObj.CreatorNorrelinID = mail.CreatorNorrelinID;
                mailObj.DateRegister = mail.DateRegister;
                mailObj.GroupID = mail.GroupID;
                mailObj.IsDraft = false;
                mailObj.MailText = mail.MailText;
                mailObj.ReceiverID = mail.ReceiverID;
                mailObj.ReceiverNorrelinID = mail.ReceiverNorrelinID;
                mailObj.SenderID = mail.SenderID;
                mailObj.SenderNorrelinID = mail.SenderNorrelinID;
                mailObj.TimeRegister = mail.TimeRegister;
                mailObj.Title = mail.Title;
                mailObj.TypeID = mail.TypeID;
                #endregion

                entities.SaveChanges();
                return emailObj;
            }
        }

        public static List<Aut_ForeignMail_tb> GetMailForDG(int personId, bool isRead)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Filters in SQL on the person being sender or receiver, the letter not being a
                // draft, and How matching isRead. The anonymous projection runs in the database
                // because LINQ to Entities cannot build mapped entity types inside a query.
                // AsEnumerable moves the copy into Aut_ForeignMail_tb objects to memory, so the
                // results are untracked and carry no related rows.
                var resault = (from m in entities.Aut_ForeignMail_tb
                               where ((m.SenderID == personId || m.ReceiverID == personId) && m.IsDraft == false
                               && m.How == isRead)
                               select new
                               {
                                   How = m.How,
                                   CreatorID = m.CreatorID,
                                   CreatorNorrelinID = m.CreatorNorrelinID,
                                   DateRegister = m.DateRegister,
                                   Description = m.Description,
                                   GroupID = m.GroupID,
                                   IsDraft = m.IsDraft,
                                   MailNumber = m.MailNumber,
                                   MailText = m.MailText,
                                   PersonDestination = m.PersonDestination,
                                   ReceiverID = m.ReceiverID,
                                   ReceiverNorrelinID = m.ReceiverNorrelinID,
                                   NorrelinDestination = m.NorrelinDestination,
                                   SenderID = m.SenderID,
                                   SenderNorrelinID = m.SenderNorrelinID,
                                   StatusID = m.StatusID,
                                   TimeRegister = m.TimeRegister,
                                   Title = m.Title,
                                   TypeID = m.TypeID

                               }).AsEnumerable().Select(m => new Aut_ForeignMail_tb
                               {
                                   How = isRead,
                                   CreatorID = m.CreatorID,
                                   CreatorNorrelinID = m.CreatorNorrelinID,
                                   DateRegister = m.DateRegister,
                                   Description = m.Description,
                                   GroupID = m.GroupID,
                                   IsDraft = m.IsDraft,
                                   MailNumber = m.MailNumber,
                                   MailText = m.MailText,
                                   PersonDestination = m.PersonDestination,
                                   ReceiverID = m.ReceiverID,
                                   ReceiverNorrelinID = m.ReceiverNorrelinID,
                                   NorrelinDestination = m.NorrelinDestination,
                                   SenderID = m.SenderID,
                                   SenderNorrelinID = m.SenderNorrelinID,
                                   StatusID = m.StatusID,
                                   TimeRegister = m.TimeRegister,
                                   Title = m.Title,
                                   TypeID = m.TypeID
                               });
                // ToList runs the query before the using block disposes the context; returning the
                // lazy sequence would fail when it is enumerated later.
                return resault.ToList();
            }
        }
        

        /// <summary>
        /// Only MailNumber is read from the passed Aut_Mail_tb.
        /// </summary>
        public static void RemoveMail(Aut_Mail_tb mail)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // The external letter with this number goes with its flows and edit records, the
                // rows AddMail saved with it. Single throws unless exactly one letter matches.
                Aut_ForeignMail_tb mailObj = entities.Aut_ForeignMail_tb.Include("Aut_ForeignMail_Flow_tb").Include("Aut_ForeignEdit_Mail_tb")
                    .Single(s => s.MailNumber == mail.MailNumber);
                // All three deletions are tracked first and written by the single SaveChanges, so
                // a failure there applies none of them.
                entities.Aut_ForeignMail_Flow_tb.RemoveRange(mailObj.Aut_ForeignMail_Flow_tb);
                entities.Aut_ForeignEdit_Mail_tb.RemoveRange(mailObj.Aut_ForeignEdit_Mail_tb);
                entities.Aut_ForeignMail_tb.Remove(mailObj);
                entities.SaveChanges();
            }
        }
    }
}
