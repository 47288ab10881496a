/*
 * Static Entity Framework data access for take-goods requests (Aut_TakeGoods_tb), their citation
 * rows and their many-to-many links to asset groups and main assets. Every method opens its own
 * AutomationEntities context and disposes it before returning, so returned entities are detached
 * and carry only what was eagerly loaded. New request and citation ids are computed in code from
 * the current maximum, not by the database. The two inbox readers load whole tables through
 * GetAllTakeGood and the citation reader, then filter and join in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using DAL;
using System.Data.SqlClient;

namespace DAL.Classes.TakeGoods
{
    /// <summary>
    /// All members are static and share no state, so each call works in its own unit of work and
    /// nothing is cached between calls.
    /// </summary>
    public static class TakeGoodDAL
    {
        #region Select
        /// <summary>
        /// Returns every request with the group chain up to the main group, the citations, and the
        /// linked main assets together with their own requests. ToList runs the query before the
        /// context is disposed, so the rows are in memory when returned.
        /// </summary>
        public static List<Aut_TakeGoods_tb> GetAllTakeGood()
        {

            using (AutomationEntities context = new AutomationEntities())
            {
                    return context.Aut_TakeGoods_tb.Include("Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb").Include("Aut_CitationTakeGood_tb").Include("Asset_MainAsset_tb.Aut_TakeGoods_tb").ToList();
            }
        }
        /// <summary>
        /// The caller owns the returned context and must dispose it; GetMaxID does this with a
        /// using block.
        /// </summary>
        private static AutomationEntities GetContext()
        {
            return new AutomationEntities();

        }
        /// <summary>
        /// The predicate is an expression, so EF can turn the filter into SQL instead of filtering
        /// after loading. Main assets are not included here, unlike GetAllTakeGood. The result is a
        /// materialized List exposed as IEnumerable.
        /// </summary>
        public static IEnumerable<Aut_TakeGoods_tb> GetBy(System.Linq.Expressions.Expression<Func<Aut_TakeGoods_tb, bool>> predicate)
        {
            using (var context = new AutomationEntities())
            {
                return context.Aut_TakeGoods_tb.Include("Aut_CitationTakeGood_tb").Include("Asset_Group_tb").Include("Asset_Group_tb.Asset_SecondaryGroup_tb").Include("Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb").Where(predicate).ToList();
            }
        }
        public static int GetMaxID()
        {
            using (var context = GetContext())
            {
                // On an empty table this returns 0, so a new request given TGID -1 becomes 1.
                return context.Aut_TakeGoods_tb.Any() ? context.Aut_TakeGoods_tb.Max(m => m.TGID) : 0;
            }
        }
        #endregion

        #region Insert
        /// <summary>
        /// Inserts a request, links it to existing groups and adds new citations, all written by
        /// one SaveChanges. A TGID of -1 asks for a generated id; any other value is kept as given.
        /// </summary>
        public static Aut_TakeGoods_tb AddTakeGood(Aut_TakeGoods_tb takeGoodEntity, IEnumerable<Aut_CitationTakeGood_tb> citiations, IEnumerable<Asset_Group_tb> groups)
        {
            try
            {
                using (var context = new AutomationEntities())
                {
                    // GetMaxID uses a separate context, so it sees only saved rows. Example: with
                    // a stored maximum of 41, the request gets 42.
                    takeGoodEntity.TGID = (takeGoodEntity.TGID == -1) ? TakeGoodDAL.GetMaxID() + 1 : takeGoodEntity.TGID;

                    Aut_TakeGoods_tb addedTakeGood = context.Aut_TakeGoods_tb.Add(takeGoodEntity);

                    foreach (var group in groups)
                    {
                        // Groups are reloaded by GroupID so the link is made to tracked rows.
                        // Single throws if the id is missing or repeated, and that error is not a
                        // DbUpdateException, so it passes the catch below untouched.
                        Asset_Group_tb groupEntity = context.Asset_Group_tb.Single(z => z.GroupID == group.GroupID);
                        // Adding through the group's collection creates the link row once
                        // SaveChanges runs.
                        groupEntity.Aut_TakeGoods_tb.Add(takeGoodEntity);
                    }
                    // lastID already holds max + 1, and the pre-increment below runs before the
                    // first use. Example: if the stored citation maximum is 10, lastID starts at
                    // 11 and the citations get 12, 13 and so on.
                    int lastID = CitationTakeGoodDAL.GetMaxID() + 1;
                    foreach (var citation in citiations)
                    {
                        citation.CitationTGID = ++lastID;
                        addedTakeGood.Aut_CitationTakeGood_tb.Add(citation);
                    }

                    // Saves the request, its group links and its citations together, so they are
                    // written in one call.
                    context.SaveChanges();
                }
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException Exp)
            {
                // Only SQL errors 2627 and 2601 (duplicate key) are turned into a new exception.
                // Every other error is rethrown as it is.
                SqlException dbException = Exp.InnerException?.InnerException as SqlException;
                // In EF6 the SqlException sits two levels down, under the UpdateException that the
                // DbUpdateException wraps; the null-conditional stops a missing level from
                // throwing.
                if (dbException != null && (dbException.Number == 2627 || dbException.Number == 2601))
                {
                    // The new exception has a fixed message and does not keep the original as its
                    // inner exception.
                    throw new Exception("خطا.");
                }
                // A bare throw keeps the original stack trace.
                throw;
            }
            // The same instance the caller passed in is returned, now holding the TGID actually
            // used.
            return takeGoodEntity;
        }
        /// <summary>
        /// Loads the stored request and copies its scalar fields from the passed entity.
        /// DeliveryCode is not copied, so it keeps its stored value. For each list, null leaves
        /// those links as they are, while an empty list removes them all.
        /// </summary>
        public static void EditTakeGood(Aut_TakeGoods_tb takeGoodEntity, IEnumerable<Asset_Group_tb> groupEachTakeGoodList, IEnumerable<Asset_MainAsset_tb> assetEachTakeGoodList)
        {
            using (var context = new AutomationEntities())
            {
                Aut_TakeGoods_tb takeGood = context.Aut_TakeGoods_tb.Single(s => s.TGID == takeGoodEntity.TGID);
                takeGood.StoragePersonID = takeGoodEntity.StoragePersonID;
                takeGood.StorageNorrelinID = takeGoodEntity.StorageNorrelinID;
                takeGood.ReciverID = takeGoodEntity.ReciverID;
                takeGood.ReciverNorrelinID = takeGoodEntity.ReciverNorrelinID;
                takeGood.RequestDate = takeGoodEntity.RequestDate;
                takeGood.RequestTime = takeGoodEntity.RequestTime;
                takeGood.AgreeStoragPerson = takeGoodEntity.AgreeStoragPerson;
                takeGood.CommentStoragePerson = takeGoodEntity.CommentStoragePerson;
                takeGood.TGStatusID = takeGoodEntity.TGStatusID;
                takeGood.AgreeReciver = takeGoodEntity.AgreeReciver;
                takeGood.CommentReciver = takeGoodEntity.CommentReciver;
                takeGood.IsRead = takeGoodEntity.IsRead;
                takeGood.Comment = takeGoodEntity.Comment;
                if (groupEachTakeGoodList != null)
                {
                    //for edit Asset_Group_tb
                    var DeletedRecord = takeGood.Asset_Group_tb.ToList();
                    // The links are copied to a list first because EF keeps both ends of a link in
                    // step: removing takeGood from a group also removes that group from
                    // takeGood.Asset_Group_tb, which would change the collection during the loop.
                    foreach (var item in DeletedRecord)
                    {
                        item.Aut_TakeGoods_tb.Remove(takeGood);
                    }
                    foreach (Asset_Group_tb group in groupEachTakeGoodList)
                    {
                        // Single throws if a GroupID is missing, and nothing is saved because
                        // SaveChanges has not run yet.
                        Asset_Group_tb groupEntity = context.Asset_Group_tb.Single(s => s.GroupID == group.GroupID);
                        groupEntity.Aut_TakeGoods_tb.Add(takeGood);
                    }
                }
                if (assetEachTakeGoodList != null)
                {
                    //for edit Asset_MainAsset_tb
                    var DeleteRecord = takeGood.Asset_MainAsset_tb.ToList();
                    // Same snapshot reason as for groups: each Remove also shrinks
                    // takeGood.Asset_MainAsset_tb.
                    foreach (var oldAsset in DeleteRecord)
                    {
                        oldAsset.Aut_TakeGoods_tb.Remove(takeGood);

                    }
                    foreach (var asset in assetEachTakeGoodList)
                    {
                        // Assets are matched by Code, not by key; Single throws if no row or more
                        // than one row has that Code.
                        var assetEntity = context.Asset_MainAsset_tb.Single(s => s.Code == asset.Code);
                        assetEntity.Aut_TakeGoods_tb.Add(takeGood);
                    }
                }
                context.SaveChanges();
            }

        }
        #endregion

        #region Update

        /// <summary>
        /// Attaches a detached request graph and marks only the request as Modified, so all its
        /// columns are written. Citations reached through it are attached unchanged, and the
        /// property copies below are found by change detection on SaveChanges.
        /// </summary>
        public static void Edit(List<Aut_CitationTakeGood_tb> citations, Aut_TakeGoods_tb takegood, List<Asset_MainAsset_tb> assets)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    context.Aut_TakeGoods_tb.Attach(takegood);
                    context.Entry(takegood).State = System.Data.Entity.EntityState.Modified;

                    for (int i = 0; i < citations.Count; i++)
                    {
                        // Only citations whose PersonID equals the request's StoragePersonID are
                        // copied; all others in the list are ignored.
                        if (citations[i].PersonID == takegood.StoragePersonID)
                        {
                            // Single searches the attached request's own citation collection, so a
                            // citation id that is not in that collection throws.
                            Aut_CitationTakeGood_tb radif = takegood.Aut_CitationTakeGood_tb.Single(x => x.CitationTGID == citations[i].CitationTGID);
                            radif.ISAgree = citations[i].ISAgree;
                            radif.IsRead = citations[i].IsRead;
                            radif.ViewDate = citations[i].ViewDate;
                            radif.ViewTime = citations[i].ViewTime;
                            radif.TypeRefer = citations[i].TypeRefer;
                            radif.Description = citations[i].Description;
                            radif.RegisterDate = citations[i].RegisterDate;
                            radif.RegisterTime = citations[i].RegisterTime;

                            // Assets are relinked only inside a matching citation. With no match,
                            // the asset links are left unchanged even when assets is given.
                            if (assets != null)
                            {
                                var oldMainAsset = takegood.Asset_MainAsset_tb.ToList();
                                // The receiver comes from the database by ReciverID. The code
                                // moves them from the old assets' Person_tb1 to the new ones,
                                // along with the request link.
                                Person_tb receiver = context.Person_tb.Where(x => x.PersonID == takegood.ReciverID).SingleOrDefault();
                                foreach (var mainAsset in oldMainAsset)
                                {
                                    mainAsset.Aut_TakeGoods_tb.Remove(takegood);
                                    mainAsset.Person_tb1.Remove(receiver);

                                }
                                foreach (var asset in assets)
                                {
                                    var assetEntity = context.Asset_MainAsset_tb.Single(s => s.Code == asset.Code);
                                    assetEntity.Aut_TakeGoods_tb.Add(takegood);
                                    assetEntity.Person_tb1.Add(receiver);


                                } 
                            }
                        }
                    }

                    context.SaveChanges();
                }
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException)
            {
                // The catch only rethrows, so callers see the original DbUpdateException.
                throw;
            }
        }

        /// <summary>
        /// Each citation is attached and marked Modified, so every column of every row is
        /// overwritten with the caller's values, all saved in one SaveChanges.
        /// </summary>
        public static void Edit(List<Aut_CitationTakeGood_tb> citations)
        {
            try
            {
                using (AutomationEntities context = new AutomationEntities())
                {
                    for (int i = 0; i < citations.Count; i++)
                    {
                        context.Aut_CitationTakeGood_tb.Attach(citations[i]);
                        context.Entry(citations[i]).State = System.Data.Entity.EntityState.Modified;
                    }
                        context.SaveChanges();

                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException)
            {
                // Validation errors are rethrown unchanged.
                throw;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes the passed citations, detaches the request from its assets and groups, then
        /// deletes the request, all in one SaveChanges. The citations are attached first because
        /// Remove needs a tracked entity.
        /// </summary>
        public static void RemoveTakeGood(Aut_TakeGoods_tb takeGoodEntity, List<Aut_CitationTakeGood_tb> listCition)
        {
            using (AutomationEntities context = new AutomationEntities())
            {                
                foreach (var citiets in listCition) 
                {
                    context.Aut_CitationTakeGood_tb.Attach(citiets);
                    context.Aut_CitationTakeGood_tb.Remove(citiets);                    
                }
                // First throws if no request has this TGID, so the removals above are never saved
                // in that case.
                Aut_TakeGoods_tb takeGood = context.Aut_TakeGoods_tb.First(z => z.TGID == takeGoodEntity.TGID);

                // The links are copied to lists before the loops so that changing one end of a
                // link does not change the collection being looped over.
                List<Asset_MainAsset_tb> listAsset = takeGood.Asset_MainAsset_tb.ToList();
                foreach (Asset_MainAsset_tb item in listAsset)
                {
                    Asset_MainAsset_tb asset = context.Asset_MainAsset_tb.Single(s => s.Code == item.Code);
                    asset.Aut_TakeGoods_tb.Remove(takeGoodEntity);
                }
                List<Asset_Group_tb> listGroup = takeGood.Asset_Group_tb.ToList();
                foreach (Asset_Group_tb item in listGroup)
                {
                    Asset_Group_tb group = context.Asset_Group_tb.Single(s => s.GroupID == item.GroupID);
                    group.Aut_TakeGoods_tb.Remove(takeGoodEntity);
                }
                // The request is looked up again with Single, which throws if it is missing. The
                // First above only takes the first match.
                Aut_TakeGoods_tb takeGoodToRemove = context.Aut_TakeGoods_tb.Single(z => z.TGID == takeGoodEntity.TGID);
                context.Aut_TakeGoods_tb.Remove(takeGoodToRemove);
                context.SaveChanges();
            }
        }
        #endregion

        #region demand

        /// <summary>
        /// Loads all requests through GetAllTakeGood, which uses its own context, then keeps those
        /// whose ReciverID is personID and whose IsRead equals the flag. The result is never null;
        /// with no match it is an empty list.
        /// </summary>
        public static List<Aut_TakeGoods_tb> GetAllMessageSender(int personID, bool IsRead)
        {
            using (var context = new AutomationEntities())
            {
                List<Aut_TakeGoods_tb> takeGoodList = TakeGoodDAL.GetAllTakeGood().Where(z => z.ReciverID.Equals(personID) && z.IsRead.Equals(IsRead)).ToList();
                if (takeGoodList.Any())
                {
                    return takeGoodList.ToList();
                }
                return new List<Aut_TakeGoods_tb>();
            }
        }
        /// <summary>
        /// Returns the requests in which personID has a citation whose read flag matches IsRead; a
        /// citation with IsRead null counts as unread. Both sides are loaded in full and joined in
        /// memory on TGID. The returned entities are new objects with scalar fields only, not the
        /// loaded ones.
        /// </summary>
        public static List<Aut_TakeGoods_tb> GetAllMessageReciver(int personID, bool IsRead)
        {
            using (var context = new AutomationEntities())
            {
                List<Aut_TakeGoods_tb> takeGoods = new List<Aut_TakeGoods_tb>();

                // The non-short-circuit & is fine here because both sides are plain comparisons
                // with no side effects.
                List<Aut_CitationTakeGood_tb> citations = CitationTakeGoodDAL.GetAllTakeGoodCitation().Where(f => f.PersonID.Equals(personID) & (f.IsRead ?? false).Equals(IsRead)).ToList();
                var list = citations.Join(TakeGoodDAL.GetAllTakeGood(),
                             f => f.TGID,
                             m => m.TGID,
                             (f, m) => new { f, m })
                            .Select(a => new
                            {
                                a.m.TGID,
                                a.m.StoragePersonID,
                                a.m.StorageNorrelinID,
                                a.m.ReciverID,
                                a.m.ReciverNorrelinID,
                                a.m.RequestDate,
                                a.m.RequestTime,
                                a.m.Comment,
                                a.m.TGStatusID,
                                a.m.IsRead,
                                a.m.DeliveryCode,
                                a.m.AgreeStoragPerson,
                                a.m.CommentStoragePerson,
                                a.m.AgreeReciver,
                                a.m.CommentReciver

                            })
                            .Select(a => new
                            {
                                TGID = a.TGID,
                                StoragePersonID = a.StoragePersonID,
                                StorageNorrelinId = a.StorageNorrelinID,
                                ReciverID = a.ReciverID,
                                ReciverNorrelinID = a.ReciverNorrelinID,
                                RequestDate = a.RequestDate,
                                RequestTime = a.RequestTime,
                                Comment = a.Comment,
                                DeliveryCode = a.DeliveryCode,
                                TGStatusID = a.TGStatusID,
                                IsRead = a.IsRead,
                                AgreeStoragPerson = a.AgreeStoragPerson,
                                CommentStoragePerson = a.CommentStoragePerson,
                                AgreeReciver = a.AgreeReciver,
                                CommentReciver = a.CommentReciver
                            });
                // The join yields one row per matching citation, so grouping on all fields merges
                // them. Example: if person 5 has three matching citations on request 7, the join
                // gives three identical rows and the grouping gives one.
                var groupedList = list.GroupBy(a => new
                {
                    TGID = a.TGID,
                    StoragePersonID = a.StoragePersonID,
                    StorageNorrelinID = a.StorageNorrelinId,
                    ReciverID = a.ReciverID,
                    ReciverNorrelinID = a.ReciverNorrelinID,
                    RequestDate = a.RequestDate,
                    RequestTime = a.RequestTime,
                    Comment = a.Comment,
                    TGStatusID = a.TGStatusID,
                    IsRead = a.IsRead,
                    DeliveryCode = a.DeliveryCode,
                    AgreeStoragPerson = a.AgreeStoragPerson,
                    CommentStoragePerson = a.CommentStoragePerson,
                    AgreeReciver = a.AgreeReciver,
                    CommentReciver = a.CommentReciver
                }).Select(groups => new
                {
                    TGID = groups.Key.TGID,
                    StoragePersonID = groups.Key.StoragePersonID,
                    StorageNorrelinID = groups.Key.StorageNorrelinID,
                    ReciverID = groups.Key.ReciverID,
                    ReciverNorrelinID = groups.Key.ReciverNorrelinID,
                    RequestDate = groups.Key.RequestDate,
                    RequestTime = groups.Key.RequestTime,
                    Comment = groups.Key.Comment,
                    TGStatusID = groups.Key.TGStatusID,
                    IsRead = groups.Key.IsRead,
                    DeliveryCode = groups.Key.DeliveryCode,
                    AgreeStoragPerson = groups.Key.AgreeStoragPerson,
                    CommentStoragePerson = groups.Key.CommentStoragePerson,
                    AgreeReciver = groups.Key.AgreeReciver,
                    CommentReciver = groups.Key.CommentReciver
                });

                if (groupedList.Any())
                {
                    foreach (var item in groupedList)
                    {
                        // A new entity is built for each group, so navigation collections such as
                        // citations and groups are empty on the results.
                        Aut_TakeGoods_tb entity = new Aut_TakeGoods_tb();
                        entity.TGID = item.TGID;
                        entity.StoragePersonID = item.StoragePersonID;
                        entity.StorageNorrelinID = item.StorageNorrelinID;
                        entity.ReciverID = item.ReciverID;
                        entity.ReciverNorrelinID = item.ReciverNorrelinID;
                        entity.RequestDate = item.RequestDate;
                        entity.RequestTime = item.RequestTime;
                        entity.Comment = item.Comment;
                        entity.TGStatusID = item.TGStatusID;
                        entity.IsRead = item.IsRead;
                        entity.DeliveryCode = item.DeliveryCode;
                        entity.AgreeStoragPerson = item.AgreeStoragPerson;
                        entity.CommentStoragePerson = item.CommentStoragePerson;
                        entity.AgreeReciver = item.AgreeReciver;
                        entity.CommentReciver = item.CommentReciver;
                        takeGoods.Add(entity);
                    }
                    return takeGoods;
                }
                return new List<Aut_TakeGoods_tb>();
            }
        }
        #endregion
        #region operations for mobile
      
        /// <summary>
        /// Links each given asset, found by Code, to the stored request with the caller's TGID.
        /// Within one context, each lookup of the request returns the same tracked instance, so all
        /// links point to one row. If any lookup throws, nothing is saved, because SaveChanges runs
        /// only after the loop.
        /// </summary>
        public static void AddMainAsset(Aut_TakeGoods_tb takeGoodEntity, IEnumerable<Asset_MainAsset_tb> allMainAsset)
        {
            using (var context = new AutomationEntities())
            {
                foreach (Asset_MainAsset_tb main in allMainAsset)
                {
                    Asset_MainAsset_tb asset = context.Asset_MainAsset_tb.Single(z => z.Code == main.Code);
                    Aut_TakeGoods_tb takeGood = context.Aut_TakeGoods_tb.Single(z => z.TGID == takeGoodEntity.TGID);
                    asset.Aut_TakeGoods_tb.Add(takeGood);
                }
                context.SaveChanges();
            }
        }
        #endregion
    }
}
