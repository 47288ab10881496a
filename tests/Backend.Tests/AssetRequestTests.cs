/*
 * Runs the goods-request and asset hand-over workflows on a test database holding three people,
 * asset groups and assets 1001 to 1003. Default citation entries are saved and GetSortList builds
 * an approver chain; adding a request stores it with that chain and its groups or assets, then
 * citations are viewed and answered and a DetermineStatus method derives the status from the
 * answers. When every citation agrees, the DAL edit calls move the listed assets to the receiver,
 * which the tests read through each asset's Person_tb1 link. Further tests check chain numbering
 * and that failed saves raise exceptions without storing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BIL.Calsses;
using BIL.Classes.Asset;
using BIL.Classes.DeliveryTransformations;
using BIL.Classes.TakeGood;
using DAL;
using DAL.Classes.Asset;
using DAL.Classes.DeliveryTransformations;
using DAL.Classes.TakeGoods;
using Xunit;

namespace Backend.Tests
{
    /// <summary>Goods requests and hand-overs: person 3 (Clerk) asks, 2 (Manager) approves, 1 (Director) keeps the store.</summary>
    public class AssetRequestTests
    {
        private static void AddPeopleGroupsAndAssets()
        {
            ApprovalTests.AddThreePeople();
            AssetTests.AddGroups();
            // Later steps use assets 1001, 1002 and 1003, which this call is expected to create
            // from the 1001 template.
            MainAssetBIL.AddList(new Asset_MainAsset_tb { Code = 1001, RecordID = 1, Title = "Monitor", GroupID = 1, Count = 1 }, 3, null);
            using (var db = new AutomationEntities())
            {
                foreach (var title in new[] { "review", "accepted", "rejected" })
                {
                    db.Aut_TakeGoodsStatus_tb.Add(new Aut_TakeGoodsStatus_tb { Title = title });
                    db.Aut_DeliveryTransformationsStatus_tb.Add(new Aut_DeliveryTransformationsStatus_tb { Title = title });
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Builds a request from person 3 to storekeeper 1; TGID -1 is replaced on add, as the
        /// first two come back as 1 and 2.
        /// </summary>
        private static Aut_TakeGoods_tb Request(string comment)
        {
            return new Aut_TakeGoods_tb { TGID = -1, ReciverID = 3, ReciverNorrelinID = 3, StoragePersonID = 1, StorageNorrelinID = 1, RequestDate = "1403/02/15", RequestTime = "10:00",
                TGStatusID = 1, Comment = comment };
        }

        [Fact]
        public void GoodsAreRequestedApprovedIssuedAndTheRequestDeleted()
        {
            using (new TestDatabase())
            {
                AddPeopleGroupsAndAssets();
                // Add returns the saved defaults numbered 1 and 2 in list order.
                Assert.Equal(new[] { 1, 2 }, CitationDefaultTakeGoodDAL.Add(new List<Aut_DefaultTakeGood_tb>
                    { new Aut_DefaultTakeGood_tb { Title = "مطلق", Refer = "1", Type = 1 }, new Aut_DefaultTakeGood_tb { Title = "نسبی", Refer = "-1", Type = -1 } }).Select(d => d.Priority));
                // With these defaults the chain for position 3 visits persons 2, 1, 1, numbered 1
                // to 3 across the whole chain.
                List<Aut_CitationTakeGood_tb> chain = CitationDefaultTakeGoodBIL.GetSortList(3, 3, 1);
                Assert.Equal(new[] { 2, 1, 1 }, chain.Select(c => c.PersonID));
                Assert.Equal(new[] { 1, 2, 3 }, chain.Select(c => c.Priority));

                Aut_TakeGoods_tb monitors = TakeGoodBIL.AddTakeGood(Request("2 monitors"), chain, new[] { new Asset_Group_tb { GroupID = 1 } });
                Aut_TakeGoods_tb desks = TakeGoodBIL.AddTakeGood(Request("1 desk"), CitationDefaultTakeGoodBIL.GetSortList(3, 3, 1), new[] { new Asset_Group_tb { GroupID = 2 } });
                Assert.Equal(new[] { 1, 2 }, new[] { monitors.TGID, desks.TGID });
                // Three citations for each of the two requests give six distinct citation IDs.
                Assert.Equal(6, CitationTakeGoodDAL.GetAllTakeGoodCitation().Select(c => c.CitationTGID).Distinct().Count());
                // Request 1 is linked to group 1, the group named Laptops.
                Assert.Equal("Laptops", TakeGoodDAL.GetBy(t => t.TGID == 1).Single().Asset_Group_tb.Single().Name);
                Assert.Equal(new[] { 1, 2 }, TakeGoodDAL.GetAllMessageSender(3, false).Select(t => t.TGID));
                Assert.Equal(new[] { 1, 2 }, TakeGoodDAL.GetAllMessageReciver(1, false).Select(t => t.TGID));

                List<Aut_CitationTakeGood_tb> citations = CitationTakeGoodBIL.GetCitationEachTakeGood(1);
                CitationTakeGoodBIL.ViewedTakeGood(citations, citations[0]);
                // After person 2 views request 1's first citation, only that request comes back
                // with the viewed flag true.
                Assert.Equal(new[] { 1 }, TakeGoodDAL.GetAllMessageReciver(2, true).Select(t => t.TGID));
                citations[0].ISAgree = true;
                CitationTakeGoodBIL.EditTakeGoodCitation(citations[0]);
                // DetermineStatusTakeGood returns one of the three IDs passed: 2 when all agree, 1
                // while some are open, 3 after a refusal; one agreement gives 1.
                Assert.Equal(1, TakeGoodBIL.DetermineStatusTakeGood(monitors, 2, 1, 3).TGStatusID);
                Aut_CitationTakeGood_tb storekeeper = CitationTakeGoodBIL.NextRecord(citations, citations[0]);
                Assert.Equal(1, storekeeper.PersonID);
                // Earlier answers can still change while the next citation is unanswered.
                Assert.True(CitationTakeGoodBIL.ISAllowForRegisterChangePreviuse(1, 1, 1));

                Aut_TakeGoods_tb issued = TakeGoodDAL.GetBy(t => t.TGID == 1).Single();
                List<Aut_CitationTakeGood_tb> answers = CitationTakeGoodBIL.GetCitationEachTakeGood(1);
                answers.ForEach(c => c.ISAgree = true);
                // With every answer agreed, this edit saves the citations and the request and
                // links assets 1001 and 1002 to the request and to person 3.
                TakeGoodDAL.Edit(answers, issued, new List<Asset_MainAsset_tb> { new Asset_MainAsset_tb { Code = 1001 }, new Asset_MainAsset_tb { Code = 1002 } });
                Assert.False(CitationTakeGoodBIL.ISAllowForRegisterChangePreviuse(1, 1, 1));
                monitors = TakeGoodBIL.DetermineStatusTakeGood(monitors, 2, 1, 3);
                Assert.Equal(2, monitors.TGStatusID);
                // Null groups and assets still let the new status be saved.
                TakeGoodBIL.EditTakeGood(monitors, null, null);
                Assert.Equal(2, TakeGoodDAL.GetAllTakeGood().Single(t => t.TGID == 1).TGStatusID);
                Assert.Equal(new[] { 1001, 1002 }, MainAssetDAL.GetAll().Where(a => a.Person_tb1.Any(p => p.PersonID == 3)).Select(a => a.Code));
                Assert.Equal(new[] { 1001, 1002 }, MainAssetDAL.GetAssetHaveTakeGood().Where(a => a.Aut_TakeGoods_tb.Any()).Select(a => a.Code));
                // An asset linked to a goods request can no longer be removed.
                Assert.False(MainAssetBIL.CanRemove(1001));

                List<Aut_CitationTakeGood_tb> refusal = CitationTakeGoodBIL.GetCitationEachTakeGood(2);
                refusal[0].ISAgree = false;
                // This overload saves only the citations; one refusal gives status 3.
                TakeGoodDAL.Edit(refusal);
                Assert.Equal(3, TakeGoodBIL.DetermineStatusTakeGood(desks, 2, 1, 3).TGStatusID);
                TakeGoodDAL.AddMainAsset(desks, new[] { new Asset_MainAsset_tb { Code = 1003 } });
                // Editing replaces the request's groups with group 1 and its assets with the empty
                // list, so the 1003 link added just before is dropped.
                TakeGoodBIL.EditTakeGood(desks, new[] { new Asset_Group_tb { GroupID = 1 } }, new List<Asset_MainAsset_tb>());
                Aut_TakeGoods_tb edited = TakeGoodDAL.GetAllTakeGood().Single(t => t.TGID == 2);
                Assert.Equal("Laptops", edited.Asset_Group_tb.Single().Name);
                Assert.Empty(edited.Asset_MainAsset_tb);
                // Deleting takes the request's own citations as the second argument.
                TakeGoodBIL.DeleteTakeGood(desks, CitationTakeGoodDAL.Where(c => c.TGID == 2).ToList());
                Assert.Equal(new[] { 1 }, TakeGoodDAL.GetAllTakeGood().Select(t => t.TGID));
                Assert.Equal(4, CitationTakeGoodDAL.GetMaxID());
                Assert.Equal(3, TakeGoodStatusDAL.GetAllTakeGoodStatus().Count);
            }
        }

        [Fact]
        public void AssetsAreHandedOverWithApprovalAndMovedToTheReceiver()
        {
            using (new TestDatabase())
            {
                AddPeopleGroupsAndAssets();
                TypeActionBIL.Add(new Asset_TypeAction_tb { Type = "issue" });
                // Logs an issue of 1001 and 1002 with receiver 2; after the hand-over person 2 is
                // expected to hold neither.
                LogBIL.Add(new Asset_Log_tb { ActionTypeID = 1, DeliveryID = 1, ReceiverID = 2, Date = "1403/02/01" }, new List<Asset_MainAsset_tb> { new Asset_MainAsset_tb { Code = 1001 }, new Asset_MainAsset_tb { Code = 1002 } });
                CitationDefaultDeliveryTransformationsDAL.Add(new List<Aut_DefaultDeliveryTransformations_tb>
                    { new Aut_DefaultDeliveryTransformations_tb { Title = "مطلق", Refer = "1", Type = 1 }, new Aut_DefaultDeliveryTransformations_tb { Title = "نسبی", Refer = "-1", Type = -1 } });
                // The Type -1 entry, listed second, comes first when ordered by priority.
                Assert.Equal(new[] { -1, 1 }, CitationDefaultDeliveryTransformationsDAL.GetCitationDefaultDelivery().OrderBy(d => d.Priority).Select(d => d.Type));
                Func<Aut_DeliveryTransformations_tb> handOver = () => new Aut_DeliveryTransformations_tb { DeliveryTransformationsID = -1, SenderID = 2, SenderNorrelinID = 2, ReciverID = 3, ReciverNorrelinID = 3,
                    StoragePersonID = 1, StorageNorrelinID = 1, RequestDate = "1403/02/20", DeliveryTransformationsStatusID = 1 };
                // Sender 2 in position 2 handing to person 3 in position 3 gives a chain of
                // persons 1, 3, 1, numbered 1 to 3.
                List<Aut_CitationDeliveryTransformation_tb> chain = CitationDefaulDeliveryTransformationsBIL.GetSortList(2, 2, 3, 3);
                Assert.Equal(new[] { 1, 3, 1 }, chain.Select(c => c.PersonID));
                Assert.Equal(new[] { 1, 2, 3 }, chain.Select(c => c.Priority));

                DeliveryTransformationsBIL.AddDeliveryTransformations(handOver(), chain, new[] { MainAssetDAL.Get(1001), MainAssetDAL.Get(1002) });
                Aut_DeliveryTransformations_tb second = DeliveryTransformationsBIL.AddDeliveryTransformations(handOver(), CitationDefaulDeliveryTransformationsBIL.GetSortList(2, 2, 3, 3), new[] { MainAssetDAL.Get(1003) });
                Assert.Equal(2, second.DeliveryTransformationsID);
                Assert.Equal(new[] { 1, 2 }, DeliveryTransformationsDAL.GetAllMessageSender(2, false).Select(d => d.DeliveryTransformationsID));
                // The receiver sent nothing, so its sender list is empty.
                Assert.Empty(DeliveryTransformationsDAL.GetAllMessageSender(3, false));
                Assert.Equal(new[] { 1, 2 }, DeliveryTransformationsDAL.GetAllMessageReciver(1, false).Select(d => d.DeliveryTransformationsID));
                Assert.Equal(2, DeliveryTransformationsBIL.GetByID(1).Asset_MainAsset_tb.Count);
                // Two hand-overs with three citations each make six.
                Assert.Equal(6, CitationDeliveryTransformationDAL.GetAllDeliveryTransformationCitation().Count);

                List<Aut_CitationDeliveryTransformation_tb> citations = DeliveryTransformationsBIL.GetCitationEachDeliveryTransformation(1);
                CitationDeliveryTransformationBIL.ViewedDeliveryTransformation(citations, citations[0]);
                Aut_DeliveryTransformations_tb waiting = DeliveryTransformationsDAL.GetAllMessageReciver(1, true).Single();
                Assert.Equal(1, waiting.DeliveryTransformationsID);
                Assert.Equal(1, waiting.StoragePersonID);
                citations[0].ISAgree = true;
                CitationDeliveryTransformationBIL.EditDeliveryTransformationCitation(citations[0]);
                // After the first approver, the next step is the receiver, person 3.
                Assert.Equal(3, CitationDeliveryTransformationBIL.NextRecord(citations, citations[0]).PersonID);
                Aut_DeliveryTransformations_tb first = DeliveryTransformationsBIL.DetermineStatusDeliveryTransformations(DeliveryTransformationsBIL.GetByID(1), 2, 1, 3);
                Assert.Equal(1, first.DeliveryTransformationsStatusID);
                Assert.True(CitationDeliveryTransformationBIL.ISAllowForRegisterChangePreviuse(1, 1));

                citations.ForEach(c => c.ISAgree = true);
                // With every citation agreed, this edit moves 1001 and 1002 from person 2 to
                // person 3.
                DeliveryTransformationsDAL.EditInPersonAsset(citations, DeliveryTransformationsBIL.GetByID(1), new List<Asset_MainAsset_tb> { new Asset_MainAsset_tb { Code = 1001 }, new Asset_MainAsset_tb { Code = 1002 } });
                Assert.Equal(new[] { 1001, 1002 }, MainAssetDAL.GetAll().Where(a => a.Person_tb1.Any(p => p.PersonID == 3)).Select(a => a.Code));
                Assert.Empty(MainAssetDAL.GetAll().Where(a => a.Person_tb1.Any(p => p.PersonID == 2)));
                Assert.False(CitationDeliveryTransformationBIL.ISAllowForRegisterChangePreviuse(1, 1));
                first = DeliveryTransformationsBIL.DetermineStatusDeliveryTransformations(DeliveryTransformationsBIL.GetByID(1), 2, 1, 3);
                Assert.Equal(2, first.DeliveryTransformationsStatusID);
                // Saving with an empty asset list keeps the derived status 2.
                DeliveryTransformationsBIL.EditDeliveryTransformations(first, new List<Asset_MainAsset_tb>());
                Assert.Equal(2, DeliveryTransformationsBIL.GetByID(1).DeliveryTransformationsStatusID);

                List<Aut_CitationDeliveryTransformation_tb> refusal = DeliveryTransformationsBIL.GetCitationEachDeliveryTransformation(2);
                // Refusing only the second citation is enough for status 3.
                refusal[1].ISAgree = false;
                DeliveryTransformationsDAL.Edit(refusal);
                Assert.Equal(3, DeliveryTransformationsBIL.DetermineStatusDeliveryTransformations(second, 2, 1, 3).DeliveryTransformationsStatusID);
                // This overload replaces the hand-over's assets: 1003 becomes 1002, and the BIL
                // edit after it sets 1003 again.
                DeliveryTransformationsDAL.Edit(refusal, DeliveryTransformationsBIL.GetByID(2), new List<Asset_MainAsset_tb> { new Asset_MainAsset_tb { Code = 1002 } });
                Assert.Equal(new[] { 1002 }, DeliveryTransformationsDAL.GetBy(d => d.DeliveryTransformationsID == 2).Single().Asset_MainAsset_tb.Select(a => a.Code));
                DeliveryTransformationsBIL.EditDeliveryTransformations(second, new[] { new Asset_MainAsset_tb { Code = 1003 } });
                Assert.Equal(new[] { 1003 }, DeliveryTransformationsDAL.GetBy(d => d.DeliveryTransformationsID == 2).Single().Asset_MainAsset_tb.Select(a => a.Code));
                // A citation added with an explicit ID of 99 keeps it, since GetByID(99) finds it
                // before it is deleted by that ID.
                CitationDeliveryTransformationBIL.AddDeliveryTransformationCitation(new Aut_CitationDeliveryTransformation_tb { CitationDeliveryTransformationID = 99, DeliveryTransformationsID = 2, PersonID = 2, NorrelinID = 2, Priority = 4 });
                Assert.Equal(2, CitationDeliveryTransformationBIL.GetByID(99).PersonID);
                CitationDeliveryTransformationBIL.DeleteDeliveryTransformationCitation(new Aut_CitationDeliveryTransformation_tb { CitationDeliveryTransformationID = 99 });
                DeliveryTransformationsBIL.DeleteDeliveryTransformations(second, CitationDeliveryTransformationDAL.Where(c => c.DeliveryTransformationsID == 2).ToList());
                Assert.Equal(new[] { 1 }, DeliveryTransformationsDAL.GetAllDeliveryTransformations().Select(d => d.DeliveryTransformationsID));
                Assert.Equal(3, DeliveryTransformationsStatusDAL.GetAllDeliveryTransformationsStatus().Count);
            }
        }

        [Fact]
        public void GoodsRequestChainsNumberEverySenderStepAndClimbFromTheReceiversPost()
        {
            using (new TestDatabase())
            {
                AddPeopleGroupsAndAssets();
                CitationDefaultTakeGoodDAL.Add(new List<Aut_DefaultTakeGood_tb> { new Aut_DefaultTakeGood_tb { Title = "نسبی", Refer = "-1", Type = -1 },
                    new Aut_DefaultTakeGood_tb { Title = "مطلق", Refer = "1", Type = -1 }, new Aut_DefaultTakeGood_tb { Title = "نسبی", Refer = "-1", Type = 0 } });
                List<Aut_CitationTakeGood_tb> chain = CitationDefaultTakeGoodBIL.GetSortList(3, 3, 2);
                // With these three defaults and 2 as the last argument the chain has four steps,
                // persons 2, 1, 2, 1, numbered 1 to 4 with no gaps.
                Assert.Equal(new[] { 2, 1, 2, 1 }, chain.Select(c => c.PersonID));
                Assert.Equal(new[] { 1, 2, 3, 4 }, chain.Select(c => c.Priority));
            }
        }

        [Fact]
        public void GoodsRequestSaveFailuresReachTheCaller()
        {
            using (new TestDatabase())
            {
                AddPeopleGroupsAndAssets();
                CitationDefaultTakeGoodDAL.Add(new List<Aut_DefaultTakeGood_tb> { new Aut_DefaultTakeGood_tb { Title = "مطلق", Refer = "1", Type = 1 } });
                TakeGoodBIL.AddTakeGood(Request("2 monitors"), CitationDefaultTakeGoodBIL.GetSortList(3, 3, 1), new[] { new Asset_Group_tb { GroupID = 1 } });
                Aut_TakeGoods_tb again = Request("1 desk");
                again.TGID = 1;
                // Adding with a TGID that already exists fails, and the caller gets a plain
                // Exception with a fixed message.
                Assert.Equal("خطا.", Assert.Throws<Exception>(() => TakeGoodBIL.AddTakeGood(again, new List<Aut_CitationTakeGood_tb>(), new Asset_Group_tb[0])).Message);

                Aut_TakeGoods_tb unknownStatus = TakeGoodDAL.GetBy(t => t.TGID == 1).Single();
                // Only three statuses exist, so 9 fails on save; ThrowsAny accepts
                // DbUpdateException or a derived type, and the stored status stays 1.
                unknownStatus.TGStatusID = 9;
                Assert.ThrowsAny<System.Data.Entity.Infrastructure.DbUpdateException>(() => TakeGoodDAL.Edit(CitationTakeGoodBIL.GetCitationEachTakeGood(1), unknownStatus, null));
                Assert.Equal(1, TakeGoodDAL.GetAllTakeGood().Single().TGStatusID);
            }
        }

        [Fact]
        public void HandOverChainsNumberEverySenderStepAndAFailedAddReachesTheCaller()
        {
            using (new TestDatabase())
            {
                AddPeopleGroupsAndAssets();
                CitationDefaultDeliveryTransformationsDAL.Add(new List<Aut_DefaultDeliveryTransformations_tb>
                    { new Aut_DefaultDeliveryTransformations_tb { Title = "نسبی", Refer = "-1", Type = -1 }, new Aut_DefaultDeliveryTransformations_tb { Title = "مطلق", Refer = "1", Type = -1 } });
                List<Aut_CitationDeliveryTransformation_tb> chain = CitationDefaulDeliveryTransformationsBIL.GetSortList(3, 3, 2, 2);
                // Two Type -1 defaults with sender 3 and receiver 2 give persons 2, 1, 2, numbered
                // 1 to 3.
                Assert.Equal(new[] { 2, 1, 2 }, chain.Select(c => c.PersonID));
                Assert.Equal(new[] { 1, 2, 3 }, chain.Select(c => c.Priority));

                Aut_DeliveryTransformations_tb handOver = new Aut_DeliveryTransformations_tb { DeliveryTransformationsID = -1, SenderID = 3, SenderNorrelinID = 3, ReciverID = 2, ReciverNorrelinID = 2,
                    StoragePersonID = 1, StorageNorrelinID = 1, RequestDate = "1403/02/20", DeliveryTransformationsStatusID = 1 };
                // Asset 9999 was never created, so the add throws InvalidOperationException and no
                // hand-over is stored.
                Assert.Throws<InvalidOperationException>(() => DeliveryTransformationsBIL.AddDeliveryTransformations(handOver, chain, new[] { new Asset_MainAsset_tb { Code = 9999 } }));
                Assert.Empty(DeliveryTransformationsDAL.GetAllDeliveryTransformations());
            }
        }
    }
}
