/*
 * Defines the Entity Framework 6 context for the application database. It has one DbSet per table
 * or view, a few raw SQL queries for user lookup, person summaries, message receivers and
 * read/unread task lists, and a fluent model that fixes keys, relationships and join tables. The
 * raw queries go straight to the database through Database.SqlQuery or ExecuteSqlCommand and skip
 * the change tracker, so their column aliases must match the property names of the result classes.
 * OnModelCreating shapes the model, which EF builds once per context type and caches; it turns off
 * pluralised table names and cascade deletes, then turns cascade back on for a few child tables.
 * Many keys are declared as not database-generated, so callers must set them before inserting.
 */
namespace DAL
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;

    public partial class AutomationEntities : DbContext
    {
        /// <summary>
        /// Passes "AutomationEntities" to DbContext. EF6 first looks for a connection string of
        /// that name in the application configuration and otherwise uses it as a database name, so
        /// every instance of this context points at the same database.
        /// </summary>
        public AutomationEntities()
            : base("AutomationEntities")
        {
        }

        /// <summary>
        /// Each DbSet maps to a table named exactly like its entity class, because OnModelCreating
        /// removes the pluralising convention. The properties are virtual so a test double can
        /// override them.
        /// </summary>
        public virtual DbSet<AccessLevel_Form_tb> AccessLevel_Form_tb { get; set; }
        public virtual DbSet<AccessLevel_tb> AccessLevel_tb { get; set; }
        public virtual DbSet<AgreementKarsepari_tb> AgreementKarsepari_tb { get; set; }
        public virtual DbSet<Asset_ColumnGroup_tb> Asset_ColumnGroup_tb { get; set; }
        public virtual DbSet<Asset_Condition_tb> Asset_Condition_tb { get; set; }
        public virtual DbSet<Asset_Cost_tb> Asset_Cost_tb { get; set; }
        public virtual DbSet<Asset_Group_tb> Asset_Group_tb { get; set; }
        public virtual DbSet<Asset_Location_tb> Asset_Location_tb { get; set; }
        public virtual DbSet<Asset_Log_tb> Asset_Log_tb { get; set; }
        public virtual DbSet<Asset_MainAsset_tb> Asset_MainAsset_tb { get; set; }
        public virtual DbSet<Asset_MainGroup_tb> Asset_MainGroup_tb { get; set; }
        public virtual DbSet<Asset_MethodCreate_tb> Asset_MethodCreate_tb { get; set; }
        public virtual DbSet<Asset_MoreInfoAsset_tb> Asset_MoreInfoAsset_tb { get; set; }
        public virtual DbSet<Asset_SecondaryGroup_tb> Asset_SecondaryGroup_tb { get; set; }
        public virtual DbSet<Asset_Seller_tb> Asset_Seller_tb { get; set; }
        public virtual DbSet<Asset_SetCodeTable_tb> Asset_SetCodeTable_tb { get; set; }
        public virtual DbSet<Asset_Status_tb> Asset_Status_tb { get; set; }
        public virtual DbSet<Asset_Store_tb> Asset_Store_tb { get; set; }
        public virtual DbSet<Asset_TypeAction_tb> Asset_TypeAction_tb { get; set; }
        public virtual DbSet<Asset_Type_tb> Asset_Type_tb { get; set; }
        public virtual DbSet<Asset_UnitsMeasure_tb> Asset_UnitsMeasure_tb { get; set; }
        public virtual DbSet<Aut_CitationDeliveryTransformation_tb> Aut_CitationDeliveryTransformation_tb { get; set; }
        public virtual DbSet<Aut_CitationFirstRequest_tb> Aut_CitationFirstRequest_tb { get; set; }
        public virtual DbSet<Aut_CitationTakeGood_tb> Aut_CitationTakeGood_tb { get; set; }
        public virtual DbSet<Aut_CorrectTraffic_CitationDefault_tb> Aut_CorrectTraffic_CitationDefault_tb { get; set; }
        public virtual DbSet<Aut_CorrectTraffic_Citation_tb> Aut_CorrectTraffic_Citation_tb { get; set; }
        public virtual DbSet<Aut_CorrectTraffic_ResponseTraffic_tb> Aut_CorrectTraffic_ResponseTraffic_tb { get; set; }
        public virtual DbSet<Aut_CorrectTraffic_Status_tb> Aut_CorrectTraffic_Status_tb { get; set; }
        public virtual DbSet<Aut_CorrectTraffic_tb> Aut_CorrectTraffic_tb { get; set; }
        public virtual DbSet<Aut_DefaultDeliveryTransformations_tb> Aut_DefaultDeliveryTransformations_tb { get; set; }
        public virtual DbSet<Aut_DefaultFirstRequest_tb> Aut_DefaultFirstRequest_tb { get; set; }
        public virtual DbSet<Aut_DefaultTakeGood_tb> Aut_DefaultTakeGood_tb { get; set; }
        public virtual DbSet<Aut_Default_Flow_Mail_tb> Aut_Default_Flow_Mail_tb { get; set; }
        public virtual DbSet<Aut_DeliveryTransformationsStatus_tb> Aut_DeliveryTransformationsStatus_tb { get; set; }
        public virtual DbSet<Aut_DeliveryTransformations_tb> Aut_DeliveryTransformations_tb { get; set; }
        public virtual DbSet<Aut_Edit_Mail_tb> Aut_Edit_Mail_tb { get; set; }
        public virtual DbSet<Aut_FirstRequestStatus_tb> Aut_FirstRequestStatus_tb { get; set; }
        public virtual DbSet<Aut_FirstRequest_tb> Aut_FirstRequest_tb { get; set; }
        public virtual DbSet<Aut_ForeignEdit_Mail_tb> Aut_ForeignEdit_Mail_tb { get; set; }
        public virtual DbSet<Aut_ForeignMail_Flow_tb> Aut_ForeignMail_Flow_tb { get; set; }
        public virtual DbSet<Aut_ForeignMail_Refrence_tb> Aut_ForeignMail_Refrence_tb { get; set; }
        public virtual DbSet<Aut_ForeignMail_Relation_tb> Aut_ForeignMail_Relation_tb { get; set; }
        public virtual DbSet<Aut_ForeignMail_tb> Aut_ForeignMail_tb { get; set; }
        public virtual DbSet<Aut_Group_Mail_tb> Aut_Group_Mail_tb { get; set; }
        public virtual DbSet<Aut_Level_Norrelin_tb> Aut_Level_Norrelin_tb { get; set; }
        public virtual DbSet<Aut_License_tb> Aut_License_tb { get; set; }
        public virtual DbSet<Aut_Mail_Flow_tb> Aut_Mail_Flow_tb { get; set; }
        public virtual DbSet<Aut_Mail_Refrence_tb> Aut_Mail_Refrence_tb { get; set; }
        public virtual DbSet<Aut_Mail_Relation_tb> Aut_Mail_Relation_tb { get; set; }
        public virtual DbSet<Aut_Mail_tb> Aut_Mail_tb { get; set; }
        public virtual DbSet<Aut_MessageMail_File_tb> Aut_MessageMail_File_tb { get; set; }
        public virtual DbSet<Aut_RequstSetting_tb> Aut_RequstSetting_tb { get; set; }
        public virtual DbSet<Aut_Status_Mail_tb> Aut_Status_Mail_tb { get; set; }
        public virtual DbSet<Aut_Status_Refrence_tb> Aut_Status_Refrence_tb { get; set; }
        public virtual DbSet<Aut_TakeGoodsStatus_tb> Aut_TakeGoodsStatus_tb { get; set; }
        public virtual DbSet<Aut_TakeGoods_tb> Aut_TakeGoods_tb { get; set; }
        public virtual DbSet<Aut_Type_Mail_tb> Aut_Type_Mail_tb { get; set; }
        public virtual DbSet<CRM_Company_tb> CRM_Company_tb { get; set; }
        public virtual DbSet<CRM_CustomerMoreColumn_tb> CRM_CustomerMoreColumn_tb { get; set; }
        public virtual DbSet<CRM_Customer_tb> CRM_Customer_tb { get; set; }
        public virtual DbSet<CRM_HowLead_tb> CRM_HowLead_tb { get; set; }
        public virtual DbSet<CRM_Performance_tb> CRM_Performance_tb { get; set; }
        public virtual DbSet<CRM_Product_tb> CRM_Product_tb { get; set; }
        public virtual DbSet<CRM_Service_tb> CRM_Service_tb { get; set; }
        public virtual DbSet<CRM_Status_tb> CRM_Status_tb { get; set; }
        public virtual DbSet<CRM_TypeAction_tb> CRM_TypeAction_tb { get; set; }
        public virtual DbSet<CRM_TypeOwner_tb> CRM_TypeOwner_tb { get; set; }
        public virtual DbSet<CitationDefaultMission_tb> CitationDefaultMission_tb { get; set; }
        public virtual DbSet<CitationDefaultVacation_tb> CitationDefaultVacation_tb { get; set; }
        public virtual DbSet<FileData_tb> FileData_tb { get; set; }
        public virtual DbSet<GroupReceivers_tb> GroupReceivers_tb { get; set; }
        public virtual DbSet<HotKey_tb> HotKey_tb { get; set; }
        public virtual DbSet<KarpardazBody_tb> KarpardazBody_tb { get; set; }
        public virtual DbSet<KarseparBody_tb> KarseparBody_tb { get; set; }
        public virtual DbSet<KarsepariHeader_tb> KarsepariHeader_tb { get; set; }
        public virtual DbSet<Madrak_tb> Madrak_tb { get; set; }
        public virtual DbSet<MessageMailReceiver_tb> MessageMailReceiver_tb { get; set; }
        public virtual DbSet<MessageMail_tb> MessageMail_tb { get; set; }
        public virtual DbSet<MissionCitation_tb> MissionCitation_tb { get; set; }
        public virtual DbSet<MissionStatus_tb> MissionStatus_tb { get; set; }
        public virtual DbSet<Mission_tb> Mission_tb { get; set; }
        public virtual DbSet<Norrelin_tb> Norrelin_tb { get; set; }
        /// <summary>
        /// Norrelin_vw is a view, but EF needs a key for any entity, so OnModelCreating gives it
        /// NorrelinID. If the view returned two rows with the same NorrelinID, a tracking query
        /// would materialise both as one object.
        /// </summary>
        public virtual DbSet<Norrelin_vw> Norrelin_vw { get; set; }
        public virtual DbSet<OEE_Action_tb> OEE_Action_tb { get; set; }
        public virtual DbSet<OEE_Machin_tb> OEE_Machin_tb { get; set; }
        public virtual DbSet<OEE_PartPerTime_tb> OEE_PartPerTime_tb { get; set; }
        public virtual DbSet<OEE_PartPerTime_vw> OEE_PartPerTime_vw { get; set; }
        public virtual DbSet<OEE_Part_tb> OEE_Part_tb { get; set; }
        public virtual DbSet<OEE_Product_tb> OEE_Product_tb { get; set; }
        public virtual DbSet<OEE_Product_vw> OEE_Product_vw { get; set; }
        public virtual DbSet<OEE_ReasonStop_tb> OEE_ReasonStop_tb { get; set; }
        public virtual DbSet<OEE_ReasonStop_vw> OEE_ReasonStop_vw { get; set; }
        public virtual DbSet<OEE_Shift_tb> OEE_Shift_tb { get; set; }
        public virtual DbSet<OEE_Stop_tb> OEE_Stop_tb { get; set; }
        public virtual DbSet<OEE_Stop_vw> OEE_Stop_vw { get; set; }
        public virtual DbSet<OEE_TypeStop_tb> OEE_TypeStop_tb { get; set; }
        public virtual DbSet<Person_tb> Person_tb { get; set; }
        public virtual DbSet<PriorityKarsepari_tb> PriorityKarsepari_tb { get; set; }
        public virtual DbSet<QualityKarsepari_tb> QualityKarsepari_tb { get; set; }
        public virtual DbSet<Rem_Appointment_tb> Rem_Appointment_tb { get; set; }
        public virtual DbSet<Search_Default_tb> Search_Default_tb { get; set; }
        public virtual DbSet<SmsForSend_vw> SmsForSend_vw { get; set; }
        public virtual DbSet<Sms_Contact_tb> Sms_Contact_tb { get; set; }
        public virtual DbSet<Sms_Group_tb> Sms_Group_tb { get; set; }
        public virtual DbSet<Sms_Logs_tb> Sms_Logs_tb { get; set; }
        public virtual DbSet<Sms_Sms_tb> Sms_Sms_tb { get; set; }
        public virtual DbSet<Sms_Status_tb> Sms_Status_tb { get; set; }
        public virtual DbSet<Sms_TypeSchedule_tb> Sms_TypeSchedule_tb { get; set; }
        public virtual DbSet<Sms_TypeSend_tb> Sms_TypeSend_tb { get; set; }
        public virtual DbSet<StatusKarsepari_tb> StatusKarsepari_tb { get; set; }
        public virtual DbSet<StatusSms_tb> StatusSms_tb { get; set; }
        public virtual DbSet<TC_DefaultCalender_tb> TC_DefaultCalender_tb { get; set; }
        public virtual DbSet<TC_Group_tb> TC_Group_tb { get; set; }
        public virtual DbSet<TC_Log_tb> TC_Log_tb { get; set; }
        public virtual DbSet<TC_Machin_tb> TC_Machin_tb { get; set; }
        public virtual DbSet<TC_ResultsLog_tb> TC_ResultsLog_tb { get; set; }
        public virtual DbSet<TC_StatusLog_tb> TC_StatusLog_tb { get; set; }
        public virtual DbSet<TC_TinyCalender_tb> TC_TinyCalender_tb { get; set; }
        public virtual DbSet<TC_TinyMission_tb> TC_TinyMission_tb { get; set; }
        public virtual DbSet<TC_TinyVacation_tb> TC_TinyVacation_tb { get; set; }
        public virtual DbSet<TC_TinyWork_tb> TC_TinyWork_tb { get; set; }
        public virtual DbSet<TypeMission_tb> TypeMission_tb { get; set; }
        public virtual DbSet<TypeVacation_tb> TypeVacation_tb { get; set; }
        public virtual DbSet<User_tb> User_tb { get; set; }
        public virtual DbSet<VacationCitation_tb> VacationCitation_tb { get; set; }
        public virtual DbSet<VacationStatus_tb> VacationStatus_tb { get; set; }
        public virtual DbSet<Vacation_tb> Vacation_tb { get; set; }
        public virtual DbSet<Version_tb> Version_tb { get; set; }

        /// <summary>
        /// Looks up a user by exact match on UserName and Password as stored, joined to the linked
        /// Person_tb row. It returns zero rows when nothing matches, and also when the user's
        /// PersonID has no Person_tb row, because the join is inner. The query runs only when the
        /// result is enumerated, runs again on each enumeration, and its rows are not tracked by
        /// the context.
        /// </summary>
        public IEnumerable<GetOneUser_Result> GetOneUser(string userName, string password)
        {
            // The {0} and {1} placeholders become command parameters, not text spliced into the
            // SQL. FullName joins the two names with a space using ||, which yields NULL when
            // either name is NULL. Title comes from the person's Norrelin_tb row with the lowest
            // NorrelinID, or NULL if there is none; for example, rows 12 and 30 for the same
            // person give row 12's Title. The SQL depends on || and LIMIT being accepted, as in
            // SQLite.
            return Database.SqlQuery<GetOneUser_Result>(
                "SELECT u.UserID, u.PersonID, u.UserName, u.Password, u.DateRegister, u.TimeRegister, u.LastLoginDate, u.LastLoginTime, " +
                "p.FirstName || ' ' || p.LastName AS FullName, p.PicPath, " +
                "(SELECT n.Title FROM Norrelin_tb n WHERE n.PersonID = u.PersonID ORDER BY n.NorrelinID LIMIT 1) AS Title " +
                "FROM User_tb u JOIN Person_tb p ON p.PersonID = u.PersonID WHERE u.UserName = {0} AND u.Password = {1}",
                userName, password);
        }

        /// <summary>
        /// Returns one row per Person_tb row, ordered by PersonID, each paired with at most one
        /// Norrelin_tb row: the one with the smallest NorrelinID for that person. The LEFT JOIN
        /// keeps people who have no Norrelin_tb row. For them NorrelinID, Norrelin and ParentID
        /// come back NULL, so those result properties must accept nulls or materialisation throws.
        /// </summary>
        public IEnumerable<GetSummaryPersons_Result> GetSummaryPersons()
        {
            // The correlated MIN subquery picks a single NorrelinID per person, so the join can't
            // multiply rows. A person with Norrelin_tb rows 4, 9 and 15 yields one row carrying
            // row 4's Title and ParentID.
            return Database.SqlQuery<GetSummaryPersons_Result>(
                "SELECT p.PersonID, p.FirstName || ' ' || p.LastName AS FullName, p.PicPath, n.NorrelinID, n.Title AS Norrelin, n.ParentID " +
                "FROM Person_tb p LEFT JOIN Norrelin_tb n ON n.NorrelinID = (SELECT MIN(NorrelinID) FROM Norrelin_tb WHERE PersonID = p.PersonID) " +
                "ORDER BY p.PersonID");
        }

        /// <summary>
        /// Returns every person's PersonID with the Title of each of their Norrelin_tb rows joined
        /// into one Semats string, ordered by PersonID. A person with no Norrelin_tb rows gets NULL
        /// rather than an empty string, because group_concat over no rows returns NULL.
        /// </summary>
        public IEnumerable<GetSematsPersonel_Result> GetSematsPersonel()
        {
            // group_concat takes the separator as its second argument. The subquery has no ORDER
            // BY, so the order of titles inside the string is not fixed: a person with titles A
            // and B may get A, separator, B, or the reverse.
            return Database.SqlQuery<GetSematsPersonel_Result>(
                "SELECT p.PersonID, (SELECT group_concat(n.Title, '، ') FROM Norrelin_tb n WHERE n.PersonID = p.PersonID) AS Semats " +
                "FROM Person_tb p ORDER BY p.PersonID");
        }

        /// <summary>
        /// Lists the receivers of one message: each MessageMailReceiver_tb row with the given
        /// MsgID, plus the receiver's picture path and full name from Person_tb. An unknown
        /// messageId yields an empty sequence, and the inner join drops a receiver row whose
        /// ReceiverID has no Person_tb row. The model keys receivers on MsgID plus ReceiverID, so
        /// EF treats a repeated pair as one receiver.
        /// </summary>
        public IEnumerable<GetReceiversOneMessageMail_Result> GetReceiversOneMessageMail(long messageId)
        {
            // SmsID is returned as stored. The model maps it as an optional link to Sms_Sms_tb, so
            // it can be NULL and the result property must allow that.
            return Database.SqlQuery<GetReceiversOneMessageMail_Result>(
                "SELECT r.MsgID, r.ReceiverID, r.IsRead, r.SmsID, p.PicPath, p.FirstName || ' ' || p.LastName AS FullName " +
                "FROM MessageMailReceiver_tb r JOIN Person_tb p ON p.PersonID = r.ReceiverID WHERE r.MsgID = {0}",
                messageId);
        }

        // A task is unread for its assignee while a body is unread, and for its assigner while an answer is.
        private const string KarsepariColumns =
            "SELECT h.KarsepariHeaderID, h.Title, h.KarseparID, h.KarpardazID, h.DateRegister, h.TimeRegister, h.ResultKarpardaz, " +
            "h.ResultKarsepar, h.StatusID, h.EndKarpardaz, h.EndKarsepar, h.QualityID FROM KarsepariHeader_tb h ";
        /// <summary>
        /// Both branches use the single {0} parameter, so one argument fills every occurrence. The
        /// second branch finds answers by joining KarpardazBody_tb on KarpardazBodyID =
        /// KarseparBodyID; the model makes a KarpardazBody_tb row the one-to-one dependent of its
        /// KarseparBody_tb row, so the two keys are equal. Example: header 40 with KarseparID 5,
        /// KarpardazID 7 and one body whose answer has IsRead 0 is unread for person 5, while for
        /// person 7 it depends only on the body's own IsRead. A NULL IsRead never equals 0, so it
        /// counts as read.
        /// </summary>
        private const string KarsepariNoRead =
            "((h.KarpardazID = {0} AND EXISTS (SELECT 1 FROM KarseparBody_tb b WHERE b.KarsepariHeaderID = h.KarsepariHeaderID AND b.IsRead = 0)) " +
            "OR (h.KarseparID = {0} AND EXISTS (SELECT 1 FROM KarseparBody_tb b JOIN KarpardazBody_tb a ON a.KarpardazBodyID = b.KarseparBodyID " +
            "WHERE b.KarsepariHeaderID = h.KarsepariHeaderID AND a.IsRead = 0)))";

        /// <summary>
        /// Returns headers that are still unread for the person under KarsepariNoRead, newest first
        /// by KarsepariHeaderID. If one person is both KarseparID and KarpardazID on a header, the
        /// header is unread when either branch matches.
        /// </summary>
        public IEnumerable<GetNoReadKarsepari_Result> GetNoReadKarsepari(int personID)
        {
            // The SQL is built by joining fixed constants only, and personID still goes in as a
            // parameter. KarsepariColumns ends with a space, which keeps the appended WHERE
            // separate from the table alias.
            return Database.SqlQuery<GetNoReadKarsepari_Result>(
                KarsepariColumns + "WHERE " + KarsepariNoRead + " ORDER BY h.KarsepariHeaderID DESC", personID);
        }

        /// <summary>
        /// Returns the complement of GetNoReadKarsepari for the same person: headers where the
        /// person is KarseparID or KarpardazID and neither unread branch matches. A header with no
        /// KarseparBody_tb rows at all lands here for both parties. EXISTS is never NULL, so as
        /// long as the two person columns hold no NULLs, each header the person is party to appears
        /// in exactly one of the two lists.
        /// </summary>
        public IEnumerable<GetReadKarsepari_Result> GetReadKarsepari(int personID)
        {
            // NOT applies to the whole KarsepariNoRead expression. That expression's outer
            // brackets keep its inner OR from binding to the party test before it.
            return Database.SqlQuery<GetReadKarsepari_Result>(
                KarsepariColumns + "WHERE (h.KarpardazID = {0} OR h.KarseparID = {0}) AND NOT " + KarsepariNoRead + " ORDER BY h.KarsepariHeaderID DESC", personID);
        }

        /// <summary>
        /// Deletes the FileData_tb row with the given Id directly in the database and returns the
        /// number of rows affected: 1 if it existed, 0 if not. It bypasses the change tracker, so a
        /// FileData_tb entity already loaded in this context stays attached. Saving later changes
        /// to that entity would find no row to update, and EF6 would throw.
        /// </summary>
        public int FileDataDelete(long id)
        {
            // The id goes in as a parameter through {0}, and the command runs at once, not at
            // SaveChanges.
            return Database.ExecuteSqlCommand("DELETE FROM FileData_tb WHERE Id = {0}", id);
        }

        /// <summary>
        /// Builds the model that EF caches for this context type, so changes here apply to every
        /// instance. Most relationships are declared from the dependent side with HasRequired or
        /// HasOptional, with the foreign key property named explicitly, so EF doesn't invent
        /// foreign key columns of its own for them. Numbered navigations such as Person_tb,
        /// Person_tb1 and Person_tb2 are paired with the matching numbered collections on the other
        /// entity; swapping them would join the wrong role.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, EF would map entities to pluralised table names. Removing it makes
            // each entity map to a table with exactly its class name, such as Person_tb.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // By convention EF turns on cascade delete for every required relationship. With the
            // convention removed, a principal's dependents have to be deleted first, except where
            // WillCascadeOnDelete turns cascade back on below.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
            // Removes cascade by convention from the many-to-many join tables mapped below, such
            // as Asset_PersonAsset_tb.
            modelBuilder.Conventions.Remove<ManyToManyCascadeDeleteConvention>();
            // Shorthand for "not generated by the database". By convention EF treats an integer
            // single-column key as an identity, leaves it out of the INSERT and reads the
            // generated value back. A key marked with this option is sent as set, so the caller
            // must choose a unique value: a new Person_tb without a PersonID is inserted with 0.
            var none = DatabaseGeneratedOption.None;

            // People, positions, users, access
            modelBuilder.Entity<Person_tb>().HasKey(e => e.PersonID).Ignore(e => e.Norrelin).Ignore(e => e.NorrelinID);
            // PersonID is assigned by the application. Norrelin and NorrelinID on Person_tb are
            // ignored, so EF neither stores them nor loads them from the table; they hold only
            // what code puts there.
            modelBuilder.Entity<Person_tb>().Property(e => e.PersonID).HasDatabaseGeneratedOption(none);
            // Madrak and TC group are optional: MadrakID and GroupID may be null and the person
            // still loads. Each Madrak_tb and TC_Group_tb row reaches its people through its
            // Person_tb collection.
            modelBuilder.Entity<Person_tb>().HasOptional(e => e.Madrak_tb).WithMany(e => e.Person_tb).HasForeignKey(e => e.MadrakID);
            modelBuilder.Entity<Person_tb>().HasOptional(e => e.TC_Group_tb).WithMany(e => e.Person_tb).HasForeignKey(e => e.GroupID);
            // People and assets are linked many-to-many through Asset_PersonAsset_tb, with
            // PersonID on the left and AssetCode on the right. AssetCode holds the asset's Code
            // key. Adding an asset to a person's Asset_MainAsset_tb1 and saving inserts one join
            // row; there is no entity class for that table.
            modelBuilder.Entity<Person_tb>().HasMany(e => e.Asset_MainAsset_tb1).WithMany(e => e.Person_tb1)
                .Map(m => m.ToTable("Asset_PersonAsset_tb").MapLeftKey("PersonID").MapRightKey("AssetCode"));
            modelBuilder.Entity<Madrak_tb>().HasKey(e => e.MadrakID);
            modelBuilder.Entity<User_tb>().HasKey(e => e.UserID);
            // Each user must point at an existing Person_tb row, and a person can have several
            // User_tb rows.
            modelBuilder.Entity<User_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.User_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Norrelin_tb>().HasKey(e => e.NorrelinID);
            // Norrelin_tb forms a tree through ParentID. A null ParentID marks a root,
            // Norrelin_tb2 is the parent and Norrelin_tb1 the children. GetSummaryPersons returns
            // this ParentID for each person's first row.
            modelBuilder.Entity<Norrelin_tb>().HasOptional(e => e.Norrelin_tb2).WithMany(e => e.Norrelin_tb1).HasForeignKey(e => e.ParentID);
            // A Norrelin_tb row may have no PersonID. A person may hold several rows, and the raw
            // queries above either pick the lowest NorrelinID or concatenate every title.
            modelBuilder.Entity<Norrelin_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.Norrelin_tb).HasForeignKey(e => e.PersonID);
            // Every Norrelin_tb row needs a LevelID in Aut_Level_Norrelin_tb. WithRequired() with
            // no argument means Norrelin_tb has only the LevelID value and no navigation back to
            // its level.
            modelBuilder.Entity<Aut_Level_Norrelin_tb>().HasKey(e => e.LevelID).HasMany(e => e.Norrelin_tb).WithRequired().HasForeignKey(e => e.LevelID);
            modelBuilder.Entity<Norrelin_vw>().HasKey(e => e.NorrelinID);
            modelBuilder.Entity<GroupReceivers_tb>().HasKey(e => e.GroupID);
            // A receiver group has one required owner through OwnerID. Its members are Norrelin_tb
            // rows linked through GroupReceiversNorrelin_tb (GroupID, NorrelinID), so membership
            // is stored by NorrelinID rather than by person.
            modelBuilder.Entity<GroupReceivers_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.GroupReceivers_tb).HasForeignKey(e => e.OwnerID);
            modelBuilder.Entity<GroupReceivers_tb>().HasMany(e => e.Norrelin_tb).WithMany(e => e.GroupReceivers_tb)
                .Map(m => m.ToTable("GroupReceiversNorrelin_tb").MapLeftKey("GroupID").MapRightKey("NorrelinID"));
            modelBuilder.Entity<AccessLevel_Form_tb>().HasKey(e => e.ID);
            // Forms form a tree through ParentID, in the same pattern as Norrelin_tb:
            // AccessLevel_Form_tb2 is the parent and AccessLevel_Form_tb1 the children.
            modelBuilder.Entity<AccessLevel_Form_tb>().HasOptional(e => e.AccessLevel_Form_tb2).WithMany(e => e.AccessLevel_Form_tb1).HasForeignKey(e => e.ParentID);
            modelBuilder.Entity<AccessLevel_tb>().HasKey(e => e.ID);
            modelBuilder.Entity<AccessLevel_tb>().HasOptional(e => e.AccessLevel_Form_tb).WithMany(e => e.AccessLevel_tb).HasForeignKey(e => e.FormID);
            // An access row may point at a form and at a Norrelin_tb row, and both links are
            // optional. WithMany() with no argument gives Norrelin_tb no collection of its access
            // rows, so they can only be queried from AccessLevel_tb.
            modelBuilder.Entity<AccessLevel_tb>().HasOptional(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);

            // Settings, files, versions, licence
            modelBuilder.Entity<Aut_RequstSetting_tb>().HasKey(e => e.ID);
            modelBuilder.Entity<Search_Default_tb>().HasKey(e => e.ID);
            // HotKey_tb is keyed on Title, so two hot keys can't share a title in the model. EF6
            // refuses a change to the key property of a tracked entity, so renaming a Title means
            // deleting the row and adding a new one.
            modelBuilder.Entity<HotKey_tb>().HasKey(e => e.Title);
            // FileData_tb's key is Id, the same column FileDataDelete matches on.
            modelBuilder.Entity<FileData_tb>().HasKey(e => e.Id);
            modelBuilder.Entity<Version_tb>().HasKey(e => e.Id);
            modelBuilder.Entity<Aut_License_tb>().HasKey(e => e.ID);

            // Internal letters
            modelBuilder.Entity<Aut_Group_Mail_tb>().HasKey(e => e.GroupID);
            modelBuilder.Entity<Aut_Type_Mail_tb>().HasKey(e => e.TypeID);
            modelBuilder.Entity<Aut_Status_Mail_tb>().HasKey(e => e.StatusID);
            modelBuilder.Entity<Aut_Status_Refrence_tb>().HasKey(e => e.StatusID);
            // The lookup tables above keep EF's default for their keys, but DefaultFlowID is
            // supplied by the application.
            modelBuilder.Entity<Aut_Default_Flow_Mail_tb>().HasKey(e => e.DefaultFlowID).Property(e => e.DefaultFlowID).HasDatabaseGeneratedOption(none);
            // Aut_Mail_tb is keyed on MailNumber, which the application assigns, so two letters
            // saved with the same number collide on insert. How is ignored and never stored.
            modelBuilder.Entity<Aut_Mail_tb>().HasKey(e => e.MailNumber).Ignore(e => e.How).Property(e => e.MailNumber).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Aut_Group_Mail_tb).WithMany(e => e.Aut_Mail_tb).HasForeignKey(e => e.GroupID);
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Aut_Type_Mail_tb).WithMany(e => e.Aut_Mail_tb).HasForeignKey(e => e.TypeID);
            // Each letter points at three required people through CreatorID, SenderID and
            // ReceiverID, mapped to Person_tb, Person_tb1 and Person_tb2 and to the matching
            // numbered collections on Person_tb.
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_Mail_tb).HasForeignKey(e => e.CreatorID);
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_Mail_tb1).HasForeignKey(e => e.SenderID);
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Person_tb2).WithMany(e => e.Aut_Mail_tb2).HasForeignKey(e => e.ReceiverID);
            // The three Norrelin_tb references mirror the three people through CreatorNorrelinID,
            // SenderNorrelinID and ReceiverNorrelinID. WithMany() without a collection leaves
            // Norrelin_tb with no inverse navigation.
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.CreatorNorrelinID);
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.SenderNorrelinID);
            modelBuilder.Entity<Aut_Mail_tb>().HasRequired(e => e.Norrelin_tb2).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            // Edits belong to a letter by MailNumber, and a letter can have several. The edit's
            // own key MailID is assigned by the application.
            modelBuilder.Entity<Aut_Edit_Mail_tb>().HasKey(e => e.MailID).Property(e => e.MailID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_Edit_Mail_tb>().HasRequired(e => e.Aut_Mail_tb).WithMany(e => e.Aut_Edit_Mail_tb).HasForeignKey(e => e.MailNumber);
            // MFID is assigned by the application. A flow row requires both an edit (MailID) and a
            // letter (MailNumber). Nothing in the model ties MailID's edit to the same MailNumber,
            // so callers keep the two in step.
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasKey(e => e.MFID).Property(e => e.MFID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasRequired(e => e.Aut_Edit_Mail_tb).WithMany(e => e.Aut_Mail_Flow_tb).HasForeignKey(e => e.MailID);
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasRequired(e => e.Aut_Mail_tb).WithMany(e => e.Aut_Mail_Flow_tb).HasForeignKey(e => e.MailNumber);
            // Status on a flow row is optional, so StatusID may be null. MiddleID and ReceiverID
            // name the two people on the step, and each is paired with its own Norrelin_tb
            // reference below.
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasOptional(e => e.Aut_Status_Mail_tb).WithMany(e => e.Aut_Mail_Flow_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_Mail_Flow_tb).HasForeignKey(e => e.MiddleID);
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_Mail_Flow_tb1).HasForeignKey(e => e.ReceiverID);
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.MiddleNorrelinID);
            modelBuilder.Entity<Aut_Mail_Flow_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasKey(e => e.RefID).Property(e => e.RefID).HasDatabaseGeneratedOption(none);
            // References form a tree through ParentRefID, as Norrelin_tb does:
            // Aut_Mail_Refrence_tb2 is the parent and Aut_Mail_Refrence_tb1 the children. Each
            // reference belongs to one flow row through MFID.
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasOptional(e => e.Aut_Mail_Refrence_tb2).WithMany(e => e.Aut_Mail_Refrence_tb1).HasForeignKey(e => e.ParentRefID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasRequired(e => e.Aut_Mail_Flow_tb).WithMany(e => e.Aut_Mail_Refrence_tb).HasForeignKey(e => e.MFID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasOptional(e => e.Aut_Status_Refrence_tb).WithMany(e => e.Aut_Mail_Refrence_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_Mail_Refrence_tb).HasForeignKey(e => e.MiddleID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_Mail_Refrence_tb1).HasForeignKey(e => e.ReceiverID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.MiddleNorrelinID);
            modelBuilder.Entity<Aut_Mail_Refrence_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            // The key is the pair MailNumber and ParentMailNum, so a given link between two
            // letters exists at most once in the model. Both ends are Aut_Mail_tb rows:
            // Aut_Mail_tb through MailNumber and Aut_Mail_tb1 through ParentMailNum.
            modelBuilder.Entity<Aut_Mail_Relation_tb>().HasKey(e => new { e.MailNumber, e.ParentMailNum });
            modelBuilder.Entity<Aut_Mail_Relation_tb>().HasRequired(e => e.Aut_Mail_tb).WithMany(e => e.Aut_Mail_Relation_tb).HasForeignKey(e => e.MailNumber);
            modelBuilder.Entity<Aut_Mail_Relation_tb>().HasRequired(e => e.Aut_Mail_tb1).WithMany(e => e.Aut_Mail_Relation_tb1).HasForeignKey(e => e.ParentMailNum);

            // External letters
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasKey(e => e.MailNumber).Property(e => e.MailNumber).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Aut_Group_Mail_tb).WithMany(e => e.Aut_ForeignMail_tb).HasForeignKey(e => e.GroupID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Aut_Status_Mail_tb).WithMany(e => e.Aut_ForeignMail_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Aut_Type_Mail_tb).WithMany(e => e.Aut_ForeignMail_tb).HasForeignKey(e => e.TypeID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_ForeignMail_tb).HasForeignKey(e => e.CreatorID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_ForeignMail_tb1).HasForeignKey(e => e.SenderID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Person_tb2).WithMany(e => e.Aut_ForeignMail_tb2).HasForeignKey(e => e.ReceiverID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.CreatorNorrelinID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.SenderNorrelinID);
            modelBuilder.Entity<Aut_ForeignMail_tb>().HasRequired(e => e.Norrelin_tb2).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            // A foreign edit carries its own group, status and type plus the three people with
            // their Norrelin_tb rows, all required. Saving an edit therefore needs each of these
            // keys set, not only MailNumber.
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasKey(e => e.MailID).Property(e => e.MailID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Aut_ForeignMail_tb).WithMany(e => e.Aut_ForeignEdit_Mail_tb).HasForeignKey(e => e.MailNumber);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Aut_Group_Mail_tb).WithMany(e => e.Aut_ForeignEdit_Mail_tb).HasForeignKey(e => e.GroupID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Aut_Status_Mail_tb).WithMany(e => e.Aut_ForeignEdit_Mail_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Aut_Type_Mail_tb).WithMany(e => e.Aut_ForeignEdit_Mail_tb).HasForeignKey(e => e.TypeID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_ForeignEdit_Mail_tb).HasForeignKey(e => e.CreatorID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_ForeignEdit_Mail_tb1).HasForeignKey(e => e.SenderID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Person_tb2).WithMany(e => e.Aut_ForeignEdit_Mail_tb2).HasForeignKey(e => e.ReceiverID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.CreatorNorrelinID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.SenderNorrelinID);
            modelBuilder.Entity<Aut_ForeignEdit_Mail_tb>().HasRequired(e => e.Norrelin_tb2).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            // Uses the same flow pattern as Aut_Mail_Flow_tb: MFID assigned by the application,
            // required edit and letter, and optional status.
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasKey(e => e.MFID).Property(e => e.MFID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasRequired(e => e.Aut_ForeignEdit_Mail_tb).WithMany(e => e.Aut_ForeignMail_Flow_tb).HasForeignKey(e => e.MailID);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasRequired(e => e.Aut_ForeignMail_tb).WithMany(e => e.Aut_ForeignMail_Flow_tb).HasForeignKey(e => e.MailNumber);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasOptional(e => e.Aut_Status_Mail_tb).WithMany(e => e.Aut_ForeignMail_Flow_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_ForeignMail_Flow_tb).HasForeignKey(e => e.MiddleID);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_ForeignMail_Flow_tb1).HasForeignKey(e => e.ReceiverID);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.MiddleNorrelinID);
            modelBuilder.Entity<Aut_ForeignMail_Flow_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasKey(e => e.RefID).Property(e => e.RefID).HasDatabaseGeneratedOption(none);
            // A self-referencing tree through ParentRefID, as for internal references.
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasOptional(e => e.Aut_ForeignMail_Refrence_tb2).WithMany(e => e.Aut_ForeignMail_Refrence_tb1).HasForeignKey(e => e.ParentRefID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasRequired(e => e.Aut_ForeignMail_Flow_tb).WithMany(e => e.Aut_ForeignMail_Refrence_tb).HasForeignKey(e => e.MFID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasOptional(e => e.Aut_Status_Refrence_tb).WithMany(e => e.Aut_ForeignMail_Refrence_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_ForeignMail_Refrence_tb).HasForeignKey(e => e.MiddleID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_ForeignMail_Refrence_tb1).HasForeignKey(e => e.ReceiverID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.MiddleNorrelinID);
            modelBuilder.Entity<Aut_ForeignMail_Refrence_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.ReceiverNorrelinID);
            // A composite key of MailNumber plus ParentMailNum, as on Aut_Mail_Relation_tb.
            modelBuilder.Entity<Aut_ForeignMail_Relation_tb>().HasKey(e => new { e.MailNumber, e.ParentMailNum });
            modelBuilder.Entity<Aut_ForeignMail_Relation_tb>().HasRequired(e => e.Aut_ForeignMail_tb).WithMany(e => e.Aut_ForeignMail_Relation_tb).HasForeignKey(e => e.MailNumber);
            modelBuilder.Entity<Aut_ForeignMail_Relation_tb>().HasRequired(e => e.Aut_ForeignMail_tb1).WithMany(e => e.Aut_ForeignMail_Relation_tb1).HasForeignKey(e => e.ParentMailNum);

            // Internal messages
            modelBuilder.Entity<MessageMail_tb>().HasKey(e => e.MsgID).Ignore(e => e.How).Property(e => e.MsgID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<MessageMail_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.MessageMail_tb).HasForeignKey(e => e.SenderID);
            // A receiver row is identified by MsgID and ReceiverID together. Attaching two rows
            // for the same person on one message makes EF report a duplicate key.
            modelBuilder.Entity<MessageMailReceiver_tb>().HasKey(e => new { e.MsgID, e.ReceiverID });
            modelBuilder.Entity<MessageMailReceiver_tb>().HasRequired(e => e.MessageMail_tb).WithMany(e => e.MessageMailReceiver_tb).HasForeignKey(e => e.MsgID);
            modelBuilder.Entity<MessageMailReceiver_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.MessageMailReceiver_tb).HasForeignKey(e => e.ReceiverID);
            // A receiver row may point at an Sms_Sms_tb row through nullable SmsID, which
            // GetReceiversOneMessageMail returns as is.
            modelBuilder.Entity<MessageMailReceiver_tb>().HasOptional(e => e.Sms_Sms_tb).WithMany(e => e.MessageMailReceiver_tb).HasForeignKey(e => e.SmsID);
            // Attachments keep their own FileID key and belong to one required message. IsUpload
            // and FileNameClient are ignored, so they exist only on the object and come back unset
            // after a reload.
            modelBuilder.Entity<Aut_MessageMail_File_tb>().HasKey(e => e.FileID).Ignore(e => e.IsUpload).Ignore(e => e.FileNameClient);
            modelBuilder.Entity<Aut_MessageMail_File_tb>().HasRequired(e => e.MessageMail_tb).WithMany(e => e.Aut_MessageMail_File_tb).HasForeignKey(e => e.MsgID);

            // Leave and missions
            modelBuilder.Entity<VacationStatus_tb>().HasKey(e => e.VacationStatusID);
            modelBuilder.Entity<TypeVacation_tb>().HasKey(e => e.TypeVacationID);
            // Default leave citation rows are keyed by the application, and their Parent property
            // is left out of the model.
            modelBuilder.Entity<CitationDefaultVacation_tb>().HasKey(e => e.CitationDefaultVacationID).Ignore(e => e.Parent).Property(e => e.CitationDefaultVacationID).HasDatabaseGeneratedOption(none);
            // Vacation_tb1/Vacation_tb2 (and OEE_PartPerTime_tb1/tb2) pair a row with itself on its own key, which a
            // code-first model can't hold without a column of its own; nothing reads them.
            modelBuilder.Entity<Vacation_tb>().HasKey(e => e.VacationID).Ignore(e => e.How).Ignore(e => e.StartDateTime).Ignore(e => e.EndDateTime)
                .Ignore(e => e.Vacation_tb1).Ignore(e => e.Vacation_tb2);
            // VacationID is assigned by the application. How, StartDateTime and EndDateTime are
            // ignored, so they are not stored and come back unset after loading.
            modelBuilder.Entity<Vacation_tb>().Property(e => e.VacationID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Vacation_tb>().HasRequired(e => e.TypeVacation_tb).WithMany(e => e.Vacation_tb).HasForeignKey(e => e.TypeVacationID);
            modelBuilder.Entity<Vacation_tb>().HasRequired(e => e.VacationStatus_tb).WithMany(e => e.Vacation_tb).HasForeignKey(e => e.VacationStatusID);
            modelBuilder.Entity<Vacation_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<Vacation_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Vacation_tb).HasForeignKey(e => e.PersonID);
            // A leave citation is identified by the leave and the person together, so one person
            // appears once per leave.
            modelBuilder.Entity<VacationCitation_tb>().HasKey(e => new { e.VacationID, e.PersonID });
            // Cascade is turned back on here. Deleting a Vacation_tb also deletes its
            // VacationCitation_tb rows loaded in the context, and the model declares cascade for
            // the rest.
            modelBuilder.Entity<VacationCitation_tb>().HasRequired(e => e.Vacation_tb).WithMany(e => e.VacationCitation_tb).HasForeignKey(e => e.VacationID).WillCascadeOnDelete();
            modelBuilder.Entity<VacationCitation_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.VacationCitation_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<MissionStatus_tb>().HasKey(e => e.MissionStatusID);
            modelBuilder.Entity<TypeMission_tb>().HasKey(e => e.TypeMissionID);
            modelBuilder.Entity<CitationDefaultMission_tb>().HasKey(e => e.CitationDefaultMissionID).Ignore(e => e.Parent).Property(e => e.CitationDefaultMissionID).HasDatabaseGeneratedOption(none);
            // Missions mirror leave: MissionID is assigned by the application, and How,
            // StartDateTime and EndDateTime are ignored. Status, type, Norrelin_tb and person are
            // all required.
            modelBuilder.Entity<Mission_tb>().HasKey(e => e.MissionID).Ignore(e => e.How).Ignore(e => e.StartDateTime).Ignore(e => e.EndDateTime);
            modelBuilder.Entity<Mission_tb>().Property(e => e.MissionID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Mission_tb>().HasRequired(e => e.MissionStatus_tb).WithMany(e => e.Mission_tb).HasForeignKey(e => e.MissionStatusID);
            modelBuilder.Entity<Mission_tb>().HasRequired(e => e.TypeMission_tb).WithMany(e => e.Mission_tb).HasForeignKey(e => e.TypeMissionID);
            modelBuilder.Entity<Mission_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<Mission_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Mission_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<MissionCitation_tb>().HasKey(e => new { e.MissionID, e.PersonID });
            // Cascade is on here as well, so removing a mission removes its citations. Unlike
            // VacationCitation_tb, a mission citation also needs a Norrelin_tb row.
            modelBuilder.Entity<MissionCitation_tb>().HasRequired(e => e.Mission_tb).WithMany(e => e.MissionCitation_tb).HasForeignKey(e => e.MissionID).WillCascadeOnDelete();
            modelBuilder.Entity<MissionCitation_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<MissionCitation_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.MissionCitation_tb).HasForeignKey(e => e.PersonID);

            // First requests
            modelBuilder.Entity<Aut_FirstRequestStatus_tb>().HasKey(e => e.FirstRequestStatusID);
            // Default first-request rows are keyed by the application.
            modelBuilder.Entity<Aut_DefaultFirstRequest_tb>().HasKey(e => e.DefaultFirstRequestID).Property(e => e.DefaultFirstRequestID).HasDatabaseGeneratedOption(none);
            // Unlike leave and missions, FirstRequestID has no DatabaseGeneratedOption set. If it
            // is an integer, EF treats it as an identity and the database fills it in on insert.
            modelBuilder.Entity<Aut_FirstRequest_tb>().HasKey(e => e.FirstRequestID);
            modelBuilder.Entity<Aut_FirstRequest_tb>().HasRequired(e => e.Aut_FirstRequestStatus_tb).WithMany(e => e.Aut_FirstRequest_tb).HasForeignKey(e => e.FirstRequestStatusID);
            modelBuilder.Entity<Aut_FirstRequest_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<Aut_FirstRequest_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_FirstRequest_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Aut_CitationFirstRequest_tb>().HasKey(e => e.CitationFirstRequestID);
            // Citations have their own CitationFirstRequestID key rather than a
            // request-plus-person pair, so the model allows one person to be cited twice on one
            // request. Deleting a request cascades to its citations.
            modelBuilder.Entity<Aut_CitationFirstRequest_tb>().HasRequired(e => e.Aut_FirstRequest_tb).WithMany(e => e.Aut_CitationFirstRequest_tb).HasForeignKey(e => e.FirstRequestID).WillCascadeOnDelete();
            modelBuilder.Entity<Aut_CitationFirstRequest_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<Aut_CitationFirstRequest_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_CitationFirstRequest_tb).HasForeignKey(e => e.PersonID);

            // Attendance corrections
            modelBuilder.Entity<Aut_CorrectTraffic_Status_tb>().HasKey(e => e.ID);
            // Default citation rows for attendance corrections are keyed on ID by the application,
            // and their Parent property is left out of the model.
            modelBuilder.Entity<Aut_CorrectTraffic_CitationDefault_tb>().HasKey(e => e.ID).Ignore(e => e.Parent).Property(e => e.ID).HasDatabaseGeneratedOption(none);
            // Corrections are keyed on CTID by the application, and How is ignored. SenderID and
            // PersonID are separate required people, each paired with its own Norrelin_tb
            // reference (NorrelinSenderID and NorrelinID).
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasKey(e => e.CTID).Ignore(e => e.How).Property(e => e.CTID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.Aut_CorrectTraffic_Status_tb).WithMany(e => e.Aut_CorrectTraffic_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.Aut_CorrectTraffic_Status_tb1).WithMany(e => e.Aut_CorrectTraffic_tb1).HasForeignKey(e => e.StatusID);
            // TypeID on a correction is a required link into TC_StatusLog_tb, the same table that
            // responses and TC_TinyWork_tb use for their status.
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.TC_StatusLog_tb).WithMany(e => e.Aut_CorrectTraffic_tb).HasForeignKey(e => e.TypeID);
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_CorrectTraffic_tb).HasForeignKey(e => e.SenderID);
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_CorrectTraffic_tb1).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinSenderID);
            modelBuilder.Entity<Aut_CorrectTraffic_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.NorrelinID);
            // Citations on a correction are keyed by CTID plus PersonID. Cascade is off, so a
            // correction's citations have to be deleted before the correction.
            modelBuilder.Entity<Aut_CorrectTraffic_Citation_tb>().HasKey(e => new { e.CTID, e.PersonID });
            modelBuilder.Entity<Aut_CorrectTraffic_Citation_tb>().HasRequired(e => e.Aut_CorrectTraffic_tb).WithMany(e => e.Aut_CorrectTraffic_Citation_tb).HasForeignKey(e => e.CTID);
            modelBuilder.Entity<Aut_CorrectTraffic_Citation_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_CorrectTraffic_Citation_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Aut_CorrectTraffic_Citation_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            // One-to-one: a citation may have one response, and a response must have its citation.
            // The response shares the citation's key, so the response to citation (CTID 8,
            // PersonID 3) is itself keyed (8, 3).
            modelBuilder.Entity<Aut_CorrectTraffic_Citation_tb>().HasOptional(e => e.Aut_CorrectTraffic_ResponseTraffic_tb).WithRequired(e => e.Aut_CorrectTraffic_Citation_tb);
            modelBuilder.Entity<Aut_CorrectTraffic_ResponseTraffic_tb>().HasKey(e => new { e.CTID, e.PersonID });
            // A response's TypeID is optional, unlike the correction's own TypeID, so it may be
            // null.
            modelBuilder.Entity<Aut_CorrectTraffic_ResponseTraffic_tb>().HasOptional(e => e.TC_StatusLog_tb).WithMany(e => e.Aut_CorrectTraffic_ResponseTraffic_tb).HasForeignKey(e => e.TypeID);

            // Goods requests and hand-overs
            modelBuilder.Entity<Aut_TakeGoodsStatus_tb>().HasKey(e => e.TGStatusID);
            // Default goods-request rows are keyed by the application and leave Parent out of the
            // model.
            modelBuilder.Entity<Aut_DefaultTakeGood_tb>().HasKey(e => e.DefaultTGID).Ignore(e => e.Parent).Property(e => e.DefaultTGID).HasDatabaseGeneratedOption(none);
            // TGID is assigned by the application and How is ignored. Each request needs a storage
            // person and a receiver, each with its own Norrelin_tb row.
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasKey(e => e.TGID).Ignore(e => e.How).Property(e => e.TGID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasRequired(e => e.Aut_TakeGoodsStatus_tb).WithMany(e => e.Aut_TakeGoods_tb).HasForeignKey(e => e.TGStatusID);
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_TakeGoods_tb).HasForeignKey(e => e.StoragePersonID);
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_TakeGoods_tb1).HasForeignKey(e => e.ReciverID);
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.StorageNorrelinID);
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.ReciverNorrelinID);
            // A request lists asset groups through Aut_TakeGoodsGroup_tb (TGID, GroupID) and
            // single assets through Aut_TakeGoodsAsset_tb (TGID, AssetCode). The two lists are
            // independent in the model.
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasMany(e => e.Asset_Group_tb).WithMany(e => e.Aut_TakeGoods_tb)
                .Map(m => m.ToTable("Aut_TakeGoodsGroup_tb").MapLeftKey("TGID").MapRightKey("GroupID"));
            modelBuilder.Entity<Aut_TakeGoods_tb>().HasMany(e => e.Asset_MainAsset_tb).WithMany(e => e.Aut_TakeGoods_tb)
                .Map(m => m.ToTable("Aut_TakeGoodsAsset_tb").MapLeftKey("TGID").MapRightKey("AssetCode"));
            // Citation keys are assigned by the application. Each citation needs a request, a
            // Norrelin_tb row and a person, and with cascade off citations must be deleted before
            // their request.
            modelBuilder.Entity<Aut_CitationTakeGood_tb>().HasKey(e => e.CitationTGID).Property(e => e.CitationTGID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_CitationTakeGood_tb>().HasRequired(e => e.Aut_TakeGoods_tb).WithMany(e => e.Aut_CitationTakeGood_tb).HasForeignKey(e => e.TGID);
            modelBuilder.Entity<Aut_CitationTakeGood_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<Aut_CitationTakeGood_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_CitationTakeGood_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Aut_DeliveryTransformationsStatus_tb>().HasKey(e => e.DeliveryTransformationsStatusID);
            modelBuilder.Entity<Aut_DefaultDeliveryTransformations_tb>().HasKey(e => e.DeliveryTransformationsID).Ignore(e => e.Parent).Property(e => e.DeliveryTransformationsID).HasDatabaseGeneratedOption(none);
            // Hand-overs are keyed by the application and ignore How. They need three people, in
            // the order sender, receiver, storage person as Person_tb, Person_tb1 and Person_tb2,
            // each with a matching Norrelin_tb row.
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasKey(e => e.DeliveryTransformationsID).Ignore(e => e.How).Property(e => e.DeliveryTransformationsID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Aut_DeliveryTransformationsStatus_tb).WithMany(e => e.Aut_DeliveryTransformations_tb).HasForeignKey(e => e.DeliveryTransformationsStatusID);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_DeliveryTransformations_tb).HasForeignKey(e => e.SenderID);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.Aut_DeliveryTransformations_tb1).HasForeignKey(e => e.ReciverID);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Person_tb2).WithMany(e => e.Aut_DeliveryTransformations_tb2).HasForeignKey(e => e.StoragePersonID);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.SenderNorrelinID);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Norrelin_tb1).WithMany().HasForeignKey(e => e.ReciverNorrelinID);
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasRequired(e => e.Norrelin_tb2).WithMany().HasForeignKey(e => e.StorageNorrelinID);
            // Assets handed over are linked through Aut_DeliveryTransformationsAsset_tb on
            // DeliveryTransformationsID and AssetCode.
            modelBuilder.Entity<Aut_DeliveryTransformations_tb>().HasMany(e => e.Asset_MainAsset_tb).WithMany(e => e.Aut_DeliveryTransformations_tb)
                .Map(m => m.ToTable("Aut_DeliveryTransformationsAsset_tb").MapLeftKey("DeliveryTransformationsID").MapRightKey("AssetCode"));
            // The citation key is assigned by the application. Each citation needs a hand-over, a
            // Norrelin_tb row and a person.
            modelBuilder.Entity<Aut_CitationDeliveryTransformation_tb>().HasKey(e => e.CitationDeliveryTransformationID).Property(e => e.CitationDeliveryTransformationID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Aut_CitationDeliveryTransformation_tb>().HasRequired(e => e.Aut_DeliveryTransformations_tb).WithMany(e => e.Aut_CitationDeliveryTransformation_tb).HasForeignKey(e => e.DeliveryTransformationsID);
            modelBuilder.Entity<Aut_CitationDeliveryTransformation_tb>().HasRequired(e => e.Norrelin_tb).WithMany().HasForeignKey(e => e.NorrelinID);
            modelBuilder.Entity<Aut_CitationDeliveryTransformation_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Aut_CitationDeliveryTransformation_tb).HasForeignKey(e => e.PersonID);

            // Task delegation
            modelBuilder.Entity<StatusKarsepari_tb>().HasKey(e => e.StatusID);
            modelBuilder.Entity<QualityKarsepari_tb>().HasKey(e => e.QualityID);
            modelBuilder.Entity<PriorityKarsepari_tb>().HasKey(e => e.PriorityID);
            modelBuilder.Entity<AgreementKarsepari_tb>().HasKey(e => e.AgreementID);
            // Headers ignore seven display properties (How, four name fields, TitleStatus,
            // TitleQuality), so none is stored. GetNoReadKarsepari and GetReadKarsepari return
            // their own result types and don't fill them.
            modelBuilder.Entity<KarsepariHeader_tb>().HasKey(e => e.KarsepariHeaderID).Ignore(e => e.How).Ignore(e => e.NameKarsepar).Ignore(e => e.FamilyKarsepar)
                .Ignore(e => e.NameKarPardaz).Ignore(e => e.FamilyKarpardaz).Ignore(e => e.TitleStatus).Ignore(e => e.TitleQuality);
            // QualityID is optional and StatusID is required. KarseparID and KarpardazID are both
            // required people and are the two columns the raw Karsepari queries compare with
            // personID.
            modelBuilder.Entity<KarsepariHeader_tb>().HasOptional(e => e.QualityKarsepari_tb).WithMany(e => e.KarsepariHeader_tb).HasForeignKey(e => e.QualityID);
            modelBuilder.Entity<KarsepariHeader_tb>().HasRequired(e => e.StatusKarsepari_tb).WithMany(e => e.KarsepariHeader_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<KarsepariHeader_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.KarsepariHeader_tb).HasForeignKey(e => e.KarseparID);
            modelBuilder.Entity<KarsepariHeader_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.KarsepariHeader_tb1).HasForeignKey(e => e.KarpardazID);
            modelBuilder.Entity<KarseparBody_tb>().HasKey(e => e.KarseparBodyID);
            // Deleting a header cascades to its KarseparBody_tb rows.
            modelBuilder.Entity<KarseparBody_tb>().HasRequired(e => e.KarsepariHeader_tb).WithMany(e => e.KarseparBody_tb).HasForeignKey(e => e.KarsepariHeaderID).WillCascadeOnDelete();
            modelBuilder.Entity<KarseparBody_tb>().HasOptional(e => e.PriorityKarsepari_tb).WithMany(e => e.KarseparBody_tb).HasForeignKey(e => e.PriorityID);
            modelBuilder.Entity<KarseparBody_tb>().HasOptional(e => e.Sms_Sms_tb).WithMany(e => e.KarseparBody_tb).HasForeignKey(e => e.SmsID);
            // One-to-one: a body may have one answer and an answer must have its body. The
            // answer's KarpardazBodyID equals its body's KarseparBodyID, and the join in
            // KarsepariNoRead relies on that.
            modelBuilder.Entity<KarseparBody_tb>().HasOptional(e => e.KarpardazBody_tb).WithRequired(e => e.KarseparBody_tb);
            modelBuilder.Entity<KarpardazBody_tb>().HasKey(e => e.KarpardazBodyID);
            // Answers have optional agreement and SMS links. The IsRead that KarsepariNoRead tests
            // for the KarseparID side is on this table.
            modelBuilder.Entity<KarpardazBody_tb>().HasOptional(e => e.AgreementKarsepari_tb).WithMany(e => e.KarpardazBody_tb).HasForeignKey(e => e.AgreementID);
            modelBuilder.Entity<KarpardazBody_tb>().HasOptional(e => e.Sms_Sms_tb).WithMany(e => e.KarpardazBody_tb).HasForeignKey(e => e.SmsID);

            // Reminders
            modelBuilder.Entity<Rem_Appointment_tb>().HasKey(e => e.AppID).Property(e => e.AppID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Rem_Appointment_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Rem_Appointment_tb).HasForeignKey(e => e.PersonID);

            // Assets
            modelBuilder.Entity<Asset_MainGroup_tb>().HasKey(e => e.ID);
            modelBuilder.Entity<Asset_MainGroup_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.Asset_MainGroup_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_SecondaryGroup_tb>().HasKey(e => e.ID).Ignore(e => e.MainGroup);
            modelBuilder.Entity<Asset_SecondaryGroup_tb>().HasRequired(e => e.Asset_MainGroup_tb).WithMany(e => e.Asset_SecondaryGroup_tb).HasForeignKey(e => e.MainGroupID);
            modelBuilder.Entity<Asset_SecondaryGroup_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.Asset_SecondaryGroup_tb).HasForeignKey(e => e.PersonID);
            // MainGroup and SecondaryGroup are ignored here and not stored. The only stored link
            // is SecondaryGroupID, and the main group is reached through Asset_SecondaryGroup_tb.
            modelBuilder.Entity<Asset_Group_tb>().HasKey(e => e.GroupID).Ignore(e => e.MainGroup).Ignore(e => e.SecondaryGroup);
            modelBuilder.Entity<Asset_Group_tb>().HasRequired(e => e.Asset_SecondaryGroup_tb).WithMany(e => e.Asset_Group_tb).HasForeignKey(e => e.SecondaryGroupID);
            modelBuilder.Entity<Asset_Group_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Group_tb).HasForeignKey(e => e.PersonID);
            // Extra columns per group are keyed on ID plus GroupID, with ID assigned by the
            // application, so the same ID can repeat under different groups. EntityState is
            // ignored and exists only on the object.
            modelBuilder.Entity<Asset_ColumnGroup_tb>().HasKey(e => new { e.ID, e.GroupID }).Ignore(e => e.EntityState).Property(e => e.ID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Asset_ColumnGroup_tb>().HasRequired(e => e.Asset_Group_tb).WithMany(e => e.Asset_ColumnGroup_tb).HasForeignKey(e => e.GroupID);
            // Each of the lookups from condition to seller gets a single key and an optional
            // PersonID link to Person_tb, in one chained statement.
            modelBuilder.Entity<Asset_Condition_tb>().HasKey(e => e.ConditionID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Condition_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_Status_tb>().HasKey(e => e.StatusID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Status_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_Type_tb>().HasKey(e => e.TypeID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Type_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_UnitsMeasure_tb>().HasKey(e => e.UnitsMeasureID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_UnitsMeasure_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_MethodCreate_tb>().HasKey(e => e.MethodCreateID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_MethodCreate_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_Store_tb>().HasKey(e => e.StoreID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Store_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_Location_tb>().HasKey(e => e.LocationID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Location_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_Seller_tb>().HasKey(e => e.SellerID).HasOptional(e => e.Person_tb).WithMany(e => e.Asset_Seller_tb).HasForeignKey(e => e.PersonID);
            // Asset_TypeAction_tb, Asset_Cost_tb and Asset_SetCodeTable_tb only get keys, with no
            // link to Person_tb mapped.
            modelBuilder.Entity<Asset_TypeAction_tb>().HasKey(e => e.ActionTypeID);
            modelBuilder.Entity<Asset_Cost_tb>().HasKey(e => e.CostID);
            modelBuilder.Entity<Asset_SetCodeTable_tb>().HasKey(e => e.ID);
            // Extra asset info may name a seller through nullable SellerID.
            modelBuilder.Entity<Asset_MoreInfoAsset_tb>().HasKey(e => e.MoreID).HasOptional(e => e.Asset_Seller_tb).WithMany(e => e.Asset_MoreInfoAsset_tb).HasForeignKey(e => e.SellerID);
            // The asset entity ignores twenty properties, so none of them reaches the table.
            // MainGroupID and SecGroupID are among them, so an asset's group chain is stored only
            // through GroupID.
            modelBuilder.Entity<Asset_MainAsset_tb>().HasKey(e => e.Code).Ignore(e => e.EntityState).Ignore(e => e.PicPathPerson).Ignore(e => e.NotAllow)
                .Ignore(e => e.MainGroupID).Ignore(e => e.SecGroupID).Ignore(e => e.MainGroup).Ignore(e => e.SecGroup).Ignore(e => e.Sum).Ignore(e => e.WithPerson)
                .Ignore(e => e.IsUseInDeliveryAndTakeGood).Ignore(e => e.TitleType).Ignore(e => e.TitleCondition).Ignore(e => e.TitleGroup).Ignore(e => e.TitleUnitMeasure)
                .Ignore(e => e.TitleMethodCreate).Ignore(e => e.TitleStatus).Ignore(e => e.TitleStore).Ignore(e => e.TitleLocation).Ignore(e => e.TitleBuyCost).Ignore(e => e.TitleAllCost);
            // Code is the asset's key and is set by the application. The join tables elsewhere
            // hold it as AssetCode.
            modelBuilder.Entity<Asset_MainAsset_tb>().Property(e => e.Code).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_Condition_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.ConditionID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_Cost_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.CostID);
            // GroupID is the only required lookup on an asset. Condition, cost, location, method,
            // more info, store, status, type and unit are all optional.
            modelBuilder.Entity<Asset_MainAsset_tb>().HasRequired(e => e.Asset_Group_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.GroupID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_Location_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.LocationID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_MethodCreate_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.MethodCreateID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_MoreInfoAsset_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.MoreID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_Store_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.StoreID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_Status_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_Type_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.TypeID);
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Asset_UnitsMeasure_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.UnitsMeasureID);
            // RegisterID is an optional person link through Person_tb. The many-to-many through
            // Asset_PersonAsset_tb uses Person_tb1 on the asset side, so the two person links are
            // separate.
            modelBuilder.Entity<Asset_MainAsset_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.Asset_MainAsset_tb).HasForeignKey(e => e.RegisterID);
            // Log entries ignore seven display properties. Each entry needs an action type, a
            // DeliveryID person and a ReceiverID person, while PersonID is optional.
            modelBuilder.Entity<Asset_Log_tb>().HasKey(e => e.ID).Ignore(e => e.MainGroup).Ignore(e => e.SecondaryGroup).Ignore(e => e.DeliveryFamily)
                .Ignore(e => e.DeliveryName).Ignore(e => e.ReceiverName).Ignore(e => e.ReceiverFamily).Ignore(e => e.TypeAction);
            modelBuilder.Entity<Asset_Log_tb>().HasRequired(e => e.Asset_TypeAction_tb).WithMany(e => e.Asset_Log_tb).HasForeignKey(e => e.ActionTypeID);
            modelBuilder.Entity<Asset_Log_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Asset_Log_tb).HasForeignKey(e => e.DeliveryID);
            modelBuilder.Entity<Asset_Log_tb>().HasOptional(e => e.Person_tb1).WithMany(e => e.Asset_Log_tb1).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<Asset_Log_tb>().HasRequired(e => e.Person_tb2).WithMany(e => e.Asset_Log_tb2).HasForeignKey(e => e.ReceiverID);
            // The assets a log entry covers are linked through Asset_LogAsset_tb (LogID,
            // AssetCode).
            modelBuilder.Entity<Asset_Log_tb>().HasMany(e => e.Asset_MainAsset_tb).WithMany(e => e.Asset_Log_tb)
                .Map(m => m.ToTable("Asset_LogAsset_tb").MapLeftKey("LogID").MapRightKey("AssetCode"));

            // CRM
            modelBuilder.Entity<CRM_HowLead_tb>().HasKey(e => e.ID);
            modelBuilder.Entity<CRM_TypeOwner_tb>().HasKey(e => e.ID);
            modelBuilder.Entity<CRM_Status_tb>().HasKey(e => e.StatusID).HasRequired(e => e.Person_tb).WithMany(e => e.CRM_Status_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<CRM_Product_tb>().HasKey(e => e.ID).HasRequired(e => e.Person_tb).WithMany(e => e.CRM_Product_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<CRM_Service_tb>().HasKey(e => e.ID).HasRequired(e => e.Person_tb).WithMany(e => e.CRM_Service_tb).HasForeignKey(e => e.PersonID);
            // ActionID is assigned by the application.
            modelBuilder.Entity<CRM_TypeAction_tb>().HasKey(e => e.ActionID).Property(e => e.ActionID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<CRM_TypeAction_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.CRM_TypeAction_tb).HasForeignKey(e => e.PersonID);
            // Extra customer columns are keyed on ID by the application, ignore EntityState, and
            // each needs a person.
            modelBuilder.Entity<CRM_CustomerMoreColumn_tb>().HasKey(e => e.ID).Ignore(e => e.EntityState).Property(e => e.ID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<CRM_CustomerMoreColumn_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.CRM_CustomerMoreColumn_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<CRM_Company_tb>().HasKey(e => e.CompanyID).Ignore(e => e.TitleTypeOwner);
            // A company's TypeOwner column is the optional foreign key to CRM_TypeOwner_tb, and
            // TitleTypeOwner is ignored. EF's convention wouldn't match a column named TypeOwner,
            // so the key has to be named here.
            modelBuilder.Entity<CRM_Company_tb>().HasOptional(e => e.CRM_TypeOwner_tb).WithMany(e => e.CRM_Company_tb).HasForeignKey(e => e.TypeOwner);
            modelBuilder.Entity<CRM_Company_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.CRM_Company_tb).HasForeignKey(e => e.PersonID);
            // Customers ignore four display names. HowLead, LeaderPerson and CompanyID are
            // optional links and PersonID is required; LeaderPerson and PersonID both point at
            // Person_tb and pair with CRM_Customer_tb and CRM_Customer_tb1 there.
            modelBuilder.Entity<CRM_Customer_tb>().HasKey(e => e.CustomerID).Ignore(e => e.CompanyName).Ignore(e => e.TitleHowLead).Ignore(e => e.NameLeaderPerson).Ignore(e => e.FamilyLeaderPerson);
            modelBuilder.Entity<CRM_Customer_tb>().HasOptional(e => e.CRM_HowLead_tb).WithMany(e => e.CRM_Customer_tb).HasForeignKey(e => e.HowLead);
            modelBuilder.Entity<CRM_Customer_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.CRM_Customer_tb).HasForeignKey(e => e.LeaderPerson);
            modelBuilder.Entity<CRM_Customer_tb>().HasRequired(e => e.Person_tb1).WithMany(e => e.CRM_Customer_tb1).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<CRM_Customer_tb>().HasOptional(e => e.CRM_Company_tb).WithMany(e => e.CRM_Customer_tb).HasForeignKey(e => e.CompanyID);
            // Performance rows are keyed on ID by the application and ignore eight display fields.
            // Customer, status, action type and person are required, while product and service are
            // optional.
            modelBuilder.Entity<CRM_Performance_tb>().HasKey(e => e.ID).Ignore(e => e.TitleTypeAction).Ignore(e => e.NamePerson).Ignore(e => e.FamilyPerson).Ignore(e => e.NameCustomer)
                .Ignore(e => e.FamilyCustomer).Ignore(e => e.TitleStatus).Ignore(e => e.TitleProduct).Ignore(e => e.TitleService).Property(e => e.ID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<CRM_Performance_tb>().HasRequired(e => e.CRM_Customer_tb).WithMany(e => e.CRM_Performance_tb).HasForeignKey(e => e.CustomerID);
            modelBuilder.Entity<CRM_Performance_tb>().HasOptional(e => e.CRM_Product_tb).WithMany(e => e.CRM_Performance_tb).HasForeignKey(e => e.ProductID);
            modelBuilder.Entity<CRM_Performance_tb>().HasOptional(e => e.CRM_Service_tb).WithMany(e => e.CRM_Performance_tb).HasForeignKey(e => e.ServiceID);
            modelBuilder.Entity<CRM_Performance_tb>().HasRequired(e => e.CRM_Status_tb).WithMany(e => e.CRM_Performance_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<CRM_Performance_tb>().HasRequired(e => e.CRM_TypeAction_tb).WithMany(e => e.CRM_Performance_tb).HasForeignKey(e => e.TypeActionID);
            modelBuilder.Entity<CRM_Performance_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.CRM_Performance_tb).HasForeignKey(e => e.PersonID);

            // OEE
            modelBuilder.Entity<OEE_Machin_tb>().HasKey(e => e.CodeMachin).Property(e => e.CodeMachin).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<OEE_Machin_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_Machin_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<OEE_Part_tb>().HasKey(e => e.CodePart).Property(e => e.CodePart).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<OEE_Part_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_Part_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<OEE_Action_tb>().HasKey(e => e.CodeAction).Property(e => e.CodeAction).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<OEE_Action_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_Action_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<OEE_Shift_tb>().HasKey(e => e.IDShift).HasOptional(e => e.Person_tb).WithMany(e => e.OEE_Shift_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<OEE_TypeStop_tb>().HasKey(e => e.IDTypeStop).HasOptional(e => e.Person_tb).WithMany(e => e.OEE_TypeStop_tb).HasForeignKey(e => e.PersonID);
            // Each reason belongs to a required stop type through IDTypeStop.
            modelBuilder.Entity<OEE_ReasonStop_tb>().HasKey(e => e.CodeReasonStop).Property(e => e.CodeReasonStop).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<OEE_ReasonStop_tb>().HasRequired(e => e.OEE_TypeStop_tb).WithMany(e => e.OEE_ReasonStop_tb).HasForeignKey(e => e.IDTypeStop);
            modelBuilder.Entity<OEE_ReasonStop_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_ReasonStop_tb).HasForeignKey(e => e.PersonID);
            // A product row needs an action, a machine and a part, matched by their codes.
            modelBuilder.Entity<OEE_Product_tb>().HasKey(e => e.IDProduct);
            modelBuilder.Entity<OEE_Product_tb>().HasRequired(e => e.OEE_Action_tb).WithMany(e => e.OEE_Product_tb).HasForeignKey(e => e.CodeAction);
            modelBuilder.Entity<OEE_Product_tb>().HasRequired(e => e.OEE_Machin_tb).WithMany(e => e.OEE_Product_tb).HasForeignKey(e => e.CodeMachin);
            modelBuilder.Entity<OEE_Product_tb>().HasRequired(e => e.OEE_Part_tb).WithMany(e => e.OEE_Product_tb).HasForeignKey(e => e.CodePart);
            modelBuilder.Entity<OEE_Product_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_Product_tb).HasForeignKey(e => e.PersonID);
            // Part-per-time rows need a machine and a part.
            modelBuilder.Entity<OEE_PartPerTime_tb>().HasKey(e => e.IDPartPerTime).Ignore(e => e.OEE_PartPerTime_tb1).Ignore(e => e.OEE_PartPerTime_tb2);
            modelBuilder.Entity<OEE_PartPerTime_tb>().HasRequired(e => e.OEE_Machin_tb).WithMany(e => e.OEE_PartPerTime_tb).HasForeignKey(e => e.CodeMachin);
            modelBuilder.Entity<OEE_PartPerTime_tb>().HasRequired(e => e.OEE_Part_tb).WithMany(e => e.OEE_PartPerTime_tb).HasForeignKey(e => e.CodePart);
            modelBuilder.Entity<OEE_PartPerTime_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_PartPerTime_tb).HasForeignKey(e => e.PersonID);
            // A stop needs a machine, a reason code and a shift.
            modelBuilder.Entity<OEE_Stop_tb>().HasKey(e => e.IDStop);
            modelBuilder.Entity<OEE_Stop_tb>().HasRequired(e => e.OEE_Machin_tb).WithMany(e => e.OEE_Stop_tb).HasForeignKey(e => e.CodeMachin);
            modelBuilder.Entity<OEE_Stop_tb>().HasRequired(e => e.OEE_ReasonStop_tb).WithMany(e => e.OEE_Stop_tb).HasForeignKey(e => e.CodeReasonStop);
            modelBuilder.Entity<OEE_Stop_tb>().HasRequired(e => e.OEE_Shift_tb).WithMany(e => e.OEE_Stop_tb).HasForeignKey(e => e.IDShift);
            modelBuilder.Entity<OEE_Stop_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.OEE_Stop_tb).HasForeignKey(e => e.PersonID);
            // The four OEE views get keys matching their base tables, so rows that share a key
            // value become one object within a context.
            modelBuilder.Entity<OEE_Stop_vw>().HasKey(e => e.IDStop);
            modelBuilder.Entity<OEE_ReasonStop_vw>().HasKey(e => e.CodeReasonStop);
            modelBuilder.Entity<OEE_PartPerTime_vw>().HasKey(e => e.IDPartPerTime);
            modelBuilder.Entity<OEE_Product_vw>().HasKey(e => e.IDProduct);

            // Attendance (TC)
            modelBuilder.Entity<TC_Group_tb>().HasKey(e => e.GroupID);
            modelBuilder.Entity<TC_Machin_tb>().HasKey(e => e.MachinID);
            modelBuilder.Entity<TC_DefaultCalender_tb>().HasKey(e => e.ID);
            modelBuilder.Entity<TC_StatusLog_tb>().HasKey(e => e.ID);
            // Calendar rows ignore TitleGroup, NotAllow, DateWork, dayOfWeek and sixteen *Text
            // properties, so EF neither reads nor writes any of them.
            modelBuilder.Entity<TC_TinyCalender_tb>().HasKey(e => e.ID).Ignore(e => e.TitleGroup).Ignore(e => e.NotAllow).Ignore(e => e.DateWork).Ignore(e => e.dayOfWeek)
                .Ignore(e => e.StartTimeWorkText).Ignore(e => e.StartTimeWork2Text).Ignore(e => e.EndTimeWorkText).Ignore(e => e.EndTimeWork2Text)
                .Ignore(e => e.StartTimeOvertimeText).Ignore(e => e.StartTimeOvertime2Text).Ignore(e => e.StartTimeOvertime3Text).Ignore(e => e.StartTimeOvertime4Text)
                .Ignore(e => e.EndTimeOvertimeText).Ignore(e => e.EndTimeOvertime2Text).Ignore(e => e.EndTimeOvertime3Text).Ignore(e => e.EndTimeOvertime4Text)
                .Ignore(e => e.StartTimePauseText).Ignore(e => e.StartTimePause2Text).Ignore(e => e.EndTimePauseText).Ignore(e => e.EndTimePause2Text);
            // Each calendar row belongs to one required TC_Group_tb.
            modelBuilder.Entity<TC_TinyCalender_tb>().HasRequired(e => e.TC_Group_tb).WithMany(e => e.TC_TinyCalender_tb).HasForeignKey(e => e.GroupID);
            // Log rows need a person. RegisterID and EditorID optionally name two more people
            // through Person_tb1 and Person_tb2, and FirstName and LastName are ignored.
            modelBuilder.Entity<TC_Log_tb>().HasKey(e => e.ID).Ignore(e => e.FirstName).Ignore(e => e.LastName);
            modelBuilder.Entity<TC_Log_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.TC_Log_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<TC_Log_tb>().HasOptional(e => e.Person_tb1).WithMany(e => e.TC_Log_tb1).HasForeignKey(e => e.RegisterID);
            modelBuilder.Entity<TC_Log_tb>().HasOptional(e => e.Person_tb2).WithMany(e => e.TC_Log_tb2).HasForeignKey(e => e.EditorID);
            // TC_TinyWork_tb follows the log pattern and adds an optional StatusID into
            // TC_StatusLog_tb, with TitleStatus ignored.
            modelBuilder.Entity<TC_TinyWork_tb>().HasKey(e => e.ID).Ignore(e => e.FirstName).Ignore(e => e.LastName).Ignore(e => e.TitleStatus);
            modelBuilder.Entity<TC_TinyWork_tb>().HasOptional(e => e.TC_StatusLog_tb).WithMany(e => e.TC_TinyWork_tb).HasForeignKey(e => e.StatusID);
            modelBuilder.Entity<TC_TinyWork_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.TC_TinyWork_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<TC_TinyWork_tb>().HasOptional(e => e.Person_tb1).WithMany(e => e.TC_TinyWork_tb1).HasForeignKey(e => e.RegisterID);
            modelBuilder.Entity<TC_TinyWork_tb>().HasOptional(e => e.Person_tb2).WithMany(e => e.TC_TinyWork_tb2).HasForeignKey(e => e.EditorID);
            // Result rows have an optional person, and their name fields are ignored.
            modelBuilder.Entity<TC_ResultsLog_tb>().HasKey(e => e.ID).Ignore(e => e.FirstName).Ignore(e => e.LastName);
            modelBuilder.Entity<TC_ResultsLog_tb>().HasOptional(e => e.Person_tb).WithMany(e => e.TC_ResultsLog_tb).HasForeignKey(e => e.PersonID);
            // The tiny leave and mission rows each need a person and ignore StartDateTime and
            // EndDateTime. Unlike Vacation_tb and Mission_tb, their VacationID and MissionID keep
            // EF's default generation.
            modelBuilder.Entity<TC_TinyVacation_tb>().HasKey(e => e.VacationID).Ignore(e => e.StartDateTime).Ignore(e => e.EndDateTime).HasRequired(e => e.Person_tb).WithMany(e => e.TC_TinyVacation_tb).HasForeignKey(e => e.PersonID);
            modelBuilder.Entity<TC_TinyMission_tb>().HasKey(e => e.MissionID).Ignore(e => e.StartDateTime).Ignore(e => e.EndDateTime).HasRequired(e => e.Person_tb).WithMany(e => e.TC_TinyMission_tb).HasForeignKey(e => e.PersonID);

            // SMS
            modelBuilder.Entity<StatusSms_tb>().HasKey(e => e.StatusSmsID);
            modelBuilder.Entity<Sms_Status_tb>().HasKey(e => e.StatusID);
            modelBuilder.Entity<Sms_TypeSchedule_tb>().HasKey(e => e.TypeID);
            modelBuilder.Entity<Sms_TypeSend_tb>().HasKey(e => e.ID);
            // Groups are keyed by the application and linked many-to-many to contacts through
            // Sms_GroupContact_tb (GroupID, ContactID).
            modelBuilder.Entity<Sms_Group_tb>().HasKey(e => e.GroupID).Property(e => e.GroupID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Sms_Group_tb>().HasMany(e => e.Sms_Contact_tb).WithMany(e => e.Sms_Group_tb)
                .Map(m => m.ToTable("Sms_GroupContact_tb").MapLeftKey("GroupID").MapRightKey("ContactID"));
            // Contacts are keyed by the application, and each belongs to one required person.
            modelBuilder.Entity<Sms_Contact_tb>().HasKey(e => e.ContactID).Property(e => e.ContactID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Sms_Contact_tb>().HasRequired(e => e.Person_tb).WithMany(e => e.Sms_Contact_tb).HasForeignKey(e => e.PersonID);
            // Messages are keyed on SmsID by the application and ignore two title fields. TypeSend
            // is required and TypeSchedule optional; both are named explicitly because the column
            // names don't end in ID.
            modelBuilder.Entity<Sms_Sms_tb>().HasKey(e => e.SmsID).Ignore(e => e.TitleTypeSend).Ignore(e => e.TitleScheduleType).Property(e => e.SmsID).HasDatabaseGeneratedOption(none);
            modelBuilder.Entity<Sms_Sms_tb>().HasOptional(e => e.Sms_TypeSchedule_tb).WithMany(e => e.Sms_Sms_tb).HasForeignKey(e => e.TypeSchedule);
            modelBuilder.Entity<Sms_Sms_tb>().HasRequired(e => e.Sms_TypeSend_tb).WithMany(e => e.Sms_Sms_tb).HasForeignKey(e => e.TypeSend);
            // A message's contacts are linked through Sms_SmsContact_tb (SmsID, ContactID).
            modelBuilder.Entity<Sms_Sms_tb>().HasMany(e => e.Sms_Contact_tb).WithMany(e => e.Sms_Sms_tb)
                .Map(m => m.ToTable("Sms_SmsContact_tb").MapLeftKey("SmsID").MapRightKey("ContactID"));
            // A log entry is identified by message, contact and DateTimeMaturity together, so one
            // contact can have several entries for one message when the times differ. For example,
            // SmsID 2 with ContactID 9 at two maturity times gives two rows.
            modelBuilder.Entity<Sms_Logs_tb>().HasKey(e => new { e.SmsID, e.ContactID, e.DateTimeMaturity }).Ignore(e => e.TitleStatus).Ignore(e => e.ContactName).Ignore(e => e.ContactFamily);
            // Deleting a message cascades to its logs. The contact and status links don't cascade,
            // so a contact's logs must be removed before the contact.
            modelBuilder.Entity<Sms_Logs_tb>().HasRequired(e => e.Sms_Sms_tb).WithMany(e => e.Sms_Logs_tb).HasForeignKey(e => e.SmsID).WillCascadeOnDelete();
            modelBuilder.Entity<Sms_Logs_tb>().HasRequired(e => e.Sms_Contact_tb).WithMany(e => e.Sms_Logs_tb).HasForeignKey(e => e.ContactID);
            modelBuilder.Entity<Sms_Logs_tb>().HasRequired(e => e.Sms_Status_tb).WithMany(e => e.Sms_Logs_tb).HasForeignKey(e => e.StatusID);
            // The view is keyed on SmsID plus Mobile1, so a tracking query materialises rows that
            // repeat that pair as one object.
            modelBuilder.Entity<SmsForSend_vw>().HasKey(e => new { e.SmsID, e.Mobile1 });
        }
    }
}
