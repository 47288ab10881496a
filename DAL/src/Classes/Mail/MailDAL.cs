/*
 * Reads and writes letters, their edit versions and their flow rows through the AutomationEntities
 * context, and each call opens its own short-lived context. A letter row is found by its
 * MailNumber. Each edit version gets a MailID one above the current maximum, which GetMaxMailID
 * reads. AddMail saves a letter together with its first edit version and its flows. EditMail and
 * AddEditMail overwrite the letter's fields and either rewrite the latest version or add a new
 * one, and RemoveMail deletes the letter with its flows and versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Mail
{
    public static class MailDAL
    {

        /// <summary>
        /// دریافت آخرین شماره لایحه
        /// </summary>
        public static long GetMaxMailID()
        {
            using (var context = new AutomationEntities())
            {
                // Any guards the empty table, where 0 is returned, so the first MailID that
                // AddMail and AddEditMail hand out is 1.
                return context.Aut_Edit_Mail_tb.Any()
                    ? context.Aut_Edit_Mail_tb.Max(m => m.MailID)
                    : 0;
            }
        }
        /// <summary>
        /// دریافت آخرین شماره لایحه
        /// </summary>
        public static long GetMaxMailNumber()
        {
            using (var context = new AutomationEntities())
            {
                // This reads only the letter table, not the edit versions: with letters numbered 5
                // and 9 the result is 9, and with none it is 0.
                return context.Aut_Mail_tb.Any()
                    ? context.Aut_Mail_tb.Max(m => m.MailNumber)
                    : 0;
            }
        }

        public static long GetMaxRelationGroups()
        {
            using (var context = new AutomationEntities())
            {
                // Returns the highest Groups value in the relation table, or 0 when the table has
                // no rows.
                return context.Aut_Mail_Relation_tb.Any()
                    ? context.Aut_Mail_Relation_tb.Max(m => m.Groups)
                    : 0;
            }
        }
        /// <summary>
        ///  دسترسی به جدول لایحه ها
        /// </summary>
        public static List<Aut_Mail_tb> GetMail(long mailNumber)
        {
            using (var context = new AutomationEntities())
            {
                // ToList runs the query before the context is disposed, and an unknown number
                // gives an empty list rather than null.
                return context.Aut_Mail_tb
                              .Where(w => w.MailNumber == mailNumber).ToList();
            }
        }

        /// <summary>
        /// دسترسی به جدول ویرایش نامه
        /// </summary>
        public static Aut_Edit_Mail_tb GetOneMail(long mailID)
        {
            using (var context = new AutomationEntities())
            {
                // Single throws when no edit version has this MailID, and also when more than one
                // does.
                return context.Aut_Edit_Mail_tb.Single(s => s.MailID == mailID);
            }
        }


        public static void AddMail(Aut_Mail_tb mail)
        {
            using (var context = new AutomationEntities())
            {
                // GetMaxMailID uses its own context and sees only rows already saved: with
                // versions 1 to 41 stored, id becomes 42.
                var maxId = GetMaxMailID();
                var id = ++maxId;
                // The first edit version copies every field of the letter, including StatusID and
                // MailNumber, with IsDraft forced to false.
                var mailEdit = new Aut_Edit_Mail_tb
                    {
                        MailID = id,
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
                    };
                // The version and the flows are linked through navigation properties, so the
                // single Add of the letter brings the whole graph into the context. One
                // SaveChanges then inserts the letter, its version and its flows together.
                mail.Aut_Edit_Mail_tb.Add(mailEdit);
                foreach (var flow in mail.Aut_Mail_Flow_tb)
                {
                    // Every flow of a new letter points at this first version, the same link
                    // EditMail later sets through the flow's MailID.
                    flow.Aut_Edit_Mail_tb = mailEdit;
                }
                context.Aut_Mail_tb.Add(mail);
                context.SaveChanges();
            }
        }

        public static void EditMail(Aut_Mail_tb mail)
        {
            using (var context = new AutomationEntities())
            {
                // Single throws unless exactly one letter has this number, and the flows are
                // loaded with it so they can be deleted below.
                var oldMail = context.Aut_Mail_tb.Include("Aut_Mail_Flow_tb")
                                          .Single(s => s.MailNumber == mail.MailNumber);
                // Every field except MailNumber and StatusID is overwritten from the argument, and
                // IsDraft is cleared.
                oldMail.CreatorID = mail.CreatorID;
                oldMail.CreatorNorrelinID = mail.CreatorNorrelinID;
                oldMail.DateRegister = mail.DateRegister;
                oldMail.GroupID = mail.GroupID;
                oldMail.IsDraft = false;
                oldMail.MailText = mail.MailText;
                oldMail.ReceiverID = mail.ReceiverID;
                oldMail.ReceiverNorrelinID = mail.ReceiverNorrelinID;
                oldMail.SenderID = mail.SenderID;
                oldMail.SenderNorrelinID = mail.SenderNorrelinID;
                oldMail.TimeRegister = mail.TimeRegister;
                oldMail.Title = mail.Title;
                oldMail.TypeID = mail.TypeID;
                // The latest edit version of this letter number is overwritten; earlier ones stay.
                var mailEdit = context.Aut_Edit_Mail_tb.Where(s => s.MailNumber == mail.MailNumber).OrderByDescending(s => s.MailID).First();
                mailEdit.CreatorID = mail.CreatorID;
                mailEdit.CreatorNorrelinID = mail.CreatorNorrelinID;
                mailEdit.DateRegister = mail.DateRegister;
                mailEdit.GroupID = mail.GroupID;
                mailEdit.IsDraft = false;
                mailEdit.MailText = mail.MailText;
                mailEdit.ReceiverID = mail.ReceiverID;
                mailEdit.ReceiverNorrelinID = mail.ReceiverNorrelinID;
                mailEdit.SenderID = mail.SenderID;
                mailEdit.SenderNorrelinID = mail.SenderNorrelinID;
                mailEdit.TimeRegister = mail.TimeRegister;
                mailEdit.Title = mail.Title;
                mailEdit.TypeID = mail.TypeID;
                // The stored flows are replaced wholesale. Every old row is deleted, and each of
                // the argument's flows is inserted and pointed at the latest version through
                // MailID. The argument's flow collection must not be null.
                context.Aut_Mail_Flow_tb.RemoveRange(oldMail.Aut_Mail_Flow_tb);
                foreach (var flow in mail.Aut_Mail_Flow_tb)
                {
                    flow.MailID = mailEdit.MailID;
                }
                context.Aut_Mail_Flow_tb.AddRange(mail.Aut_Mail_Flow_tb);
                context.SaveChanges();
            }
        }


        public static Aut_Edit_Mail_tb AddEditMail(Aut_Mail_tb mail, Aut_Mail_Flow_tb mailFlow)
        {
            using (var context = new AutomationEntities())
            {
                // Each call creates a new version instead of overwriting the latest one, so a
                // letter edited twice this way gains two more versions.
                var maxId = GetMaxMailID();
                var id = ++maxId;
                var mailEdit = new Aut_Edit_Mail_tb
                    {
                        MailID = id,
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
                    };
                // The existing flow, found by MFID, is repointed to the new version and marked
                // IsEdited. The new version is reachable only through this tracked flow, which is
                // how SaveChanges comes to insert it.
                var flowEdit = context.Aut_Mail_Flow_tb.Single(s => s.MFID == mailFlow.MFID);
                flowEdit.Aut_Edit_Mail_tb = mailEdit;
                flowEdit.IsEdited = true;
                // The letter row gets the same field updates as in EditMail, and its status is
                // left unchanged.
                var mailOld = context.Aut_Mail_tb.Single(s => s.MailNumber == mail.MailNumber);
                mailOld.CreatorID = mail.CreatorID;
                mailOld.CreatorNorrelinID = mail.CreatorNorrelinID;
                mailOld.DateRegister = mail.DateRegister;
                mailOld.GroupID = mail.GroupID;
                mailOld.IsDraft = false;
                mailOld.MailText = mail.MailText;
                mailOld.ReceiverID = mail.ReceiverID;
                mailOld.ReceiverNorrelinID = mail.ReceiverNorrelinID;
                mailOld.SenderID = mail.SenderID;
                mailOld.SenderNorrelinID = mail.SenderNorrelinID;
                mailOld.TimeRegister = mail.TimeRegister;
                mailOld.Title = mail.Title;
                mailOld.TypeID = mail.TypeID;
                context.SaveChanges();
                // The returned version carries the MailID computed above.
                return mailEdit;
            }
        }


        public static void RemoveMail(Aut_Mail_tb mail)
        {
            using (var context = new AutomationEntities())
            {
                // The letter goes with its flows and edit versions, the rows AddMail saved with
                // it. Single throws unless exactly one letter has this number.
                var oldMail = context.Aut_Mail_tb.Include("Aut_Mail_Flow_tb").Include("Aut_Edit_Mail_tb")
                                          .Single(s => s.MailNumber == mail.MailNumber);
                // All three removals commit in one SaveChanges, so either the letter and all its
                // rows go or none of them do.
                context.Aut_Mail_Flow_tb.RemoveRange(oldMail.Aut_Mail_Flow_tb);
                context.Aut_Edit_Mail_tb.RemoveRange(oldMail.Aut_Edit_Mail_tb);
                context.Aut_Mail_tb.Remove(oldMail);
                context.SaveChanges();
            }
        }
    }
}
