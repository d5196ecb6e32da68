-- The common database ("A"): companies, users, install details and the masters that the
-- program reads across companies. Run by frmUpdateTables "A". Each statement is re-runnable.

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CompMst')
CREATE TABLE CompMst (
    CompId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompName nvarchar(100) NULL,
    CIN nvarchar(100) NULL,
    CompGroup nvarchar(100) NULL,
    CompLogo image NULL,
    CompStamp varbinary(max) NULL,
    CompSymbol nvarchar(100) NULL,
    DbName nvarchar(100) NULL,
    ExRCMCNo nvarchar(100) NULL,
    FromDate datetime NULL,
    IsOrdCompany nvarchar(10) NULL,
    IsProdCompany nvarchar(10) NULL,
    NextYrCompId int NULL,
    NextYrDbName nvarchar(100) NULL,
    PrevYrCompId int NULL,
    PrevYrDbName nvarchar(100) NULL,
    ToDate datetime NULL,
    CurrId int NULL,
    FontName nvarchar(50) NULL,
    FontSize int NULL,
    IsSisterConcern nvarchar(10) NULL,
    Password nvarchar(100) NULL,
    PFPerc float NULL,
    PropName nvarchar(100) NULL,
    RowHeight int NULL,
    StateId int NULL,
    ToStateId int NULL,
    CityId int NULL,
    CountryId int NULL,
    FirmType nvarchar(100) NULL,
    IsWhatsAppLicense nvarchar(10) NULL,
    SMSServiceProvider nvarchar(100) NULL,
    Address1 nvarchar(200) NULL,
    Address2 nvarchar(200) NULL,
    Address3 nvarchar(200) NULL,
    AdharNo nvarchar(100) NULL,
    AuthBy nvarchar(100) NULL,
    BankAcNo nvarchar(100) NULL,
    BankBranch nvarchar(100) NULL,
    BankIFSC nvarchar(100) NULL,
    BankName nvarchar(100) NULL,
    CompCaption nvarchar(100) NULL,
    CstDate datetime NULL,
    CstNo nvarchar(100) NULL,
    DigiSignDonglePwd nvarchar(100) NULL,
    DigiSignLicenceKey nvarchar(100) NULL,
    DigiSignLocataion nvarchar(100) NULL,
    DigiSignPDFPwd nvarchar(100) NULL,
    DigiSignUserId nvarchar(100) NULL,
    ESIPerc float NULL,
    EWBPassword nvarchar(100) NULL,
    EWBUserId nvarchar(100) NULL,
    EmailId nvarchar(100) NULL,
    ExAdd1 nvarchar(100) NULL,
    ExAdd2 nvarchar(100) NULL,
    ExBankAcNo nvarchar(100) NULL,
    ExBankAcType nvarchar(100) NULL,
    ExBankAdd1 nvarchar(100) NULL,
    ExBanker nvarchar(100) NULL,
    ExCountry nvarchar(100) NULL,
    ExEstDate datetime NULL,
    ExFatherName nvarchar(100) NULL,
    ExFileDate datetime NULL,
    ExFileNo nvarchar(100) NULL,
    ExIECDate datetime NULL,
    ExIECNo nvarchar(100) NULL,
    ExIssAuth nvarchar(100) NULL,
    ExName nvarchar(100) NULL,
    ExRCMCDate datetime NULL,
    ExState nvarchar(100) NULL,
    ExValidUpTo datetime NULL,
    FaxNo nvarchar(100) NULL,
    GstDate datetime NULL,
    GstNo nvarchar(50) NULL,
    MobileNo nvarchar(100) NULL,
    NewGstDate datetime NULL,
    NewGstNo nvarchar(50) NULL,
    PAN nvarchar(100) NULL,
    PTaxDate datetime NULL,
    PTaxNo nvarchar(100) NULL,
    PhoneNo nvarchar(50) NULL,
    PinCode nvarchar(20) NULL,
    Remarks nvarchar(500) NULL,
    SMSEntryId nvarchar(100) NULL,
    SMSMessageText1 nvarchar(500) NULL,
    SMSMessageText2 nvarchar(500) NULL,
    SMSMessageText3 nvarchar(500) NULL,
    SMSPassword nvarchar(100) NULL,
    SMSSenderId nvarchar(100) NULL,
    SMSTemplateId1 nvarchar(100) NULL,
    SMSTemplateId2 nvarchar(100) NULL,
    SMSTemplateId3 nvarchar(100) NULL,
    SMSUserId nvarchar(100) NULL,
    ServerIP nvarchar(100) NULL,
    SrvTaxDate datetime NULL,
    SrvTaxNo nvarchar(100) NULL,
    Tan nvarchar(100) NULL,
    TdsRate float NULL,
    WebSite nvarchar(100) NULL,
    CrtBy int NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'InstallMst')
CREATE TABLE InstallMst (
    InstallId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CompeMail nvarchar(100) NULL,
    CompMobNo nvarchar(100) NULL,
    CompName nvarchar(100) NULL,
    EndDate datetime NULL,
    InstallBy nvarchar(100) NULL,
    InstallerMobNo nvarchar(100) NULL,
    StartDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserMst')
CREATE TABLE UserMst (
    UserId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName nvarchar(100) NULL,
    UserPwd nvarchar(100) NULL,
    IsAdmin nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserRepXml')
CREATE TABLE UserRepXml (
    UserRepXmlId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId int NULL,
    FormName nvarchar(100) NULL,
    GridName nvarchar(100) NULL,
    RepXml nvarchar(max) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
CREATE TABLE FormExcel (
    FormExcelId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cFileName nvarchar(200) NULL,
    cFormName nvarchar(100) NULL,
    MenuName nvarchar(100) NULL,
    PrintCols int NULL,
    PrintRows int NULL,
    BookId int NULL,
    DefPrinter nvarchar(100) NULL,
    DefCopy int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
CREATE TABLE UserFormXml (
    UserFormXmlId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId int NULL,
    FormName nvarchar(100) NULL,
    CtrlName nvarchar(100) NULL,
    XmlData nvarchar(max) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
CREATE TABLE ScheduleMst (
    ScheduleId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SubSchedule nvarchar(100) NULL,
    Schedule nvarchar(100) NULL,
    SchGroup nvarchar(100) NULL,
    SchHead nvarchar(100) NULL,
    Type nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BranchMst')
CREATE TABLE BranchMst (
    BranchId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BlockNo nvarchar(200) NULL,
    BranchCode nvarchar(100) NULL,
    BranchName nvarchar(100) NULL,
    CityId int NULL,
    eMail nvarchar(100) NULL,
    GstNo nvarchar(50) NULL,
    MobNo nvarchar(50) NULL,
    PAN nvarchar(100) NULL,
    PhoneNo nvarchar(50) NULL,
    PinCode nvarchar(20) NULL,
    StateId int NULL,
    Street nvarchar(200) NULL,
    Remarks nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CountryMst')
CREATE TABLE CountryMst (
    CountryId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CountryName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CurrencyMst')
CREATE TABLE CurrencyMst (
    CurrencyId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CurrencyName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StateMst')
CREATE TABLE StateMst (
    StateId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StateName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CityMst')
CREATE TABLE CityMst (
    CityId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CityName nvarchar(100) NULL,
    Distance float NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AccMst')
CREATE TABLE AccMst (
    AccId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccCode nvarchar(50) NULL,
    AccName nvarchar(100) NULL,
    AccType nvarchar(50) NULL,
    AcGrpId int NULL,
    AcNo nvarchar(100) NULL,
    AdharNo nvarchar(100) NULL,
    AgentId int NULL,
    ApplyGrSrNo nvarchar(10) NULL,
    ApplyRcm nvarchar(10) NULL,
    ApplyTcs nvarchar(10) NULL,
    AreaId int NULL,
    BlackList nvarchar(10) NULL,
    BlockNo nvarchar(200) NULL,
    BookChr nvarchar(20) NULL,
    Branch nvarchar(100) NULL,
    CategoryId int NULL,
    CategoryType nvarchar(50) NULL,
    ChqBankId int NULL,
    CityId int NULL,
    CollAdd nvarchar(100) NULL,
    CollRate nvarchar(100) NULL,
    CommPer float NULL,
    ContactPerson nvarchar(100) NULL,
    CountryId int NULL,
    CrLim float NULL,
    CrLimit float NULL,
    CSTNo nvarchar(100) NULL,
    CurBal float NULL,
    Curcrdr nvarchar(10) NULL,
    DiscPer float NULL,
    DiscPer1 float NULL,
    Division nvarchar(100) NULL,
    DrLimit float NULL,
    DrLimitDays int NULL,
    DueDays int NULL,
    ECCNo nvarchar(100) NULL,
    eMail nvarchar(100) NULL,
    FullName nvarchar(100) NULL,
    GstNo nvarchar(50) NULL,
    IFSC nvarchar(100) NULL,
    Interest float NULL,
    IsActive nvarchar(10) NULL,
    IsDnd nvarchar(10) NULL,
    LandMark nvarchar(200) NULL,
    MobNo nvarchar(50) NULL,
    NewGstDate datetime NULL,
    NewGstNo nvarchar(50) NULL,
    Pan nvarchar(100) NULL,
    PhoneNo nvarchar(50) NULL,
    PinCode nvarchar(20) NULL,
    Range nvarchar(100) NULL,
    RdUrd nvarchar(10) NULL,
    Refferance nvarchar(100) NULL,
    RegNo nvarchar(100) NULL,
    ScheduleId int NULL,
    StateId int NULL,
    Station nvarchar(100) NULL,
    StationId int NULL,
    Street nvarchar(200) NULL,
    TaxType nvarchar(50) NULL,
    TdsTypeId int NULL,
    TinNo nvarchar(100) NULL,
    TransportId int NULL,
    WebAccPwd nvarchar(100) NULL,
    LastEntryDt datetime NULL,
    OpCrDr nvarchar(10) NULL,
    CrtBy int NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AccMst' AND COLUMN_NAME = 'Opening')
ALTER TABLE AccMst ADD Opening float NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AccMst' AND COLUMN_NAME = 'ShowAc')
ALTER TABLE AccMst ADD ShowAc nvarchar(10) NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AccMst' AND COLUMN_NAME = 'GstDate')
ALTER TABLE AccMst ADD GstDate datetime NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemMst')
CREATE TABLE ItemMst (
    ItemId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BasicRate float NULL,
    BoxPerCase float NULL,
    CashDisc float NULL,
    CreditDisc float NULL,
    Cut float NULL,
    Disc float NULL,
    ExciseCode nvarchar(50) NULL,
    GstId int NULL,
    HsnCode nvarchar(50) NULL,
    IsActive nvarchar(10) NULL,
    IsRSP nvarchar(10) NULL,
    ItemCode nvarchar(50) NULL,
    ItemGrpId int NULL,
    ItemName nvarchar(100) NULL,
    ItemSubGrpId int NULL,
    Margin float NULL,
    MinStkWt float NULL,
    Mrp float NULL,
    NetPcs float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    OpBox float NULL,
    OpCase float NULL,
    OpNetPcs float NULL,
    OpPcs float NULL,
    PackingId int NULL,
    PackPer float NULL,
    PcsPerBox float NULL,
    PurchRate float NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    RemarksTwo nvarchar(100) NULL,
    SaleRate float NULL,
    SpCessPer float NULL,
    SubName nvarchar(100) NULL,
    TaxFree nvarchar(10) NULL,
    UnitId int NULL,
    VatId int NULL,
    WSaleRate float NULL,
    CrtBy int NULL,
    CrtDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LotMst')
CREATE TABLE LotMst (
    LotId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LotNo nvarchar(50) NULL,
    ExpDt datetime NULL,
    PkgDt datetime NULL,
    ItemId int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HasteMst')
CREATE TABLE HasteMst (
    HasteId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    HasteName nvarchar(100) NULL,
    MobNo nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserAuth')
CREATE TABLE UserAuth (
    UserAuthId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId int NULL,
    MenuName nvarchar(100) NULL,
    IsAllow nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MenuMst')
CREATE TABLE MenuMst (
    MenuId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MenuName nvarchar(100) NULL,
    MenuText nvarchar(200) NULL,
    ParentMenu nvarchar(100) NULL
)

GO
