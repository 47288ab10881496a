/*
 * Reads and writes asset log rows, each recording one action that links a set of assets to a
 * deliverer and a receiver. It also keeps each asset's Person_tb1 collection in step with that
 * action. Every method opens its own AutomationEntities context and finishes its work, including
 * materializing results, before disposing it. AddNew applies an action's effect by ActionTypeID (1
 * adds the receiver, 2 removes the deliverer, 3 does both), Remove undoes it, and Edit reconciles
 * old and new effects asset by asset. Assets are always matched by Code, and each write ends in a
 * single SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Classes.Asset
{
    public class LogDAL
    {
        static Func<Asset_Log_tb, Asset_Log_tb> ats;
        //بازیابی همه موجودیت ها
        public static List<Asset_Log_tb> GetAll()
        {
            using (AutomationEntities DLEntities = new AutomationEntities())
            {
                // AsEnumerable moves the projection into memory, because Entity Framework cannot
                // construct an entity type inside a LINQ to Entities query. The display fields are
                // filled in plain object code: names come from Person_tb and Person_tb2, and
                // TypeAction from Asset_TypeAction_tb. ToList finishes while the context is still
                // open, so those related rows can still be read.
                return DLEntities.Asset_Log_tb.AsEnumerable().Select(a => new Asset_Log_tb()
                {
                    ID = a.ID,
                    DeliveryID = a.DeliveryID,
                    DateRegister=a.DateRegister,
                    Date=a.Date,
                    TimeRegister=a.TimeRegister,
                    PersonID=a.PersonID,
                    Comment=a.Comment,
                    ActionTypeID=a.ActionTypeID,
                    DeliveryFamily=a.Person_tb.LastName,
                    DeliveryName=a.Person_tb.FirstName,
                    ReceiverFamily=a.Person_tb2.LastName,
                    ReceiverName=a.Person_tb2.FirstName,
                    TypeAction=a.Asset_TypeAction_tb.Type,
                    Asset_MainAsset_tb = a.Asset_MainAsset_tb,
                    NumberRequest=a.NumberRequest,
                    Time=a.Time,
                    ReceiverID=a.ReceiverID
                }
                ).ToList();
            }
        }

        /// <summary>
        /// Returns the largest log ID, or 0 when the table is empty.
        /// </summary>
        public static int GetMaxID()
        {
            using (AutomationEntities DLEntities = new AutomationEntities())
            {
                // The Any check is needed because Max over an empty set has no int value to return
                // and throws. With IDs 3, 7 and 12 the result is 12.
                if (DLEntities.Asset_Log_tb.Any())
                {
                    return DLEntities.Asset_Log_tb.Max(x => x.ID);
                }
                else
                {
                    return 0;
                }
            }
        }

        //بازیابی یک موجودیت با شماره شناسه آن
        public static Asset_Log_tb Get(int entityID)
        {
            using (AutomationEntities DLEntities = new AutomationEntities())
            {
                // SingleOrDefault gives null when no row has this ID and throws if several do.
                // Include loads the linked assets eagerly, so they stay readable after the context
                // is disposed, which Remove needs from the entity it is given.
                return DLEntities.Asset_Log_tb.Include("Asset_MainAsset_tb").SingleOrDefault(x => x.ID.Equals(entityID));
            }
        }

        //ایحاد یک موجودیت جدید
        public static Asset_Log_tb AddNew(Asset_Log_tb entity,List<Asset_MainAsset_tb> list)
        {
            try
            {
                using (AutomationEntities DLEntities = new AutomationEntities())
                {
                    // DbSet.Add returns the same instance it is given, so the caller gets back its
                    // own entity, now tracked as added.
                    var AddedItem = DLEntities.Asset_Log_tb.Add(entity);
                    // Single throws if either person ID has no row, and this happens before
                    // anything is saved.
                    var receiver = DLEntities.Person_tb.Single(s => s.PersonID == entity.ReceiverID);
                    var deliverer = DLEntities.Person_tb.Single(s => s.PersonID == entity.DeliveryID);
                    foreach (var item in list)
                    {
                        // Each asset is looked up by Code in this context, and the list items are
                        // used only for that Code. A missing or duplicated code throws.
                        var asset = DLEntities.Asset_MainAsset_tb.Single(s => s.Code == item.Code);
                        asset.Asset_Log_tb.Add(entity);
                        // Example: with ActionTypeID 3 and assets A and B, both get this log, and
                        // each loses the deliverer and gains the receiver in Person_tb1. Any other
                        // type value only links the log.
                        if (entity.ActionTypeID == 1)
                        {
                            asset.Person_tb1.Add(receiver);
                        }
                        else if (entity.ActionTypeID == 2)
                        {
                            asset.Person_tb1.Remove(deliverer);
                        }
                        else if (entity.ActionTypeID == 3)
                        {

                            asset.Person_tb1.Remove(deliverer);
                            asset.Person_tb1.Add(receiver);
                        }
                    }
                    // One SaveChanges writes the log, the links and the holder changes together,
                    // so a failure leaves none of them stored.
                    DLEntities.SaveChanges();

                    return AddedItem;
                }
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        //ویرایش یک موجودیت
        public static Asset_Log_tb Edit(Asset_Log_tb entity,List<Asset_MainAsset_tb> list)
        {
            using (AutomationEntities DLEntities = new AutomationEntities())
            {
                // oldReceiver and oldDeliverer are the stored receiver and deliverer, newReceiver
                // and newDeliverer the new ones; they must be read before the fields below are
                // overwritten.
                var item = DLEntities.Asset_Log_tb.Single(s => s.ID.Equals(entity.ID));
                var oldReceiver=DLEntities.Person_tb.Single(s => s.PersonID == item.ReceiverID);
                var oldDeliverer = DLEntities.Person_tb.Single(s => s.PersonID == item.DeliveryID);
                var newReceiver = DLEntities.Person_tb.Single(s => s.PersonID == entity.ReceiverID);
                var newDeliverer = DLEntities.Person_tb.Single(s => s.PersonID == entity.DeliveryID);
                item.ID = entity.ID;
                item.Comment = entity.Comment;
                item.DateRegister = entity.DateRegister;
                item.TimeRegister = entity.TimeRegister;
                item.ActionTypeID = entity.ActionTypeID;
                item.Date = entity.Date;
                item.DeliveryID = entity.DeliveryID;
                item.NumberRequest = entity.NumberRequest;
                item.PersonID = entity.PersonID;
                item.Time = entity.Time;
                item.ReceiverID = entity.ReceiverID;
                // The branch is chosen by the new ActionTypeID, since item was overwritten above.
                // Each list item's EntityState says how it relates to this log, and items in any
                // other state are skipped. Added assets get the log and the new effect. Deleted
                // ones lose the log and have the effect reversed. Unchanged ones swap the old
                // person for the new one. Example: if the receiver changes from P to Q, an
                // unchanged asset ends with Q in place of P.
                if (item.ActionTypeID == 1)
                {
                    foreach (var a in list)
                    {

                        var asset = DLEntities.Asset_MainAsset_tb.Single(s => s.Code == a.Code);

                        if (a.EntityState == System.Data.Entity.EntityState.Added)
                        {
                            asset.Asset_Log_tb.Add(item);//add
                            asset.Person_tb1.Add(newReceiver);
                        }
                        else if (a.EntityState == System.Data.Entity.EntityState.Deleted)
                        {
                            asset.Asset_Log_tb.Remove(item);
                            asset.Person_tb1.Remove(oldReceiver);
                        }
                        else if (a.EntityState == System.Data.Entity.EntityState.Unchanged)
                        {
                            asset.Person_tb1.Remove(oldReceiver);
                            asset.Person_tb1.Add(newReceiver);
                        }
                    }
                }
                // For type 2 the effect is the deliverer losing the asset. So an Added asset drops
                // newDeliverer, and a Deleted one is handed back to oldDeliverer.
                if (item.ActionTypeID == 2)
                {
                    foreach (var a in list)
                    {

                        var asset = DLEntities.Asset_MainAsset_tb.Single(s => s.Code == a.Code);

                        if (a.EntityState == System.Data.Entity.EntityState.Added)
                        {
                            asset.Asset_Log_tb.Add(item);//add
                            asset.Person_tb1.Remove(newDeliverer);
                        }
                        else if (a.EntityState == System.Data.Entity.EntityState.Deleted)
                        {
                            asset.Asset_Log_tb.Remove(item);
                            asset.Person_tb1.Add(oldDeliverer);
                        }
                        else if (a.EntityState == System.Data.Entity.EntityState.Unchanged)
                        {
                            // A kept asset goes back to the old deliverer and is taken from the
                            // new one.
                            asset.Person_tb1.Add(oldDeliverer);
                            asset.Person_tb1.Remove(newDeliverer);
                        }
                    }
                }
                if (item.ActionTypeID == 3)
                {
                    foreach (var a in list)
                    {

                        var asset = DLEntities.Asset_MainAsset_tb.Single(s => s.Code == a.Code);

                        if (a.EntityState == System.Data.Entity.EntityState.Added)
                        {
                            asset.Asset_Log_tb.Add(item);//add
                            // Remove before Add, as in AddNew, so the holder stays set when
                            // deliverer and receiver are the same person.
                            asset.Person_tb1.Remove(newDeliverer);
                            asset.Person_tb1.Add(newReceiver);
                        }
                        else if (a.EntityState == System.Data.Entity.EntityState.Deleted)
                        {
                            asset.Asset_Log_tb.Remove(item);
                            // Undoing a transfer takes the asset from the old receiver and returns
                            // it to the old deliverer.
                            asset.Person_tb1.Remove(oldReceiver);
                            asset.Person_tb1.Add(oldDeliverer);
                        }
                        else if (a.EntityState == System.Data.Entity.EntityState.Unchanged)
                        {
                            // A kept asset only moves from oldReceiver to newReceiver, and the
                            // deliverer side is left as it is.
                            asset.Person_tb1.Remove(oldReceiver);
                            asset.Person_tb1.Add(newReceiver);
                        }
                    }
                }
                // Field updates, log links and holder changes are saved in one call.
                DLEntities.SaveChanges();

                return item;
            }
        }

        //حذف یک موجودیت
        public static void Remove(Asset_Log_tb entity)
        {
            using (AutomationEntities DLEntities = new AutomationEntities())
            {
                var receiver = DLEntities.Person_tb.Single(s => s.PersonID == entity.ReceiverID);
                var deliverer = DLEntities.Person_tb.Single(s => s.PersonID == entity.DeliveryID);
                // The asset list comes from the passed entity, so it must have Asset_MainAsset_tb
                // loaded, as Get and GetBy do. ToList throws on a null collection.
                var assets=entity.Asset_MainAsset_tb.ToList();
                foreach (var ass in assets)
                {
                    var asset = DLEntities.Asset_MainAsset_tb.Single(s => s.Code == ass.Code);
                    // Each case undoes what AddNew did for that type. Type 1 takes the asset from
                    // the receiver, type 2 returns it to the deliverer, and type 3 does both.
                    // Other types change no holders.
                    switch (entity.ActionTypeID)
                    {
                        case 1:
                            asset.Person_tb1.Remove(receiver);
                            break;
                        case 2:
                            asset.Person_tb1.Add(deliverer);
                            break;
                        case 3:
                            asset.Person_tb1.Remove(receiver);
                            asset.Person_tb1.Add(deliverer);
                            break;
                    }
                }
                // The row is re-read in this context so Remove acts on a tracked entity, not the
                // detached one passed in; its assets are loaded so their links go with it.
                var item = DLEntities.Asset_Log_tb.Include("Asset_MainAsset_tb").Single(s => s.ID == entity.ID);
                DLEntities.Asset_Log_tb.Attach(item);

                DLEntities.Asset_Log_tb.Remove(item);

                // The holder changes and the row deletion are saved together.
                DLEntities.SaveChanges();
            }
        }

        //بازیابی ایتم هایی که در آنها نام فیلد خاصی دارای مقدار فیلتر باشد 
        public static IEnumerable<Asset_Log_tb> GetBy(Expression<Func<Asset_Log_tb, bool>> predicate)
        {
            using (AutomationEntities DLEntities = new AutomationEntities())
            {
                // The predicate is an expression tree, so Entity Framework turns it into SQL and
                // the filtering happens in the database. ToList runs the query before the context
                // is disposed, and no match gives an empty list.
                return DLEntities.Asset_Log_tb.Include("Asset_MainAsset_tb").Where(predicate).ToList();
            }
        }


    }
}
