/*
 * Describes one asset record as a plain data class: scalar columns, references to the lookup rows
 * it points at, collections of the log, delivery and take-goods rows tied to it, and a block of
 * extra display values. Nothing here queries or saves. Values only move in and out through
 * property access, and the constructor's setup of empty collections is the only behaviour.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Asset_MainAsset_tb
    {
        /// <summary>
        /// Starts each collection as an empty HashSet instead of null, so callers can add related
        /// rows or loop over them on a fresh instance without a null check; the single references
        /// are left null.
        /// </summary>
        public Asset_MainAsset_tb()
        {
            this.Asset_Log_tb = new HashSet<Asset_Log_tb>();
            this.Person_tb1 = new HashSet<Person_tb>();
            this.Aut_DeliveryTransformations_tb = new HashSet<Aut_DeliveryTransformations_tb>();
            this.Aut_TakeGoods_tb = new HashSet<Aut_TakeGoods_tb>();
        }
    
        public int Code { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable ids may be left unset, while GroupID, Count and RecordID are plain ints that
        /// read 0 until assigned.
        /// </summary>
        public Nullable<int> StatusID { get; set; }
        public Nullable<int> ConditionID { get; set; }
        /// <summary>
        /// Dates and times are held as strings, so no parsing or range check happens in this class.
        /// </summary>
        public string DateBuy { get; set; }
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> RegisterID { get; set; }
        public Nullable<int> TypeID { get; set; }
        public int GroupID { get; set; }
        public Nullable<int> MethodCreateID { get; set; }
        public Nullable<int> UnitsMeasureID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public string Column9 { get; set; }
        public string Column10 { get; set; }
        public Nullable<int> StoreID { get; set; }
        public int Count { get; set; }
        public string NumberTag { get; set; }
        public string PicPath { get; set; }
        public Nullable<int> MoreID { get; set; }
        public Nullable<int> CostID { get; set; }
        public int RecordID { get; set; }
    
        /// <summary>
        /// These are virtual so Entity Framework can override them in proxy subclasses that load
        /// related rows on first access.
        /// </summary>
        public virtual Asset_Condition_tb Asset_Condition_tb { get; set; }
        public virtual Asset_Cost_tb Asset_Cost_tb { get; set; }
        public virtual Asset_Group_tb Asset_Group_tb { get; set; }
        public virtual Asset_Location_tb Asset_Location_tb { get; set; }
        public virtual Asset_MethodCreate_tb Asset_MethodCreate_tb { get; set; }
        public virtual Asset_MoreInfoAsset_tb Asset_MoreInfoAsset_tb { get; set; }
        public virtual Asset_Store_tb Asset_Store_tb { get; set; }
        public virtual Asset_Status_tb Asset_Status_tb { get; set; }
        public virtual Asset_Type_tb Asset_Type_tb { get; set; }
        public virtual Asset_UnitsMeasure_tb Asset_UnitsMeasure_tb { get; set; }
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb { get; set; }
        public virtual ICollection<Person_tb> Person_tb1 { get; set; }
        public virtual ICollection<Aut_DeliveryTransformations_tb> Aut_DeliveryTransformations_tb { get; set; }
        public virtual ICollection<Aut_TakeGoods_tb> Aut_TakeGoods_tb { get; set; }

        /// <summary>
        /// From here on the properties hold a System.Data.Entity.EntityState value, flags, sums and
        /// Title strings that this class never fills itself; strings start null, bools false and
        /// ints 0.
        /// </summary>
        public System.Data.Entity.EntityState EntityState { get; set; }
        public string PicPathPerson { get; set; }
        public bool NotAllow { get; set; }
        public int MainGroupID { get; set; }
        public int SecGroupID { get; set; }
        public string MainGroup { get; set; }
        public string SecGroup { get; set; }
        public int Sum { get; set; }
        public bool WithPerson { get; set; }
        public bool IsUseInDeliveryAndTakeGood { get; set; }
        public string TitleType { get; set; }
        public string TitleCondition { get; set; }
        public string TitleGroup { get; set; }
        public string TitleUnitMeasure { get; set; }
        public string TitleMethodCreate { get; set; }
        public string TitleStatus { get; set; }
        public string TitleStore { get; set; }
        public string TitleLocation { get; set; }
        public string TitleBuyCost { get; set; }
        public string TitleAllCost { get; set; }
    }
}
