/*
 * Reads and writes Sms_Contact_tb rows through DbDAL<AutomationEntities>. A contact links an
 * owner, PersonID, to a chosen person, SelectContactID. Every method opens its own context through
 * GetContext and disposes it in a using block, so no context is shared between calls. New
 * ContactIDs are assigned in code, counting on from the largest existing id.
 */
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Classes;
using DAL.Classes.Sms;
using System.Data.Entity.Infrastructure;

namespace BIL
{
    public static class ContactBIL
    {
        #region Private Methods
        /// <summary>
        /// Returns a new context each time; the caller owns it and must dispose it.
        /// </summary>
        private static DbDAL<AutomationEntities> GetContext()
        {
            return new DbDAL<AutomationEntities>();
        }
        #endregion

        #region Exist and Query Based
        /// <summary>
        /// بررسي نمودن وجود فردي در مخاطبين فردي ديگر
        /// </summary>
        /// <param name="currentPersonID">شماره فردي كه مي خواهد وجود فردي ديگر را در مخاطبينش بررسي كند</param>
        /// <param name="personID">شماره فردي كه مورد بررسي قرار گرفته</param>
        /// <returns></returns>
        public static bool ExistPerson(int currentPersonID, int personID)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                IQueryable<Sms_Contact_tb> query = dbContext.Query<Sms_Contact_tb>();
                // True only for the pair owner = currentPersonID and chosen = personID; the
                // reverse pairing is not checked.
                return query.Any(a => a.SelectContactID == personID &&a.PersonID==currentPersonID);
            }
        }

        public static List<Sms_Contact_tb> GetAllContacts(int personID)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                // ToList runs the query before the using block disposes the context.
                return dbContext.GetIncluding<Sms_Contact_tb>(w => w.Sms_Group_tb).Where(w => w.PersonID == personID).ToList();
            }
        }



        public static Sms_Contact_tb GetContact(long contactID)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                return dbContext.GetSingleBy<Sms_Contact_tb>(w => w.ContactID == contactID);
            }
        }


        public static Sms_Contact_tb GetContactByPeson(int currentPersonID, int personID)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                // Looks up the same owner and chosen pair that ExistPerson tests.
                return dbContext.GetSingleBy<Sms_Contact_tb>(w => w.SelectContactID == personID && w.PersonID == currentPersonID);
            }
        }


        #endregion

        #region Add,Edit,Delete
        public static void AddContact(List<Sms_Contact_tb> contacts)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                IQueryable<Sms_Contact_tb> query = dbContext.Query<Sms_Contact_tb>();
                // Ids continue from the largest ContactID, or from 0 on an empty table. With a
                // maximum of 17 and three contacts, the new ids are 18, 19 and 20.
                long id = query.Any() ? query.Max(m => m.ContactID) : 0;
                for (int i = 0; i < contacts.Count; i++)
                {
                    contacts[i].ContactID = ++id;
                    dbContext.Add<Sms_Contact_tb>(contacts[i]);
                }
                // All contacts are added first and then saved with a single Save call.
                dbContext.Save<List<DAL.Sms_Contact_tb>>(contacts);
            }
        }
        public static void AddContact(Sms_Contact_tb newContact)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                IQueryable<Sms_Contact_tb> query = dbContext.Query<Sms_Contact_tb>();
                // With a maximum of 17 the contact gets 18; an empty table gives 1.
                long id = query.Any() ? query.Max(m => m.ContactID) : 0;

                newContact.ContactID = ++id;
                dbContext.Add<Sms_Contact_tb>(newContact);

                dbContext.Save<Sms_Contact_tb>(newContact);
            }
        }
        public static void EditContact(Sms_Contact_tb contact)
        {
            try
            {
                using (DbDAL<AutomationEntities> dbContext = GetContext())
                {
                    dbContext.Update<Sms_Contact_tb>(contact);
                    dbContext.Save<Sms_Contact_tb>(contact);
                }
            }
            catch (DbUpdateException)
            {
                // DbUpdateException is rethrown unchanged with its original stack trace.
                throw;
            }
        }

        public static void DeleteContact(Sms_Contact_tb contact)
        {
            using (DbDAL<AutomationEntities> dbContext = GetContext())
            {
                // Only ContactID is copied into the object passed to Delete, so the given contact
                // supplies just the key.
                dbContext.Delete<Sms_Contact_tb>(new Sms_Contact_tb() { ContactID = contact.ContactID });
                dbContext.Save<Sms_Contact_tb>(contact);
            }
        }

        #endregion


    }
}
