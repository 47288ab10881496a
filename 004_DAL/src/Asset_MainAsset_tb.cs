namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// The main asset record; GroupID is required, while status, condition, location, type, cost
    /// and the rest are nullable links.
    /// </summary>
    public class Asset_MainAsset_tb
    {
        public Asset_MainAsset_tb()
        {
            // Both sets start empty so logs and holders can be added without null checks.
            this.Asset_Log_tb = new HashSet<Asset_Log_tb>();
            this.Person_tb1 = new HashSet<Person_tb>();
        }
    
        public int Code { get; set; }
        public int Sum { get; set; }
        public bool NotAllow { get; set; }
        public string Title { get; set; }
        public Nullable<int> StatusID { get; set; }
        public Nullable<int> ConditionID { get; set; }
        public string DateBuy { get; set; }
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> RegisterID { get; set; }
        public Nullable<int> TypeID { get; set; }
        public int GroupID { get; set; }
        public Nullable<int> MethodCreateID { get; set; }
        public Nullable<int> UnitsMeasureID { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        /// <summary>
        /// Ten free-text slots; an Asset_ColumnGroup_tb row for the asset's group supplies their
        /// meaning through ColumnAsset and ContentColumn.
        /// </summary>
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
        /// <summary>
        /// Nullable, so an asset can exist without a cost row; read Asset_Cost_tb only after a null
        /// check.
        /// </summary>
        public Nullable<int> CostID { get; set; }
        public int RecordID { get; set; }
    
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
        /// <summary>
        /// The single person link sits next to Person_tb1, a set of people, so each must be kept to
        /// its own foreign key or join.
        /// </summary>
        public virtual Person_tb Person_tb { get; set; }
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb { get; set; }
        public virtual ICollection<Person_tb> Person_tb1 { get; set; }
        /// <summary>
        /// Typed object, so a reader must cast before use; the value comes from the query that
        /// fills it.
        /// </summary>
        public object TitleStatus { get; set; }
        public object TitleGroup { get; set; }
        /// <summary>
        /// Display and grouping values filled alongside a query, not stored with the asset.
        /// </summary>
        public string MainGroup { get; set; }
        public string SecGroup { get; set; }
        public bool WithPerson { get; set; }
        /// <summary>
        /// Tracks the add, change or delete state for this row when it is handled outside a
        /// context.
        /// </summary>
        public System.Data.Entity.EntityState EntityState { get; set; }
        public string PicPathPerson { get; set; }
        public int MainGroupID { get; set; }
        public int SecGroupID { get; set; }
        public bool IsUseInDeliveryAndTakeGood { get; set; }
        public string TitleType { get; set; }
        public string TitleCondition { get; set; }
        public string TitleUnitMeasure { get; set; }
        public string TitleMethodCreate { get; set; }
        public string TitleStore { get; set; }
        public string TitleLocation { get; set; }
        /// <summary>
        /// Cost values given as text for reports, kept apart from the long figures in
        /// Asset_Cost_tb.
        /// </summary>
        public string TitleBuyCost { get; set; }
        public string TitleAllCost { get; set; }
    }
}
