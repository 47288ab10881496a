/*
 * Exercises the CRM data classes against the database scoped by each fact's TestDatabase block. It
 * covers customers and companies with their pictures and memberships, activities with the messages
 * and reminders scheduled from them, the lookups activities use, and action types with their extra
 * columns and document. Helper factories build entities with fixed field values. SeedForActivities
 * inserts the people, status, action type, customer and message contact that activities refer to.
 * Files, messages and reminders are tied to their owner by a request ID plus a fixed request-type
 * string, and several checks confirm that only matching rows are touched.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DAL;
using DAL.Classes.Asset;
using DAL.Classes.CRM;
using DAL.Classes.FileData;
using DAL.Remidner;
using Xunit;

namespace Backend.Tests
{
    public class CrmTests
    {
        /// <summary>
        /// Builds an enabled customer owned by person 1 with a fixed family name, mobile and
        /// registration date; only the first name varies.
        /// </summary>
        private static CRM_Customer_tb Customer(string name) =>
            new CRM_Customer_tb { Name = name, Family = "Rezaei", Mobile1 = "09121234567", RegisterDate = "1403/02/01", PersonID = 1, Enable = true };

        /// <summary>
        /// Builds a one-byte file with a new GUID and a .jpg postfix, used as a customer picture or
        /// action-type document.
        /// </summary>
        private static FileData_tb Picture(string name) => new FileData_tb { FileID = Guid.NewGuid(), Name = name, Postfix = ".jpg", FileData = new byte[] { 1 } };

        [Fact]
        public void CustomersAndCompaniesAreKept()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // AddNew returns the saved entity, so its generated ID can serve as a foreign key
                // right away.
                CRM_HowLead_tb web = CRMHowLeadDAL.AddNew(new CRM_HowLead_tb { Title = "Web" });
                CRM_TypeOwner_tb privately = CRMTypeOwnerDAL.AddNew(new CRM_TypeOwner_tb { Title = "Private" });
                // The second argument is an optional picture; passing null stores none.
                CRM_Customer_tb ali = CRMCustomerDAL.AddNew(Customer("Ali"), null);
                CRM_Customer_tb reza = Customer("Reza");
                reza.HowLead = web.ID;
                reza.LeaderPerson = 2;
                reza = CRMCustomerDAL.AddNew(reza, Picture("face"));
                // Customers get IDs 1 and 2 in insert order, and the picture is stored under the
                // customer ID with the customer request-type string.
                Assert.Equal(new[] { 1, 2 }, new[] { ali.CustomerID, reza.CustomerID });
                Assert.Equal("face", Assert.Single(FileDataDAL.GetbyRequestID(reza.CustomerID, "مشتری")).Name);
                // GetAll flattens the lead source title and the leader person's first name. The
                // company part is empty because this customer has no company.
                Assert.Equal("Reza|Web|Sara|", CRMCustomerDAL.GetAll().Where(c => c.CustomerID == 2).Select(c => c.Name + "|" + c.TitleHowLead + "|" + c.NameLeaderPerson + "|" + c.CompanyName).Single());

                reza.City = "Tehran";
                // Edit takes the customer, its current picture and a replacement; afterwards only
                // the new picture remains.
                CRMCustomerDAL.Edit(reza, FileDataDAL.GetbyRequestID(2, "مشتری").Single(), Picture("new face"));
                Assert.Equal("Tehran", CRMCustomerDAL.Get(2).City);
                Assert.Equal("new face", Assert.Single(FileDataDAL.GetbyRequestID(2, "مشتری")).Name);

                var acme = new CRM_Company_tb { Name = "Acme", TypeOwner = privately.ID, PersonID = 1 };
                // Adding a company with customers in its collection sets their CompanyID to the
                // new company.
                acme.CRM_Customer_tb.Add(CRMCustomerDAL.Get(1));
                acme = CRMCompanyDAL.AddNew(acme);
                Assert.Equal(acme.CompanyID, CRMCustomerDAL.Get(1).CompanyID);
                CRM_Company_tb listed = Assert.Single(CRMCompanyDAL.GetAll());
                Assert.Equal("Private", listed.TitleTypeOwner);
                Assert.Equal("Ali", Assert.Single(listed.CRM_Customer_tb).Name);

                CRM_Company_tb edited = CRMCompanyDAL.Get(acme.CompanyID);
                edited.City = "Karaj";
                edited.TypeOwner = null;
                // Edit takes the company, the customers to attach and the customers to detach.
                // Customer 2 joins and customer 1 leaves, so customer 1's CompanyID becomes null,
                // and the null TypeOwner is listed as an empty title.
                CRMCompanyDAL.Edit(edited, new List<CRM_Customer_tb> { CRMCustomerDAL.Get(2) }, new List<CRM_Customer_tb> { CRMCustomerDAL.Get(1) });
                Assert.Equal("Karaj", CRMCompanyDAL.Get(acme.CompanyID).City);
                Assert.Equal("", Assert.Single(CRMCompanyDAL.GetAll()).TitleTypeOwner);
                Assert.Equal(new int?[] { null, acme.CompanyID }, CRMCustomerDAL.GetAll().OrderBy(c => c.CustomerID).Select(c => c.CompanyID));

                // Removing the company detaches its remaining customer instead of deleting it.
                CRMCompanyDAL.Remove(CRMCompanyDAL.Get(acme.CompanyID));
                Assert.Empty(CRMCompanyDAL.GetAll());
                Assert.Null(CRMCustomerDAL.Get(2).CompanyID);

                // Removing a customer together with its picture deletes both, leaving only
                // customer 1.
                CRMCustomerDAL.Remove(CRMCustomerDAL.Get(2), FileDataDAL.GetbyRequestID(2, "مشتری").Single());
                Assert.Equal("Ali", Assert.Single(CRMCustomerDAL.GetAll()).Name);
                Assert.Empty(FileDataDAL.GetbyRequestID(2, "مشتری"));
                Assert.Null(CRMCustomerDAL.Get(2));
            }
        }

        /// <summary>
        /// Seeds status 1, action type 2, customer 1 and message contact 1 for the activity facts.
        /// The send-type and message-status rows with ID 1, which the Sms helper refers to, are
        /// written with raw SQL. Returns a separate instance with the contact's key and values,
        /// including the registration time of the saved object.
        /// </summary>
        private static Sms_Contact_tb SeedForActivities()
        {
            People.AddTwoWithUsers();
            CRMStatusDAL.AddNew(new CRM_Status_tb { Title = "Open", PersonID = 1 });
            CRMTypeActionDAL.AddNew(new CRM_TypeAction_tb { ActionID = 2, Name = "Call", PersonID = 1 }, new List<CRM_CustomerMoreColumn_tb>(), null);
            CRMCustomerDAL.AddNew(Customer("Ali"), null);
            var contact = new Sms_Contact_tb { ContactID = 1, FirstName = "Ali", LastName = "Rezaei", Mobile = "09121234567", PersonID = 1, DateTimeRegister = DateTime.Now };
            using (var context = new AutomationEntities())
            {
                context.Database.ExecuteSqlCommand("INSERT INTO Sms_TypeSend_tb (ID, Title) VALUES (1, 'Now'); INSERT INTO Sms_Status_tb VALUES (1, 'Waiting');");
                context.Sms_Contact_tb.Add(contact);
                context.SaveChanges();
            }
            return new Sms_Contact_tb { ContactID = 1, FirstName = "Ali", LastName = "Rezaei", Mobile = "09121234567", PersonID = 1, DateTimeRegister = contact.DateTimeRegister };
        }

        /// <summary>
        /// The ID is read from the database when the object is built, as the current highest ID
        /// plus one, so each activity must be built after the previous one is saved. A CodeRelation
        /// of 0 asks for a new relation number, while passing an existing activity's number joins
        /// that activity.
        /// </summary>
        private static CRM_Performance_tb Activity(string title, int codeRelation = 0) =>
            new CRM_Performance_tb { ID = CRMPerformanceDAL.GetMaxID() + 1, Title = title, CustomerID = 1, TypeActionID = 2, StatusID = 1, PersonID = 1, RegisterDate = "1403/02/10", CodeRelation = codeRelation, Time = new TimeSpan(9, 30, 0) };

        /// <summary>
        /// Builds a message tied to activities by request type, starting and ending at start, with
        /// one log line for contact 1 in status 1.
        /// </summary>
        private static Sms_Sms_tb Sms(string title, DateTime start)
        {
            var sms = new Sms_Sms_tb { Title = title, Message = title, RequestType = "عملکرد", PersonID = 1, DateTimeRegister = DateTime.Now, StartDateTime = start, EndDateTime = start, TypeSend = 1 };
            sms.Sms_Logs_tb.Add(new Sms_Logs_tb { ContactID = 1, DateTimeMaturity = start, StatusID = 1, PersonID = 1 });
            return sms;
        }

        /// <summary>
        /// Builds a reminder with the same activity request type, starting and ending at start.
        /// </summary>
        private static Rem_Appointment_tb Reminder(string title, DateTime start) =>
            new Rem_Appointment_tb { AppID = Guid.NewGuid(), Title = title, RequestType = "عملکرد", StartDate = start, EndDate = start, PersonID = 1, StatusID = 1, DateRegister = DateTime.Now };

        [Fact]
        public void ActivitiesKeepTheirScheduledSmsAndReminders()
        {
            using (new TestDatabase())
            {
                // Each activity is saved with its messages, reminders and the contact the messages
                // go to. The call gets one past and one future message and reminder, which the
                // edit below treats differently.
                Sms_Contact_tb contact = SeedForActivities();
                DateTime past = DateTime.Now.AddDays(-2), future = DateTime.Now.AddDays(2);
                CRM_Performance_tb call = CRMPerformanceDAL.AddNew(Activity("Follow-up call"),
                    new List<Sms_Sms_tb> { Sms("sent", past), Sms("due", future) }, new List<Rem_Appointment_tb> { Reminder("was", past), Reminder("will", future) }, contact);
                CRM_Performance_tb visit = CRMPerformanceDAL.AddNew(Activity("Visit", call.CodeRelation), new List<Sms_Sms_tb>(), new List<Rem_Appointment_tb>(), contact);
                CRMPerformanceDAL.AddNew(Activity("Offer"), new List<Sms_Sms_tb>(), new List<Rem_Appointment_tb>(), contact);
                // Relation numbers: the call gets 1, the visit joins it with 1, and the offer,
                // passed 0, gets 2.
                Assert.Equal(new[] { 1, 1, 2 }, CRMPerformanceDAL.GetAll().OrderBy(a => a.ID).Select(a => a.CodeRelation));
                // GetAll resolves the status, action type and customer names and renders Time as
                // hours and minutes.
                Assert.Equal("Open|Call|Ali|09:30", CRMPerformanceDAL.GetAll().Where(a => a.ID == 1).Select(a => a.TitleStatus + "|" + a.TitleTypeAction + "|" + a.NameCustomer + "|" + a.PersianTime).Single());
                Assert.Equal(new[] { "Follow-up call", "Visit" }, CRMPerformanceDAL.GetByExpresion(a => a.CodeRelation == 1).Select(a => a.Title));
                Assert.Equal(2, visit.ID);
                Assert.Equal(3, CRMPerformanceDAL.GetMaxID());
                Assert.Equal(2, CRMPerformanceDAL.GetMaxCodeRelation());
                using (var context = new AutomationEntities())
                {
                    // AddNew sets RequestID 1 on both messages and both reminders of the first
                    // activity, as text for messages and as a number for reminders, and each
                    // message keeps its one log row.
                    Assert.Equal(new[] { "1", "1" }, context.Sms_Sms_tb.Select(s => s.RequestID).ToArray());
                    Assert.Equal(2, context.Sms_Logs_tb.Count());
                    Assert.Equal(new long?[] { 1, 1 }, context.Rem_Appointment_tb.Select(r => r.RequestID).ToArray());
                }

                call = CRMPerformanceDAL.Get(1);
                call.Result = "Agreed";
                // Edit with new lists replaces only the future schedule. The future message and
                // reminder are dropped, the past ones stay, and the new ones are added and linked
                // to the contact.
                CRMPerformanceDAL.Edit(call, new List<Sms_Sms_tb> { Sms("again", future.AddDays(1)) }, new List<Rem_Appointment_tb> { Reminder("later", future.AddDays(1)) }, contact);
                Assert.Equal("Agreed", CRMPerformanceDAL.Get(1).Result);
                using (var context = new AutomationEntities())
                {
                    Assert.Equal(new[] { "again", "sent" }, context.Sms_Sms_tb.Select(s => s.Title).OrderBy(t => t).ToArray());
                    Assert.Equal(new[] { "later", "was" }, context.Rem_Appointment_tb.Select(r => r.Title).OrderBy(t => t).ToArray());
                    Assert.Equal(1L, context.Sms_Sms_tb.Single(s => s.Title == "again").Sms_Contact_tb.Single().ContactID);
                }

                // Customer 1 is in use by an activity. Removing that activity deletes all its
                // messages, their logs and its reminders, past ones included.
                Assert.True(CRMPerformanceDAL.UsedFromCustomer(1));
                CRMPerformanceDAL.Remove(CRMPerformanceDAL.Get(1));
                Assert.Null(CRMPerformanceDAL.Get(1));
                using (var context = new AutomationEntities())
                {
                    Assert.Empty(context.Sms_Sms_tb);
                    Assert.Empty(context.Sms_Logs_tb);
                    Assert.Empty(context.Rem_Appointment_tb);
                }
            }
        }

        [Fact]
        public void ActivitiesGoWithoutAContactAndTheirRemovalSparesOtherRequestsMessagesAndReminders()
        {
            using (new TestDatabase())
            {
                // Activities can be added and edited with a null contact.
                SeedForActivities();
                DateTime future = DateTime.Now.AddDays(2);
                CRMPerformanceDAL.AddNew(Activity("Call"), new List<Sms_Sms_tb> { Sms("first", future) }, new List<Rem_Appointment_tb>(), null);
                CRM_Performance_tb call = CRMPerformanceDAL.Get(1);
                call.Result = "Agreed";
                CRMPerformanceDAL.Edit(call, new List<Sms_Sms_tb> { Sms("again", future) }, new List<Rem_Appointment_tb>(), null);
                Assert.Equal("Agreed", CRMPerformanceDAL.Get(1).Result);

                // A message and a reminder with the same RequestID 1 but other request-type
                // strings belong to other owners. Removing activity 1 must leave them, so matching
                // uses both the ID and the type.
                Sms_Sms_tb letter = Sms("letter", future);
                letter.SmsID = 100;
                letter.RequestID = "1";
                letter.RequestType = "پیغام";
                Rem_Appointment_tb task = Reminder("task", future);
                task.RequestID = 1;
                task.RequestType = "وظیفه";
                using (var context = new AutomationEntities())
                {
                    context.Sms_Sms_tb.Add(letter);
                    context.Rem_Appointment_tb.Add(task);
                    context.SaveChanges();
                }
                CRMPerformanceDAL.Remove(CRMPerformanceDAL.Get(1));
                using (var context = new AutomationEntities())
                {
                    Assert.Equal("letter", context.Sms_Sms_tb.Single().Title);
                    Assert.Equal("task", context.Rem_Appointment_tb.Single().Title);
                }
            }
        }

        [Fact]
        public void LookupsInUseAreReportedAndADuplicateStatusIsRefused()
        {
            using (new TestDatabase())
            {
                Sms_Contact_tb contact = SeedForActivities();
                // Seeds a product, a service and a second status; only the product is attached to
                // the sale below.
                CRM_Product_tb product = CRMProductDAL.AddNew(new CRM_Product_tb { Name = "Pump", PersonID = 1 });
                CRM_Service_tb service = CRMServiceDAL.AddNew(new CRM_Service_tb { Name = "Repair", PersonID = 1 });
                CRM_Status_tb closed = CRMStatusDAL.AddNew(new CRM_Status_tb { Title = "Closed", PersonID = 1 });
                Assert.False(CRMPerformanceDAL.UsedFromCustomer(1));
                CRM_Performance_tb sale = Activity("Sale");
                sale.ProductID = product.ID;
                CRMPerformanceDAL.AddNew(sale, new List<Sms_Sms_tb>(), new List<Rem_Appointment_tb>(), contact);
                // Each UsedFrom check reports whether any activity refers to the given customer,
                // status, product, service or action type, shown here for both used and unused
                // IDs.
                Assert.True(CRMPerformanceDAL.UsedFromCustomer(1));
                Assert.True(CRMPerformanceDAL.UsedFromStatus(1));
                Assert.False(CRMPerformanceDAL.UsedFromStatus(closed.StatusID));
                Assert.True(CRMPerformanceDAL.UsedFromProduct(product.ID));
                Assert.False(CRMPerformanceDAL.UsedFromService(service.ID));
                Assert.True(CRMPerformanceDAL.UsedFromTypeAction(2));
                Assert.Equal("Pump", CRMPerformanceDAL.GetAll().Single().TitleProduct);

                closed.Title = "Open";
                // Renaming status Closed to the existing title Open throws a plain Exception with
                // a fixed message, while a distinct title is accepted.
                Assert.Equal("وضعیت وارد شده تکراری است..", Assert.Throws<Exception>(() => CRMStatusDAL.Edit(closed)).Message);
                closed.Title = "Done";
                CRMStatusDAL.Edit(closed);
                Assert.Equal(new[] { "Done", "Open" }, CRMStatusDAL.GetAll().Select(s => s.Title).OrderBy(t => t));
                CRMStatusDAL.Remove(CRMStatusDAL.Get(closed.StatusID));
                Assert.Null(CRMStatusDAL.Get(closed.StatusID));

                // Products, services, lead sources and owner types are edited by changing the
                // returned entity and passing it back.
                product.Name = "Big pump";
                CRMProductDAL.Edit(product);
                service.Name = "Fast repair";
                CRMServiceDAL.Edit(service);
                Assert.Equal("Big pump|Fast repair", CRMProductDAL.Get(product.ID).Name + "|" + CRMServiceDAL.GetAll().Single().Name);
                CRMServiceDAL.Remove(service);
                Assert.Empty(CRMServiceDAL.GetAll());
                CRM_HowLead_tb web = CRMHowLeadDAL.AddNew(new CRM_HowLead_tb { Title = "Web" });
                web.Title = "Website";
                CRMHowLeadDAL.Edit(web);
                Assert.Equal("Website", CRMHowLeadDAL.Get(web.ID).Title);
                CRMHowLeadDAL.Remove(web);
                CRM_TypeOwner_tb owner = CRMTypeOwnerDAL.AddNew(new CRM_TypeOwner_tb { Title = "State" });
                owner.Title = "Public";
                CRMTypeOwnerDAL.Edit(owner);
                Assert.Equal("Public", Assert.Single(CRMTypeOwnerDAL.GetAll()).Title);
                CRMTypeOwnerDAL.Remove(owner);
                // Concat over object lets one assertion check that both lookup tables are empty.
                Assert.Empty(CRMHowLeadDAL.GetAll().Concat<object>(CRMTypeOwnerDAL.GetAll()));
            }
        }

        [Fact]
        public void ActionTypesKeepTheirColumnsAndDocument()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // Action types take their ActionID from the caller instead of generating it.
                // AddNew also receives the extra columns and an optional document.
                CRMTypeActionDAL.AddNew(new CRM_TypeAction_tb { ActionID = 3, Name = "Call", PersonID = 1 }, new List<CRM_CustomerMoreColumn_tb>(), null);
                CRM_TypeAction_tb visit = CRMTypeActionDAL.AddNew(new CRM_TypeAction_tb { ActionID = 4, Name = "Site visit", Service = true, PersonID = 1 },
                    new List<CRM_CustomerMoreColumn_tb> { new CRM_CustomerMoreColumn_tb { Name = "Km driven", PersonID = 1 }, new CRM_CustomerMoreColumn_tb { Name = "Fuel", PersonID = 1 } }, Picture("map"));
                Assert.Equal(4, CRMTypeActionDAL.Get(4).ActionID);
                // New columns are numbered 1 and 2, given Column1 and Column2 in order and linked
                // to the action type through TableID 4. The document is stored under ActionID 4
                // with the action-type request-type string.
                Assert.Equal(new[] { "1 Km driven Column1 4", "2 Fuel Column2 4" }, CRMMoreColumnDAL.GetAll().Select(c => c.ID + " " + c.Name + " " + c.ColumnCustomer + " " + c.TableID));
                Assert.Equal("map", FileDataDAL.GetOnebyRequestID(4, "نوع عملکرد").Name);

                // Edit applies each column by EntityState: column 1 is renamed, column 2 is
                // deleted and a new column is added. The new column gets ID 3 rather than reusing
                // 2 and takes TableID 4 from the action type, and the old document is replaced by
                // the new one.
                List<CRM_CustomerMoreColumn_tb> columns = CRMMoreColumnDAL.GetAll();
                columns[0].Name = "Km";
                columns[0].EntityState = EntityState.Modified;
                columns[1].EntityState = EntityState.Deleted;
                columns.Add(new CRM_CustomerMoreColumn_tb { Name = "Hours", ColumnCustomer = "Column3", PersonID = 1, EntityState = EntityState.Added });
                visit.Name = "Visit";
                CRMTypeActionDAL.Edit(visit, columns, FileDataDAL.GetOnebyRequestID(4, "نوع عملکرد"), Picture("new map"));
                Assert.Equal("Visit", CRMTypeActionDAL.Get(4).Name);
                Assert.Equal(new[] { "1 Km 4", "3 Hours 4" }, CRMMoreColumnDAL.GetAll().Select(c => c.ID + " " + c.Name + " " + c.TableID));
                Assert.Equal("new map", Assert.Single(FileDataDAL.GetbyRequestID(4, "نوع عملکرد")).Name);

                // An action type without a document is removed with null in place of the file.
                CRMTypeActionDAL.Remove(CRMTypeActionDAL.Get(3), null);
                Assert.Equal("Visit", Assert.Single(CRMTypeActionDAL.GetAll()).Name);
            }
        }

        [Fact]
        public void AnActionTypeThatIsNotSavedLeavesNoDocument()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // A second AddNew with the same ActionID 3 fails with DbUpdateException. The first
                // row stays unchanged, and the document passed with the failed call is not stored.
                CRMTypeActionDAL.AddNew(new CRM_TypeAction_tb { ActionID = 3, Name = "Call", PersonID = 1 }, new List<CRM_CustomerMoreColumn_tb>(), null);
                Assert.Throws<System.Data.Entity.Infrastructure.DbUpdateException>(() => CRMTypeActionDAL.AddNew(new CRM_TypeAction_tb { ActionID = 3, Name = "Visit", PersonID = 1 }, new List<CRM_CustomerMoreColumn_tb>(), Picture("map")));
                Assert.Equal("Call", CRMTypeActionDAL.Get(3).Name);
                Assert.Empty(FileDataDAL.GetbyRequestID(3, "نوع عملکرد"));
            }
        }

        [Fact]
        public void MoreColumnsAreAddedEditedAndAppliedByTheirState()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // GetMaxID returns 0 on an empty table.
                Assert.Equal(0, CRMMoreColumnDAL.GetMaxID());
                CRMMoreColumnDAL.AddNew(new CRM_CustomerMoreColumn_tb { Name = "Size", TableID = 4, ColumnCustomer = "Column1", PersonID = 1 });
                CRMMoreColumnDAL.AddNew(new CRM_CustomerMoreColumn_tb { Name = "Color", TableID = 4, ColumnCustomer = "Column2", ContentColumn = "Red,Blue", PersonID = 1 });
                Assert.Equal(2, CRMMoreColumnDAL.GetMaxID());
                // A column with ContentColumn values is reported with a list type string. Get
                // looks up by column ID and TableID, so column 2 under TableID 5 does not exist.
                Assert.Equal("لیست کشویی", CRMMoreColumnDAL.Get(2, 4).Type);
                Assert.Null(CRMMoreColumnDAL.Get(2, 5));

                CRM_CustomerMoreColumn_tb size = CRMMoreColumnDAL.Get(1, 4);
                size.Name = "Length";
                CRMMoreColumnDAL.Edit(size);
                Assert.Equal("Length", CRMMoreColumnDAL.Get(1, 4).Name);

                CRM_CustomerMoreColumn_tb color = CRMMoreColumnDAL.Get(2, 4);
                color.EntityState = EntityState.Deleted;
                size.Name = "Width";
                size.EntityState = EntityState.Modified;
                // Actions applies a mixed list by EntityState: column 1 is modified, column 2 is
                // deleted and two columns are added, which get IDs 3 and 4 rather than reusing 2.
                CRMMoreColumnDAL.Actions(new List<CRM_CustomerMoreColumn_tb> { size, color,
                    new CRM_CustomerMoreColumn_tb { Name = "Weight", TableID = 4, ColumnCustomer = "Column2", PersonID = 1, EntityState = EntityState.Added },
                    new CRM_CustomerMoreColumn_tb { Name = "Price", TableID = 4, ColumnCustomer = "Column3", PersonID = 1, EntityState = EntityState.Added } });
                Assert.Equal(new[] { "1 Width", "3 Weight", "4 Price" }, CRMMoreColumnDAL.GetAll().Select(c => c.ID + " " + c.Name));

                // Remove deletes only column 3 of TableID 4, leaving two columns.
                CRMMoreColumnDAL.Remove(CRMMoreColumnDAL.Get(3, 4));
                Assert.Equal(2, CRMMoreColumnDAL.GetAll().Count);
            }
        }
    }
}
