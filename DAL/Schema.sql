-- Schema of the automation database (AutomationEntities), in SQLite's dialect for the SQL Server
-- stand-in: every mapped table with its keys and foreign keys, the unique keys the DAL reports as
-- duplicates, and the views the code reads. It holds no rows.

CREATE TABLE AccessLevel_Form_tb (
    ID INTEGER PRIMARY KEY,
    FormName nvarchar,
    ParentID int,
    FOREIGN KEY (ParentID) REFERENCES AccessLevel_Form_tb (ID)
);

CREATE TABLE AccessLevel_tb (
    ID INTEGER PRIMARY KEY,
    NorrelinID int,
    FormID int,
    AddAction bit,
    EditAction bit,
    DeleteAction bit,
    Column1 bit,
    Column2 bit,
    Column3 bit,
    FOREIGN KEY (FormID) REFERENCES AccessLevel_Form_tb (ID),
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID)
);

CREATE TABLE Norrelin_tb (
    NorrelinID INTEGER PRIMARY KEY,
    Title nvarchar,
    ParentID int,
    PersonID int,
    LevelChart int NOT NULL,
    LevelID int NOT NULL,
    FOREIGN KEY (ParentID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (LevelID) REFERENCES Aut_Level_Norrelin_tb (LevelID)
);

CREATE TABLE GroupReceivers_tb (
    GroupID INTEGER PRIMARY KEY,
    Title nvarchar,
    OwnerID int NOT NULL,
    FOREIGN KEY (OwnerID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Person_tb (
    PersonID INTEGER PRIMARY KEY,
    FirstName nvarchar,
    LastName nvarchar,
    CodeMelli nvarchar,
    BirthDay nvarchar,
    IsMarried bit,
    State nvarchar,
    City nvarchar,
    AddressHome nvarchar,
    CodeCity1 nvarchar,
    Telephone1 nvarchar,
    CodeCity2 nvarchar,
    Telephone2 nvarchar,
    Mobile1 nvarchar,
    Mobile2 nvarchar,
    MadrakID int,
    Tahsilat nvarchar,
    PicPath nvarchar,
    SignPath nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsMan bit NOT NULL,
    NumberCard integer,
    GroupID int,
    FOREIGN KEY (MadrakID) REFERENCES Madrak_tb (MadrakID),
    FOREIGN KEY (GroupID) REFERENCES TC_Group_tb (GroupID)
);

CREATE TABLE Asset_Condition_tb (
    ConditionID INTEGER PRIMARY KEY,
    Title nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_MainAsset_tb (
    Code INTEGER PRIMARY KEY,
    Title nvarchar,
    StatusID int,
    ConditionID int,
    DateBuy nvarchar,
    LocationID int,
    RegisterID int,
    TypeID int,
    GroupID int NOT NULL,
    MethodCreateID int,
    UnitsMeasureID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    Column1 nvarchar,
    Column2 nvarchar,
    Column3 nvarchar,
    Column4 nvarchar,
    Column5 nvarchar,
    Column6 nvarchar,
    Column7 nvarchar,
    Column8 nvarchar,
    Column9 nvarchar,
    Column10 nvarchar,
    StoreID int,
    Count int NOT NULL,
    NumberTag nvarchar,
    PicPath nvarchar,
    MoreID int,
    CostID int,
    RecordID int NOT NULL,
    FOREIGN KEY (ConditionID) REFERENCES Asset_Condition_tb (ConditionID),
    FOREIGN KEY (CostID) REFERENCES Asset_Cost_tb (CostID),
    FOREIGN KEY (GroupID) REFERENCES Asset_Group_tb (GroupID),
    FOREIGN KEY (LocationID) REFERENCES Asset_Location_tb (LocationID),
    FOREIGN KEY (MethodCreateID) REFERENCES Asset_MethodCreate_tb (MethodCreateID),
    FOREIGN KEY (MoreID) REFERENCES Asset_MoreInfoAsset_tb (MoreID),
    FOREIGN KEY (StatusID) REFERENCES Asset_Status_tb (StatusID),
    FOREIGN KEY (StoreID) REFERENCES Asset_Store_tb (StoreID),
    FOREIGN KEY (TypeID) REFERENCES Asset_Type_tb (TypeID),
    FOREIGN KEY (UnitsMeasureID) REFERENCES Asset_UnitsMeasure_tb (UnitsMeasureID),
    FOREIGN KEY (RegisterID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_Cost_tb (
    CostID INTEGER PRIMARY KEY,
    BuyCost integer,
    InstallCost integer,
    OtherCost integer,
    DisposalValue integer,
    AllCost integer
);

CREATE TABLE Asset_Group_tb (
    GroupID INTEGER PRIMARY KEY,
    Name nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    SecondaryGroupID int NOT NULL,
    FOREIGN KEY (SecondaryGroupID) REFERENCES Asset_SecondaryGroup_tb (ID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_ColumnGroup_tb (
    ID int NOT NULL,
    Name nvarchar,
    ContentColumn nvarchar,
    GroupID int NOT NULL,
    ColumnAsset nvarchar,
    IsSearch bit,
    PRIMARY KEY (ID, GroupID),
    FOREIGN KEY (GroupID) REFERENCES Asset_Group_tb (GroupID)
);

CREATE TABLE Asset_SecondaryGroup_tb (
    ID INTEGER PRIMARY KEY,
    Name nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    MainGroupID int NOT NULL,
    FOREIGN KEY (MainGroupID) REFERENCES Asset_MainGroup_tb (ID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_MainGroup_tb (
    ID INTEGER PRIMARY KEY,
    Name nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_TakeGoods_tb (
    TGID INTEGER PRIMARY KEY,
    StoragePersonID int NOT NULL,
    StorageNorrelinID int NOT NULL,
    ReciverID int NOT NULL,
    ReciverNorrelinID int NOT NULL,
    RequestDate nvarchar,
    Comment nvarchar,
    RequestTime nvarchar,
    TGStatusID int NOT NULL,
    IsRead bit NOT NULL,
    DeliveryCode nvarchar,
    AgreeStoragPerson bit,
    CommentStoragePerson nvarchar,
    AgreeReciver bit,
    CommentReciver nvarchar,
    FOREIGN KEY (TGStatusID) REFERENCES Aut_TakeGoodsStatus_tb (TGStatusID),
    FOREIGN KEY (StorageNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReciverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (StoragePersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReciverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_CitationTakeGood_tb (
    CitationTGID INTEGER PRIMARY KEY,
    TGID int NOT NULL,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    ViewDate nvarchar,
    ViewTime nvarchar,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    ISAgree bit,
    IsRead bit,
    Priority int NOT NULL,
    TypeRefer int,
    Description nvarchar,
    -- NorrelinID is 0 on the store keeper's step (CitationDefaultTakeGoodBIL.GetSortList): no foreign key.
    FOREIGN KEY (TGID) REFERENCES Aut_TakeGoods_tb (TGID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_TakeGoodsStatus_tb (
    TGStatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Asset_Location_tb (
    LocationID INTEGER PRIMARY KEY,
    TitleFloor nvarchar,
    TitleUnit nvarchar,
    TitlePart nvarchar,
    TitleBuild nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_Log_tb (
    ID INTEGER PRIMARY KEY,
    Date nvarchar,
    DeliveryID int NOT NULL,
    ReceiverID int NOT NULL,
    PersonID int,
    ActionTypeID int NOT NULL,
    NumberRequest int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    Time nvarchar,
    Comment nvarchar,
    FOREIGN KEY (ActionTypeID) REFERENCES Asset_TypeAction_tb (ActionTypeID),
    FOREIGN KEY (DeliveryID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_TypeAction_tb (
    ActionTypeID INTEGER PRIMARY KEY,
    Type nvarchar
);

CREATE TABLE Asset_MethodCreate_tb (
    MethodCreateID INTEGER PRIMARY KEY,
    Title nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_MoreInfoAsset_tb (
    MoreID INTEGER PRIMARY KEY,
    Brand nvarchar,
    Model nvarchar,
    DateWarranty nvarchar,
    DateDepreciation nvarchar,
    SellerID int,
    Country nvarchar,
    Serial nvarchar,
    UsefulLife int,
    Size float,
    Color nvarchar,
    FOREIGN KEY (SellerID) REFERENCES Asset_Seller_tb (SellerID)
);

CREATE TABLE Asset_Seller_tb (
    SellerID INTEGER PRIMARY KEY,
    CompanyName nvarchar,
    SellerName nvarchar,
    SellerFamily nvarchar,
    Address nvarchar,
    Tell nvarchar,
    Tell2 nvarchar,
    Mobile1 nvarchar,
    Mobile2 nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_Status_tb (
    StatusID INTEGER PRIMARY KEY,
    Title nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_Store_tb (
    StoreID INTEGER PRIMARY KEY,
    Title nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_Type_tb (
    TypeID INTEGER PRIMARY KEY,
    Title nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Asset_UnitsMeasure_tb (
    UnitsMeasureID INTEGER PRIMARY KEY,
    Title nvarchar,
    Comment nvarchar,
    PersonID int,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_DeliveryTransformations_tb (
    DeliveryTransformationsID INTEGER PRIMARY KEY,
    SenderID int NOT NULL,
    SenderNorrelinID int NOT NULL,
    ReciverID int NOT NULL,
    ReciverNorrelinID int NOT NULL,
    RequestDate nvarchar,
    RequestTime nvarchar,
    DeliveryTransformationsStatusID int NOT NULL,
    IsRead bit NOT NULL,
    StoragePersonID int NOT NULL,
    StorageNorrelinID int NOT NULL,
    FOREIGN KEY (DeliveryTransformationsStatusID) REFERENCES Aut_DeliveryTransformationsStatus_tb (DeliveryTransformationsStatusID),
    FOREIGN KEY (SenderNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReciverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (StorageNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (SenderID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReciverID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (StoragePersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_CitationDeliveryTransformation_tb (
    CitationDeliveryTransformationID INTEGER PRIMARY KEY,
    DeliveryTransformationsID int NOT NULL,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    ViewDate nvarchar,
    ViewTime nvarchar,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    ISAgree bit,
    IsRead bit,
    Priority int NOT NULL,
    TypeRefer int,
    Description nvarchar,
    FOREIGN KEY (DeliveryTransformationsID) REFERENCES Aut_DeliveryTransformations_tb (DeliveryTransformationsID),
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_DeliveryTransformationsStatus_tb (
    DeliveryTransformationsStatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_CitationFirstRequest_tb (
    CitationFirstRequestID INTEGER PRIMARY KEY,
    FirstRequestID int NOT NULL,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    ViewDate nvarchar,
    ViewTime nvarchar,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    Priority int NOT NULL,
    ISRead bit,
    ISAgreement bit,
    Cbo1 nvarchar,
    Cbo2 nvarchar,
    Cbo3 nvarchar,
    txt1 nvarchar,
    txt2 nvarchar,
    txt3 nvarchar,
    txtM1 nvarchar,
    txtM2 nvarchar,
    txtM3 nvarchar,
    Date1 nvarchar,
    Date2 nvarchar,
    Time1 nvarchar,
    Time2 nvarchar,
    IsSendSMS bit,
    FOREIGN KEY (FirstRequestID) REFERENCES Aut_FirstRequest_tb (FirstRequestID) ON DELETE CASCADE,
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_FirstRequest_tb (
    FirstRequestID INTEGER PRIMARY KEY,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    Title nvarchar,
    RequestDate nvarchar,
    RequestTime nvarchar,
    FirstRequestStatusID int NOT NULL,
    IsRead bit NOT NULL,
    Cbo1 nvarchar,
    Cbo2 nvarchar,
    Cbo3 nvarchar,
    txt1 nvarchar,
    txt2 nvarchar,
    txt3 nvarchar,
    txtM1 nvarchar,
    txtM2 nvarchar,
    txtM3 nvarchar,
    Date1 nvarchar,
    Date2 nvarchar,
    Time1 nvarchar,
    Time2 nvarchar,
    IsSendSMS bit,
    FOREIGN KEY (FirstRequestStatusID) REFERENCES Aut_FirstRequestStatus_tb (FirstRequestStatusID),
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_FirstRequestStatus_tb (
    FirstRequestStatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_CorrectTraffic_Citation_tb (
    CTID integer NOT NULL,
    PersonID int NOT NULL,
    Priority int NOT NULL,
    NorrelinID int NOT NULL,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    Agreement bit,
    IsRead bit,
    TypeRefer int NOT NULL,
    Description nvarchar,
    PRIMARY KEY (CTID, PersonID),
    FOREIGN KEY (CTID) REFERENCES Aut_CorrectTraffic_tb (CTID),
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_CorrectTraffic_ResponseTraffic_tb (
    CTID integer NOT NULL,
    PersonID int NOT NULL,
    Priority int NOT NULL,
    DateStart nvarchar,
    TimeStart nvarchar,
    DateEnd nvarchar,
    TimeEnd nvarchar,
    TypeID int,
    PRIMARY KEY (CTID, PersonID),
    FOREIGN KEY (TypeID) REFERENCES TC_StatusLog_tb (ID),
    FOREIGN KEY (CTID, PersonID) REFERENCES Aut_CorrectTraffic_Citation_tb (CTID, PersonID)
);

CREATE TABLE TC_StatusLog_tb (
    ID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_CorrectTraffic_tb (
    CTID INTEGER PRIMARY KEY,
    SenderID int NOT NULL,
    NorrelinSenderID int NOT NULL,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    DateStart nvarchar,
    TimeStart nvarchar,
    DateEnd nvarchar,
    TimeEnd nvarchar,
    TypeID int NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    StatusID int NOT NULL,
    IsRead bit NOT NULL,
    Description nvarchar,
    FOREIGN KEY (StatusID) REFERENCES Aut_CorrectTraffic_Status_tb (ID),
    FOREIGN KEY (StatusID) REFERENCES Aut_CorrectTraffic_Status_tb (ID),
    FOREIGN KEY (NorrelinSenderID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (SenderID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (TypeID) REFERENCES TC_StatusLog_tb (ID)
);

CREATE TABLE Aut_CorrectTraffic_Status_tb (
    ID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE TC_TinyWork_tb (
    ID INTEGER PRIMARY KEY,
    StartDateTime datetime NOT NULL,
    EndDateTime datetime NOT NULL,
    PersonID int NOT NULL,
    RegisterID int,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    EditorID int,
    TypeAdd nvarchar,
    TypeEdit nvarchar,
    StatusID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (RegisterID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (EditorID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (StatusID) REFERENCES TC_StatusLog_tb (ID)
);

CREATE TABLE Aut_ForeignEdit_Mail_tb (
    MailID INTEGER PRIMARY KEY,
    MailNumber integer NOT NULL,
    CreatorID int NOT NULL,
    CreatorNorrelinID int NOT NULL,
    SenderID int NOT NULL,
    SenderNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    Title nvarchar,
    MailText nvarchar,
    GroupID int NOT NULL,
    TypeID int NOT NULL,
    StatusID int NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsDraft bit NOT NULL,
    NorrelinDestination nvarchar,
    PersonDestination nvarchar,
    Description nvarchar,
    FOREIGN KEY (MailNumber) REFERENCES Aut_ForeignMail_tb (MailNumber),
    FOREIGN KEY (GroupID) REFERENCES Aut_Group_Mail_tb (GroupID),
    FOREIGN KEY (StatusID) REFERENCES Aut_Status_Mail_tb (StatusID),
    FOREIGN KEY (TypeID) REFERENCES Aut_Type_Mail_tb (TypeID),
    FOREIGN KEY (CreatorNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (SenderNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (CreatorID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (SenderID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_ForeignMail_Flow_tb (
    MFID INTEGER PRIMARY KEY,
    MailID integer NOT NULL,
    MailNumber integer NOT NULL,
    Priority int NOT NULL,
    MiddleID int NOT NULL,
    MiddleNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    IsCopy bit NOT NULL,
    StatusID int,
    IsSenderSide bit,
    IsRefrenced bit NOT NULL,
    IsEdited bit,
    Description nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    IsRead bit NOT NULL,
    FOREIGN KEY (MailID) REFERENCES Aut_ForeignEdit_Mail_tb (MailID),
    FOREIGN KEY (MailNumber) REFERENCES Aut_ForeignMail_tb (MailNumber),
    FOREIGN KEY (StatusID) REFERENCES Aut_Status_Mail_tb (StatusID),
    FOREIGN KEY (MiddleNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (MiddleID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_ForeignMail_Refrence_tb (
    RefID INTEGER PRIMARY KEY,
    ParentRefID integer,
    MFID integer NOT NULL,
    Priority int NOT NULL,
    MiddleID int NOT NULL,
    MiddleNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    StatusID int,
    IsReference bit NOT NULL,
    Description nvarchar,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsRead bit NOT NULL,
    FOREIGN KEY (MFID) REFERENCES Aut_ForeignMail_Flow_tb (MFID),
    FOREIGN KEY (ParentRefID) REFERENCES Aut_ForeignMail_Refrence_tb (RefID),
    FOREIGN KEY (StatusID) REFERENCES Aut_Status_Refrence_tb (StatusID),
    FOREIGN KEY (MiddleNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (MiddleID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_Status_Refrence_tb (
    StatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_Mail_Refrence_tb (
    RefID INTEGER PRIMARY KEY,
    ParentRefID integer,
    MFID integer NOT NULL,
    Priority int NOT NULL,
    MiddleID int NOT NULL,
    MiddleNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    StatusID int,
    IsReference bit NOT NULL,
    Description nvarchar,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsRead bit NOT NULL,
    FOREIGN KEY (MFID) REFERENCES Aut_Mail_Flow_tb (MFID),
    FOREIGN KEY (ParentRefID) REFERENCES Aut_Mail_Refrence_tb (RefID),
    FOREIGN KEY (StatusID) REFERENCES Aut_Status_Refrence_tb (StatusID),
    FOREIGN KEY (MiddleNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (MiddleID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_Mail_Flow_tb (
    MFID INTEGER PRIMARY KEY,
    MailID integer NOT NULL,
    MailNumber integer NOT NULL,
    Priority int NOT NULL,
    MiddleID int NOT NULL,
    MiddleNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    IsCopy bit NOT NULL,
    StatusID int,
    IsSenderSide bit,
    IsRefrenced bit NOT NULL,
    IsEdited bit,
    Description nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    IsRead bit NOT NULL,
    FOREIGN KEY (MailID) REFERENCES Aut_Edit_Mail_tb (MailID),
    FOREIGN KEY (MailNumber) REFERENCES Aut_Mail_tb (MailNumber),
    FOREIGN KEY (StatusID) REFERENCES Aut_Status_Mail_tb (StatusID),
    FOREIGN KEY (MiddleNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (MiddleID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_Edit_Mail_tb (
    MailID INTEGER PRIMARY KEY,
    MailNumber integer NOT NULL,
    CreatorID int NOT NULL,
    CreatorNorrelinID int NOT NULL,
    SenderID int NOT NULL,
    SenderNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    Title nvarchar,
    MailText nvarchar,
    GroupID int NOT NULL,
    TypeID int NOT NULL,
    StatusID int NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsDraft bit NOT NULL,
    FOREIGN KEY (MailNumber) REFERENCES Aut_Mail_tb (MailNumber)
);

CREATE TABLE Aut_Mail_tb (
    MailNumber INTEGER PRIMARY KEY,
    CreatorID int NOT NULL,
    CreatorNorrelinID int NOT NULL,
    SenderID int NOT NULL,
    SenderNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    Title nvarchar,
    MailText nvarchar,
    GroupID int NOT NULL,
    TypeID int NOT NULL,
    StatusID int NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsDraft bit NOT NULL,
    Shomareh nvarchar,
    Attachment bit NOT NULL,
    FOREIGN KEY (GroupID) REFERENCES Aut_Group_Mail_tb (GroupID),
    FOREIGN KEY (TypeID) REFERENCES Aut_Type_Mail_tb (TypeID),
    FOREIGN KEY (CreatorNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (SenderNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (CreatorID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (SenderID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_Group_Mail_tb (
    GroupID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_ForeignMail_tb (
    MailNumber INTEGER PRIMARY KEY,
    CreatorID int NOT NULL,
    CreatorNorrelinID int NOT NULL,
    SenderID int NOT NULL,
    SenderNorrelinID int NOT NULL,
    ReceiverID int NOT NULL,
    ReceiverNorrelinID int NOT NULL,
    Title nvarchar,
    MailText nvarchar,
    GroupID int NOT NULL,
    TypeID int NOT NULL,
    StatusID int NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    IsDraft bit NOT NULL,
    NorrelinDestination nvarchar,
    PersonDestination nvarchar,
    Description nvarchar,
    Shomareh nvarchar,
    Attachment bit NOT NULL,
    How bit NOT NULL,
    FOREIGN KEY (GroupID) REFERENCES Aut_Group_Mail_tb (GroupID),
    FOREIGN KEY (StatusID) REFERENCES Aut_Status_Mail_tb (StatusID),
    FOREIGN KEY (TypeID) REFERENCES Aut_Type_Mail_tb (TypeID),
    FOREIGN KEY (CreatorNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (SenderNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (ReceiverNorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (CreatorID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (SenderID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_ForeignMail_Relation_tb (
    MailNumber integer NOT NULL,
    ParentMailNum integer NOT NULL,
    Groups integer NOT NULL,
    Kind nvarchar,
    PRIMARY KEY (MailNumber, ParentMailNum),
    FOREIGN KEY (MailNumber) REFERENCES Aut_ForeignMail_tb (MailNumber),
    FOREIGN KEY (ParentMailNum) REFERENCES Aut_ForeignMail_tb (MailNumber)
);

CREATE TABLE Aut_Status_Mail_tb (
    StatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_Type_Mail_tb (
    TypeID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Aut_Mail_Relation_tb (
    MailNumber integer NOT NULL,
    ParentMailNum integer NOT NULL,
    Groups integer NOT NULL,
    Kind nvarchar,
    PRIMARY KEY (MailNumber, ParentMailNum),
    FOREIGN KEY (MailNumber) REFERENCES Aut_Mail_tb (MailNumber),
    FOREIGN KEY (ParentMailNum) REFERENCES Aut_Mail_tb (MailNumber)
);

CREATE TABLE CRM_Company_tb (
    CompanyID INTEGER PRIMARY KEY,
    Name nvarchar,
    NumberRegister nvarchar,
    EconomicCode nvarchar,
    DateCreate nvarchar,
    TypeOwner int,
    Country nvarchar,
    Shire nvarchar,
    City nvarchar,
    Phone1 nvarchar,
    Phone2 nvarchar,
    DateRegister nvarchar,
    Email nvarchar,
    PostalCode nvarchar,
    Area nvarchar,
    Fax nvarchar,
    WebSite nvarchar,
    Address nvarchar,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    FOREIGN KEY (TypeOwner) REFERENCES CRM_TypeOwner_tb (ID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_Customer_tb (
    CustomerID INTEGER PRIMARY KEY,
    Name nvarchar,
    Family nvarchar,
    FatherName nvarchar,
    CertificateNumber nvarchar,
    MeliCode nvarchar,
    Mobile1 nvarchar,
    Phone1 nvarchar,
    Code int,
    BirthdayDate nvarchar,
    RegisterDate nvarchar,
    Sex bit,
    IsMarage bit,
    Norrelin nvarchar,
    Email nvarchar,
    PostalCode nvarchar,
    Area nvarchar,
    City nvarchar,
    Fax nvarchar,
    HowLead int,
    LeaderPerson int,
    CommentLead nvarchar,
    WebSite nvarchar,
    Country nvarchar,
    Shire nvarchar,
    Address nvarchar,
    Phone2 nvarchar,
    MarageDate nvarchar,
    Comment nvarchar,
    Column1 nvarchar,
    Column2 nvarchar,
    Column3 nvarchar,
    Column4 nvarchar,
    Column5 nvarchar,
    Column6 nvarchar,
    Column7 nvarchar,
    Column8 nvarchar,
    Column9 nvarchar,
    Column10 nvarchar,
    CompanyID int,
    Mobile2 nvarchar,
    Enable bit,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    FOREIGN KEY (CompanyID) REFERENCES CRM_Company_tb (CompanyID),
    FOREIGN KEY (HowLead) REFERENCES CRM_HowLead_tb (ID),
    FOREIGN KEY (LeaderPerson) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_HowLead_tb (
    ID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE CRM_Performance_tb (
    ID INTEGER PRIMARY KEY,
    TypeActionID int NOT NULL,
    PersonelComment nvarchar,
    PublicComment nvarchar,
    Result nvarchar,
    CustomerID int NOT NULL,
    StatusID int NOT NULL,
    PersonID int NOT NULL,
    Date datetime,
    RegisterDate nvarchar,
    Column1 nvarchar,
    Column2 nvarchar,
    Column3 nvarchar,
    Column4 nvarchar,
    Column5 nvarchar,
    Column6 nvarchar,
    Column7 nvarchar,
    Column8 nvarchar,
    Column9 nvarchar,
    Column10 nvarchar,
    EndDate nvarchar,
    ProductID int,
    ServiceID int,
    Time time,
    Title nvarchar,
    CodeRelation int NOT NULL,
    SMSRob bit,
    SMSHour bit,
    SMSDay bit,
    SMSTwoDay bit,
    ReminderRob bit,
    ReminderHour bit,
    ReminderDay bit,
    ReminderTwoDay bit,
    RegisterTime nvarchar,
    FOREIGN KEY (CustomerID) REFERENCES CRM_Customer_tb (CustomerID),
    FOREIGN KEY (ProductID) REFERENCES CRM_Product_tb (ID),
    FOREIGN KEY (ServiceID) REFERENCES CRM_Service_tb (ID),
    FOREIGN KEY (StatusID) REFERENCES CRM_Status_tb (StatusID),
    FOREIGN KEY (TypeActionID) REFERENCES CRM_TypeAction_tb (ActionID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_Product_tb (
    ID INTEGER PRIMARY KEY,
    Code nvarchar,
    Name nvarchar,
    RegisterDate nvarchar,
    ProductDate nvarchar,
    Comment nvarchar,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_Service_tb (
    ID INTEGER PRIMARY KEY,
    Name nvarchar,
    RegisterDate nvarchar,
    Comment nvarchar,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_Status_tb (
    StatusID INTEGER PRIMARY KEY,
    Title nvarchar,
    ColorCode nvarchar,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_TypeAction_tb (
    ActionID INTEGER PRIMARY KEY,
    Name nvarchar,
    Service bit,
    Product bit,
    EndDate bit,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE CRM_TypeOwner_tb (
    ID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE CRM_CustomerMoreColumn_tb (
    ID INTEGER PRIMARY KEY,
    Name nvarchar,
    ContentColumn nvarchar,
    TableID int NOT NULL,
    ColumnCustomer nvarchar,
    NameTable nvarchar,
    RegisterTime nvarchar,
    PersonID int NOT NULL,
    RegisterDate nvarchar,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE KarsepariHeader_tb (
    KarsepariHeaderID INTEGER PRIMARY KEY,
    Title nvarchar,
    KarseparID int NOT NULL,
    KarpardazID int NOT NULL,
    ResultKarpardaz nvarchar,
    ResultKarsepar nvarchar,
    StatusID int NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    EndKarpardaz bit NOT NULL,
    EndKarsepar bit NOT NULL,
    QualityID int,
    FOREIGN KEY (KarseparID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (KarpardazID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (QualityID) REFERENCES QualityKarsepari_tb (QualityID),
    FOREIGN KEY (StatusID) REFERENCES StatusKarsepari_tb (StatusID)
);

CREATE TABLE KarseparBody_tb (
    KarseparBodyID INTEGER PRIMARY KEY,
    KarsepariHeaderID integer NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    DateDo nvarchar,
    PriorityID int,
    Description nvarchar,
    IsRead bit NOT NULL,
    SmsID integer,
    FOREIGN KEY (KarsepariHeaderID) REFERENCES KarsepariHeader_tb (KarsepariHeaderID) ON DELETE CASCADE,
    FOREIGN KEY (PriorityID) REFERENCES PriorityKarsepari_tb (PriorityID),
    FOREIGN KEY (SmsID) REFERENCES Sms_Sms_tb (SmsID)
);

CREATE TABLE KarpardazBody_tb (
    KarpardazBodyID INTEGER PRIMARY KEY,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    DateSeeing nvarchar,
    TimeSeeing nvarchar,
    AgreementID int,
    DateOffer nvarchar,
    Condition nvarchar,
    Description nvarchar,
    IsRead bit NOT NULL,
    SmsID integer,
    FOREIGN KEY (AgreementID) REFERENCES AgreementKarsepari_tb (AgreementID),
    FOREIGN KEY (SmsID) REFERENCES Sms_Sms_tb (SmsID),
    FOREIGN KEY (KarpardazBodyID) REFERENCES KarseparBody_tb (KarseparBodyID)
);

CREATE TABLE AgreementKarsepari_tb (
    AgreementID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Sms_Sms_tb (
    SmsID INTEGER PRIMARY KEY,
    Title nvarchar,
    Message nvarchar,
    Description nvarchar,
    RequestType nvarchar,
    RequestID nvarchar,
    DateTimeRegister datetime NOT NULL,
    PersonID int NOT NULL,
    WeekDays nvarchar,
    MonthDay int,
    TypeSchedule int,
    StartDateTime datetime NOT NULL,
    EndDateTime datetime NOT NULL,
    TypeSend int NOT NULL,
    RecurseEvery int,
    FromMonthOrYear int,
    FOREIGN KEY (TypeSchedule) REFERENCES Sms_TypeSchedule_tb (TypeID),
    FOREIGN KEY (TypeSend) REFERENCES Sms_TypeSend_tb (ID)
);

CREATE TABLE MessageMailReceiver_tb (
    MsgID integer NOT NULL,
    ReceiverID int NOT NULL,
    IsRead bit NOT NULL,
    SmsID integer,
    PRIMARY KEY (MsgID, ReceiverID),
    FOREIGN KEY (MsgID) REFERENCES MessageMail_tb (MsgID),
    FOREIGN KEY (ReceiverID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (SmsID) REFERENCES Sms_Sms_tb (SmsID)
);

CREATE TABLE MessageMail_tb (
    MsgID INTEGER PRIMARY KEY,
    SenderID int NOT NULL,
    Title nvarchar,
    Message nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    FOREIGN KEY (SenderID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Aut_MessageMail_File_tb (
    FileID INTEGER PRIMARY KEY,
    MsgID integer NOT NULL,
    FilePath nvarchar,
    PrimaryName nvarchar,
    Size int NOT NULL,
    col3 nvarchar,
    col4 nvarchar,
    col5 nvarchar,
    FOREIGN KEY (MsgID) REFERENCES MessageMail_tb (MsgID)
);

CREATE TABLE Sms_Contact_tb (
    ContactID INTEGER PRIMARY KEY,
    FirstName nvarchar,
    LastName nvarchar,
    Mobile nvarchar,
    DateTimeRegister datetime NOT NULL,
    PersonID int NOT NULL,
    SelectContactID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Sms_Group_tb (
    GroupID INTEGER PRIMARY KEY,
    Title nvarchar,
    Description nvarchar,
    DateTimeRegister datetime NOT NULL,
    PersonID int NOT NULL
);

CREATE TABLE Sms_Logs_tb (
    SmsID integer NOT NULL,
    ContactID integer NOT NULL,
    DateTimeMaturity datetime NOT NULL,
    DateTimeSend datetime,
    TitleMessage nvarchar,
    Message nvarchar,
    StatusID int NOT NULL,
    PersonID int NOT NULL,
    Mobile nvarchar,
    TypeSend nvarchar,
    PRIMARY KEY (SmsID, ContactID, DateTimeMaturity),
    FOREIGN KEY (ContactID) REFERENCES Sms_Contact_tb (ContactID),
    FOREIGN KEY (SmsID) REFERENCES Sms_Sms_tb (SmsID) ON DELETE CASCADE,
    FOREIGN KEY (StatusID) REFERENCES Sms_Status_tb (StatusID)
);

CREATE TABLE Sms_Status_tb (
    StatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Sms_TypeSchedule_tb (
    TypeID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Sms_TypeSend_tb (
    ID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE PriorityKarsepari_tb (
    PriorityID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE QualityKarsepari_tb (
    QualityID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE StatusKarsepari_tb (
    StatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Madrak_tb (
    MadrakID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Mission_tb (
    MissionID INTEGER PRIMARY KEY,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    Title nvarchar,
    TypeMissionID int NOT NULL,
    Destination nvarchar,
    RequestDate nvarchar,
    RequestTime nvarchar,
    StartDate nvarchar,
    StartTime nvarchar,
    EndDate nvarchar,
    EndTime nvarchar,
    MissionStatusID int NOT NULL,
    Description nvarchar,
    Cause nvarchar,
    ISRead bit,
    DurationTimeMission int NOT NULL,
    FOREIGN KEY (MissionStatusID) REFERENCES MissionStatus_tb (MissionStatusID),
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (TypeMissionID) REFERENCES TypeMission_tb (TypeMissionID)
);

CREATE TABLE MissionCitation_tb (
    MissionID int NOT NULL,
    PersonID int NOT NULL,
    Priority int NOT NULL,
    ISAgreement bit,
    ISRead bit,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    ViewDate nvarchar,
    ViewTime nvarchar,
    Description nvarchar,
    NorrelinID int NOT NULL,
    PRIMARY KEY (MissionID, PersonID),
    FOREIGN KEY (MissionID) REFERENCES Mission_tb (MissionID) ON DELETE CASCADE,
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE MissionStatus_tb (
    MissionStatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE TypeMission_tb (
    TypeMissionID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE OEE_Action_tb (
    CodeAction INTEGER PRIMARY KEY,
    NameAction nvarchar,
    CommentAction nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_Product_tb (
    IDProduct INTEGER PRIMARY KEY,
    CodeMachin integer NOT NULL,
    CodePart integer NOT NULL,
    CodeAction integer NOT NULL,
    NumberHealthyParts int,
    NumberDefectiveParts int,
    NumberTotallParts int,
    CommentProduct nvarchar,
    DateProduct nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (CodeAction) REFERENCES OEE_Action_tb (CodeAction),
    FOREIGN KEY (CodeMachin) REFERENCES OEE_Machin_tb (CodeMachin),
    FOREIGN KEY (CodePart) REFERENCES OEE_Part_tb (CodePart) ON UPDATE CASCADE,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_Machin_tb (
    CodeMachin INTEGER PRIMARY KEY,
    NameMachin nvarchar,
    TypeMachin nvarchar,
    StatusMachin bit,
    CommentMachin nvarchar,
    NameLine nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_PartPerTime_tb (
    IDPartPerTime INTEGER PRIMARY KEY,
    DurationBuildPart float,
    DatePartPerTime nvarchar,
    CodeMachin integer NOT NULL,
    CodePart integer NOT NULL,
    CommentPartPerTime nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (CodeMachin) REFERENCES OEE_Machin_tb (CodeMachin),
    FOREIGN KEY (CodePart) REFERENCES OEE_Part_tb (CodePart) ON UPDATE CASCADE,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_Part_tb (
    CodePart INTEGER PRIMARY KEY,
    NamePart nvarchar,
    WeightPart float,
    CommentPart nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_Stop_tb (
    IDStop INTEGER PRIMARY KEY,
    CodeReasonStop integer NOT NULL,
    CodeMachin integer NOT NULL,
    DurationStop float,
    DateStop nvarchar,
    IDShift int NOT NULL,
    CommentStop nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (CodeMachin) REFERENCES OEE_Machin_tb (CodeMachin),
    FOREIGN KEY (CodeReasonStop) REFERENCES OEE_ReasonStop_tb (CodeReasonStop),
    FOREIGN KEY (IDShift) REFERENCES OEE_Shift_tb (IDShift),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_ReasonStop_tb (
    CodeReasonStop INTEGER PRIMARY KEY,
    ReasonStop nvarchar,
    IDTypeStop int NOT NULL,
    CommentReasonStop nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (IDTypeStop) REFERENCES OEE_TypeStop_tb (IDTypeStop),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_TypeStop_tb (
    IDTypeStop INTEGER PRIMARY KEY,
    TitleTypeStop nvarchar,
    CommentTypeStop nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE OEE_Shift_tb (
    IDShift INTEGER PRIMARY KEY,
    NameShift nvarchar,
    DurationShift float,
    CommentShift nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    PersonID int,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Rem_Appointment_tb (
    AppID uniqueidentifier NOT NULL,
    Title nvarchar,
    StartDate datetime NOT NULL,
    EndDate datetime NOT NULL,
    RecurrenceRule nvarchar,
    RequestType nvarchar,
    RequestID integer,
    Description nvarchar,
    StatusID int NOT NULL,
    Dismissed bit NOT NULL,
    Snoozed nvarchar,
    PersonID int NOT NULL,
    DateRegister datetime NOT NULL,
    ID integer,
    PRIMARY KEY (AppID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE TC_Group_tb (
    GroupID INTEGER PRIMARY KEY,
    Name nvarchar,
    Comment nvarchar
);

CREATE TABLE TC_TinyCalender_tb (
    ID INTEGER PRIMARY KEY,
    GroupID int NOT NULL,
    StartTimeWork time,
    EndTimeWork time,
    StartTimeOvertime time,
    StartTimePause time,
    EndTimeOvertime time,
    EndTimePause time,
    HoliDay bit,
    DayName nvarchar,
    StartTimeWork2 time,
    EndTimeWork2 time,
    StartTimeOvertime2 time,
    EndTimeOvertime2 time,
    StartTimePause2 time,
    EndTimePause2 time,
    StartTimeOvertime4 time,
    EndTimeOvertime4 time,
    StartTimeOvertime3 time,
    EndTimeOvertime3 time,
    RecordID int NOT NULL,
    NightShift bit,
    Date datetime NOT NULL,
    FOREIGN KEY (GroupID) REFERENCES TC_Group_tb (GroupID)
);

CREATE TABLE TC_Log_tb (
    ID INTEGER PRIMARY KEY,
    DateTime datetime NOT NULL,
    PersonID int NOT NULL,
    TypeAdd nvarchar,
    TypeEdit nvarchar,
    RegisterID int,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    EditorID int,
    Vorood bit,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (RegisterID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (EditorID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE TC_ResultsLog_tb (
    ID INTEGER PRIMARY KEY,
    Date datetime NOT NULL,
    PersonID int,
    BalanceAbsence time,
    BalancePresence time,
    BalanceBreak time,
    BalanceVacation time,
    BalanceOverTime time,
    BalanceMission time,
    Sum float NOT NULL,
    TotalDelay float NOT NULL,
    TotalOVERTIME float NOT NULL,
    TotalABSENCE float NOT NULL,
    TotalPRESENCE float NOT NULL,
    TotalBREAK float NOT NULL,
    TotalMission float NOT NULL,
    TotalVacation float NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE TC_TinyMission_tb (
    MissionID INTEGER PRIMARY KEY,
    PersonID int NOT NULL,
    Date datetime NOT NULL,
    StartTime time,
    EndTime time,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE TC_TinyVacation_tb (
    VacationID INTEGER PRIMARY KEY,
    PersonID int NOT NULL,
    Date datetime NOT NULL,
    StartTime time,
    EndTime time,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE User_tb (
    UserID INTEGER PRIMARY KEY,
    PersonID int NOT NULL,
    UserName nvarchar,
    Password nvarchar,
    DateRegister nvarchar,
    TimeRegister nvarchar,
    LastLoginDate nvarchar,
    LastLoginTime nvarchar,
    ISEnable bit,
    ISLogin bit,
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID)
);

CREATE TABLE Vacation_tb (
    VacationID INTEGER PRIMARY KEY,
    PersonID int NOT NULL,
    NorrelinID int NOT NULL,
    Title nvarchar,
    RequestDate nvarchar,
    RequestTime nvarchar,
    StartDate nvarchar,
    StartTime nvarchar,
    EndDate nvarchar,
    EndTime nvarchar,
    VacationStatusID int NOT NULL,
    Description nvarchar,
    TypeVacationID int NOT NULL,
    ISRead bit,
    DurationTimeVacation int NOT NULL,
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (TypeVacationID) REFERENCES TypeVacation_tb (TypeVacationID),
    FOREIGN KEY (VacationStatusID) REFERENCES VacationStatus_tb (VacationStatusID)
);

CREATE TABLE TypeVacation_tb (
    TypeVacationID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE VacationCitation_tb (
    VacationID int NOT NULL,
    PersonID int NOT NULL,
    Priority int NOT NULL,
    ISAgreement bit,
    ISRead bit,
    RegisterDate nvarchar,
    RegisterTime nvarchar,
    ViewDate nvarchar,
    ViewTime nvarchar,
    Description nvarchar,
    NorrelinID int NOT NULL,
    PRIMARY KEY (VacationID, PersonID),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (VacationID) REFERENCES Vacation_tb (VacationID) ON DELETE CASCADE
);

CREATE TABLE VacationStatus_tb (
    VacationStatusID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE Asset_SetCodeTable_tb (
    ID INTEGER PRIMARY KEY,
    TableName nvarchar,
    TableID int NOT NULL
);

CREATE TABLE Aut_CorrectTraffic_CitationDefault_tb (
    ID INTEGER PRIMARY KEY,
    Title nvarchar,
    Priority int NOT NULL,
    Refer nvarchar
);

CREATE TABLE Aut_Default_Flow_Mail_tb (
    DefaultFlowID INTEGER PRIMARY KEY,
    Priority int NOT NULL,
    Type nvarchar,
    Refer nvarchar
);

CREATE TABLE Aut_DefaultDeliveryTransformations_tb (
    DeliveryTransformationsID INTEGER PRIMARY KEY,
    Title nvarchar,
    Priority int NOT NULL,
    Refer nvarchar,
    Type int NOT NULL
);

CREATE TABLE Aut_DefaultFirstRequest_tb (
    DefaultFirstRequestID INTEGER PRIMARY KEY,
    Title nvarchar,
    Priority int NOT NULL,
    Refer nvarchar
);

CREATE TABLE Aut_DefaultTakeGood_tb (
    DefaultTGID INTEGER PRIMARY KEY,
    Title nvarchar,
    Priority int NOT NULL,
    Refer nvarchar,
    Type int NOT NULL
);

CREATE TABLE Aut_Level_Norrelin_tb (
    LevelID INTEGER PRIMARY KEY,
    Title nvarchar,
    Description nvarchar
);

CREATE TABLE Aut_License_tb (
    ID INTEGER PRIMARY KEY,
    Status bit,
    Counter int,
    numberUsable int
);

CREATE TABLE Aut_RequstSetting_tb (
    ID INTEGER PRIMARY KEY,
    FormID int NOT NULL,
    UserControl int,
    TypeObjectID int,
    ObjectName nvarchar,
    ObjectTitle nvarchar,
    ISNumeric bit,
    IsShowInGrid bit,
    IsShow bit NOT NULL,
    Contents nvarchar
);

CREATE TABLE CitationDefaultMission_tb (
    CitationDefaultMissionID INTEGER PRIMARY KEY,
    Priority int NOT NULL,
    Type nvarchar,
    Refer nvarchar
);

CREATE TABLE CitationDefaultVacation_tb (
    CitationDefaultVacationID INTEGER PRIMARY KEY,
    Priority int NOT NULL,
    Type nvarchar,
    Refer nvarchar
);

CREATE TABLE FileData_tb (
    Id INTEGER PRIMARY KEY,
    FileID uniqueidentifier NOT NULL,
    Name nvarchar,
    Postfix nvarchar,
    Size float NOT NULL,
    FileData blob,
    RequestType nvarchar,
    RequestID integer NOT NULL,
    DateRegister nvarchar,
    TimeRegister nvarchar
);

CREATE TABLE HotKey_tb (
    Title nvarchar NOT NULL,
    KeyCode int,
    Combine nvarchar,
    PRIMARY KEY (Title)
);

CREATE TABLE Search_Default_tb (
    ID INTEGER PRIMARY KEY,
    TableName nvarchar,
    ComboName nvarchar,
    SelectedValue int NOT NULL
);

CREATE TABLE StatusSms_tb (
    StatusSmsID INTEGER PRIMARY KEY,
    Title nvarchar
);

CREATE TABLE TC_DefaultCalender_tb (
    ID INTEGER PRIMARY KEY,
    Date datetime,
    DayName nvarchar
);

CREATE TABLE TC_Machin_tb (
    MachinID INTEGER PRIMARY KEY,
    Name nvarchar,
    Protocol nvarchar,
    TRT int,
    IP nvarchar,
    ComNumber int,
    Comment nvarchar
);

CREATE TABLE Version_tb (
    Id INTEGER PRIMARY KEY,
    FileID uniqueidentifier NOT NULL,
    Name nvarchar,
    FileData blob,
    Version int NOT NULL
);

CREATE TABLE GroupReceiversNorrelin_tb (
    GroupID int NOT NULL,
    NorrelinID int NOT NULL,
    PRIMARY KEY (GroupID, NorrelinID),
    FOREIGN KEY (GroupID) REFERENCES GroupReceivers_tb (GroupID) ON DELETE CASCADE,
    FOREIGN KEY (NorrelinID) REFERENCES Norrelin_tb (NorrelinID)
);

CREATE TABLE Aut_TakeGoodsGroup_tb (
    TGID int NOT NULL,
    GroupID int NOT NULL,
    PRIMARY KEY (TGID, GroupID),
    FOREIGN KEY (TGID) REFERENCES Aut_TakeGoods_tb (TGID),
    FOREIGN KEY (GroupID) REFERENCES Asset_Group_tb (GroupID)
);

CREATE TABLE Aut_TakeGoodsAsset_tb (
    TGID int NOT NULL,
    AssetCode int NOT NULL,
    PRIMARY KEY (TGID, AssetCode),
    FOREIGN KEY (TGID) REFERENCES Aut_TakeGoods_tb (TGID),
    FOREIGN KEY (AssetCode) REFERENCES Asset_MainAsset_tb (Code)
);

CREATE TABLE Asset_LogAsset_tb (
    LogID int NOT NULL,
    AssetCode int NOT NULL,
    PRIMARY KEY (LogID, AssetCode),
    FOREIGN KEY (LogID) REFERENCES Asset_Log_tb (ID),
    FOREIGN KEY (AssetCode) REFERENCES Asset_MainAsset_tb (Code)
);

CREATE TABLE Aut_DeliveryTransformationsAsset_tb (
    DeliveryTransformationsID int NOT NULL,
    AssetCode int NOT NULL,
    PRIMARY KEY (DeliveryTransformationsID, AssetCode),
    FOREIGN KEY (DeliveryTransformationsID) REFERENCES Aut_DeliveryTransformations_tb (DeliveryTransformationsID),
    FOREIGN KEY (AssetCode) REFERENCES Asset_MainAsset_tb (Code)
);

CREATE TABLE Asset_PersonAsset_tb (
    PersonID int NOT NULL,
    AssetCode int NOT NULL,
    PRIMARY KEY (PersonID, AssetCode),
    FOREIGN KEY (PersonID) REFERENCES Person_tb (PersonID),
    FOREIGN KEY (AssetCode) REFERENCES Asset_MainAsset_tb (Code)
);

CREATE TABLE Sms_GroupContact_tb (
    GroupID integer NOT NULL,
    ContactID integer NOT NULL,
    PRIMARY KEY (GroupID, ContactID),
    FOREIGN KEY (GroupID) REFERENCES Sms_Group_tb (GroupID) ON DELETE CASCADE,
    FOREIGN KEY (ContactID) REFERENCES Sms_Contact_tb (ContactID) ON DELETE CASCADE
);

CREATE TABLE Sms_SmsContact_tb (
    SmsID integer NOT NULL,
    ContactID integer NOT NULL,
    PRIMARY KEY (SmsID, ContactID),
    FOREIGN KEY (SmsID) REFERENCES Sms_Sms_tb (SmsID) ON DELETE CASCADE,
    FOREIGN KEY (ContactID) REFERENCES Sms_Contact_tb (ContactID)
);

CREATE UNIQUE INDEX UQ_Person_tb_Name ON Person_tb (FirstName, LastName);
CREATE UNIQUE INDEX UQ_CRM_Status_tb_Title ON CRM_Status_tb (Title);
CREATE UNIQUE INDEX UQ_Aut_CorrectTraffic_CitationDefault_tb_Title ON Aut_CorrectTraffic_CitationDefault_tb (Title);

CREATE VIEW Norrelin_vw AS
SELECT n.NorrelinID, n.Title, n.ParentID, n.PersonID, n.LevelID, n.LevelChart, parent.Title AS ParentTitle,
       p.FirstName, p.LastName, p.PicPath, p.SignPath, p.NumberCard, p.GroupID
FROM Norrelin_tb n
LEFT JOIN Norrelin_tb parent ON parent.NorrelinID = n.ParentID
LEFT JOIN Person_tb p ON p.PersonID = n.PersonID;

CREATE VIEW SmsForSend_vw AS
SELECT l.SmsID, s.Message, l.StatusID AS StatusSmsID, c.Mobile AS Mobile1
FROM Sms_Logs_tb l
JOIN Sms_Sms_tb s ON s.SmsID = l.SmsID
JOIN Sms_Contact_tb c ON c.ContactID = l.ContactID
WHERE l.DateTimeSend IS NULL;

CREATE VIEW OEE_ReasonStop_vw AS
SELECT r.CodeReasonStop, r.ReasonStop, r.IDTypeStop, r.CommentReasonStop, t.TitleTypeStop, t.CommentTypeStop,
       r.DateRegister, r.TimeRegister, r.PersonID
FROM OEE_ReasonStop_tb r
JOIN OEE_TypeStop_tb t ON t.IDTypeStop = r.IDTypeStop;

CREATE VIEW OEE_Stop_vw AS
SELECT sh.NameShift, sh.DurationShift, s.IDStop, s.CodeReasonStop, s.CodeMachin, s.DurationStop, s.DateStop, s.IDShift,
       s.CommentStop, r.ReasonStop, r.IDTypeStop, t.TitleTypeStop, m.NameMachin, m.TypeMachin, m.StatusMachin, m.NameLine,
       s.DateRegister, s.TimeRegister, s.PersonID
FROM OEE_Stop_tb s
JOIN OEE_Shift_tb sh ON sh.IDShift = s.IDShift
JOIN OEE_ReasonStop_tb r ON r.CodeReasonStop = s.CodeReasonStop
JOIN OEE_TypeStop_tb t ON t.IDTypeStop = r.IDTypeStop
JOIN OEE_Machin_tb m ON m.CodeMachin = s.CodeMachin;

CREATE VIEW OEE_PartPerTime_vw AS
SELECT pt.IDPartPerTime, pt.DurationBuildPart, pt.DatePartPerTime, pt.CodeMachin, pt.CodePart, pt.CommentPartPerTime,
       p.NamePart, p.WeightPart, m.NameMachin, m.TypeMachin, m.StatusMachin, m.NameLine,
       pt.DateRegister, pt.TimeRegister, pt.PersonID
FROM OEE_PartPerTime_tb pt
JOIN OEE_Part_tb p ON p.CodePart = pt.CodePart
JOIN OEE_Machin_tb m ON m.CodeMachin = pt.CodeMachin;

CREATE VIEW OEE_Product_vw AS
SELECT pr.IDProduct, pr.CodeMachin, pr.CodePart, pr.CodeAction, pr.NumberHealthyParts, pr.NumberDefectiveParts,
       pr.NumberTotallParts, pr.CommentProduct, pr.DateProduct, p.NamePart, p.WeightPart, m.NameMachin, m.TypeMachin,
       m.StatusMachin, m.NameLine, a.CodeAction AS Expr1, a.NameAction, pr.DateRegister, pr.TimeRegister, pr.PersonID
FROM OEE_Product_tb pr
JOIN OEE_Part_tb p ON p.CodePart = pr.CodePart
JOIN OEE_Machin_tb m ON m.CodeMachin = pr.CodeMachin
JOIN OEE_Action_tb a ON a.CodeAction = pr.CodeAction;
