using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using DAL.Classes.MyClass;

namespace DAL.Classes.Asset
{
    /// <summary>
    /// Static data-access methods for the main asset table. Each call opens its own
    /// AutomationEntities context in a using block and disposes it before returning, so every call
    /// is a separate unit of work. Entities returned to the caller are no longer tied to the
    /// context that loaded them. Assets created together by AddNewList share one RecordID, and
    /// attached documents are keyed by that RecordID.
    /// </summary>
    public class MainAssetDAL
    {

        /// <summary>
        /// Returns every asset as a new, untracked object with the related lookup titles copied
        /// onto it. Where a nullable ID is null it becomes 0, and where a related row is absent its
        /// title becomes an empty string. For example, a row with ConditionID null and no condition
        /// row gives ConditionID 0 and TitleCondition "".
        /// </summary>
        public static List<Asset_MainAsset_tb> GetAllAsset()
        {
            using (var context = new AutomationEntities())
            {
                // AsEnumerable moves the rest of the pipeline into memory, so the null checks and
                // ToString calls below run as ordinary C# on each loaded row rather than being
                // translated to SQL. TitleAllCost and TitleBuyCost are the cost amounts turned
                // into text with ToString.
                var result = context.Asset_MainAsset_tb.AsEnumerable().Select(asset => new Asset_MainAsset_tb()
                {
                    MainGroupID =asset.Asset_Group_tb.Asset_SecondaryGroup_tb!=null? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.MainGroupID:0,
                    SecGroupID = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.ID : 0,
                    MainGroup = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb.Name : "", SecGroup = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.Name : "", Code = asset.Code, RecordID = asset.RecordID, PicPath = asset.PicPath, RegisterID = asset.RegisterID, DateRegister = asset.DateRegister, TimeRegister = asset.TimeRegister, ConditionID = asset.ConditionID ?? 0, TitleCondition = asset.Asset_Condition_tb != null ? asset.Asset_Condition_tb.Title : "", DateBuy = asset.DateBuy, GroupID = asset.GroupID, TitleGroup = asset.Asset_Group_tb != null ? asset.Asset_Group_tb.Name : "", LocationID = asset.LocationID ?? 0, TitleLocation = asset.Asset_Location_tb != null ? asset.Asset_Location_tb.FullAddress : "", TitleMethodCreate = asset.Asset_MethodCreate_tb != null ? asset.Asset_MethodCreate_tb.Title : "", TitleStatus = asset.Asset_Status_tb != null ? asset.Asset_Status_tb.Title : "", TitleUnitMeasure = asset.Asset_UnitsMeasure_tb != null ? asset.Asset_UnitsMeasure_tb.Title : "", MethodCreateID = asset.MethodCreateID ?? 0, StatusID = asset.StatusID ?? 0, Title = asset.Title, TypeID = asset.TypeID ?? 0, TitleType = asset.Asset_Type_tb != null ? asset.Asset_Type_tb.Title : "", UnitsMeasureID = asset.UnitsMeasureID ?? 0, Column1 = asset.Column1, Column2 = asset.Column2, Column10 = asset.Column10, Column3 = asset.Column3, Column4 = asset.Column4, Column5 = asset.Column5, Column6 = asset.Column6, Column7 = asset.Column7, Column8 = asset.Column8, Column9 = asset.Column9, NumberTag = asset.NumberTag, Count = asset.Count, StoreID = asset.StoreID ?? 0, TitleStore = asset.Asset_Store_tb != null ? asset.Asset_Store_tb.Title : "", TitleAllCost = asset.Asset_Cost_tb != null ? asset.Asset_Cost_tb.AllCost.ToString() : "", TitleBuyCost = asset.Asset_Cost_tb != null ? asset.Asset_Cost_tb.BuyCost.ToString() : "", CostID = asset.CostID ?? 0, MoreID = asset.MoreID
                });
                // The query is deferred: ToList is what actually reads the table, so it has to run
                // before the using block disposes the context.
                return (result.ToList());
            }
        }
        /// <summary>
        /// Builds the same flattened projection as GetAllAsset, plus WithPerson. WithPerson is true
        /// when the asset's Person_tb1 collection has at least one entry and false when it is
        /// empty.
        /// </summary>
        public static List<Asset_MainAsset_tb> GetAllAssetToPerson()
        {
            using (var context = new AutomationEntities())
            {
                // The projection runs in memory after AsEnumerable, so Person_tb1.Any() is
                // evaluated on the collection of each loaded asset, not in the database.
                var result =
                    context.Asset_MainAsset_tb.AsEnumerable().Select(asset => new Asset_MainAsset_tb()
                    {WithPerson = asset.Person_tb1.Any(),
                        MainGroupID = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.MainGroupID : 0,
                        SecGroupID = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.ID : 0,
                        MainGroup = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb.Name : "", SecGroup = asset.Asset_Group_tb.Asset_SecondaryGroup_tb != null ? asset.Asset_Group_tb.Asset_SecondaryGroup_tb.Name : "", Code = asset.Code, RecordID = asset.RecordID, PicPath = asset.PicPath, RegisterID = asset.RegisterID, DateRegister = asset.DateRegister, TimeRegister = asset.TimeRegister, ConditionID = asset.ConditionID ?? 0, TitleCondition = asset.Asset_Condition_tb != null ? asset.Asset_Condition_tb.Title : "", DateBuy = asset.DateBuy, GroupID = asset.GroupID, TitleGroup = asset.Asset_Group_tb != null ? asset.Asset_Group_tb.Name : "", LocationID = asset.LocationID ?? 0, TitleLocation = asset.Asset_Location_tb != null ? asset.Asset_Location_tb.FullAddress : "", TitleMethodCreate = asset.Asset_MethodCreate_tb != null ? asset.Asset_MethodCreate_tb.Title : "", TitleStatus = asset.Asset_Status_tb != null ? asset.Asset_Status_tb.Title : "", TitleUnitMeasure = asset.Asset_UnitsMeasure_tb != null ? asset.Asset_UnitsMeasure_tb.Title : "", MethodCreateID = asset.MethodCreateID ?? 0, StatusID = asset.StatusID ?? 0, Title = asset.Title, TypeID = asset.TypeID ?? 0, TitleType = asset.Asset_Type_tb != null ? asset.Asset_Type_tb.Title : "", UnitsMeasureID = asset.UnitsMeasureID ?? 0, Column1 = asset.Column1, Column2 = asset.Column2, Column10 = asset.Column10, Column3 = asset.Column3, Column4 = asset.Column4, Column5 = asset.Column5, Column6 = asset.Column6, Column7 = asset.Column7, Column8 = asset.Column8, Column9 = asset.Column9, NumberTag = asset.NumberTag, Count = asset.Count, StoreID = asset.StoreID ?? 0, TitleStore = asset.Asset_Store_tb != null ? asset.Asset_Store_tb.Title : "", TitleAllCost = asset.Asset_Cost_tb != null ? asset.Asset_Cost_tb.AllCost.ToString() : "", TitleBuyCost = asset.Asset_Cost_tb != null ? asset.Asset_Cost_tb.BuyCost.ToString() : "", CostID = asset.CostID ?? 0, MoreID = asset.MoreID
                    });
                return (result.ToList());
            }
        }
        /// <summary>
        /// Builds a lighter projection for log views. It fills only Code, Title, StatusID, GroupID,
        /// the group, secondary-group, main-group and status titles, and references to the asset's
        /// Asset_Log_tb and Person_tb1 collections. Every other field keeps its default value.
        /// </summary>
        public static List<Asset_MainAsset_tb> GetAllToLog()
        {
            using (var context = new AutomationEntities())
            {
                // The log and person collections are assigned by reference onto the new object.
                // They are the same collection objects the loaded entity holds, not copies.
                var result = context.Asset_MainAsset_tb.AsEnumerable().Select(entity => new Asset_MainAsset_tb(){Asset_Log_tb = entity.Asset_Log_tb,Person_tb1 = entity.Person_tb1, MainGroup =entity.Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb.Name, SecGroup = entity.Asset_Group_tb.Asset_SecondaryGroup_tb.Name, Code = entity.Code, StatusID = entity.StatusID,Title = entity.Title ,GroupID = entity.GroupID,TitleGroup =entity.Asset_Group_tb.Name,TitleStatus = entity.Asset_Status_tb!=null? entity.Asset_Status_tb.Title:""});
                return (result.ToList());
            }
        }

        /// <summary>
        /// Returns the asset entities themselves, with Person_tb1 eagerly loaded by Include. That
        /// collection is therefore already filled when the caller reads it after the context is
        /// gone.
        /// </summary>
        public static List<Asset_MainAsset_tb> GetAll()
        {
            using (var context = new AutomationEntities())
            {
                var result = context.Asset_MainAsset_tb.Include("Person_tb1");
                return (result.ToList());
            }
        }

        /// <summary>
        /// Returns false when an asset with this code has at least one log, take-goods or
        /// delivery-transformation row, and true otherwise. That includes true when no asset has
        /// the code. For example, code 42 with one log row gives false.
        /// </summary>
        public static bool CanRemove(int code)
        {
            using (var context = new AutomationEntities())
            {
                // There is no AsEnumerable here, so the Where and nested Any calls stay on the
                // IQueryable and are sent to the database as a single existence check.
                var query = context.Asset_MainAsset_tb.Where(a => a.Code == code && (a.Asset_Log_tb.Any() || a.Aut_TakeGoods_tb.Any() || a.Aut_DeliveryTransformations_tb.Any()));
                if (query.Any()) return false;
                else return true;
            }
           
        }

        /// <summary>
        /// Applies the same removal check to a whole batch, meaning every asset sharing the given
        /// RecordID. One linked row on any member blocks the batch, and a RecordID with no assets
        /// gives true.
        /// </summary>
        public static bool CanRemoveList(int recordID)
        {
            using (var context = new AutomationEntities())
            {
                var query = context.Asset_MainAsset_tb.Where(a => a.RecordID == recordID && (a.Asset_Log_tb.Any() || a.Aut_TakeGoods_tb.Any() || a.Aut_DeliveryTransformations_tb.Any()));
                if (query.Any()) return false;
                else return true;
            }
        }

        /// <summary>
        /// Computes the next asset code. A non-empty table gives the highest existing Code plus 1,
        /// so codes 5 and 9 give 10. An empty table gives the TableID of the SetCodeTable row named
        /// "Asset_MainAsset_tb", or 1 if that row is absent.
        /// </summary>
        public static int GetID()
        {
            using (var context = new AutomationEntities())
            {
                var ID = 1;
                // The set-code list is loaded before the branch, so it is read on every call even
                // when the table already has rows and the seed value goes unused.
                var sct = SetCodeTableDAL.GetAll();
                var asset = context.Asset_MainAsset_tb;
                if (asset.Any())
                {
                    ID = asset.Max(a => a.Code) + 1;
                }
                else
                {
                    // The seed is used only while the asset table is empty. Once any asset exists,
                    // numbering continues from the maximum code instead.
                    var setCode = sct.FirstOrDefault(a => a.TableName == "Asset_MainAsset_tb");
                    if (setCode != null) ID = setCode.TableID;
                }
                return ID;
            }

        }
        /// <summary>
        /// Computes the next batch RecordID as the highest existing RecordID plus 1. An empty table
        /// gives 1, and unlike GetID there is no seed-table fallback.
        /// </summary>
        public static int GetRecordID()
        {
            var resutl = 1;
            using (var context = new AutomationEntities())
            {
                var asset = context.Asset_MainAsset_tb;
                if (asset.Any())
                {
                    resutl = asset.Max(a => a.RecordID) + 1;
                }
            }

            return (resutl);
        }

        /// <summary>
        /// Only assets whose holder has at least one Norrelin are returned. Of those, only the first
        /// such person and that person's first Norrelin are reported.
        /// </summary>
        public static List<Asset_PersonAsset_tb> GetAllAssetWithPerson()
        {
            using (var context = new AutomationEntities())
            {
                // The Norrelin filter is applied in SQL before AsEnumerable. The joins and
                // selections after it run in memory over the assets that pass.
                var assets = context.Asset_MainAsset_tb.Where(asset => asset.Person_tb1.Any(person => person.Norrelin_tb.Any())).AsEnumerable();
                // These are inner joins, so an asset whose GroupID matches no group, or whose
                // group's SecondaryGroupID matches no secondary group, is dropped from the result.
                // Both group tables are fully enumerated into memory for the join. The person
                // chosen is the first one in Person_tb1 with a Norrelin, and the Norrelin chosen
                // is that person's first.
                var result = assets.Join(context.Asset_Group_tb.AsEnumerable(), asset => asset.GroupID, g => g.GroupID, (asset, g) => new { asset, g })
                .Join(context.Asset_SecondaryGroup_tb.AsEnumerable(), a => a.g.SecondaryGroupID, s => s.ID, (a, s) => new { assetGroup = a, s })
                .Select(a => new { withGroup = a, person = a.assetGroup.asset.Person_tb1.FirstOrDefault(p => p.Norrelin_tb.Any()) })
                .Select(a => new { withPerson = a, norrelin = a.person.Norrelin_tb.FirstOrDefault() })
                .Where(a => a.norrelin != null)
                .Select(a => new Asset_PersonAsset_tb()
                {
                    MainGroupID = a.withPerson.withGroup.s.MainGroupID,
                    SecGroupID = a.withPerson.withGroup.s.ID,
                    AssetCode = a.withPerson.withGroup.assetGroup.asset.Code,
                    GroupID = a.withPerson.withGroup.assetGroup.asset.GroupID,
                    AssetTitle = a.withPerson.withGroup.assetGroup.asset.Title,
                    PersonID = a.withPerson.person.PersonID,
                    FirstName = a.withPerson.person.FirstName,
                    LastName = a.withPerson.person.LastName,
                    Norrelin = a.norrelin.Title
                });

                // ToList runs the whole in-memory pipeline while the context is still open, since
                // the earlier steps are deferred.
                return (result.ToList());
            }
        }

        /// <summary>
        /// Returns every asset with its Asset_Log_tb collection eagerly loaded, so the logs can be
        /// read after the context is disposed.
        /// </summary>
        public static List<Asset_MainAsset_tb> GetAllAssetWithLog()
        {
            using (var context = new AutomationEntities())
            {
                var resutl = context.Asset_MainAsset_tb.Include("Asset_Log_tb");
                return (resutl.ToList());
            }
        }
        /// <summary>
        /// Loads one asset by Code; the entityID parameter is compared with Code, not with any
        /// other key. More-info, cost, logs, persons and the group chain up to the main group are
        /// all eagerly included. It returns null when no asset has that code, and SingleOrDefault
        /// throws if more than one does.
        /// </summary>
        public static Asset_MainAsset_tb Get(int entityID)
        {
            using (var context = new AutomationEntities())
            {

                return context.Asset_MainAsset_tb
                    .Include("Asset_MoreInfoAsset_tb")
                    .Include("Asset_Group_tb.Asset_SecondaryGroup_tb.Asset_MainGroup_tb")
                    .Include("Asset_Log_tb")
                    .Include("Asset_Cost_tb")
                    .Include("Person_tb1")
                    .SingleOrDefault(x => x.Code.Equals(entityID));
            }

           
        }
        /// <summary>
        /// Creates count copies of entity that share its RecordID and take consecutive codes
        /// starting at entity.Code. For example, Code 100 and count 3 insert 100, 101 and 102 and
        /// return them. A count of 0 or less adds no assets, but the document step and SaveChanges
        /// still run.
        /// </summary>
        public static IEnumerable<Asset_MainAsset_tb> AddNewList(Asset_MainAsset_tb entity,int count, FileData_tb newDocument)
        {
            try
            {
                using (var context = new AutomationEntities())
                {
                    var list=new List<Asset_MainAsset_tb>();
                    // codeTo is an exclusive upper bound, so the loop produces exactly count
                    // codes.
                    var codeTo = count + entity.Code;
                    for (int i = entity.Code; i < codeTo; i++)
                    {
                        // Every copy is given the same Asset_Cost_tb, Asset_MoreInfoAsset_tb and
                        // Asset_Group_tb instances as entity. All members of the batch therefore
                        // reference one set of related objects rather than separate copies.
                        list.Add(new Asset_MainAsset_tb{Code = i,RecordID = entity.RecordID,PicPath = entity.PicPath,Asset_Cost_tb = entity.Asset_Cost_tb,Asset_MoreInfoAsset_tb = entity.Asset_MoreInfoAsset_tb,Asset_Group_tb = entity.Asset_Group_tb, RegisterID = entity.RegisterID, DateRegister = entity.DateRegister, TimeRegister = entity.TimeRegister, ConditionID = entity.ConditionID, DateBuy = entity.DateBuy, GroupID = entity.GroupID, LocationID = entity.LocationID, MethodCreateID = entity.MethodCreateID, StatusID = entity.StatusID, Title = entity.Title, TypeID = entity.TypeID, UnitsMeasureID = entity.UnitsMeasureID, Column1 = entity.Column1, Column2 = entity.Column2, Column10 = entity.Column10, Column3 = entity.Column3, Column4 = entity.Column4, Column5 = entity.Column5, Column6 = entity.Column6, Column7 = entity.Column7, Column8 = entity.Column8, Column9 = entity.Column9, NumberTag = entity.NumberTag, Count = entity.Count, StoreID = entity.StoreID, CostID = entity.CostID, MoreID = entity.MoreID, TitleAllCost = entity.TitleAllCost, TitleStatus = entity.TitleStatus, TitleBuyCost = entity.TitleBuyCost, TitleCondition = entity.TitleCondition, TitleLocation = entity.TitleLocation, TitleStore = entity.TitleStore, TitleType = entity.TitleType, TitleGroup = entity.TitleGroup, TitleMethodCreate = entity.TitleMethodCreate, TitleUnitMeasure = entity.TitleUnitMeasure, MainGroup =entity.MainGroup,MainGroupID = entity.MainGroupID, SecGroup = entity.SecGroup, SecGroupID = entity.SecGroupID});
                    }
                    context.Asset_MainAsset_tb.AddRange(list);
                    // The document is tagged with the batch RecordID and the fixed request-type
                    // string, then handed to FileDataDAL.Add. It goes through that separate call,
                    // not through this context's SaveChanges.
                    if (newDocument != null)
                    {
                        newDocument.RequestID = entity.RecordID;
                        newDocument.RequestType = "اموال";
                        FileData.FileDataDAL.Add(newDocument);
                    }
                    context.SaveChanges();
                    return (list);
                }
            }
            catch (Exception)
            {

                // throw; rethrows the same exception with its original stack trace, so callers see
                // the failure exactly as it occurred.
                throw;
            }

        }
        /// <summary>
        /// Updates a single asset found by entity.Code and copies every scalar field from entity
        /// onto the tracked row. It then syncs the more-info and cost rows and handles the attached
        /// document. Single throws when no asset, or more than one, has that code.
        /// </summary>
        public static Asset_MainAsset_tb Edit(Asset_MainAsset_tb entity, FileData_tb old, FileData_tb newDocument)
        {
            using (var context = new AutomationEntities())
            {
                var assetTb = context.Asset_MainAsset_tb.Include("Asset_Cost_tb").Single(s => s.Code.Equals(entity.Code));
                // This is a deferred query that counts the asset's batch by its current RecordID.
                // It is evaluated against the database further down, before SaveChanges, so the
                // asset being edited is still counted.
                var batchAssets = context.Asset_MainAsset_tb.Where(s => s.RecordID.Equals(assetTb.RecordID));
                assetTb.Code = entity.Code;
                // Assigning a different RecordID here moves this asset into another batch, and so
                // under another set of attached documents.
                assetTb.RecordID = entity.RecordID;
                assetTb.RegisterID = entity.RegisterID;
                assetTb.DateRegister = entity.DateRegister;
                assetTb.TimeRegister = entity.TimeRegister;
                assetTb.ConditionID = entity.ConditionID;
                assetTb.DateBuy = entity.DateBuy;
                assetTb.GroupID = entity.GroupID;
                assetTb.LocationID = entity.LocationID;
                assetTb.MethodCreateID = entity.MethodCreateID;
                assetTb.StatusID = entity.StatusID;
                assetTb.Title = entity.Title;
                assetTb.TypeID = entity.TypeID;
                assetTb.UnitsMeasureID = entity.UnitsMeasureID;
                assetTb.Column1 = entity.Column1;
                assetTb.Column2 = entity.Column2;
                assetTb.Column10 = entity.Column10;
                assetTb.Column3 = entity.Column3;
                assetTb.Column4 = entity.Column4;
                assetTb.Column5 = entity.Column5;
                assetTb.Column6 = entity.Column6;
                assetTb.Column7 = entity.Column7;
                assetTb.Column8 = entity.Column8;
                assetTb.Column9 = entity.Column9;
                assetTb.NumberTag = entity.NumberTag;
                assetTb.PicPath = entity.PicPath;
                assetTb.Count = entity.Count;
                assetTb.StoreID = entity.StoreID;
                assetTb.MoreID = entity.MoreID;
                assetTb.CostID = entity.CostID;
                assetTb.TitleAllCost = entity.TitleAllCost;
                assetTb.TitleStatus = entity.TitleStatus;
                assetTb.TitleBuyCost = entity.TitleBuyCost;
                assetTb.TitleCondition = entity.TitleCondition;
                assetTb.TitleLocation = entity.TitleLocation;
                assetTb.TitleStore = entity.TitleStore;
                assetTb.TitleType = entity.TitleType;
                assetTb.TitleGroup = entity.TitleGroup;
                assetTb.TitleMethodCreate = entity.TitleMethodCreate;
                assetTb.TitleUnitMeasure = entity.TitleUnitMeasure;
                assetTb.MainGroup = entity.MainGroup;
                assetTb.MainGroupID = entity.MainGroupID;
                assetTb.SecGroupID = entity.SecGroupID;
                assetTb.SecGroup = entity.SecGroup;

                // The more-info row is looked up by entity.MoreID, not by the asset's stored
                // MoreID. If a row exists, its fields are overwritten only when entity carries a
                // more-info object.
                var moreinfoTb = context.Asset_MoreInfoAsset_tb.SingleOrDefault(x => x.MoreID == entity.MoreID);
                var moreentity = entity.Asset_MoreInfoAsset_tb;
                if (moreinfoTb != null)
                {

                    if (moreentity != null)
                    {

                        moreinfoTb.MoreID = moreentity.MoreID;
                        moreinfoTb.Model = moreentity.Model;
                        moreinfoTb.SellerID = moreentity.SellerID;
                        moreinfoTb.Serial = moreentity.Serial;
                        moreinfoTb.Size = moreentity.Size;
                        moreinfoTb.UsefulLife = moreentity.UsefulLife;
                        moreinfoTb.Brand = moreentity.Brand;
                        moreinfoTb.DateWarranty = moreentity.DateWarranty;
                        moreinfoTb.DateDepreciation = moreentity.DateDepreciation;
                        moreinfoTb.Color = moreentity.Color;
                        moreinfoTb.Country = moreentity.Country;


                    }
                }
                else
                {
                    // When no row matches, the incoming object is attached as the asset's
                    // more-info. If that object is null, the navigation property is set to null.
                    assetTb.Asset_MoreInfoAsset_tb = moreentity;
                }
                // Cost follows the same rule as more-info. It is found by entity.CostID and
                // overwritten only when entity carries a cost object; otherwise the incoming
                // object, possibly null, replaces the navigation.
                var moneyinfoTb = context.Asset_Cost_tb.SingleOrDefault(x => x.CostID == entity.CostID);
                var moneyentity = entity.Asset_Cost_tb;
                if (moneyinfoTb != null)
                {
                    if (moneyentity != null)
                    {
                        moneyinfoTb.CostID = moneyentity.CostID;
                        moneyinfoTb.BuyCost = moneyentity.BuyCost;
                        moneyinfoTb.AllCost = moneyentity.AllCost;
                        moneyinfoTb.DisposalValue = moneyentity.DisposalValue;
                        moneyinfoTb.InstallCost = moneyentity.InstallCost;
                        moneyinfoTb.OtherCost = moneyentity.OtherCost;
                    }
                }
                else
                {
                    assetTb.Asset_Cost_tb = moneyentity;
                }
                // Documents are keyed by RecordID and shared by the whole batch. The old file is
                // therefore deleted only when this asset is the batch's only member; a batch of 3
                // keeps it.
                if (old != null && batchAssets.Count() == 1) context.FileDataDelete(old.Id);

                if (newDocument != null)
                {
                    newDocument.RequestID = entity.RecordID;
                    newDocument.RequestType = "اموال";
                    FileData.FileDataDAL.Add(newDocument);
                }

                // A single SaveChanges commits the asset, more-info and cost edits together.
                context.SaveChanges();
                return assetTb;
            }
        }

        /// <summary>
        /// Applies entity's values to every asset in the same RecordID batch as entity.Code. For
        /// example, editing 101 in a batch of 100, 101 and 102 changes all three. Each row keeps
        /// its own Code, RegisterID, DateRegister, TimeRegister and NumberTag, and Count is set to
        /// 1. Unlike Edit, more-info and cost are left untouched when entity carries none.
        /// </summary>
        public static List<Asset_MainAsset_tb> Editlist(Asset_MainAsset_tb entity, FileData_tb old, FileData_tb newDocument)
        {
            var assetList = new List<Asset_MainAsset_tb>();
            using (var context = new AutomationEntities())
            {
                // Single throws when no asset, or more than one, has entity.Code.
                var assetByCode = context.Asset_MainAsset_tb.Include("Asset_Cost_tb").Single(s => s.Code.Equals(entity.Code));

                // ToList materializes the batch before the loop starts. The queries inside the
                // loop therefore do not run while this one is still being enumerated.
                var batchAssets =
                    context.Asset_MainAsset_tb.Include("Asset_Cost_tb").Include("Asset_MoreInfoAsset_tb")
                        .Where(x => x.RecordID == assetByCode.RecordID).ToList();
                foreach (var oldAssetTb in batchAssets)
                {
                    // The asset is fetched again by code. The context returns the instance it is
                    // already tracking, so edits land on the rows listed in batchAssets.
                    var assetTb = context.Asset_MainAsset_tb.Include("Asset_Cost_tb")
                        .Single(s => s.Code.Equals(oldAssetTb.Code));
                    assetTb.ConditionID = entity.ConditionID;
                    // Every member receives entity.RecordID, so a different value moves the whole
                    // batch to that RecordID.
                    assetTb.RecordID = entity.RecordID;
                    assetTb.DateBuy = entity.DateBuy;
                    assetTb.CostID = entity.CostID;


                    assetTb.MoreID = entity.MoreID;
                    assetTb.GroupID = entity.GroupID;
                    assetTb.LocationID = entity.LocationID;
                    assetTb.MethodCreateID = entity.MethodCreateID;
                    assetTb.StatusID = entity.StatusID;
                    assetTb.Title = entity.Title;
                    assetTb.TypeID = entity.TypeID;
                    assetTb.UnitsMeasureID = entity.UnitsMeasureID;
                    assetTb.Column1 = entity.Column1;
                    assetTb.Column2 = entity.Column2;
                    assetTb.Column3 = entity.Column3;
                    assetTb.Column4 = entity.Column4;
                    assetTb.Column5 = entity.Column5;
                    assetTb.Column6 = entity.Column6;
                    assetTb.Column7 = entity.Column7;
                    assetTb.Column8 = entity.Column8;
                    assetTb.Column9 = entity.Column9;
                    assetTb.Column10 = entity.Column10;
                    assetTb.TitleAllCost = entity.TitleAllCost;
                    assetTb.TitleStatus = entity.TitleStatus;
                    assetTb.TitleBuyCost = entity.TitleBuyCost;
                    assetTb.TitleCondition = entity.TitleCondition;
                    assetTb.TitleLocation = entity.TitleLocation;
                    assetTb.TitleStore = entity.TitleStore;
                    assetTb.TitleType = entity.TitleType;
                    assetTb.TitleGroup = entity.TitleGroup;
                    assetTb.TitleMethodCreate = entity.TitleMethodCreate;
                    assetTb.TitleUnitMeasure = entity.TitleUnitMeasure;
                    assetTb.SecGroupID = entity.SecGroupID;
                    assetTb.SecGroup = entity.SecGroup;
                    assetTb.MainGroupID = entity.MainGroupID;
                    assetTb.MainGroup = entity.MainGroup;


                    assetTb.PicPath = entity.PicPath;
                    // Each row in the batch gets Count 1, whatever entity.Count holds.
                    assetTb.Count = 1;
                    assetTb.StoreID = entity.StoreID;
                    // MoreID was just set to entity.MoreID, so every member finds the same
                    // more-info row and all of them are updated to point at it.
                    var moreinfoTb =
                        context.Asset_MoreInfoAsset_tb.SingleOrDefault(x => x.MoreID == assetTb.MoreID);
                    var moreentity = entity.Asset_MoreInfoAsset_tb;
                    if (moreentity != null)
                    {
                        if (moreinfoTb != null)
                        {
                            moreinfoTb.Model = moreentity.Model;
                            moreinfoTb.SellerID = moreentity.SellerID;
                            moreinfoTb.Serial = moreentity.Serial;
                            moreinfoTb.Size = moreentity.Size;
                            moreinfoTb.UsefulLife = moreentity.UsefulLife;
                            moreinfoTb.Brand = moreentity.Brand;
                            moreinfoTb.DateWarranty = moreentity.DateWarranty;
                            moreinfoTb.DateDepreciation = moreentity.DateDepreciation;
                            moreinfoTb.Color = moreentity.Color;
                            moreinfoTb.Country = moreentity.Country;
                        }
                        else
                        {
                            // The same moreentity instance is assigned to each member in turn, so
                            // the whole batch ends up sharing one new more-info object.
                            assetTb.Asset_MoreInfoAsset_tb = moreentity;
                        }
                    }
                    // Cost is looked up by entity.CostID. An existing row is overwritten, and
                    // otherwise the one incoming cost object is shared by every member.
                    var moneyinfoTb =
                        context.Asset_Cost_tb.SingleOrDefault(x => x.CostID == entity.CostID);
                    var moneyentity = entity.Asset_Cost_tb;
                    if (moneyentity != null)
                    {
                        if (moneyinfoTb != null)
                        {

                            moneyinfoTb.BuyCost = moneyentity.BuyCost;
                            moneyinfoTb.AllCost = moneyentity.AllCost;
                            moneyinfoTb.DisposalValue = moneyentity.DisposalValue;
                            moneyinfoTb.InstallCost = moneyentity.InstallCost;
                            moneyinfoTb.OtherCost = moneyentity.OtherCost;
                        }
                        else
                        {
                            assetTb.Asset_Cost_tb = moneyentity;
                        }
                    }
                    assetList.Add(assetTb);
                }
                // The whole batch is edited together, so the old file is deleted without the
                // single-member check that Edit and Remove apply.
                if (old != null) context.FileDataDelete(old.Id);
                if (newDocument != null)
                {
                    newDocument.RequestID = entity.RecordID;
                    newDocument.RequestType = "اموال";
                    FileData.FileDataDAL.Add(newDocument);
                }
                // One SaveChanges commits the edits to every batch member, along with the
                // more-info and cost changes.
                context.SaveChanges();
                return (assetList);
            }
        }

        /// <summary>
        /// Deletes one asset that the caller passes in detached from any context. The shared
        /// document is removed only when this asset is the last member of its batch.
        /// </summary>
        public static void Remove(Asset_MainAsset_tb assetTb, FileData_tb old)
        {
            using (var context = new AutomationEntities())
            {
                // Attach is required because Remove on an entity the context is not tracking
                // throws in Entity Framework. The entity must carry its key for Attach to work.
                context.Asset_MainAsset_tb.Attach(assetTb);
                context.Asset_MainAsset_tb.Remove(assetTb);
                // Querying by the same key returns the instance this context already tracks, so
                // item is the asset that was just marked for deletion.
                var item = context.Asset_MainAsset_tb.Single(s => s.Code.Equals(assetTb.Code));
                var batchAssets = context.Asset_MainAsset_tb.Where(s => s.RecordID.Equals(item.RecordID));
                // The count is taken from the database before SaveChanges, so the asset being
                // removed is still included. A count of 1 means no other asset shares the
                // RecordID, and only then is the old file deleted.
                if (old != null && batchAssets.Count() == 1) context.FileDataDelete(old.Id);
                context.SaveChanges();
            }

        }

        /// <summary>
        /// Deletes a list of detached assets in one SaveChanges. The old file is deleted whenever
        /// one is given, with no batch-size check.
        /// </summary>
        public static void RemoveList(List<Asset_MainAsset_tb> entityList,FileData_tb old)
        {
            using (var context = new AutomationEntities())
            {
                try
                {
                    // Each entity has to be attached before RemoveRange, for the same reason
                    // Remove attaches its entity first.
                    foreach (var a in entityList)
                    {
                        context.Asset_MainAsset_tb.Attach(a);
                    }

                    context.Asset_MainAsset_tb.RemoveRange(entityList);

                    if (old!=null) context.FileDataDelete(old.Id);
                    context.SaveChanges();

                }
                catch (System.Data.Entity.Validation.DbEntityValidationException e)
                {
                    // On a validation failure, each failing entity's type name and state are
                    // written to the console, followed by every property error for it.
                    foreach (var eve in e.EntityValidationErrors)
                    {
                        Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                            eve.Entry.Entity.GetType().Name, eve.Entry.State);
                        foreach (var ve in eve.ValidationErrors)
                        {
                            Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                                ve.PropertyName, ve.ErrorMessage);
                        }
                    }
                    // throw; rethrows the original validation exception after logging, so the
                    // caller still sees the failure and nothing is saved.
                    throw;
                }

            }
        }

        /// <summary>
        /// Returns every asset with Aut_TakeGoods_tb eagerly loaded. Assets with no take-goods rows
        /// are included as well, with an empty collection.
        /// </summary>
        public static List<Asset_MainAsset_tb> GetAssetHaveTakeGood()
        {
            using (var context = new AutomationEntities())
            {
                var query = context.Asset_MainAsset_tb.Include("Aut_TakeGoods_tb");
                return (query.ToList());
            }
        }

    }

    
}
