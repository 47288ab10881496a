/*
 * Reads and writes delivery-and-transfer requests, their citations and the many-to-many links
 * between requests and main assets through AutomationEntities. Every public method opens its own
 * context and disposes it before returning. Entities passed in are matched again by ID or asset
 * Code, or attached, before changes are saved. New request and citation IDs are set in this class
 * as one more than the current table maximum. The read methods get related data through
 * GetAllDeliveryTransformations, whose Include calls load each request's assets and citations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Collections;

namespace DAL.Classes.DeliveryTransformations
{
    /// <summary>
    /// کلاس دستنرسترسی به اطلاعات جدول درخواست تحویل و انتقال امانت
    /// </summary>
    public class DeliveryTransformationsDAL
    {
        #region GetContext

        /// <summary>
        /// Each call returns a new context, and the caller owns it and disposes it with using.
        /// </summary>
        private static AutomationEntities GetContext()
        {
            return new AutomationEntities();
        }

        #endregion

        #region GetMaxID

        /// <summary>
        /// متد بازیابی ماکزیمم شماره  آخرین درخواست تحویل و انتقال امانت
        /// </summary>
        /// <returns></returns>
        public static int GetMaxID()
        {
            using (AutomationEntities entities = GetContext())
            {
                // An empty table returns 0 without calling Max, so the first request added gets ID
                // 1.
                bool Result = entities.Aut_DeliveryTransformations_tb.Any();
                return Result ? entities.Aut_DeliveryTransformations_tb.Max(m => m.DeliveryTransformationsID) : 0;
            }
        }

        #endregion

        #region AddDeliveryTransformations

        /// <summary>
        /// متد درخواست تحویل و انتقال امانت
        /// </summary>
        /// <param name="Entity"></param>
        /// <returns></returns>
        public static Aut_DeliveryTransformations_tb AddDeliveryTransformations(Aut_DeliveryTransformations_tb Entity,
                                                                                List<Aut_CitationDeliveryTransformation_tb> listCition, IEnumerable<Asset_MainAsset_tb> allFinacial)
        {
            try
            {
         
                using (AutomationEntities entities = new AutomationEntities())
                {
                    // -1 marks a request that has no ID yet. With a current maximum of 41 it
                    // becomes 42. GetMaxID reads the maximum through its own context, not this
                    // one.
                    Entity.DeliveryTransformationsID = Entity.DeliveryTransformationsID == -1 ? GetMaxID() + 1 : Entity.DeliveryTransformationsID;

                    entities.Aut_DeliveryTransformations_tb.Add(Entity);

                    foreach (var asset in allFinacial)
                    {

                        // Each asset is looked up by Code in this context, so the link is made on
                        // a tracked asset. Single throws if no asset, or more than one asset, has
                        // that Code.
                        Asset_MainAsset_tb item = entities.Asset_MainAsset_tb.Single(z => z.Code.Equals(asset.Code));
                        // Adding the request to the asset's collection records the link row, which
                        // SaveChanges writes together with the new request.
                        item.Aut_DeliveryTransformations_tb.Add(Entity);
                    }

                    // Citation IDs continue from the highest CitationDeliveryTransformationID, or
                    // from 0 on an empty table.
                    int startCitationDeliveryID = entities.Aut_CitationDeliveryTransformation_tb.Any() ?
                       entities.Aut_CitationDeliveryTransformation_tb.Max(
                          x => x.CitationDeliveryTransformationID) : 0;


                    foreach (var cition in listCition)
                    {
                        // The pre-increment gives consecutive IDs after the maximum. With a
                        // maximum of 10 and three citations, they get 11, 12 and 13.
                        cition.CitationDeliveryTransformationID = ++startCitationDeliveryID;

                        // Citations are added through the request's collection, so they are
                        // inserted with it in the same SaveChanges.
                        Entity.Aut_CitationDeliveryTransformation_tb.Add(cition);
                    }


                    // Any exception, including the one from Single above, reaches the caller,
                    // so the entity is returned only when it was saved.
                    entities.SaveChanges();
                }

            }
            catch (Exception)
            { 
                throw;
            }

            // The returned entity carries the ID assigned above.
            return Entity;
        }

        #endregion

        #region EditDeliveryTransformations

        /// <summary>
        /// متد ویرایش درخواست تحویل و انتقال امانت
        /// </summary>
        /// <param name="deliveryTransformationsEntity"></param>
        /// <param name="financialEachDeliveryList"></param>
        public static void EditDeliveryTransformations(Aut_DeliveryTransformations_tb deliveryTransformationsEntity, IEnumerable<Asset_MainAsset_tb> financialEachDeliveryList)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // The stored request is reloaded by ID so the incoming fields can be copied onto a
                // tracked entity. Single throws when no row has that ID.
                Aut_DeliveryTransformations_tb item =
                    entities.Aut_DeliveryTransformations_tb.Single(
                        s => s.DeliveryTransformationsID.Equals(deliveryTransformationsEntity.DeliveryTransformationsID));

                // Only these scalar fields are copied. StoragePersonID and StorageNorrelinID keep
                // their stored values.
                item.SenderID = deliveryTransformationsEntity.SenderID;
                item.SenderNorrelinID = deliveryTransformationsEntity.SenderNorrelinID;
                item.ReciverID = deliveryTransformationsEntity.ReciverID;
                item.ReciverNorrelinID = deliveryTransformationsEntity.ReciverNorrelinID;
                item.RequestDate = deliveryTransformationsEntity.RequestDate;
                item.RequestTime = deliveryTransformationsEntity.RequestTime;
                item.DeliveryTransformationsStatusID = deliveryTransformationsEntity.DeliveryTransformationsStatusID;
                item.IsRead = deliveryTransformationsEntity.IsRead;
                // An empty asset list leaves the current asset links untouched. Any other list
                // replaces them all.
                if (financialEachDeliveryList.Count() != 0)
                {
                    var FinancialList = item.Asset_MainAsset_tb.ToList();
                    // A copy is iterated, because each Remove also updates the request's own asset
                    // collection, the opposite side of the many-to-many link.
                    foreach (var oldAsset in FinancialList)
                    {
                        // Each linked asset is looked up again by Code and unlinked from the
                        // request before the new set is linked.
                        Asset_MainAsset_tb asset = entities.Asset_MainAsset_tb.Single(s => s.Code.Equals(oldAsset.Code));
                        asset.Aut_DeliveryTransformations_tb.Remove(item);
                    }

                    foreach (var financial in financialEachDeliveryList)
                    {
                        Asset_MainAsset_tb asset = entities.Asset_MainAsset_tb.Single(s => s.Code.Equals(financial.Code));
                        asset.Aut_DeliveryTransformations_tb.Add(item);
                    }
                }
                entities.SaveChanges();
            }
        }

        #endregion
        #region RemoveDeliveryTransformationsn

        /// <summary>
        /// متد حذف درخواست در جدول درخواست تحویل و انتقال امانت
        /// </summary>
        /// <param name="deliveryTransformationsEntity"></param>
        /// 
        public static void RemoveDeliveryTransformationsn(Aut_DeliveryTransformations_tb deliveryTransformationsEntity,List<Aut_CitationDeliveryTransformation_tb> listCition)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {

                // Attaching and then removing deletes each citation without loading it first, so
                // each must carry its key values.
                foreach (var citition in listCition)
                {
                    entities.Aut_CitationDeliveryTransformation_tb.Attach(citition);
                    entities.Aut_CitationDeliveryTransformation_tb.Remove(citition);
                }
                Aut_DeliveryTransformations_tb item = entities.Aut_DeliveryTransformations_tb.First(
                    z =>
                    z.DeliveryTransformationsID ==
                        deliveryTransformationsEntity.DeliveryTransformationsID);
             
                    var financialList = item.Asset_MainAsset_tb.ToList();
                    foreach (var oldAsset in financialList)
                    {
                        Asset_MainAsset_tb asset = entities.Asset_MainAsset_tb.Single(s => s.Code.Equals(oldAsset.Code));
                        asset.Aut_DeliveryTransformations_tb.Remove(deliveryTransformationsEntity);
                    }

                   

                // The request is looked up again by ID and deleted. The single SaveChanges that
                // follows applies the citation deletions and this one together.
                entities.Aut_DeliveryTransformations_tb.Remove(entities.Aut_DeliveryTransformations_tb.Single(z=>z.DeliveryTransformationsID.Equals(deliveryTransformationsEntity.DeliveryTransformationsID)));
                entities.SaveChanges();
            }
        }

        #endregion
        #region GetAllDeliveryTransformationsn

        /// <summary>
        /// متد بازیابی درخواست تحویل و انتقال امانت
        /// </summary>
        /// <returns></returns>
        public static List<Aut_DeliveryTransformations_tb> GetAllDeliveryTransformations()
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Include loads each request's assets and citations before the context is
                // disposed, so callers can read those collections on the returned objects.
                var model = entities.Aut_DeliveryTransformations_tb.Include("Asset_MainAsset_tb").Include("Aut_CitationDeliveryTransformation_tb");
                return model.ToList();


            }
        }

     /// <summary>
     /// Lists the hand-overs this person sent whose own IsRead flag equals the given value; no
     /// match gives an empty list.
     /// </summary>
     public static List<Aut_DeliveryTransformations_tb>GetAllMessageSender(int personID,bool IsRead)
     {
         using (var entitis = new AutomationEntities())
         {
             // The filter runs in memory, after every request has been loaded with its assets and
             // citations.
             return GetAllDeliveryTransformations().Where(z => z.SenderID.Equals(personID) && z.IsRead.Equals(IsRead)).ToList();
         }
     }

      
        #endregion
        /// <summary>
        /// Lists the hand-overs on which this person is cited, filtered by the citation's IsRead,
        /// not the request's. A request on which the person is cited twice comes back once, as a
        /// new unattached entity holding only the request's own columns.
        /// </summary>
        public static List<Aut_DeliveryTransformations_tb> GetAllMessageReciver(int personID, bool IsRead)
        {
            using (var entitis = new AutomationEntities())
            {
                // The citation's IsRead is nullable, and null counts as false. A call with IsRead
                // false therefore also returns citations that were never flagged.
                List<Aut_CitationDeliveryTransformation_tb> citations = CitationDeliveryTransformationDAL.GetAllDeliveryTransformationCitation().Where(f => f.PersonID.Equals(personID) && (f.IsRead ?? false).Equals(IsRead)).ToList();
                // The join gives one request per matching citation, and the grouping keeps the
                // first of each. For example, two citations on request 7 yield request 7 once.
                return citations.Join(GetAllDeliveryTransformations(), f => f.DeliveryTransformationsID, m => m.DeliveryTransformationsID, (f, m) => m)
                    .GroupBy(m => m.DeliveryTransformationsID)
                    .Select(groups => groups.First())
                    .Select(m => new Aut_DeliveryTransformations_tb
                    {
                        DeliveryTransformationsID = m.DeliveryTransformationsID,
                        SenderID = m.SenderID,
                        SenderNorrelinID = m.SenderNorrelinID,
                        ReciverID = m.ReciverID,
                        ReciverNorrelinID = m.ReciverNorrelinID,
                        RequestDate = m.RequestDate,
                        RequestTime = m.RequestTime,
                        DeliveryTransformationsStatusID = m.DeliveryTransformationsStatusID,
                        IsRead = m.IsRead,
                        StoragePersonID = m.StoragePersonID,
                        StorageNorrelinID = m.StorageNorrelinID
                    }).ToList();
            }
        }



        /// <summary>
        /// The caller's expression is applied in the query, with assets included. ToList runs the
        /// query before the context is disposed.
        /// </summary>
        public static IEnumerable<Aut_DeliveryTransformations_tb> GetBy(System.Linq.Expressions.Expression<Func<Aut_DeliveryTransformations_tb, bool>> predicate)
        {
            using (var entitis = new AutomationEntities())
            {
                return entitis.Aut_DeliveryTransformations_tb.Include("Asset_MainAsset_tb").Where(predicate).ToList();
            }
        }
        /// <summary>
        /// Each citation is attached and marked Modified, so all of its columns are written back
        /// without being read first. Each citation must carry its key.
        /// </summary>
        public static void Edit(List<Aut_CitationDeliveryTransformation_tb> citations)
        {
            using (var entities = GetContext())
            {
                for (int i = 0; i < citations.Count; i++)
                {

                    entities.Aut_CitationDeliveryTransformation_tb.Attach(citations[i]);
                    entities.Entry(citations[i]).State = EntityState.Modified;
                }
                entities.SaveChanges();
            }
        }
        /// <summary>
        /// Saves the request as given. When the list holds a citation for the storage person and
        /// assets is not null, the request is also relinked to those assets by Code.
        /// </summary>
        public static void Edit(List<Aut_CitationDeliveryTransformation_tb> citations, Aut_DeliveryTransformations_tb delivery, List<Asset_MainAsset_tb> assets)
        {
            using (var entities = GetContext())
            {
                entities.Aut_DeliveryTransformations_tb.Attach(delivery);
                entities.Entry(delivery).State = EntityState.Modified;
                for (int i = 0; i < citations.Count; i++)
                {
                    // The relink runs once for each citation whose PersonID equals
                    // StoragePersonID.
                    if (citations[i].PersonID == delivery.StoragePersonID && assets != null)
                    {
                        // The list is copied before the loop, because each Remove also changes
                        // delivery.Asset_MainAsset_tb.
                        var tmpassets = delivery.Asset_MainAsset_tb.ToList();
                        foreach (var item in tmpassets)
                        {
                            item.Aut_DeliveryTransformations_tb.Remove(delivery);
                        }
                        foreach (Asset_MainAsset_tb item in assets)
                        {
                           
                            var asset = entities.Asset_MainAsset_tb.Single(s => s.Code.Equals(item.Code));

                            asset.Aut_DeliveryTransformations_tb.Add(delivery);


                        }
                  

                    }

                }
                entities.SaveChanges();

            }

        }

        /// <summary>
        /// Saves the citations through Edit first, which uses its own context and commits on its
        /// own. It then saves the request. When the storage person's citation agrees, each listed
        /// asset's Person_tb1 link moves from the sender to the receiver.
        /// </summary>
        public static void EditInPersonAsset(List<Aut_CitationDeliveryTransformation_tb> citations, Aut_DeliveryTransformations_tb delivery, List<Asset_MainAsset_tb> assets)
        {
            using (var entities = GetContext())
            {
                // The citation changes are committed here, before any step below can throw.
                Edit(citations);
                entities.Aut_DeliveryTransformations_tb.Attach(delivery);
                entities.Entry(delivery).State = EntityState.Modified;
                
                for (int i = 0; i < citations.Count; i++)
                {
                    // A null ISAgree counts as not agreed, so no assets move.
                    if (citations[i].PersonID == delivery.StoragePersonID && (citations[i].ISAgree??false) && assets != null)
                    {
                        var tmpassets = delivery.Asset_MainAsset_tb;
                        // Single throws if no Person_tb row matches the sender or the receiver ID.
                        // The request and asset changes are then left unsaved, while the citations
                        // are already saved.
                        var senderToMove = entities.Person_tb.Single(p=>p.PersonID==delivery.SenderID);
                        var reciverToAdd = entities.Person_tb.Single(p => p.PersonID == delivery.ReciverID);
                        foreach (Asset_MainAsset_tb item in assets)
                        {

                            // Each asset is looked up by Code in this context, so its Person_tb1
                            // collection is tracked before it is changed.
                            var asset = entities.Asset_MainAsset_tb.Single(s => s.Code.Equals(item.Code));
                            asset.Person_tb1.Remove(senderToMove);
                            asset.Person_tb1.Add(reciverToAdd);
                        }


                    }

                }
                entities.SaveChanges();
            }
           
        }
    }
}
