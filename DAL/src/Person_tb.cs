/*
 * Holds one person record as a plain data class. It has scalar properties for identity, contact
 * and registration data, and four read-only properties that join some of those scalars into
 * display strings. It also has many navigation properties that link the person to other record
 * types. The constructor gives every collection-valued navigation property an empty HashSet, so a
 * new instance can be filled in without null checks. The two single-object references, Madrak_tb
 * and TC_Group_tb, are not set there and start as null. The computed properties only read other
 * properties and store nothing, so they reflect current values on every read.
 */
namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// The class has no behaviour beyond string joining. All stored state is public get/set
    /// properties, so any code holding an instance can change any field, including replacing a
    /// constructor-made collection with another collection or with null.
    /// </summary>
    public class Person_tb
    {
        /// <summary>
        /// Norrelin and NorrelinID sit outside the block of mapped scalars; a change to them has to be
        /// checked against the entity model mapping before it is treated as a stored column.
        /// </summary>
        public string Norrelin { get; set; }
        /// <summary>
        /// Unlike the Norrelin_tb collection, these two are plain values that the constructor
        /// leaves at their defaults: null for Norrelin and 0 for NorrelinID.
        /// </summary>
        public int NorrelinID { get; set; }
        /// <summary>
        /// Built on every read from FirstName, one space and LastName. C# string concatenation
        /// treats a null operand as empty, so a FirstName of "A" with a null LastName gives "A ",
        /// and both null give a single space; the result is never null.
        /// </summary>
        public string FullName
        {
            get { return FirstName + " " + LastName; }
        }
        /// <summary>
        /// Joins the area code and the number with one space. For example, CodeCity1 "11" and
        /// Telephone1 "2345" read back as "11 2345". No digits are checked, trimmed or reformatted,
        /// and a null code yields a leading space.
        /// </summary>
        public string Phone1
        {
            get { return CodeCity1 + " " + Telephone1; }
        }
        /// <summary>
        /// The order is State, City, then AddressHome, joined by single spaces, so three filled
        /// parts give two spaces. An empty or null City leaves two adjacent spaces between State
        /// and AddressHome.
        /// </summary>
        public string FullAddress
        {
            get { return State + " " + City + " " + AddressHome; }
        }
        /// <summary>
        /// Same joining rule as Phone1 but over the second code and number pair. Mobile1 and
        /// Mobile2 are not part of either phone string.
        /// </summary>
        public string Phone2
        {
            get { return CodeCity2 + " " + Telephone2; }
        }
      
    
    
        /// <summary>
        /// Each collection-valued navigation property gets its own new empty HashSet here. A
        /// collection property added further down needs a matching line in this constructor, or it
        /// stays null on new instances. HashSet uses the element type's equality, so adding the
        /// same object twice to one set keeps a single copy.
        /// </summary>
        public Person_tb()
        {
            this.Asset_Condition_tb = new HashSet<Asset_Condition_tb>();
            this.Asset_Group_tb = new HashSet<Asset_Group_tb>();
            this.Asset_Location_tb = new HashSet<Asset_Location_tb>();
            this.Asset_Log_tb = new HashSet<Asset_Log_tb>();
            // Asset_Log_tb, Asset_Log_tb1 and Asset_Log_tb2 share an element type but are three
            // separate sets. Adding an entry to one does not place it in the others, and the same
            // holds for every numbered sibling in this list.
            this.Asset_Log_tb1 = new HashSet<Asset_Log_tb>();
            this.Asset_Log_tb2 = new HashSet<Asset_Log_tb>();
            this.Asset_MainGroup_tb = new HashSet<Asset_MainGroup_tb>();
            this.Asset_MethodCreate_tb = new HashSet<Asset_MethodCreate_tb>();
            this.Asset_SecondaryGroup_tb = new HashSet<Asset_SecondaryGroup_tb>();
            this.Asset_Seller_tb = new HashSet<Asset_Seller_tb>();
            this.Asset_Status_tb = new HashSet<Asset_Status_tb>();
            this.Asset_Store_tb = new HashSet<Asset_Store_tb>();
            this.Asset_Type_tb = new HashSet<Asset_Type_tb>();
            this.Asset_UnitsMeasure_tb = new HashSet<Asset_UnitsMeasure_tb>();
            this.Aut_CitationDeliveryTransformation_tb = new HashSet<Aut_CitationDeliveryTransformation_tb>();
            this.Aut_CitationFirstRequest_tb = new HashSet<Aut_CitationFirstRequest_tb>();
            this.Aut_CitationTakeGood_tb = new HashSet<Aut_CitationTakeGood_tb>();
            this.Aut_FirstRequest_tb = new HashSet<Aut_FirstRequest_tb>();
            this.Aut_Mail_Flow_tb = new HashSet<Aut_Mail_Flow_tb>();
            this.Aut_Mail_Flow_tb1 = new HashSet<Aut_Mail_Flow_tb>();
            this.Aut_Mail_Refrence_tb = new HashSet<Aut_Mail_Refrence_tb>();
            this.Aut_Mail_Refrence_tb1 = new HashSet<Aut_Mail_Refrence_tb>();
            this.Aut_Mail_tb = new HashSet<Aut_Mail_tb>();
            this.Aut_Mail_tb1 = new HashSet<Aut_Mail_tb>();
            this.Aut_Mail_tb2 = new HashSet<Aut_Mail_tb>();
            this.Aut_TakeGoods_tb = new HashSet<Aut_TakeGoods_tb>();
            this.Aut_TakeGoods_tb1 = new HashSet<Aut_TakeGoods_tb>();
            this.GroupReceivers_tb = new HashSet<GroupReceivers_tb>();
            this.KarsepariHeader_tb = new HashSet<KarsepariHeader_tb>();
            this.KarsepariHeader_tb1 = new HashSet<KarsepariHeader_tb>();
            this.Mission_tb = new HashSet<Mission_tb>();
            this.MissionCitation_tb = new HashSet<MissionCitation_tb>();
            this.OEE_Action_tb = new HashSet<OEE_Action_tb>();
            this.OEE_Machin_tb = new HashSet<OEE_Machin_tb>();
            this.OEE_Part_tb = new HashSet<OEE_Part_tb>();
            this.OEE_PartPerTime_tb = new HashSet<OEE_PartPerTime_tb>();
            this.OEE_Product_tb = new HashSet<OEE_Product_tb>();
            this.OEE_ReasonStop_tb = new HashSet<OEE_ReasonStop_tb>();
            this.OEE_Shift_tb = new HashSet<OEE_Shift_tb>();
            this.OEE_Stop_tb = new HashSet<OEE_Stop_tb>();
            this.OEE_TypeStop_tb = new HashSet<OEE_TypeStop_tb>();
            this.TC_TinyMission_tb = new HashSet<TC_TinyMission_tb>();
            this.TC_TinyVacation_tb = new HashSet<TC_TinyVacation_tb>();
            this.Rem_Appointment_tb = new HashSet<Rem_Appointment_tb>();
            // The Norrelin_tb collection is initialized here even though the Norrelin and
            // NorrelinID scalars above are not touched by this constructor.
            this.Norrelin_tb = new HashSet<Norrelin_tb>();
            this.TC_Log_tb = new HashSet<TC_Log_tb>();
            this.TC_Log_tb1 = new HashSet<TC_Log_tb>();
            this.TC_Log_tb2 = new HashSet<TC_Log_tb>();
            this.TC_ResultsLog_tb = new HashSet<TC_ResultsLog_tb>();
            this.TC_TinyWork_tb = new HashSet<TC_TinyWork_tb>();
            this.TC_TinyWork_tb1 = new HashSet<TC_TinyWork_tb>();
            this.TC_TinyWork_tb2 = new HashSet<TC_TinyWork_tb>();
            this.User_tb = new HashSet<User_tb>();
            this.Vacation_tb = new HashSet<Vacation_tb>();
            this.VacationCitation_tb = new HashSet<VacationCitation_tb>();
            this.MessageMail_tb = new HashSet<MessageMail_tb>();
            this.Sms_Contact_tb = new HashSet<Sms_Contact_tb>();
            this.MessageMailReceiver_tb = new HashSet<MessageMailReceiver_tb>();
            this.Aut_CorrectTraffic_tb = new HashSet<Aut_CorrectTraffic_tb>();
            this.Aut_CorrectTraffic_tb1 = new HashSet<Aut_CorrectTraffic_tb>();
            this.Aut_CorrectTraffic_Citation_tb = new HashSet<Aut_CorrectTraffic_Citation_tb>();
            this.Aut_ForeignMail_Refrence_tb = new HashSet<Aut_ForeignMail_Refrence_tb>();
            this.Aut_ForeignMail_Refrence_tb1 = new HashSet<Aut_ForeignMail_Refrence_tb>();
            this.Aut_ForeignEdit_Mail_tb = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignEdit_Mail_tb1 = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignEdit_Mail_tb2 = new HashSet<Aut_ForeignEdit_Mail_tb>();
            this.Aut_ForeignMail_Flow_tb = new HashSet<Aut_ForeignMail_Flow_tb>();
            this.Aut_ForeignMail_Flow_tb1 = new HashSet<Aut_ForeignMail_Flow_tb>();
            this.Aut_ForeignMail_tb = new HashSet<Aut_ForeignMail_tb>();
            this.Aut_ForeignMail_tb1 = new HashSet<Aut_ForeignMail_tb>();
            this.Aut_ForeignMail_tb2 = new HashSet<Aut_ForeignMail_tb>();
            this.Aut_DeliveryTransformations_tb = new HashSet<Aut_DeliveryTransformations_tb>();
            this.Aut_DeliveryTransformations_tb1 = new HashSet<Aut_DeliveryTransformations_tb>();
            this.Aut_DeliveryTransformations_tb2 = new HashSet<Aut_DeliveryTransformations_tb>();
            this.CRM_CustomerMoreColumn_tb = new HashSet<CRM_CustomerMoreColumn_tb>();
            this.CRM_Product_tb = new HashSet<CRM_Product_tb>();
            this.CRM_Service_tb = new HashSet<CRM_Service_tb>();
            this.CRM_TypeAction_tb = new HashSet<CRM_TypeAction_tb>();
            this.CRM_Customer_tb = new HashSet<CRM_Customer_tb>();
            this.CRM_Customer_tb1 = new HashSet<CRM_Customer_tb>();
            this.CRM_Status_tb = new HashSet<CRM_Status_tb>();
            this.CRM_Company_tb = new HashSet<CRM_Company_tb>();
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
            this.Asset_MainAsset_tb1 = new HashSet<Asset_MainAsset_tb>();
            this.CRM_Performance_tb = new HashSet<CRM_Performance_tb>();
        }
    
        /// <summary>
        /// An int, so it is 0 until assigned; nothing in this class generates, checks or compares
        /// it.
        /// </summary>
        public int PersonID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CodeMelli { get; set; }
        /// <summary>
        /// BirthDay, DateRegister and TimeRegister are kept as text with no parsing here. Their
        /// format is whatever callers store, and sorting or comparing them is a string comparison,
        /// not a date comparison.
        /// </summary>
        public string BirthDay { get; set; }
        /// <summary>
        /// Nullable, so it has three states: true, false, and null as a value distinct from false.
        /// Code reading it must handle null before treating it as a bool.
        /// </summary>
        public Nullable<bool> IsMarried { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string AddressHome { get; set; }
        public string CodeCity1 { get; set; }
        public string Telephone1 { get; set; }
        public string CodeCity2 { get; set; }
        public string Telephone2 { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        /// <summary>
        /// Nullable, so null means no value is stored. This class does not keep it in step with the
        /// Madrak_tb reference; setting one leaves the other unchanged.
        /// </summary>
        public Nullable<int> MadrakID { get; set; }
        public string Tahsilat { get; set; }
        public string PicPath { get; set; }
        public string SignPath { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        /// <summary>
        /// Not nullable, so it reads false on any instance where it was never set.
        /// </summary>
        public bool IsMan { get; set; }
        /// <summary>
        /// A long rather than an int, so it can hold values past the int range; null when absent.
        /// </summary>
        public Nullable<long> NumberCard { get; set; }
        /// <summary>
        /// Nullable like MadrakID. This class does not tie it to the TC_Group_tb reference, so the
        /// two can disagree unless the caller sets both.
        /// </summary>
        public Nullable<int> GroupID { get; set; }
    
        /// <summary>
        /// Every navigation property is declared virtual, so a subclass can override its accessors.
        /// The declared type is ICollection, so a setter may swap in any collection implementation,
        /// or null, in place of the HashSet from the constructor.
        /// </summary>
        public virtual ICollection<Asset_Condition_tb> Asset_Condition_tb { get; set; }
        public virtual ICollection<Asset_Group_tb> Asset_Group_tb { get; set; }
        public virtual ICollection<Asset_Location_tb> Asset_Location_tb { get; set; }
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb { get; set; }
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb1 { get; set; }
        public virtual ICollection<Asset_Log_tb> Asset_Log_tb2 { get; set; }
        public virtual ICollection<Asset_MainGroup_tb> Asset_MainGroup_tb { get; set; }
        public virtual ICollection<Asset_MethodCreate_tb> Asset_MethodCreate_tb { get; set; }
        public virtual ICollection<Asset_SecondaryGroup_tb> Asset_SecondaryGroup_tb { get; set; }
        public virtual ICollection<Asset_Seller_tb> Asset_Seller_tb { get; set; }
        public virtual ICollection<Asset_Status_tb> Asset_Status_tb { get; set; }
        public virtual ICollection<Asset_Store_tb> Asset_Store_tb { get; set; }
        public virtual ICollection<Asset_Type_tb> Asset_Type_tb { get; set; }
        public virtual ICollection<Asset_UnitsMeasure_tb> Asset_UnitsMeasure_tb { get; set; }
        public virtual ICollection<Aut_CitationDeliveryTransformation_tb> Aut_CitationDeliveryTransformation_tb { get; set; }
        public virtual ICollection<Aut_CitationFirstRequest_tb> Aut_CitationFirstRequest_tb { get; set; }
        public virtual ICollection<Aut_CitationTakeGood_tb> Aut_CitationTakeGood_tb { get; set; }
        public virtual ICollection<Aut_FirstRequest_tb> Aut_FirstRequest_tb { get; set; }
        /// <summary>
        /// Aut_Mail_Flow_tb and Aut_Mail_Flow_tb1 hold the same element type in separate sets. Code
        /// that looks for a record linked to this person must know which of the two properties it
        /// belongs in.
        /// </summary>
        public virtual ICollection<Aut_Mail_Flow_tb> Aut_Mail_Flow_tb { get; set; }
        public virtual ICollection<Aut_Mail_Flow_tb> Aut_Mail_Flow_tb1 { get; set; }
        public virtual ICollection<Aut_Mail_Refrence_tb> Aut_Mail_Refrence_tb { get; set; }
        public virtual ICollection<Aut_Mail_Refrence_tb> Aut_Mail_Refrence_tb1 { get; set; }
        public virtual ICollection<Aut_Mail_tb> Aut_Mail_tb { get; set; }
        public virtual ICollection<Aut_Mail_tb> Aut_Mail_tb1 { get; set; }
        public virtual ICollection<Aut_Mail_tb> Aut_Mail_tb2 { get; set; }
        public virtual ICollection<Aut_TakeGoods_tb> Aut_TakeGoods_tb { get; set; }
        public virtual ICollection<Aut_TakeGoods_tb> Aut_TakeGoods_tb1 { get; set; }
        public virtual ICollection<GroupReceivers_tb> GroupReceivers_tb { get; set; }
        public virtual ICollection<KarsepariHeader_tb> KarsepariHeader_tb { get; set; }
        public virtual ICollection<KarsepariHeader_tb> KarsepariHeader_tb1 { get; set; }
        /// <summary>
        /// A single reference rather than a collection, so the constructor does not create it and
        /// it reads null until assigned.
        /// </summary>
        public virtual Madrak_tb Madrak_tb { get; set; }
        public virtual ICollection<Mission_tb> Mission_tb { get; set; }
        public virtual ICollection<MissionCitation_tb> MissionCitation_tb { get; set; }
        public virtual ICollection<OEE_Action_tb> OEE_Action_tb { get; set; }
        public virtual ICollection<OEE_Machin_tb> OEE_Machin_tb { get; set; }
        public virtual ICollection<OEE_Part_tb> OEE_Part_tb { get; set; }
        public virtual ICollection<OEE_PartPerTime_tb> OEE_PartPerTime_tb { get; set; }
        public virtual ICollection<OEE_Product_tb> OEE_Product_tb { get; set; }
        public virtual ICollection<OEE_ReasonStop_tb> OEE_ReasonStop_tb { get; set; }
        public virtual ICollection<OEE_Shift_tb> OEE_Shift_tb { get; set; }
        public virtual ICollection<OEE_Stop_tb> OEE_Stop_tb { get; set; }
        public virtual ICollection<OEE_TypeStop_tb> OEE_TypeStop_tb { get; set; }
        public virtual ICollection<TC_TinyMission_tb> TC_TinyMission_tb { get; set; }
        public virtual ICollection<TC_TinyVacation_tb> TC_TinyVacation_tb { get; set; }
        public virtual ICollection<Rem_Appointment_tb> Rem_Appointment_tb { get; set; }
        public virtual ICollection<Norrelin_tb> Norrelin_tb { get; set; }
        public virtual ICollection<TC_Log_tb> TC_Log_tb { get; set; }
        public virtual ICollection<TC_Log_tb> TC_Log_tb1 { get; set; }
        public virtual ICollection<TC_Log_tb> TC_Log_tb2 { get; set; }
        public virtual ICollection<TC_ResultsLog_tb> TC_ResultsLog_tb { get; set; }
        public virtual ICollection<TC_TinyWork_tb> TC_TinyWork_tb { get; set; }
        public virtual ICollection<TC_TinyWork_tb> TC_TinyWork_tb1 { get; set; }
        public virtual ICollection<TC_TinyWork_tb> TC_TinyWork_tb2 { get; set; }
        /// <summary>
        /// User_tb is a collection, so one person instance can hold any number of user records,
        /// including none.
        /// </summary>
        public virtual ICollection<User_tb> User_tb { get; set; }
        public virtual ICollection<Vacation_tb> Vacation_tb { get; set; }
        public virtual ICollection<VacationCitation_tb> VacationCitation_tb { get; set; }
        /// <summary>
        /// The other single-object reference: like Madrak_tb, it starts as null on a new instance
        /// and is independent of GroupID in this class.
        /// </summary>
        public virtual TC_Group_tb TC_Group_tb { get; set; }
        public virtual ICollection<MessageMail_tb> MessageMail_tb { get; set; }
        public virtual ICollection<Sms_Contact_tb> Sms_Contact_tb { get; set; }
        public virtual ICollection<MessageMailReceiver_tb> MessageMailReceiver_tb { get; set; }
        public virtual ICollection<Aut_CorrectTraffic_tb> Aut_CorrectTraffic_tb { get; set; }
        public virtual ICollection<Aut_CorrectTraffic_tb> Aut_CorrectTraffic_tb1 { get; set; }
        public virtual ICollection<Aut_CorrectTraffic_Citation_tb> Aut_CorrectTraffic_Citation_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Refrence_tb> Aut_ForeignMail_Refrence_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Refrence_tb> Aut_ForeignMail_Refrence_tb1 { get; set; }
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb { get; set; }
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb1 { get; set; }
        public virtual ICollection<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb2 { get; set; }
        public virtual ICollection<Aut_ForeignMail_Flow_tb> Aut_ForeignMail_Flow_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_Flow_tb> Aut_ForeignMail_Flow_tb1 { get; set; }
        public virtual ICollection<Aut_ForeignMail_tb> Aut_ForeignMail_tb { get; set; }
        public virtual ICollection<Aut_ForeignMail_tb> Aut_ForeignMail_tb1 { get; set; }
        /// <summary>
        /// The third of three Aut_ForeignMail_tb sets; like its siblings, it starts empty from the
        /// constructor and shares no contents with the other two.
        /// </summary>
        public virtual ICollection<Aut_ForeignMail_tb> Aut_ForeignMail_tb2 { get; set; }
        public virtual ICollection<Aut_DeliveryTransformations_tb> Aut_DeliveryTransformations_tb { get; set; }
        public virtual ICollection<Aut_DeliveryTransformations_tb> Aut_DeliveryTransformations_tb1 { get; set; }
        public virtual ICollection<Aut_DeliveryTransformations_tb> Aut_DeliveryTransformations_tb2 { get; set; }
        public virtual ICollection<CRM_CustomerMoreColumn_tb> CRM_CustomerMoreColumn_tb { get; set; }
        public virtual ICollection<CRM_Product_tb> CRM_Product_tb { get; set; }
        public virtual ICollection<CRM_Service_tb> CRM_Service_tb { get; set; }
        public virtual ICollection<CRM_TypeAction_tb> CRM_TypeAction_tb { get; set; }
        public virtual ICollection<CRM_Customer_tb> CRM_Customer_tb { get; set; }
        public virtual ICollection<CRM_Customer_tb> CRM_Customer_tb1 { get; set; }
        public virtual ICollection<CRM_Status_tb> CRM_Status_tb { get; set; }
        public virtual ICollection<CRM_Company_tb> CRM_Company_tb { get; set; }
        /// <summary>
        /// Asset_MainAsset_tb and Asset_MainAsset_tb1 are two distinct sets of the same element
        /// type, each initialized empty by its own constructor line.
        /// </summary>
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb1 { get; set; }
        /// <summary>
        /// The last collection property, matched by the final initializer in the constructor. A
        /// property added after it needs its own HashSet line there as well.
        /// </summary>
        public virtual ICollection<CRM_Performance_tb> CRM_Performance_tb { get; set; }
    }
}
