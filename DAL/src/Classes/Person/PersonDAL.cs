/*
 * Reads and writes person records through an AutomationEntities context that each method opens and
 * disposes, so returned entities are detached and only navigation data loaded with Include can be
 * read afterwards. Add, edit and remove first save the person, user and position changes in one
 * SaveChanges call, and only then add or delete the person's document and signature files, so a
 * failed save leaves the files untouched. Each file is tagged with the person's ID as RequestID
 * and a request-type string that tells documents from signatures. Duplicate-name inserts and
 * failed deletes are turned into Persian messages for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Classes.FileData;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DAL.Classes.Person
{
    public static class PersonDAL
    {
        /// <summary>
        /// Newest first: rows sort by DateRegister descending, and rows with the same date sort by
        /// TimeRegister descending, so a later registration on the same day comes out ahead of an
        /// earlier one.
        /// </summary>
        public static List<Person_tb> GetAllPersons()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.Person_tb.OrderByDescending(o => o.DateRegister).ThenByDescending(o => o.TimeRegister).ToList();
            }
        }

        /// <summary>
        /// Rows come from the GetSummaryPersons function import and are materialized with ToList
        /// before the context is disposed.
        /// </summary>
        public static List<GetSummaryPersons_Result> GetAllSummaryPersons()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
             return context.GetSummaryPersons().ToList();
            }
        }
        public static Person_tb GetPerson(int personID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // SingleOrDefault returns null when no person has this ID and throws if more than
                // one matches.
                return context.Person_tb.SingleOrDefault(p => p.PersonID.Equals(personID));
            }
        }
        public static Person_tb GetPersonIncludeNorrelin(int personID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Norrelin_tb is loaded eagerly because the context is disposed before the caller can
                // read it.
                return context.Person_tb.Include("Norrelin_tb").SingleOrDefault(p => p.PersonID.Equals(personID));
            }
        }
        public static GetSummaryPersons_Result GetSummaryPerson(int personID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Runs the summary query and picks the one row with this PersonID, giving null
                // when there is none.
                return context.GetSummaryPersons().SingleOrDefault(s => s.PersonID.Equals(personID));
            }
        }
        /// <summary>
        /// Person, user and position links are saved together; the two files go through
        /// FileDataDAL.Add, outside this context's SaveChanges, once the person is saved.
        /// </summary>
        public static void AddNewPerson(Person_tb newPerson, List<Norrelin_tb> semats, User_tb user,
            FileData_tb newDocument, FileData_tb newSign)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                try
                {
                    // The user is optional; when given, it is inserted in the same SaveChanges as
                    // the person.
                    context.Person_tb.Add(newPerson);
                    if (user!=null)
                         context.User_tb.Add(user);

                    //norrelin
                    foreach (var item in semats)
                    {
                        // Positions are attached as Modified, so every column of each passed
                        // Norrelin_tb is written back as the caller supplied it.
                        context.Norrelin_tb.Attach(item);
                        context.Entry(item).State =   EntityState.Modified;
                    }
                    // One SaveChanges writes the person, user and positions together, so either
                    // all of them are stored or none are.
                    context.SaveChanges();
                    //files
                    if (newDocument != null)
                    {
                        // PersonID is read after SaveChanges, so it holds the saved person's key.
                        newDocument.RequestID = newPerson.PersonID;
                        // This request type marks the file as the person's document; the signature
                        // below gets a different type, so the two can be told apart by RequestID
                        // plus RequestType.
                        newDocument.RequestType = "پرسنل";
                        FileDataDAL.Add(newDocument);
                    }
                    if (newSign != null)
                    {
                        newSign.RequestID = newPerson.PersonID;
                        newSign.RequestType = "امضا";
                        FileDataDAL.Add(newSign);
                    }
                }
                catch (DbUpdateException ex)
                {
                    // The SQL error sits two levels down, beneath the DbUpdateException's inner
                    // exception.
                    SqlException e = ex.InnerException.InnerException as SqlException;
                    // Errors 2627 and 2601 are SQL Server unique-constraint and unique-index
                    // violations, reported to the caller as a person with the same first and last
                    // name already existing.
                    if (e != null)
                        if (e.Number == 2627 || e.Number == 2601)
                        {
                            throw new Exception("پرسنلی با این نام و نام خانوادگی وجود دارد.");

                        }
                    // Any other update failure, or one with no SqlException beneath it, is
                    // rethrown unchanged with its stack trace.
                    throw;
                }
            }
        }
        public static void EditPerson(Person_tb person, List<Norrelin_tb> semats, User_tb user,
            FileData_tb newDocument, FileData_tb oldDocument, FileData_tb newSign, FileData_tb oldSign)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                //person
                var targetPerson = context.Person_tb.Single(s => s.PersonID.Equals(person.PersonID));

                // Fields are copied one by one onto the tracked row, so only these columns change;
                // the row must exist, because Single above throws otherwise.
                targetPerson.AddressHome = person.AddressHome;
                targetPerson.BirthDay = person.BirthDay;
                targetPerson.City = person.City;
                targetPerson.CodeCity1 = person.CodeCity1;
                targetPerson.CodeCity2 = person.CodeCity2;
                targetPerson.CodeMelli = person.CodeMelli;
                targetPerson.DateRegister = person.DateRegister;
                targetPerson.FirstName = person.FirstName;
                targetPerson.IsMarried = person.IsMarried;
                targetPerson.LastName = person.LastName;
                targetPerson.Mobile1 = person.Mobile1;
                targetPerson.Mobile2 = person.Mobile2;
                targetPerson.PicPath = person.PicPath;
                targetPerson.SignPath = person.SignPath;
                targetPerson.State = person.State;
                targetPerson.Tahsilat = person.Tahsilat;
                targetPerson.Telephone1 = person.Telephone1;
                targetPerson.Telephone2 = person.Telephone2;
                targetPerson.TimeRegister = person.TimeRegister;
                targetPerson.MadrakID = person.MadrakID;
                targetPerson.IsMan = person.IsMan;

                //norrelin
                var deleteSemats = context.Norrelin_tb.Where(w => w.PersonID == person.PersonID);
                // First every position held by this person is released by setting its PersonID to
                // null, then each position in semats is assigned to the person; a position in both
                // lists keeps the person, because the second loop runs last.
                foreach (var itm in deleteSemats)
                {
                    var target = context.Norrelin_tb.Single(w => w.NorrelinID == itm.NorrelinID);
                    target.PersonID = null;

                }
                foreach (Norrelin_tb itm in semats)
                {
                    // Single throws when a passed NorrelinID does not exist, which ends the edit
                    // before anything is saved.
                    var target = context.Norrelin_tb.Single(p => p.NorrelinID == itm.NorrelinID);
                    target.PersonID = person.PersonID;


                }
                //user

                var tagetUser = context.User_tb.SingleOrDefault(s => s.PersonID == (targetPerson.PersonID));
                // The person's existing user row is deleted and the passed user, if any, is
                // inserted, so passing null leaves the person with no user.
                if (tagetUser != null)
                    context.User_tb.Remove(tagetUser);
                if (user != null)
                    context.User_tb.Add(user);
                // The files are changed only once the person is saved, as FileDataDelete and
                // FileDataDAL.Add run at once.
                context.SaveChanges();
                //delete old docs
                if (oldDocument != null)
                    context.FileDataDelete(oldDocument.Id);

                // add new docs
                if (newDocument != null)
                {
                    // The person's key already exists for an edit, so it is taken straight from
                    // the passed person.
                    newDocument.RequestID = person.PersonID;
                    newDocument.RequestType = "پرسنل";
                    FileDataDAL.Add(newDocument);
                }

                // delete old signs
                if (oldSign != null)
                    context.FileDataDelete(oldSign.Id);

                // add new signs
                if (newSign != null)
                {
                    newSign.RequestID = person.PersonID;
                    newSign.RequestType = "امضا";
                    FileDataDAL.Add(newSign);
                }
            }
        }
        /// <summary>
        /// A stub holding only PersonID is attached and removed, so the delete needs no prior read
        /// of the row.
        /// </summary>
        public static void RemovePerson(Person_tb person, FileData_tb oldDocument, FileData_tb oldSign)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    var targetPerson = new Person_tb
                    {
                        PersonID = person.PersonID
                    };
                    context.Person_tb.Attach(targetPerson);
                    context.Person_tb.Remove(targetPerson);
                    context.SaveChanges();

                    // The files go only once the person is gone, as FileDataDelete runs at once.
                    if (oldDocument != null)
                        context.FileDataDelete(oldDocument.Id);
                    if (oldSign != null)
                        context.FileDataDelete(oldSign.Id);
                }
            }
            catch (Exception)
            {
                // Any failure, including a person row that no longer exists or a failed file
                // delete, is replaced by a generic Persian message saying the delete failed, and
                // the original exception is not passed on.
                throw new Exception("عملیات حذف با مشکل مواجه شد.");
            }
        }
        public static Person_tb GetByID(int personID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Asset_MainAsset_tb1 is loaded eagerly with the person; Single throws when the ID
                // is missing, unlike GetPerson, which returns null.
                return context.Person_tb.Include("Asset_MainAsset_tb1").Single(s => s.PersonID.Equals(personID));
            }
        }
        public static List<Person_tb> GetBy(System.Linq.Expressions.Expression<Func<Person_tb, bool>> expression)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // The expression is translated to SQL by the provider, so it can use only members
                // that the provider can translate.
                return context.Person_tb.Where(expression).ToList();
            }
        }
        public static int GetMaxId()
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Any guards Max, which cannot return an int on an empty table; for example, IDs 3
                // and 7 give 7, and no rows give 0.
                return context.Person_tb.Any() ? context.Person_tb.Max(m => m.PersonID) : 0;
            }
        }
    }
}
