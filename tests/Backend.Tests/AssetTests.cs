/*
 * Exercises the asset module against the database scoped by each fact's TestDatabase block. Each
 * fact seeds two people with users and calls the BIL and DAL classes directly, and most first
 * build the classification tree with AddGroups. The tree facts check main groups, secondary
 * groups, groups and per-group columns. The lookup fact runs nine lookup tables through one
 * generic harness. The asset fact covers numbered batches that share cost, extra-info and a
 * document, and the custody fact follows issue, return, transfer and undo through the log. Every
 * ID the assertions use depends on the insert order inside that fact.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BIL.Calsses;
using BIL.Classes.Asset;
using DAL;
using DAL.Classes.Asset;
using DAL.Classes.FileData;
using Xunit;
using GroupBIL = BIL.Calsses.GroupBIL;

namespace Backend.Tests
{
    public class AssetTests
    {
        /// <summary>Main group "IT" > secondary "Computers" > groups 1 "Laptops" (columns CPU, RAM) and 2 "Desktops" (column CPU).</summary>
        internal static void AddGroups()
        {
            // Furniture is added first, so it becomes main group 1 with no secondary groups. This
            // lets the first fact tell the filtered main-group queries from the unfiltered one and
            // later delete Furniture without touching the tree; IT becomes main group 2.
            MainGroupBIL.Add(new Asset_MainGroup_tb { Name = "Furniture", PersonID = 1 });
            MainGroupBIL.Add(new Asset_MainGroup_tb { Name = "IT", PersonID = 1 });
            SecondaryGroupBIL.Add(new Asset_SecondaryGroup_tb { Name = "Computers", MainGroupID = 2, PersonID = 1 });
            // Column IDs restart at 1 in every group (both groups have a column 1 named CPU). A
            // column is therefore identified by its ID together with its group ID, which is how
            // ColumnGroupDAL.Get(1, 2) reaches group 2's first column.
            GroupBIL.Add(new Asset_Group_tb { Name = "Laptops", SecondaryGroupID = 1, PersonID = 1, Asset_ColumnGroup_tb =
                { new Asset_ColumnGroup_tb { ID = 1, ColumnAsset = "Column1", Name = "CPU" }, new Asset_ColumnGroup_tb { ID = 2, ColumnAsset = "Column2", Name = "RAM" } } });
            GroupBIL.Add(new Asset_Group_tb { Name = "Desktops", SecondaryGroupID = 1, PersonID = 1, Asset_ColumnGroup_tb = { new Asset_ColumnGroup_tb { ID = 1, ColumnAsset = "Column1", Name = "CPU" } } });
        }

        [Fact]
        public void ClassificationTreeIsBuiltReadAndEdited()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                AddGroups();
                // Only IT comes back although two main groups exist: GetAll and GetAllMainGroup
                // are expected to leave out a main group without secondary groups, while GetAll2
                // returns both.
                Assert.Equal(new[] { "IT" }, MainGroupDAL.GetAll().Select(g => g.Name));
                Assert.Equal("Laptops", MainGroupDAL.GetAll()[0].Asset_SecondaryGroup_tb.Single().Asset_Group_tb.First().Name);
                Assert.Equal(new[] { "IT" }, MainGroupDAL.GetAllMainGroup().Select(g => g.Name));
                Assert.Equal(2, MainGroupDAL.GetAll2().Count);
                Assert.Equal(2, MainGroupDAL.GetMaxID());
                // DuplicateTitle takes a title, the record's own ID and an add flag. In add mode
                // (ID 0, true) any existing match counts, while in edit mode record 1 keeping its
                // own title is not a duplicate because its own row is excluded.
                Assert.True(MainGroupDAL.DuplicateTitle("Furniture", 0, true));
                Assert.False(MainGroupDAL.DuplicateTitle("Furniture", 1, false));
                Assert.True(SecondaryGroupDAL.DuplicateName("Computers", 0, true));
                Assert.Equal("IT", SecondaryGroupDAL.Get(1).Asset_MainGroup_tb.Name);
                // GetByGroupID filters secondary groups by main group ID: main group 2 (IT) holds
                // Computers, and main group 1 (Furniture) holds none.
                Assert.Single(SecondaryGroupDAL.GetByGroupID(2));
                Assert.Empty(SecondaryGroupDAL.GetByGroupID(1));

                Assert.Equal(2, GroupDAL.GetMaxID());
                // Each group row is flattened with the names of its secondary and main group,
                // giving one entry per group.
                Assert.Equal(new[] { "IT/Computers", "IT/Computers" }, GroupDAL.GetAllGroup().Select(g => g.MainGroup + "/" + g.SecondaryGroup));
                // Renaming group 2 to Laptops clashes with group 1, while group 1 keeping its own
                // name does not.
                Assert.True(GroupDAL.DuplicateTitle("Laptops", 2, false));
                Assert.False(GroupDAL.DuplicateTitle("Laptops", 1, false));
                Assert.Equal(2, GroupDAL.GetBySecondaryGroup(1).Count);
                Assert.Equal(2, GroupDAL.GetBySecGroup(1).Count);
                Assert.Equal(2, GroupDAL.GetAllGroupForComboBox().Count);
                Assert.Equal(new[] { "CPU", "RAM" }, ColumnGroupDAL.GetByGroupID(1).OrderBy(c => c.ID).Select(c => c.Name));
                Assert.Equal("CPU", ColumnGroupDAL.Get(1, 2).Name);
                // Three column rows in total: two for group 1 and one for group 2.
                Assert.Equal(3, ColumnGroupDAL.GetAll().Count);

                // Edits pass whole entities with their key set; the secondary group keeps
                // MainGroupID 2 so that it stays under IT.
                MainGroupBIL.Edit(new Asset_MainGroup_tb { ID = 1, Name = "Office furniture", PersonID = 1 });
                SecondaryGroupBIL.Edit(new Asset_SecondaryGroup_tb { ID = 1, Name = "PCs", MainGroupID = 2, PersonID = 1 });
                // Furniture can be removed by key alone because nothing hangs under it. The
                // secondary group's new name then shows through group 1's navigation property.
                MainGroupDAL.Remove(new Asset_MainGroup_tb { ID = 1 });
                Assert.Null(MainGroupDAL.Get(1));
                Assert.Equal("PCs", GroupDAL.Get(1).Asset_SecondaryGroup_tb.Name);
            }
        }

        [Fact]
        public void EditingAGroupAddsChangesAndDeletesColumnsAndClearsADeletedColumnOnItsAssets()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                AddGroups();
                // AddList takes a template asset, a count and an optional document, and creates
                // count assets on consecutive codes starting at Code. The two laptops get codes 1
                // and 2, and the desktop, added next with Code 3, gets code 3.
                MainAssetBIL.AddList(new Asset_MainAsset_tb { Code = 1, RecordID = 1, Title = "Laptop", GroupID = 1, Count = 1, Column1 = "i7", Column2 = "16GB" }, 2, null);
                MainAssetBIL.AddList(new Asset_MainAsset_tb { Code = 3, RecordID = 2, Title = "Desktop", GroupID = 2, Count = 1, Column1 = "i5" }, 1, null);

                // GroupBIL.Edit renames group 1, changes its PersonID and applies each column by
                // its EntityState: column 1 is deleted, column 2 is renamed and column 3 is added.
                GroupBIL.Edit(new Asset_Group_tb { GroupID = 1, Name = "Notebooks", SecondaryGroupID = 1, PersonID = 2, Asset_ColumnGroup_tb =
                {
                    new Asset_ColumnGroup_tb { ID = 1, GroupID = 1, ColumnAsset = "Column1", Name = "CPU", EntityState = EntityState.Deleted },
                    new Asset_ColumnGroup_tb { ID = 2, GroupID = 1, ColumnAsset = "Column2", Name = "Memory", EntityState = EntityState.Modified },
                    new Asset_ColumnGroup_tb { ID = 3, GroupID = 1, ColumnAsset = "Column3", Name = "Disk", EntityState = EntityState.Added },
                } });
                Asset_Group_tb group = GroupDAL.Get(1);
                Assert.Equal("Notebooks", group.Name);
                Assert.Equal(new[] { "Memory", "Disk" }, group.Asset_ColumnGroup_tb.OrderBy(c => c.ID).Select(c => c.Name));
                // Deleting a column clears the matching field on every asset of that group.
                // Column1 becomes null on both laptops, while Column2 keeps 16GB because that
                // column was only renamed.
                Assert.All(group.Asset_MainAsset_tb, a => Assert.Null(a.Column1));
                Assert.All(group.Asset_MainAsset_tb, a => Assert.Equal("16GB", a.Column2));
                // The clearing is limited to the edited group: the desktop in group 2 keeps its
                // Column1 value, and group 2's own column 1 still exists.
                Assert.Equal("i5", MainAssetDAL.Get(3).Column1);
                Assert.Equal("CPU", ColumnGroupDAL.Get(1, 2).Name);

                // ColumnGroupDAL can also be called directly. This adds column 2 to group 2,
                // renames it, then removes column 1, which leaves only the renamed column.
                ColumnGroupDAL.AddNew(new Asset_ColumnGroup_tb { ID = 2, GroupID = 2, ColumnAsset = "Column2", Name = "GPU" });
                ColumnGroupDAL.Edit(new Asset_ColumnGroup_tb { ID = 2, GroupID = 2, ColumnAsset = "Column2", Name = "Graphics" });
                ColumnGroupDAL.Remove(new Asset_ColumnGroup_tb { ID = 1, GroupID = 2 });
                Assert.Equal("Graphics", ColumnGroupDAL.GetByGroupID(2).Single().Name);
            }
        }

        /// <summary>
        /// Runs one lookup table through add, edit, find, duplicate check and remove, so each table
        /// only supplies delegates that build, key and read its entity. The table must start empty,
        /// because the two rows added first are addressed as IDs 1 and 2. duplicateTitle is
        /// optional because some tables pass none.
        /// </summary>
        private static void Lookup<T>(Func<string, T> add, Action<int, string> edit, Func<int, T> get, Func<T, string> title, Action<int> remove, Func<List<T>> getAll,
            Func<string, int, bool, bool> duplicateTitle = null)
        {
            add("Good");
            add("Needs repair");
            // The edited title gets a trailing space. The checks below expect Good to match the
            // stored title with the space, so a trailing space does not make a title distinct.
            edit(1, "Good ");
            Assert.Equal("Good ", title(get(1)));
            if (duplicateTitle != null)
            {
                Assert.True(duplicateTitle("Good", 2, false));
                // Record 1 keeping its own title is not a duplicate in edit mode, while in add
                // mode (ID 0) any existing match is.
                Assert.False(duplicateTitle("Good", 1, false));
                Assert.True(duplicateTitle("Needs repair", 0, true));
            }
            // After record 2 is removed, exactly the edited record must remain.
            remove(2);
            Assert.Equal("Good ", title(Assert.Single(getAll())));
        }

        [Fact]
        public void LookupsAreAddedEditedFoundCheckedForDuplicatesAndRemoved()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // Each call wires one table's BIL add and edit, DAL get, title accessor, DAL
                // remove by key and list query into the harness. The edits use PersonID 2 where
                // the add used 1.
                Lookup(t => ConditionBIL.Add(new Asset_Condition_tb { Title = t, PersonID = 1 }), (id, t) => ConditionBIL.Edit(new Asset_Condition_tb { ConditionID = id, Title = t, PersonID = 2 }),
                    ConditionDAL.Get, e => e.Title, id => ConditionDAL.Remove(new Asset_Condition_tb { ConditionID = id }), ConditionDAL.GetAll, ConditionDAL.DuplicateTitle);
                Lookup(t => StatusBIL.Add(new Asset_Status_tb { Title = t, PersonID = 1 }), (id, t) => StatusBIL.Edit(new Asset_Status_tb { StatusID = id, Title = t, PersonID = 2 }),
                    StatusDAL.Get, e => e.Title, id => StatusDAL.Remove(new Asset_Status_tb { StatusID = id }), StatusDAL.GetAll, StatusDAL.DuplicateTitle);
                Lookup(t => TypeBIL.Add(new Asset_Type_tb { Title = t, PersonID = 1 }), (id, t) => TypeBIL.Edit(new Asset_Type_tb { TypeID = id, Title = t, PersonID = 2 }),
                    TypeDAL.Get, e => e.Title, id => TypeDAL.Remove(new Asset_Type_tb { TypeID = id }), TypeDAL.GetAll, TypeDAL.DuplicateTitle);
                Lookup(t => UnitsMeasureBIL.Add(new Asset_UnitsMeasure_tb { Title = t, PersonID = 1 }), (id, t) => UnitsMeasureBIL.Edit(new Asset_UnitsMeasure_tb { UnitsMeasureID = id, Title = t, PersonID = 2 }),
                    UnitsMeasureDAL.Get, e => e.Title, id => UnitsMeasureDAL.Remove(new Asset_UnitsMeasure_tb { UnitsMeasureID = id }), UnitsMeasureDAL.GetAll, UnitsMeasureDAL.DuplicateTitle);
                Lookup(t => MethodCreateBIL.Add(new Asset_MethodCreate_tb { Title = t, PersonID = 1 }), (id, t) => MethodCreateBIL.Edit(new Asset_MethodCreate_tb { MethodCreateID = id, Title = t, PersonID = 2 }),
                    MethodCreateDAL.Get, e => e.Title, id => MethodCreateDAL.Remove(new Asset_MethodCreate_tb { MethodCreateID = id }), MethodCreateDAL.GetAll, MethodCreateDAL.DuplicateTitle);
                Lookup(t => StoreBIL.Add(new Asset_Store_tb { Title = t, PersonID = 1 }), (id, t) => StoreBIL.Edit(new Asset_Store_tb { StoreID = id, Title = t, PersonID = 2 }),
                    StoreDAL.Get, e => e.Title, id => StoreDAL.Remove(new Asset_Store_tb { StoreID = id }), StoreDAL.GetAll, StoreDAL.DuplicateTitle);
                // Location, seller and action type pass no duplicate check, so the harness skips
                // that step for them; the location edit leaves TitleFloor unset.
                Lookup(t => LocationBIL.Add(new Asset_Location_tb { TitleBuild = t, TitleFloor = "1", PersonID = 1 }), (id, t) => LocationBIL.Edit(new Asset_Location_tb { LocationID = id, TitleBuild = t, PersonID = 2 }),
                    LocationDAL.Get, e => e.TitleBuild, id => LocationDAL.Remove(new Asset_Location_tb { LocationID = id }), LocationDAL.GetAll);
                Lookup(t => SellerBIL.Add(new Asset_Seller_tb { CompanyName = t, PersonID = 1 }), (id, t) => SellerBIL.Edit(new Asset_Seller_tb { SellerID = id, CompanyName = t, PersonID = 2 }),
                    SellerDAL.Get, e => e.CompanyName, id => SellerDAL.Remove(new Asset_Seller_tb { SellerID = id }), SellerDAL.GetAll);
                Lookup(t => TypeActionBIL.Add(new Asset_TypeAction_tb { Type = t }), (id, t) => TypeActionBIL.Edit(new Asset_TypeAction_tb { ActionTypeID = id, Type = t }),
                    TypeActionDAL.Get, e => e.Type, id => TypeActionDAL.Remove(new Asset_TypeAction_tb { ActionTypeID = id }), TypeActionDAL.GetAll);
            }
        }

        [Fact]
        public void AssetsAreRegisteredInNumberedBatchesWithCostInfoAndDocumentEditedAndRemoved()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                AddGroups();
                StatusBIL.Add(new Asset_Status_tb { Title = "in use" });
                // The set-code row for the main-asset table seeds asset codes. It is added with
                // 1001 and edited to 1000, and with no assets yet GetID returns that 1000 as the
                // first code, while GetRecordID returns 1 as the first batch number.
                SetCodeTableDAL.AddNew(new Asset_SetCodeTable_tb { TableName = "Asset_MainAsset_tb", TableID = 1001 });
                SetCodeTableDAL.Edit(new Asset_SetCodeTable_tb { ID = 1, TableName = "Asset_MainAsset_tb", TableID = 1000 });
                Assert.Equal(1000, SetCodeTableDAL.Get(1).TableID);
                Assert.Equal(1000, MainAssetDAL.GetID());
                Assert.Equal(1, MainAssetDAL.GetRecordID());

                // A count of 3 creates three chairs under one RecordID with codes 1000, 1001 and
                // 1002, and the cost, extra-info and invoice go with the batch. Afterwards the
                // next record is 2 and the next code is 1003, one past the highest code.
                List<Asset_MainAsset_tb> chairs = MainAssetBIL.AddList(new Asset_MainAsset_tb { Code = MainAssetDAL.GetID(), RecordID = MainAssetDAL.GetRecordID(), Title = "Office chair", GroupID = 2, StatusID = 1, Count = 1,
                    Asset_Cost_tb = new Asset_Cost_tb { BuyCost = 100, AllCost = 120 }, Asset_MoreInfoAsset_tb = new Asset_MoreInfoAsset_tb { Brand = "Ikea" } }, 3,
                    new FileData_tb { FileID = Guid.NewGuid(), Name = "invoice", FileData = new byte[] { 1 } }).ToList();
                Assert.Equal(new[] { 1000, 1001, 1002 }, chairs.Select(a => a.Code));
                Assert.Equal(2, MainAssetDAL.GetRecordID());
                Assert.Equal(1003, MainAssetDAL.GetID());
                MainAssetBIL.AddList(new Asset_MainAsset_tb { Code = 1003, RecordID = 2, Title = "Laptop", GroupID = 1, Count = 1 }, 2, null);

                Asset_MainAsset_tb chair = MainAssetDAL.Get(1001);
                Assert.Equal(1, chair.RecordID);
                Assert.Equal("Ikea", chair.Asset_MoreInfoAsset_tb.Brand);
                Assert.Equal(120, chair.Asset_Cost_tb.AllCost);
                Assert.Equal("IT", chair.Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb.Name);
                // A single cost row serves the whole batch of three chairs, so editing cost 1
                // changes the cost every chair reports.
                Assert.Single(CostDAL.GetAll());
                CostBIL.Edit(new Asset_Cost_tb { CostID = 1, BuyCost = 90, AllCost = 110 });
                MoreInfoAssetBIL.Edit(new Asset_MoreInfoAsset_tb { MoreID = 1, Brand = "Ikea", Model = "Markus" });
                Assert.Equal("Markus", MoreInfoAssetDAL.Get(1).Model);
                // Cost and extra-info rows can also be created on their own. With one of each
                // already present they take ID 2, which the edit of asset 1003 below links by key.
                Asset_Cost_tb cost = CostBIL.Add(new Asset_Cost_tb { BuyCost = 900, AllCost = 950 });
                MoreInfoAssetBIL.Add(new Asset_MoreInfoAsset_tb { Brand = "Dell" });

                // GetAllAsset flattens each asset with its main, secondary and group names, status
                // title and total cost. Chair 1002 shows 110, the value from the cost edit above,
                // through the shared cost row.
                Asset_MainAsset_tb listed = MainAssetDAL.GetAllAsset().Single(a => a.Code == 1002);
                Assert.Equal("IT/Computers/Desktops/in use/110", listed.MainGroup + "/" + listed.SecGroup + "/" + listed.TitleGroup + "/" + listed.TitleStatus + "/" + listed.TitleAllCost);
                // All five assets (three chairs, two laptops) are listed for logging, and none has
                // a holder yet, so WithPerson is false on each.
                Assert.Equal(5, MainAssetDAL.GetAllToLog().Count);
                Assert.All(MainAssetDAL.GetAllAssetToPerson(), a => Assert.False(a.WithPerson));

                // Edit changes one asset only: 1003 now links the new cost row (950), while 1004
                // from the same batch keeps its old title.
                MainAssetBIL.Edit(new Asset_MainAsset_tb { Code = 1003, RecordID = 2, Title = "Laptop X1", GroupID = 1, Count = 1, CostID = cost.CostID, MoreID = 2 }, null, null);
                Assert.Equal(950, MainAssetDAL.Get(1003).Asset_Cost_tb.AllCost);
                Assert.Equal("Laptop", MainAssetDAL.Get(1004).Title);
                // A batch's document is stored under the batch RecordID with a fixed request-type
                // string. EditList takes the old document and its replacement and applies the edit
                // to every asset of record 1.
                FileData_tb invoice = FileDataDAL.GetOnebyRequestID(1, "اموال");
                MainAssetBIL.EditList(new Asset_MainAsset_tb { Code = 1000, RecordID = 1, Title = "Desk chair", GroupID = 2, Count = 5, CostID = 1, MoreID = 1 }, invoice,
                    new FileData_tb { FileID = Guid.NewGuid(), Name = "invoice 2", FileData = new byte[] { 2 } });
                Assert.All(MainAssetDAL.GetAll().Where(a => a.RecordID == 1), a => Assert.Equal("Desk chair", a.Title));
                Assert.Equal("invoice 2", FileDataDAL.GetOnebyRequestID(1, "اموال").Name);

                // With no custody logs yet, both a single chair and the whole batch may be
                // removed.
                Assert.True(MainAssetBIL.CanRemove(1000));
                Assert.True(MainAssetBIL.CanRemoveList(1));
                invoice = FileDataDAL.GetOnebyRequestID(1, "اموال");
                // Removing one asset of a batch keeps the shared document while other assets of
                // record 1 remain. Removing the rest of the batch with RemoveList then takes the
                // document with it.
                MainAssetDAL.Remove(new Asset_MainAsset_tb { Code = 1000 }, invoice);
                Assert.NotNull(FileDataDAL.GetOnebyRequestID(1, "اموال"));
                MainAssetDAL.RemoveList(MainAssetDAL.GetAll().Where(a => a.RecordID == 1).Select(a => new Asset_MainAsset_tb { Code = a.Code }).ToList(), invoice);
                Assert.Null(FileDataDAL.GetOnebyRequestID(1, "اموال"));
                Assert.Equal(new[] { 1003, 1004 }, MainAssetDAL.GetAll().Select(a => a.Code));
            }
        }

        [Fact]
        public void CustodyIsIssuedReturnedTransferredAndUndone()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                AddGroups();
                // The three action types get IDs 1, 2 and 3 in this order, and the log helper
                // below refers to them by these numbers.
                foreach (var type in new[] { "issue", "return", "transfer" })
                    TypeActionBIL.Add(new Asset_TypeAction_tb { Type = type });
                // Creates four laptops with codes 1001 to 1004 in one batch.
                MainAssetBIL.AddList(new Asset_MainAsset_tb { Code = 1001, RecordID = 1, Title = "Laptop", GroupID = 1, Count = 1 }, 4, null);
                // log builds a log entry from the action type, delivering person and receiving
                // person IDs. assets turns codes into key-only assets, and heldBy lists the codes
                // whose holder collection contains a given person.
                Func<int, int, int, Asset_Log_tb> log = (type, delivery, receiver) => new Asset_Log_tb { ActionTypeID = type, DeliveryID = delivery, ReceiverID = receiver, PersonID = 1, Date = "1403/02/10", Time = "10:00" };
                Func<int[], List<Asset_MainAsset_tb>> assets = codes => codes.Select(c => new Asset_MainAsset_tb { Code = c }).ToList();
                Func<int, int[]> heldBy = person => MainAssetDAL.GetAll().Where(a => a.Person_tb1.Any(p => p.PersonID == person)).Select(a => a.Code).ToArray();

                // Issuing (type 1) from person 1 to person 2 makes person 2 the holder of both
                // assets.
                LogBIL.Add(log(1, 1, 2), assets(new[] { 1001, 1002 }));
                Assert.Equal(new[] { 1001, 1002 }, heldBy(2));
                Assert.Equal("Sara", MainAssetDAL.Get(1001).Person_tb1.Single().FirstName);
                Asset_Log_tb issue = log(1, 1, 2);
                issue.ID = 1;
                // Editing log 1 with an asset marked Added extends the existing issue to 1003,
                // which person 2 then also holds.
                LogBIL.Edit(issue, new List<Asset_MainAsset_tb> { new Asset_MainAsset_tb { Code = 1003, EntityState = EntityState.Added } });
                Assert.Equal(new[] { 1001, 1002, 1003 }, heldBy(2));
                // A return (type 2) from person 2 to person 1 leaves person 1 holding nothing, so
                // a return is expected to end custody rather than hand the asset to the receiver.
                // Editing that log with only its comment changed and the asset marked Unchanged
                // keeps it that way.
                LogBIL.Add(log(2, 2, 1), assets(new[] { 1002 }));
                Asset_Log_tb giveBack = log(2, 2, 1);
                giveBack.ID = 2;
                giveBack.Comment = "boxed";
                LogBIL.Edit(giveBack, new List<Asset_MainAsset_tb> { new Asset_MainAsset_tb { Code = 1002, EntityState = EntityState.Unchanged } });
                Assert.Empty(heldBy(1));
                // Unlike the return above, a transfer (type 3) moves 1001 from person 2 to person
                // 1.
                LogBIL.Add(log(3, 2, 1), assets(new[] { 1001 }));
                Assert.Equal(new[] { 1003 }, heldBy(2));
                Assert.Equal(new[] { 1001 }, heldBy(1));
                // 1001, now held and logged twice, cannot be removed, and neither can its batch
                // record 1. 1004, never in any log, can be removed.
                Assert.False(MainAssetBIL.CanRemove(1001));
                Assert.False(MainAssetBIL.CanRemoveList(1));
                Assert.True(MainAssetBIL.CanRemove(1004));
                // Ordered by code, the holdings are 1001 with person 1 and 1003 with person 2;
                // 1001 carries two logs, the issue and the transfer.
                Assert.Equal(new[] { 1, 2 }, MainAssetDAL.GetAllAssetWithPerson().OrderBy(a => a.AssetCode).Select(a => a.PersonID));
                Assert.Equal(2, MainAssetDAL.GetAllAssetWithLog().Single(a => a.Code == 1001).Asset_Log_tb.Count);

                Assert.Equal(3, LogDAL.GetMaxID());
                Asset_Log_tb transfer = LogDAL.GetAll().Single(l => l.ID == 3);
                // The log listing resolves the action type title and both person names.
                Assert.Equal("transfer Sara>Ali", transfer.TypeAction + " " + transfer.DeliveryName + ">" + transfer.ReceiverName);
                Assert.Equal(new[] { 1001 }, LogDAL.Get(3).Asset_MainAsset_tb.Select(a => a.Code));
                // GetBy takes a predicate: person 2 delivered in the return (log 2) and in the
                // transfer (log 3).
                Assert.Equal(new[] { 2, 3 }, LogDAL.GetBy(l => l.DeliveryID == 2).Select(l => l.ID));
                // Removing the transfer log undoes it: 1001 goes back to person 2, and the highest
                // log ID falls back to 2.
                LogDAL.Remove(LogDAL.Get(3));
                Assert.Equal(new[] { 1001, 1003 }, heldBy(2));
                Assert.Equal(2, LogDAL.GetMaxID());

                // Issuing to person 9, who does not exist, throws InvalidOperationException. The
                // unchanged highest log ID shows that no log row was left behind.
                Assert.Throws<InvalidOperationException>(() => LogBIL.Add(log(1, 1, 9), assets(new[] { 1004 })));
                Assert.Equal(2, LogDAL.GetMaxID());
            }
        }
    }
}
