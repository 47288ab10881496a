namespace DAL
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A staff member; many tables record who entered them through this type, and assets and logs
    /// link here.
    /// </summary>
    public class Person_tb
    {
        /// <summary>
        /// Every set starts empty so a new person can be linked without null checks.
        /// </summary>
        public Person_tb()
        {
            this.Asset_Condition_tb = new HashSet<Asset_Condition_tb>();
            this.Asset_Group_tb = new HashSet<Asset_Group_tb>();
            this.Asset_Location_tb = new HashSet<Asset_Location_tb>();
            // Three log sets match the three person links on Asset_Log_tb; each must map to the
            // matching key column.
            this.Asset_Log_tb = new HashSet<Asset_Log_tb>();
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
            // Two asset sets: one for the single person link on an asset, one for the set of
            // people linked to assets.
            this.Asset_MainAsset_tb = new HashSet<Asset_MainAsset_tb>();
            this.Asset_MainAsset_tb1 = new HashSet<Asset_MainAsset_tb>();
        }
    
        public int PersonID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Held as text, so leading zeros are kept.
        /// </summary>
        public string CodeMelli { get; set; }
        public string BirthDay { get; set; }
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
        public Nullable<int> MadrakID { get; set; }
        public string Tahsilat { get; set; }
        public string PicPath { get; set; }
        public string SignPath { get; set; }
        public string DateRegister { get; set; }
        public string TimeRegister { get; set; }
        public bool IsMan { get; set; }
        /// <summary>
        /// Nullable long, so a missing card number stays null rather than zero.
        /// </summary>
        public Nullable<long> NumberCard { get; set; }
        public Nullable<int> GroupID { get; set; }
    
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
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        public virtual ICollection<Asset_MainAsset_tb> Asset_MainAsset_tb1 { get; set; }
        /// <summary>
        /// Display values for the person's position, filled by queries; NorrelinID is not nullable and
        /// reads zero when unset.
        /// </summary>
        public string Norrelin { get; set; }
        public int NorrelinID { get; set; }
        /// <summary>
        /// Joins the names with no space, so "Ali" and "Rezaei" give "AliRezaei"; a null part
        /// counts as empty. The setter drops any value, so writes never change it.
        /// </summary>
        public string FullName
        {
            get { return FirstName + LastName; }
            set { }
        }
    }
}
