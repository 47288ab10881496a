/*
 * Reads and writes activity rows (CRM_Performance_tb) through Entity Framework, opening a new
 * AutomationEntities context in each method, so no tracked state is shared between calls. AddNew
 * and Edit also queue SMS messages and reminders for the activity: message IDs are numbered by
 * hand from SMSDAL.GetMaxID, and both messages and reminders get the activity's ID as RequestID.
 * Edit and Remove first mark the activity's existing messages and reminders for deletion, and one
 * SaveChanges then writes everything. The UsedFrom methods report whether any activity refers to a
 * given customer, status, product, service or action type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;

namespace DAL.Classes.Asset
{
    public class CRMPerformanceDAL
    {

        /// <summary>
        /// لیست تمام  عملکرد 
        /// </summary>
        /// <returns></returns>
        public static List<CRM_Performance_tb> GetAll()
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // AsEnumerable pulls every row into memory before projecting, because Entity
                // Framework cannot project into the mapped entity type inside a query; the
                // navigation lookups then run per row while the context is still open.
                // The list must be built before the using block ends, since the projection reads
                // navigation properties that need a live context.
                return ctx.CRM_Performance_tb
                    .AsEnumerable()
                    .Select(a => new CRM_Performance_tb
                    {
                        PersonID = a.PersonID,
                        TitleStatus = a.CRM_Status_tb.Title,
                        Title = a.Title,
                        ID = a.ID,
                        StatusID = a.StatusID,
                        Date = a.Date,
                        RegisterTime = a.RegisterTime,
                        RegisterDate = a.RegisterDate,
                        Column10 = a.Column10,
                        Column2 = a.Column2,
                        Column3 = a.Column3,
                        Column4 = a.Column4,
                        Column5 = a.Column5,
                        Column6 = a.Column6,
                        Column7 = a.Column7,
                        Column8 = a.Column8,
                        Column9 = a.Column9,
                        NamePerson = a.Person_tb.FirstName,
                        FamilyPerson = a.Person_tb.LastName,
                        NameCustomer = a.CRM_Customer_tb.Name,
                        FamilyCustomer = a.CRM_Customer_tb.Family,
                        EndDate = a.EndDate,
                        Column1 = a.Column1,
                        CodeRelation = a.CodeRelation,
                        CustomerID = a.CustomerID,
                        ProductID = a.ProductID,
                        PersonelComment = a.PersonelComment,
                        PublicComment = a.PublicComment,
                        ReminderDay = a.ReminderDay,
                        ReminderHour = a.ReminderHour,
                        ReminderRob = a.ReminderRob,
                        ReminderTwoDay = a.ReminderTwoDay,
                        Result = a.Result,
                        SMSDay = a.SMSDay,
                        SMSHour = a.SMSHour,
                        SMSRob = a.SMSRob,
                        SMSTwoDay = a.SMSTwoDay,
                        ServiceID = a.ServiceID,
                        Time = a.Time,
                        TitleService = a.CRM_Service_tb != null ? a.CRM_Service_tb.Name : "",
                        TitleTypeAction = a.CRM_TypeAction_tb.Name,
                        TypeActionID = a.TypeActionID,
                        TitleProduct = a.CRM_Product_tb != null ? a.CRM_Product_tb.Name : ""
                    }).ToList();
            }
        }

        /// <summary>
        /// Every row with this CustomerID is loaded with ToList and then tested with Any, so the
        /// result is true for one or more matching activities and false for none.
        /// </summary>
        public static bool UsedFromCustomer(int customerID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                var activities = ctx.CRM_Performance_tb.Where(x => x.CustomerID == customerID).ToList();

              
                if (activities.Any())
                {
                    return true;
                }
                return false;
            }

        }
        /// <summary>
        /// Same check as UsedFromCustomer, on StatusID.
        /// </summary>
        public static bool UsedFromStatus(int statusID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                var activities = ctx.CRM_Performance_tb.Where(x => x.StatusID == statusID).ToList();
                if (activities.Any())
                {
                    return true;
                }
                return false;
            }

        }
        /// <summary>
        /// Same check as UsedFromCustomer, on ProductID.
        /// </summary>
        public static bool UsedFromProduct(int productID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                var activities = ctx.CRM_Performance_tb.Where(x => x.ProductID == productID).ToList();


                if (activities.Any())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same check as UsedFromCustomer, on ServiceID.
        /// </summary>
        public static bool UsedFromService(int serviceID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                var activities = ctx.CRM_Performance_tb.Where(x => x.ServiceID == serviceID).ToList();

                if (activities.Any())
                {
                    return true;
                }
                return false;
            }

        }
        /// <summary>
        /// Same check as UsedFromCustomer, on TypeActionID.
        /// </summary>
        public static bool UsedFromTypeAction(int typeActionID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                var activities = ctx.CRM_Performance_tb.Where(x => x.TypeActionID == typeActionID).ToList();


                if (activities.Any())
                {
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// لیست عملکرد های بر اساس عبارت لامبدا
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static List<CRM_Performance_tb> GetByExpresion(Expression<Func<CRM_Performance_tb, bool>> predicate)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Entity Framework translates the predicate to SQL, so it may use only expressions
                // the provider can translate. Unlike GetAll, the display fields such as
                // TitleStatus and NamePerson are not filled here, and the context is disposed on
                // return.
                return ctx.CRM_Performance_tb.Where(predicate).ToList();
            }
        }

        /// <summary>
        /// گرفتن یک عملکرد خاص
        /// </summary>
        /// <param name="entityID"></param>
        /// <returns></returns>
        public static CRM_Performance_tb Get(int entityID)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // SingleOrDefault returns null when no row has this ID and throws if more than one
                // does.
                return ctx.CRM_Performance_tb.SingleOrDefault(x => x.ID.Equals(entityID));
            }
        }

        public static int GetMaxID()
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // Max over an empty table throws for a non-nullable int result, so the empty case
                // is answered first with 0.
                if (ctx.CRM_Performance_tb.Any())
                {
                    return ctx.CRM_Performance_tb.Max(x => x.ID);
                }
                else
                {
                    return 0;
                }
            }
        }

        //آخرین مقدار کد کد رابطه برای عملکرد بعدی
        public static int GetMaxCodeRelation()
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {
                // The empty table gives 0, so the first activity gets CodeRelation 1 in AddNew.
                if (ctx.CRM_Performance_tb.Any())
                {
                    return ctx.CRM_Performance_tb.Max(x => x.CodeRelation);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// ایجاد عملکرد جدید
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>برگرداندن عملکرد ساخته شده</returns>
        public static CRM_Performance_tb AddNew(CRM_Performance_tb entity, List<Sms_Sms_tb> smsList, List<Rem_Appointment_tb> reminders, Sms_Contact_tb contact)
        {
            try
            {
                using (AutomationEntities ctx = new AutomationEntities())
                {
                    // A CodeRelation of 0 means none was given, so the next free code is taken
                    // from the current maximum: with a highest code of 41 the new activity gets
                    // 42. GetMaxCodeRelation reads through its own context, not through ctx.
                    if (entity.CodeRelation == 0)
                    {
                        entity.CodeRelation = GetMaxCodeRelation() + 1;
                    }

                    // Add returns the same instance, now tracked as Added, and the activity row is
                    // written only at the SaveChanges below.
                    var newEntity = ctx.CRM_Performance_tb.Add(entity);
                    // The counter starts at the current highest SMS ID, and the pre-increment
                    // below gives each message the next value. For example, with a maximum of 100,
                    // two messages get 101 and 102.
                    long pishoidSms = DAL.Classes.SMS.SMSDAL.GetMaxID();
                    //ما که نمی خواهیم مطمئن شویم باید ثبت شود برای همین اش شماره را دستی می گذاریم 
                    foreach (var sms in smsList)
                    {
                        sms.SmsID = ++pishoidSms;
                        // RequestID on messages is a string, so the activity ID is stored as its
                        // text.
                        sms.RequestID = entity.ID.ToString();
                        // Contacts already on the message are dropped, so it ends up linked to the
                        // given contact or to none.
                        sms.Sms_Contact_tb.Clear();
                        // Each message is linked to the single given contact, if any, which is
                        // attached as existing so it is not inserted again.
                        if (contact != null)
                        {
                            sms.Sms_Contact_tb.Add(contact);
                            ctx.Set<Sms_Contact_tb>().Attach(contact);
                        }
                        foreach (var log in sms.Sms_Logs_tb)
                        {
                            // The counter has already been raised for this message, so every log
                            // row gets its message's ID.
                            log.SmsID = pishoidSms;
                        }
                        ctx.Sms_Sms_tb.Add(sms);

                    }

                    // smsList and reminders must not be null, because the foreach and Any would
                    // throw, but either may be empty.
                    if (reminders.Any())
                    {
                        foreach (var rem in reminders)
                        {
                            // Reminders store the activity ID as an int, unlike the string
                            // RequestID on messages.
                            rem.RequestID = entity.ID;
                        }

                        ctx.Rem_Appointment_tb.AddRange(reminders);
                    }

                    // One SaveChanges writes the activity, its messages and its reminders
                    // together. Entity Framework runs it in a single transaction, so a failure
                    // writes none of them.
                    ctx.SaveChanges();
                    return newEntity;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Each failing entity and each of its invalid properties is written to the
                // console. The bare throw then passes the original exception on to the caller.
                foreach (var validationErrors in dbEx.EntityValidationErrors)
                {
                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        validationErrors.Entry.Entity.GetType().Name, validationErrors.Entry.State);

                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                            validationError.PropertyName, validationError.ErrorMessage);
                    }
                }

                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Edit replaces the activity's pending messages and reminders. It deletes those scheduled
        /// after now, adds the given lists, and saves the activity as fully modified.
        /// </summary>
        public static CRM_Performance_tb Edit(CRM_Performance_tb entity, List<Sms_Sms_tb> smsList, List<Rem_Appointment_tb> reminders, Sms_Contact_tb contact)
        {
            try
            {
                using (AutomationEntities ctx = new AutomationEntities())
                {
                    Sms_Contact_tb cont = null;

                    // With a null contact, cont stays null and the new messages below are linked
                    // to no contact.
                    if (contact != null)
                        cont = ctx.Sms_Contact_tb.FirstOrDefault(x => x.ContactID == contact.ContactID);




                    // Only messages whose RequestType contains the activity marker and whose
                    // StartDateTime is later than now are deleted. Messages at or before now stay.
                    var smses = ctx.Sms_Sms_tb.Where(x => x.RequestID == entity.ID.ToString() && x.RequestType.Contains("عملکرد") && x.StartDateTime > DateTime.Now);

                    // smses is a query and is never null. Any and the foreach each run it against
                    // the database, and RemoveRange marks the returned rows Deleted.
                    if (smses != null && smses.Any())
                    {
                        foreach (var sm in smses)
                        {
                            ctx.Sms_Sms_tb.Attach(sm);
                        }


                        ctx.Sms_Sms_tb.RemoveRange(smses);

                    }


                    // Reminders are chosen the same way: this activity's ID, the activity marker,
                    // and a StartDate later than now.
                    var rems = ctx.Rem_Appointment_tb.Where(x => x.RequestID == entity.ID &&
                        x.RequestType.Contains("عملکرد") &&
                        x.StartDate > DateTime.Now);

                    if (rems != null && rems.Any())
                    {
                        foreach (var rem in rems)
                        {
                            ctx.Rem_Appointment_tb.Attach(rem);
                        }


                        ctx.Rem_Appointment_tb.RemoveRange(rems);
                    }

                    // Unlike AddNew, the counter starts one above the maximum and is still
                    // pre-incremented. With a maximum of 100, the first new message gets 102, the
                    // next 103.
                    long pishoid = DAL.Classes.SMS.SMSDAL.GetMaxID() + 1;

                    if (smsList.Any())
                    {
                        foreach (var sms in smsList)
                        {
                            sms.SmsID = ++pishoid;
                            sms.RequestID = entity.ID.ToString();
                            sms.Sms_Contact_tb.Clear();
                            // cont was loaded by this context, so it is already tracked when
                            // linked. When contact is null or no row matches its ContactID, new
                            // messages get no contact.
                            if (cont != null)
                            {
                                ctx.Set<Sms_Contact_tb>().Attach(cont);
                                sms.Sms_Contact_tb.Add(cont);
                            }

                            foreach (var log in sms.Sms_Logs_tb)
                            {
                                // Log rows take the ID just given to their message.
                                log.SmsID = pishoid;
                            }
                        }

                        ctx.Sms_Sms_tb.AddRange(smsList);
                    }

                    if (reminders.Any())
                    {
                        foreach (var rem in reminders)
                        {
                            rem.RequestID = entity.ID;
                        }

                        ctx.Rem_Appointment_tb.AddRange(reminders);
                    }


                    // Attach followed by Modified marks every scalar property as changed, so the
                    // whole row is overwritten with the passed values. The entity must therefore
                    // carry every column, not only the edited ones.
                    ctx.CRM_Performance_tb.Attach(entity);
                    ctx.Entry(entity).State = EntityState.Modified;


                    // Deletions, new messages and reminders, and the activity update are all
                    // written by this one SaveChanges.
                    ctx.SaveChanges();
                    return entity;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Validation errors are printed per entity and property, then rethrown unchanged
                // with throw.
                foreach (var validationErrors in dbEx.EntityValidationErrors)
                {
                    Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        validationErrors.Entry.Entity.GetType().Name, validationErrors.Entry.State);

                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                            validationError.PropertyName, validationError.ErrorMessage);
                    }
                }

                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// حذف یک اطلاعات
        /// </summary>
        /// <param name="entity"></param>
        public static void Remove(CRM_Performance_tb entity)
        {
            using (AutomationEntities ctx = new AutomationEntities())
            {


                // Deletion removes every message of this activity, past and future; as in Edit,
                // RequestType keeps messages of other requests with the same RequestID.
                var sms = ctx.Sms_Sms_tb.Where(x => x.RequestID == entity.ID.ToString() && x.RequestType.Contains("عملکرد"));

                // As in Edit, the query is never null, and each enumeration queries the database
                // again.
                if (sms != null && sms.Any())
                {
                    foreach (var sm in sms)
                    {
                        ctx.Sms_Sms_tb.Attach(sm);
                    }


                    ctx.Sms_Sms_tb.RemoveRange(sms);

                }


                // All reminders of this activity are removed, whatever their date.
                var rems = ctx.Rem_Appointment_tb.Where(x => x.RequestID == entity.ID && x.RequestType.Contains("عملکرد"));

                if (rems != null && rems.Any())
                {
                    foreach (var rem in rems)
                    {
                        ctx.Rem_Appointment_tb.Attach(rem);
                    }


                    ctx.Rem_Appointment_tb.RemoveRange(rems);
                }




                // Attach needs only the entity's key to be set. The related messages and reminders
                // are marked Deleted before the activity, and one SaveChanges removes them all.
                ctx.CRM_Performance_tb.Attach(entity);
                ctx.CRM_Performance_tb.Remove(entity);
                ctx.SaveChanges();
            }
        }
    }
}
