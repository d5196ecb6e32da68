-- A company database ("C"): masters, journal, bills, stock and every document table; the views
-- View_ItemStockSumm / View_ItemStock (item quantities in and out by document line) and
-- SerialMst (the serial numbers of the documents, for the next number).
-- Run by frmUpdateTables "C". Each statement is re-runnable.

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
CREATE TABLE AcGrpMst (
    AcGrpId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AcGrpName nvarchar(100) NULL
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

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CountryMst')
CREATE TABLE CountryMst (
    CountryId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CountryName nvarchar(100) NULL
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

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AreaMst')
CREATE TABLE AreaMst (
    AreaId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AreaName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CategoryMst')
CREATE TABLE CategoryMst (
    CategoryId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CategoryName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TdsTypeMst')
CREATE TABLE TdsTypeMst (
    TdsTypeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TdsTypeName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ChqBankMst')
CREATE TABLE ChqBankMst (
    ChqBankId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChqBankName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CurrencyMst')
CREATE TABLE CurrencyMst (
    CurrencyId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CurrencyName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CostProMst')
CREATE TABLE CostProMst (
    CostProId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CostProName nvarchar(100) NULL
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

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ContactMst')
CREATE TABLE ContactMst (
    ContactId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ContactName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ContractMst')
CREATE TABLE ContractMst (
    ContractId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ContractName nvarchar(100) NULL,
    Days int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PrefixMst')
CREATE TABLE PrefixMst (
    PrefixId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PrefixName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LstMst')
CREATE TABLE LstMst (
    LstId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LstName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PlotMst')
CREATE TABLE PlotMst (
    PlotId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PlotName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ChamberMst')
CREATE TABLE ChamberMst (
    ChamberId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChamberName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScreenMst')
CREATE TABLE ScreenMst (
    ScreenId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ScreenName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TableMst')
CREATE TABLE TableMst (
    TableId int IDENTITY(1,1) NOT NULL PRIMARY KEY
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UnitMst')
CREATE TABLE UnitMst (
    UnitId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UnitName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PackingMst')
CREATE TABLE PackingMst (
    PackingId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Rate float NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VatMst')
CREATE TABLE VatMst (
    VatId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CessPer float NULL,
    FDate datetime NULL,
    TDate datetime NULL,
    VatPer float NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GstMst')
CREATE TABLE GstMst (
    GstId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CGSTPer float NULL,
    FDate datetime NULL,
    GstName nvarchar(100) NULL,
    IGSTPer float NULL,
    SGSTPer float NULL,
    TDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
CREATE TABLE ItemGrpMst (
    ItemGrpId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ItemGrpName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemSubGrpMst')
CREATE TABLE ItemSubGrpMst (
    ItemSubGrpId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ItemSubGrpName nvarchar(100) NULL
)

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

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemDet')
CREATE TABLE ItemDet (
    ItemDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UnitId int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemOtherDet')
CREATE TABLE ItemOtherDet (
    ItemOtherDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DiscPer float NULL,
    ItemId int NULL,
    Qty float NULL,
    sRate float NULL,
    Date datetime NULL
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

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PartyItemMst')
CREATE TABLE PartyItemMst (
    PartyItemId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    BranchId int NULL,
    Code nvarchar(20) NULL,
    DiscPer float NULL,
    DiscPer1 float NULL,
    DiscPer2 float NULL,
    DiscPer3 float NULL,
    DiscPer4 float NULL,
    Entry nvarchar(20) NULL,
    ItemId int NULL,
    Rate float NULL,
    FDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SchemeItemDet')
CREATE TABLE SchemeItemDet (
    SchemeItemDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    ItemId int NULL,
    DFDate datetime NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    DTDate datetime NULL,
    FDate datetime NULL,
    FreePcs float NULL,
    OnSalePcs float NULL,
    TDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TransportMst')
CREATE TABLE TransportMst (
    TransportId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TransportName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HasteMst')
CREATE TABLE HasteMst (
    HasteId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    HasteName nvarchar(100) NULL,
    MobNo nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DriverMst')
CREATE TABLE DriverMst (
    DriverId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DriverName nvarchar(100) NULL,
    LicNo nvarchar(50) NULL,
    MobNo nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DriverMst' AND COLUMN_NAME = 'RTO')
ALTER TABLE DriverMst ADD RTO nvarchar(100) NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VehicleMst')
CREATE TABLE VehicleMst (
    VehicleId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Address nvarchar(500) NULL,
    ChasisNo nvarchar(100) NULL,
    DriverId int NULL,
    EngineNo nvarchar(100) NULL,
    MobNo nvarchar(50) NULL,
    Owner nvarchar(100) NULL,
    RTO nvarchar(100) NULL,
    VehicleName nvarchar(100) NULL,
    VehicleNumber nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'InsCompMst')
CREATE TABLE InsCompMst (
    InsCompId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amount float NULL,
    date datetime NULL,
    DeductionPer float NULL,
    enddate datetime NULL,
    InsCompName nvarchar(100) NULL,
    PolicyName nvarchar(100) NULL,
    PolicyNo nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RateMst')
CREATE TABLE RateMst (
    RateId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChargePer nvarchar(50) NULL,
    DHasteId int NULL,
    HireRate float NULL,
    oHasteId int NULL,
    Rate float NULL,
    sDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AgentCommMst')
CREATE TABLE AgentCommMst (
    AgentCommId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    CommPer nvarchar(50) NULL,
    CommRate float NULL,
    HasteId int NULL,
    HireRate float NULL,
    oHasteId int NULL,
    sDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'JournalMst')
CREATE TABLE JournalMst (
    JournalId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Code nvarchar(20) NULL,
    CrAcId int NULL,
    Date datetime NULL,
    DrAcId int NULL,
    Amount float NULL,
    AmountUSD float NULL,
    BillNoChr nvarchar(20) NULL,
    BranchId int NULL,
    Cheque nvarchar(50) NULL,
    ChqBankId int NULL,
    ChqDate datetime NULL,
    CostProId int NULL,
    CurrencyId int NULL,
    Entry nvarchar(20) NULL,
    EntryAdLsDetId int NULL,
    FormName nvarchar(100) NULL,
    Narration nvarchar(500) NULL,
    RecordId int NULL,
    Remarks nvarchar(500) NULL,
    VouChr nvarchar(20) NULL,
    VouNo int NULL,
    ClrDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AdjBillMst')
CREATE TABLE AdjBillMst (
    AdjBillId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AcEfctTotLess float NULL,
    Amount float NULL,
    BalAmt float NULL,
    BillNoChr nvarchar(20) NULL,
    Cheese float NULL,
    Code nvarchar(20) NULL,
    CrAcId int NULL,
    Date datetime NULL,
    DrAcId int NULL,
    Entry nvarchar(20) NULL,
    FormName nvarchar(100) NULL,
    ItemId int NULL,
    Mode nvarchar(20) NULL,
    Mtr float NULL,
    Pcs float NULL,
    PrevRecAmt float NULL,
    PrevReturnAmt float NULL,
    PrevTotAdd float NULL,
    PrevTotLess float NULL,
    Qty float NULL,
    RecAmt float NULL,
    RecordId int NULL,
    ReturnAmt float NULL,
    Status nvarchar(20) NULL,
    TdsAmt float NULL,
    TotLess float NULL,
    VouChr nvarchar(20) NULL,
    VouNo int NULL,
    Wt float NULL,
    BookId int NULL,
    Remarks nvarchar(500) NULL,
    TaxType nvarchar(50) NULL,
    AdjBills nvarchar(max) NULL,
    RefNo nvarchar(100) NULL,
    Box float NULL,
    PCase float NULL,
    NetPcs float NULL,
    FCase float NULL,
    TotAdd float NULL,
    TaxableAmt float NULL,
    AcEfctTotAdd float NULL,
    TGAmt float NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BankMst')
CREATE TABLE BankMst (
    BankId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AdjBills nvarchar(max) NULL,
    Amount float NULL,
    BookId int NULL,
    ChqBankId int NULL,
    ChqDate datetime NULL,
    ChqName nvarchar(100) NULL,
    ChqNo nvarchar(50) NULL,
    ClrDate datetime NULL,
    CostProId int NULL,
    CrtBy int NULL,
    Date datetime NULL,
    Entry nvarchar(20) NULL,
    Mode nvarchar(20) NULL,
    Multi nvarchar(10) NULL,
    Remarks nvarchar(500) NULL,
    SlipNo int NULL,
    Voucher int NULL,
    VoucherChr nvarchar(20) NULL,
    IsPrint nvarchar(10) NULL,
    AdjAmt float NULL,
    AmountUSD float NULL,
    BranchId int NULL,
    CurrencyId int NULL,
    UnAdjAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    AdjBill nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BankDet')
CREATE TABLE BankDet (
    BankDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AcEfctTotLess float NULL,
    AdjAmt float NULL,
    AdjBillId int NULL,
    BankId int NULL,
    Fld1Amount float NULL,
    Fld1Perc float NULL,
    Fld2Amount float NULL,
    Fld2Perc float NULL,
    Fld3Amount float NULL,
    Fld3Perc float NULL,
    Fld4Amount float NULL,
    Fld4Perc float NULL,
    TotAdd float NULL,
    TotLess float NULL,
    AcEfctTotAdd float NULL,
    Entry nvarchar(20) NULL,
    Fld1AccId int NULL,
    Fld1AdLsSign nvarchar(5) NULL,
    Fld1Caption nvarchar(100) NULL,
    Fld1Formula nvarchar(500) NULL,
    Fld2AccId int NULL,
    Fld2AdLsSign nvarchar(5) NULL,
    Fld2Caption nvarchar(100) NULL,
    Fld2Formula nvarchar(500) NULL,
    Fld3AccId int NULL,
    Fld3AdLsSign nvarchar(5) NULL,
    Fld3Caption nvarchar(100) NULL,
    Fld3Formula nvarchar(500) NULL,
    Fld4AccId int NULL,
    Fld4AdLsSign nvarchar(5) NULL,
    Fld4Caption nvarchar(100) NULL,
    Fld4Formula nvarchar(500) NULL,
    Fld5AccId int NULL,
    Fld5AdLsSign nvarchar(5) NULL,
    Fld5Caption nvarchar(100) NULL,
    Fld5Formula nvarchar(500) NULL,
    Fld5Perc float NULL,
    OrgTotAdd float NULL,
    OrgTotLess float NULL,
    Fld5Amount float NULL,
    SrNo int NULL,
    BillAcc nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcInqMst')
CREATE TABLE PurcInqMst (
    PurcInqId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    BookId int NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    Entry nvarchar(20) NULL,
    HasteId int NULL,
    LocalOgs nvarchar(20) NULL,
    LrNo nvarchar(50) NULL,
    NetAmt float NULL,
    OrdChr nvarchar(20) NULL,
    OrdDt datetime NULL,
    OrdNo int NULL,
    PtyRefNo nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    StationId int NULL,
    TAmt float NULL,
    TGAmt float NULL,
    TransportId int NULL,
    BranchId int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    TCGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcInqDet')
CREATE TABLE PurcInqDet (
    PurcInqDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amount float NULL,
    Box float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    DispDate datetime NULL,
    FBox float NULL,
    FCase float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    ItemId int NULL,
    MstRate float NULL,
    NetPcs float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PurcInqId int NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    ItemSubGrpId int NULL,
    RateAppOnField nvarchar(50) NULL,
    RatePerUnit float NULL,
    Mrp float NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcOrdMst')
CREATE TABLE PurcOrdMst (
    PurcOrdId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    BookId int NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    Entry nvarchar(20) NULL,
    HasteId int NULL,
    LocalOgs nvarchar(20) NULL,
    LrNo nvarchar(50) NULL,
    NetAmt float NULL,
    OrdChr nvarchar(20) NULL,
    OrdDt datetime NULL,
    OrdNo int NULL,
    PtyRefNo nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    StationId int NULL,
    TAmt float NULL,
    TGAmt float NULL,
    TransportId int NULL,
    BranchId int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    TCGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcOrdDet')
CREATE TABLE PurcOrdDet (
    PurcOrdDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amount float NULL,
    Box float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    DispDate datetime NULL,
    FBox float NULL,
    FCase float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    ItemId int NULL,
    MstRate float NULL,
    NetPcs float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PurcOrdId int NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    ItemSubGrpId int NULL,
    RateAppOnField nvarchar(50) NULL,
    RatePerUnit float NULL,
    ExpDt nvarchar(100) NULL,
    LotId int NULL,
    Mrp float NULL,
    PkgDt nvarchar(100) NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcChlnMst')
CREATE TABLE PurcChlnMst (
    PurcChlnId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    BookId int NULL,
    CADNo nvarchar(50) NULL,
    ChlChr nvarchar(20) NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    ChqBankId int NULL,
    Code nvarchar(20) NULL,
    ContactId int NULL,
    CrtBy int NULL,
    CSTAmt float NULL,
    DriverId int NULL,
    Entry nvarchar(20) NULL,
    LoadCharge float NULL,
    LotNo nvarchar(50) NULL,
    LrNo nvarchar(50) NULL,
    LstId int NULL,
    NetAmt float NULL,
    OrderNo nvarchar(50) NULL,
    OtherCharge float NULL,
    PlotId int NULL,
    PolicyDt datetime NULL,
    PolicyNo nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    Remarks nvarchar(500) NULL,
    SerialChr nvarchar(20) NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TDiscAmt float NULL,
    TGAmt float NULL,
    TransportId int NULL,
    UnLoadCharge float NULL,
    VehicleId int NULL,
    BranchId int NULL,
    CurrencyAmt float NULL,
    FromOrdChl nvarchar(20) NULL,
    LocalOgs nvarchar(20) NULL,
    RdUrd nvarchar(10) NULL,
    TCGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    AddAmt float NULL,
    AddPer float NULL,
    CstPer float NULL,
    LessAmt float NULL,
    LessPer float NULL,
    OrdNo nvarchar(50) NULL,
    TCessAmt float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TVatAmt float NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcChlnDet')
CREATE TABLE PurcChlnDet (
    PurcChlnDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amt float NULL,
    AvgRate float NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    ChamberId int NULL,
    ChamberString nvarchar(500) NULL,
    ContractId int NULL,
    Cut float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    ExpDt nvarchar(100) NULL,
    FBox float NULL,
    FCase float NULL,
    FPcs float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    ItemDetId int NULL,
    ItemId int NULL,
    ItemSubGrpId int NULL,
    LotId int NULL,
    Mrp float NULL,
    OutQty float NULL,
    OutWeight float NULL,
    PackPer float NULL,
    PackType nvarchar(50) NULL,
    PartyLot nvarchar(100) NULL,
    PCase float NULL,
    Pcs float NULL,
    PcsPerBox float NULL,
    PurcChlnId int NULL,
    PurcOrdDetId int NULL,
    Qty float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    SaleRate float NULL,
    ScreenId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    TranCharge float NULL,
    UnitName nvarchar(100) NULL,
    UnitShName nvarchar(50) NULL,
    UnitType nvarchar(50) NULL,
    Vakkal nvarchar(100) NULL,
    VatAmt float NULL,
    VatPer float NULL,
    Weight float NULL,
    FAmt float NULL,
    FCGstAmt float NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FSGstAmt float NULL,
    SrNo int NULL,
    VatGAmt float NULL,
    FCGstPer float NULL,
    FIGstPer float NULL,
    FNetPcs float NULL,
    FSGstPer float NULL,
    ItemGrpId int NULL,
    MstRate float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    NetPcs float NULL,
    PkgDt nvarchar(100) NULL,
    SchemeItemDetId int NULL,
    Type nvarchar(50) NULL,
    RateAppOnField nvarchar(50) NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcChlnSubDet')
CREATE TABLE PurcChlnSubDet (
    PurcChlnSubDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChasisNo nvarchar(100) NULL,
    Colour nvarchar(100) NULL,
    EngineNo nvarchar(100) NULL,
    KeyNo nvarchar(100) NULL,
    ProdNo nvarchar(100) NULL,
    PurcChlnDetId int NULL,
    Remarks nvarchar(500) NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcMst')
CREATE TABLE PurcMst (
    PurcId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AddAmt float NULL,
    AgentId int NULL,
    AreaId int NULL,
    BookId int NULL,
    Cess0Amt float NULL,
    Cess12Amt float NULL,
    Cess4Amt float NULL,
    ChlDt datetime NULL,
    ChlNo nvarchar(50) NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    DriverId int NULL,
    DueDate datetime NULL,
    DueDays int NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    Entry nvarchar(20) NULL,
    FinalAmt float NULL,
    gAmt0 float NULL,
    gAmt12 float NULL,
    gAmt4 float NULL,
    InvDt datetime NULL,
    InvNo nvarchar(50) NULL,
    LessAmt float NULL,
    LocalOgs nvarchar(20) NULL,
    LrNo nvarchar(50) NULL,
    NetAmt float NULL,
    OrdDt datetime NULL,
    OrdNo int NULL,
    RdUrd nvarchar(10) NULL,
    Remarks nvarchar(500) NULL,
    RndOffAmt float NULL,
    SerialChr nvarchar(20) NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    Status nvarchar(20) NULL,
    TAddAmt float NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TCGstAmt float NULL,
    TCSAmt float NULL,
    TCSPer float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TGAmt float NULL,
    TIGstAmt float NULL,
    TransportId int NULL,
    TSGstAmt float NULL,
    TVatAmt float NULL,
    Vat0Amt float NULL,
    Vat12Amt float NULL,
    Vat4Amt float NULL,
    VehicleId int NULL,
    PaybleAmt float NULL,
    AdLsFld1AcId int NULL,
    AdLsFld1Amt float NULL,
    AdLsFld1Caption nvarchar(100) NULL,
    AdLsFld1Formula nvarchar(500) NULL,
    AdLsFld1Perc float NULL,
    AdLsFld1Sign nvarchar(5) NULL,
    AdLsFld2AcId int NULL,
    AdLsFld2Amt float NULL,
    AdLsFld2Caption nvarchar(100) NULL,
    AdLsFld2Formula nvarchar(500) NULL,
    AdLsFld2Perc float NULL,
    AdLsFld2Sign nvarchar(5) NULL,
    AdLsFld3AcId int NULL,
    AdLsFld3Amt float NULL,
    AdLsFld3Caption nvarchar(100) NULL,
    AdLsFld3Formula nvarchar(500) NULL,
    AdLsFld3Perc float NULL,
    AdLsFld3Sign nvarchar(5) NULL,
    AdLsFld4AcId int NULL,
    AdLsFld4Amt float NULL,
    AdLsFld4Caption nvarchar(100) NULL,
    AdLsFld4Formula nvarchar(500) NULL,
    AdLsFld4Perc float NULL,
    AdLsFld4Sign nvarchar(5) NULL,
    AdLsFld5AcId int NULL,
    AdLsFld5Amt float NULL,
    AdLsFld5Caption nvarchar(100) NULL,
    AdLsFld5Formula nvarchar(500) NULL,
    AdLsFld5Perc float NULL,
    AdLsFld5Sign nvarchar(5) NULL,
    AdLsFld6AcId int NULL,
    AdLsFld6Amt float NULL,
    AdLsFld6Caption nvarchar(100) NULL,
    AdLsFld6Formula nvarchar(500) NULL,
    AdLsFld6Perc float NULL,
    AdLsFld6Sign nvarchar(5) NULL,
    AdLsFld7AcId int NULL,
    AdLsFld7Amt float NULL,
    AdLsFld7Caption nvarchar(100) NULL,
    AdLsFld7Formula nvarchar(500) NULL,
    AdLsFld7Perc float NULL,
    AdLsFld7Sign nvarchar(5) NULL,
    AdLsFld8AcId int NULL,
    AdLsFld8Amt float NULL,
    AdLsFld8Caption nvarchar(100) NULL,
    AdLsFld8Formula nvarchar(500) NULL,
    AdLsFld8Perc float NULL,
    AdLsFld8Sign nvarchar(5) NULL,
    AdLsFld9AcId int NULL,
    AdLsFld9Amt float NULL,
    AdLsFld9Caption nvarchar(100) NULL,
    AdLsFld9Formula nvarchar(500) NULL,
    AdLsFld9Perc float NULL,
    AdLsFld9Sign nvarchar(5) NULL,
    BranchId int NULL,
    CGst0Amt float NULL,
    CGst12Amt float NULL,
    CGst18Amt float NULL,
    CGst1_5Amt float NULL,
    CGst28Amt float NULL,
    CGst3Amt float NULL,
    CGst40Amt float NULL,
    CGst5Amt float NULL,
    CreditAccId int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    FromOrdChl nvarchar(20) NULL,
    gAmt18 float NULL,
    gAmt28 float NULL,
    gAmt40 float NULL,
    gAmt5 float NULL,
    Gst3BDt datetime NULL,
    IGst0Amt float NULL,
    IGst12Amt float NULL,
    IGst18Amt float NULL,
    IGst1_5Amt float NULL,
    IGst28Amt float NULL,
    IGst3Amt float NULL,
    IGst40Amt float NULL,
    IGst5Amt float NULL,
    IsRcm nvarchar(10) NULL,
    Mode nvarchar(20) NULL,
    RndOff float NULL,
    SGst0Amt float NULL,
    SGst12Amt float NULL,
    SGst18Amt float NULL,
    SGst1_5Amt float NULL,
    SGst28Amt float NULL,
    SGst3Amt float NULL,
    SGst40Amt float NULL,
    SGst5Amt float NULL,
    TDSAmt float NULL,
    TDSPer float NULL,
    TFCGstAmt float NULL,
    TFIGstAmt float NULL,
    TFSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    ReturnAmt float NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcDet')
CREATE TABLE PurcDet (
    PurcDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amt float NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    ExpDt nvarchar(100) NULL,
    FBox float NULL,
    FCase float NULL,
    FPcs float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    IsRSP nvarchar(10) NULL,
    ItemId int NULL,
    ItemSubGrpId int NULL,
    LotId int NULL,
    Mrp float NULL,
    MstRate float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PurcChlnDetId int NULL,
    PurcId int NULL,
    PurcOrdDetId int NULL,
    Qty float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    SaleRate float NULL,
    ScreenId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    Weight float NULL,
    AddAmt float NULL,
    AddPer float NULL,
    FAmt float NULL,
    FCGstAmt float NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FSGstAmt float NULL,
    GRate float NULL,
    NetPcs float NULL,
    FCGstPer float NULL,
    FIGstPer float NULL,
    FNetPcs float NULL,
    FSGstPer float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    PkgDt nvarchar(100) NULL,
    Type nvarchar(50) NULL,
    UnitId int NULL,
    VehicleId int NULL,
    RateAppOnField nvarchar(50) NULL,
    PTS float NULL,
    PTR float NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcSubDet')
CREATE TABLE PurcSubDet (
    PurcSubDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChasisNo nvarchar(100) NULL,
    Colour nvarchar(100) NULL,
    EngineNo nvarchar(100) NULL,
    KeyNo nvarchar(100) NULL,
    ProdNo nvarchar(100) NULL,
    PurcDetId int NULL,
    Remarks nvarchar(500) NULL,
    SrNo int NULL,
    SaleDetId int NULL,
    PurcChlnSubDetId int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcRtnMst')
CREATE TABLE PurcRtnMst (
    PurcRtnId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AddAmt float NULL,
    AdjBills nvarchar(max) NULL,
    AgentId int NULL,
    BookId int NULL,
    BranchId int NULL,
    Cess0Amt float NULL,
    Cess12Amt float NULL,
    Cess4Amt float NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    DAccId int NULL,
    DocDt datetime NULL,
    DocNo nvarchar(50) NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    eInvoiceAckDt datetime NULL,
    eInvoiceAckNo nvarchar(50) NULL,
    eInvoiceIrn nvarchar(100) NULL,
    Entry nvarchar(20) NULL,
    FinalAmt float NULL,
    FromOrdChl nvarchar(20) NULL,
    gAmt0 float NULL,
    gAmt12 float NULL,
    gAmt4 float NULL,
    LocalOgs nvarchar(20) NULL,
    LrDt datetime NULL,
    LrNo nvarchar(50) NULL,
    Mode nvarchar(20) NULL,
    NetAmt float NULL,
    Remarks nvarchar(500) NULL,
    RndOffAmt float NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TCGstAmt float NULL,
    TCSAmt float NULL,
    TCSPer float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TGAmt float NULL,
    TIGstAmt float NULL,
    TransportId int NULL,
    TSGstAmt float NULL,
    TVatAmt float NULL,
    Vat0Amt float NULL,
    Vat12Amt float NULL,
    Vat4Amt float NULL,
    PaybleAmt float NULL,
    AdLsFld1AcId int NULL,
    AdLsFld1Amt float NULL,
    AdLsFld1Caption nvarchar(100) NULL,
    AdLsFld1Formula nvarchar(500) NULL,
    AdLsFld1Perc float NULL,
    AdLsFld1Sign nvarchar(5) NULL,
    AdLsFld2AcId int NULL,
    AdLsFld2Amt float NULL,
    AdLsFld2Caption nvarchar(100) NULL,
    AdLsFld2Formula nvarchar(500) NULL,
    AdLsFld2Perc float NULL,
    AdLsFld2Sign nvarchar(5) NULL,
    AdLsFld3AcId int NULL,
    AdLsFld3Amt float NULL,
    AdLsFld3Caption nvarchar(100) NULL,
    AdLsFld3Formula nvarchar(500) NULL,
    AdLsFld3Perc float NULL,
    AdLsFld3Sign nvarchar(5) NULL,
    AdLsFld4AcId int NULL,
    AdLsFld4Amt float NULL,
    AdLsFld4Caption nvarchar(100) NULL,
    AdLsFld4Formula nvarchar(500) NULL,
    AdLsFld4Perc float NULL,
    AdLsFld4Sign nvarchar(5) NULL,
    AdLsFld5AcId int NULL,
    AdLsFld5Amt float NULL,
    AdLsFld5Caption nvarchar(100) NULL,
    AdLsFld5Formula nvarchar(500) NULL,
    AdLsFld5Perc float NULL,
    AdLsFld5Sign nvarchar(5) NULL,
    AdLsFld6AcId int NULL,
    AdLsFld6Amt float NULL,
    AdLsFld6Caption nvarchar(100) NULL,
    AdLsFld6Formula nvarchar(500) NULL,
    AdLsFld6Perc float NULL,
    AdLsFld6Sign nvarchar(5) NULL,
    AdLsFld7AcId int NULL,
    AdLsFld7Amt float NULL,
    AdLsFld7Caption nvarchar(100) NULL,
    AdLsFld7Formula nvarchar(500) NULL,
    AdLsFld7Perc float NULL,
    AdLsFld7Sign nvarchar(5) NULL,
    AdLsFld8AcId int NULL,
    AdLsFld8Amt float NULL,
    AdLsFld8Caption nvarchar(100) NULL,
    AdLsFld8Formula nvarchar(500) NULL,
    AdLsFld8Perc float NULL,
    AdLsFld8Sign nvarchar(5) NULL,
    AdLsFld9AcId int NULL,
    AdLsFld9Amt float NULL,
    AdLsFld9Caption nvarchar(100) NULL,
    AdLsFld9Formula nvarchar(500) NULL,
    AdLsFld9Perc float NULL,
    AdLsFld9Sign nvarchar(5) NULL,
    CGst0Amt float NULL,
    CGst12Amt float NULL,
    CGst18Amt float NULL,
    CGst1_5Amt float NULL,
    CGst28Amt float NULL,
    CGst3Amt float NULL,
    CGst40Amt float NULL,
    CGst5Amt float NULL,
    gAmt18 float NULL,
    gAmt28 float NULL,
    gAmt40 float NULL,
    gAmt5 float NULL,
    IGst0Amt float NULL,
    IGst12Amt float NULL,
    IGst18Amt float NULL,
    IGst1_5Amt float NULL,
    IGst28Amt float NULL,
    IGst3Amt float NULL,
    IGst40Amt float NULL,
    IGst5Amt float NULL,
    IsRcm nvarchar(10) NULL,
    SerialChr nvarchar(20) NULL,
    SGst0Amt float NULL,
    SGst12Amt float NULL,
    SGst18Amt float NULL,
    SGst1_5Amt float NULL,
    SGst28Amt float NULL,
    SGst3Amt float NULL,
    SGst40Amt float NULL,
    SGst5Amt float NULL,
    Status nvarchar(20) NULL,
    TDSAmt float NULL,
    TdsOnNetAmt nvarchar(100) NULL,
    TFCGstAmt float NULL,
    TFIGstAmt float NULL,
    TFSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    eInvoiceImg image NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcRtnDet')
CREATE TABLE PurcRtnDet (
    PurcRtnDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AddAmt float NULL,
    AddPer float NULL,
    Amt float NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    ExpDt nvarchar(100) NULL,
    FAmt float NULL,
    FBox float NULL,
    FCase float NULL,
    FPcs float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    IsRSP nvarchar(10) NULL,
    ItemId int NULL,
    LotId int NULL,
    Mrp float NULL,
    MstRate float NULL,
    NetPcs float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PurcRtnId int NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    SubString nvarchar(500) NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFPcs float NULL,
    TotGstGAmt float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    ItemSubGrpId int NULL,
    PRate float NULL,
    PTR float NULL,
    PTS float NULL,
    AdjAmt float NULL,
    FCGstAmt float NULL,
    FCGstPer float NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FIGstPer float NULL,
    FNetPcs float NULL,
    FSGstAmt float NULL,
    FSGstPer float NULL,
    PkgDt nvarchar(100) NULL,
    Type nvarchar(50) NULL,
    RateAppOnField nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcRtnSubDet')
CREATE TABLE PurcRtnSubDet (
    PurcRtnSubDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProdNo nvarchar(100) NULL,
    PurcRtnDetId int NULL,
    PurcSubDetId int NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'PurcRtnSubDet' AND COLUMN_NAME = 'EngineNo')
ALTER TABLE PurcRtnSubDet ADD Remarks nvarchar(500) NULL, EngineNo nvarchar(100) NULL, ChasisNo nvarchar(100) NULL, Colour nvarchar(100) NULL, KeyNo nvarchar(100) NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PurcRtnAdjDet')
CREATE TABLE PurcRtnAdjDet (
    PurcRtnAdjDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AdjAmt float NULL,
    AdjBillId int NULL,
    PurcId int NULL,
    PurcRtnId int NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleInqMst')
CREATE TABLE SaleInqMst (
    SaleInqId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    Code nvarchar(20) NULL,
    Entry nvarchar(20) NULL,
    LrNo nvarchar(50) NULL,
    OrdChr nvarchar(20) NULL,
    OrdDt datetime NULL,
    OrdNo int NULL,
    BookId int NULL,
    BranchId int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    LocalOgs nvarchar(20) NULL,
    OrdNoStr nvarchar(500) NULL,
    TCGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtBy int NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL,
    TransportId int NULL,
    CurrencyRate float NULL,
    HasteId int NULL,
    LrDt datetime NULL,
    PtyRefNo nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    StationId int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleInqDet')
CREATE TABLE SaleInqDet (
    SaleInqDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SaleInqId int NULL,
    ItemId int NULL,
    Amount float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    ItemSubGrpId int NULL,
    PackPer float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    RateAppOnField nvarchar(50) NULL,
    Mrp float NULL,
    MstRate float NULL,
    Pcs float NULL,
    Box float NULL,
    PCase float NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleOrdMst')
CREATE TABLE SaleOrdMst (
    SaleOrdId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    BookId int NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    Entry nvarchar(20) NULL,
    HasteId int NULL,
    LocalOgs nvarchar(20) NULL,
    LrDt datetime NULL,
    LrNo nvarchar(50) NULL,
    OrdChr nvarchar(20) NULL,
    OrdDt datetime NULL,
    OrdNo int NULL,
    OrdNoStr nvarchar(500) NULL,
    PtyRefNo nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    StationId int NULL,
    TransportId int NULL,
    BranchId int NULL,
    TCGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleOrdDet')
CREATE TABLE SaleOrdDet (
    SaleOrdDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amount float NULL,
    Box float NULL,
    CGstPer float NULL,
    DispDate datetime NULL,
    FBox float NULL,
    FCase float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    IGstPer float NULL,
    ItemId int NULL,
    LotId int NULL,
    Mrp float NULL,
    MstRate float NULL,
    NetPcs float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    SaleOrdId int NULL,
    SGstPer float NULL,
    SrNo int NULL,
    Status nvarchar(20) NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    CGstAmt float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    ItemSubGrpId int NULL,
    SGstAmt float NULL,
    RateAppOnField nvarchar(50) NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleChlnMst')
CREATE TABLE SaleChlnMst (
    SaleChlnId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    Add1 nvarchar(200) NULL,
    Add2 nvarchar(200) NULL,
    Add3 nvarchar(200) NULL,
    AddAmt float NULL,
    AddPer float NULL,
    AgentId int NULL,
    BookId int NULL,
    CadNo nvarchar(50) NULL,
    ChlChr nvarchar(20) NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    ChlTime datetime NULL,
    CityID int NULL,
    Code nvarchar(20) NULL,
    ContactNo nvarchar(50) NULL,
    ContainerNo nvarchar(50) NULL,
    ContainerSealNo nvarchar(50) NULL,
    CrtBy int NULL,
    CstAmt float NULL,
    CstPer float NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    DAccId int NULL,
    DAdd1 nvarchar(200) NULL,
    DAdd2 nvarchar(200) NULL,
    DAdd3 nvarchar(200) NULL,
    DCityID int NULL,
    DContactNo nvarchar(50) NULL,
    DeliveryAt nvarchar(200) NULL,
    DHasteId int NULL,
    Dimension nvarchar(100) NULL,
    DoorDelivery float NULL,
    DPinCode nvarchar(20) NULL,
    DriverId int NULL,
    DTinNo nvarchar(100) NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    Entry nvarchar(20) NULL,
    ERIRNo nvarchar(100) NULL,
    fromAcc nvarchar(100) NULL,
    HasteId int NULL,
    HireRate float NULL,
    InsCompId int NULL,
    InvNo nvarchar(50) NULL,
    ItemId int NULL,
    LessAmt float NULL,
    LessPer float NULL,
    LocalCollection float NULL,
    LocalOgs nvarchar(20) NULL,
    LrDt datetime NULL,
    LRLoadId int NULL,
    LrNo nvarchar(50) NULL,
    LRUnLoadId int NULL,
    Mode nvarchar(20) NULL,
    NetAmt float NULL,
    OHasteId int NULL,
    OrderNo nvarchar(50) NULL,
    OwnerRisk nvarchar(10) NULL,
    PaybleAmt float NULL,
    Pcs float NULL,
    PinCode nvarchar(20) NULL,
    PrefixId int NULL,
    Qty float NULL,
    RAmt float NULL,
    RdUrd nvarchar(10) NULL,
    Remark nvarchar(500) NULL,
    Remarks nvarchar(500) NULL,
    SaleOrdDetId int NULL,
    StationId int NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TDSAmt float NULL,
    TDSPer float NULL,
    TGAmt float NULL,
    TinNo nvarchar(100) NULL,
    ToAcc nvarchar(100) NULL,
    TotAddAmt float NULL,
    TotChargedWt float NULL,
    TotHamali float NULL,
    TotLessAmt float NULL,
    TotLRCharge float NULL,
    TotNetAmt float NULL,
    TotNetWt float NULL,
    TotNoOfPack int NULL,
    TotOtherCharge float NULL,
    TotServiceTaxAmt float NULL,
    TransportId int NULL,
    TStationId int NULL,
    TVatAmt float NULL,
    UnitId int NULL,
    VehicleId int NULL,
    Wt float NULL,
    BranchId int NULL,
    FromOrdChl nvarchar(20) NULL,
    HireAmt float NULL,
    TCGstAmt float NULL,
    TFCGstAmt float NULL,
    TFIGstAmt float NULL,
    TFSGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleChlnDet')
CREATE TABLE SaleChlnDet (
    SaleChlnDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amt float NULL,
    BillNoStr nvarchar(500) NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    ExpDt nvarchar(100) NULL,
    FBox float NULL,
    FCase float NULL,
    FCGstAmt float NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    FSGstAmt float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    ItemId int NULL,
    ItemSubGrpId int NULL,
    LotId int NULL,
    Mrp float NULL,
    MstRate float NULL,
    NetPcs float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PkgDt nvarchar(100) NULL,
    PRate float NULL,
    PTR float NULL,
    PTS float NULL,
    PurcChlnDetId int NULL,
    Qty float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    SaleChlnId int NULL,
    SaleOrdDetId int NULL,
    ScreenId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    SubString nvarchar(500) NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    Weight float NULL,
    ScmDFDate datetime NULL,
    ScmDiscAmt float NULL,
    ScmDiscPer float NULL,
    ScmDTDate datetime NULL,
    ScmFDate datetime NULL,
    ScmFreePcs float NULL,
    ScmOnSalePcs float NULL,
    ScmTDate datetime NULL,
    FCGstPer float NULL,
    FIGstPer float NULL,
    FSGstPer float NULL,
    ItemGrpId int NULL,
    SchemeItemDetId int NULL,
    Type nvarchar(50) NULL,
    RateAppOnField nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleChlnSubDet')
CREATE TABLE SaleChlnSubDet (
    SaleChlnSubDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProdNo nvarchar(100) NULL,
    PurcChlnSubDetId int NULL,
    SrNo int NULL,
    SaleChlnDetId int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'SaleChlnSubDet' AND COLUMN_NAME = 'EngineNo')
ALTER TABLE SaleChlnSubDet ADD Remarks nvarchar(500) NULL, EngineNo nvarchar(100) NULL, ChasisNo nvarchar(100) NULL, Colour nvarchar(100) NULL, KeyNo nvarchar(100) NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleMst')
CREATE TABLE SaleMst (
    SaleId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AddAmt float NULL,
    AddPer float NULL,
    AgentId int NULL,
    AreaId int NULL,
    BillNoStr nvarchar(500) NULL,
    BlockNo nvarchar(200) NULL,
    BookId int NULL,
    BranchId int NULL,
    Cess0Amt float NULL,
    Cess12Amt float NULL,
    Cess4Amt float NULL,
    ChlDt datetime NULL,
    ChlNo nvarchar(50) NULL,
    CityId int NULL,
    Code nvarchar(20) NULL,
    ContainerNo nvarchar(50) NULL,
    ContainerSealNo nvarchar(50) NULL,
    CrtBy int NULL,
    CstAmt float NULL,
    CstPer float NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    DAccId int NULL,
    DelvLoadNo int NULL,
    DoorDelivery float NULL,
    DriverId int NULL,
    DueDate datetime NULL,
    DueDays int NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    EDate datetime NULL,
    eInvoiceAckDt datetime NULL,
    eInvoiceAckNo nvarchar(50) NULL,
    eInvoiceIrn nvarchar(100) NULL,
    Entry nvarchar(20) NULL,
    FAccId int NULL,
    FinalAmt float NULL,
    gAmt0 float NULL,
    gAmt12 float NULL,
    gAmt4 float NULL,
    GrSrNo nvarchar(50) NULL,
    HasteId int NULL,
    InvChr nvarchar(20) NULL,
    InvDt datetime NULL,
    InvNo int NULL,
    InvTime datetime NULL,
    IsRcm nvarchar(10) NULL,
    LandMark nvarchar(200) NULL,
    LessAmt float NULL,
    LessPer float NULL,
    LocalOgs nvarchar(20) NULL,
    LrDt datetime NULL,
    LrNo nvarchar(50) NULL,
    MobNo nvarchar(50) NULL,
    Mode nvarchar(20) NULL,
    NetAmt float NULL,
    OrdDt datetime NULL,
    OrdNo nvarchar(50) NULL,
    RdUrd nvarchar(10) NULL,
    RefName nvarchar(100) NULL,
    Remarks nvarchar(500) NULL,
    RndOffAmt float NULL,
    SaleChlnId int NULL,
    SDate datetime NULL,
    SerialNo int NULL,
    Status nvarchar(20) NULL,
    Street nvarchar(200) NULL,
    TableId int NULL,
    TAddAmt float NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TCGstAmt float NULL,
    TCSAmt float NULL,
    TCSPer float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TFCGstAmt float NULL,
    TFIGstAmt float NULL,
    TFSGstAmt float NULL,
    TGAmt float NULL,
    TIGstAmt float NULL,
    TransportId int NULL,
    TSGstAmt float NULL,
    TVatAmt float NULL,
    Vat0Amt float NULL,
    Vat12Amt float NULL,
    Vat4Amt float NULL,
    VehicleId int NULL,
    Wt float NULL,
    IsPrint nvarchar(10) NULL,
    IssDt datetime NULL,
    ItemGrpId int NULL,
    ItemId int NULL,
    SaleServiceId nvarchar(100) NULL,
    AdLsFld1AcId int NULL,
    AdLsFld1Amt float NULL,
    AdLsFld1Caption nvarchar(100) NULL,
    AdLsFld1Formula nvarchar(500) NULL,
    AdLsFld1Perc float NULL,
    AdLsFld1Sign nvarchar(5) NULL,
    AdLsFld2AcId int NULL,
    AdLsFld2Amt float NULL,
    AdLsFld2Caption nvarchar(100) NULL,
    AdLsFld2Formula nvarchar(500) NULL,
    AdLsFld2Perc float NULL,
    AdLsFld2Sign nvarchar(5) NULL,
    AdLsFld3AcId int NULL,
    AdLsFld3Amt float NULL,
    AdLsFld3Caption nvarchar(100) NULL,
    AdLsFld3Formula nvarchar(500) NULL,
    AdLsFld3Perc float NULL,
    AdLsFld3Sign nvarchar(5) NULL,
    AdLsFld4AcId int NULL,
    AdLsFld4Amt float NULL,
    AdLsFld4Caption nvarchar(100) NULL,
    AdLsFld4Formula nvarchar(500) NULL,
    AdLsFld4Perc float NULL,
    AdLsFld4Sign nvarchar(5) NULL,
    AdLsFld5AcId int NULL,
    AdLsFld5Amt float NULL,
    AdLsFld5Caption nvarchar(100) NULL,
    AdLsFld5Formula nvarchar(500) NULL,
    AdLsFld5Perc float NULL,
    AdLsFld5Sign nvarchar(5) NULL,
    AdLsFld6AcId int NULL,
    AdLsFld6Amt float NULL,
    AdLsFld6Caption nvarchar(100) NULL,
    AdLsFld6Formula nvarchar(500) NULL,
    AdLsFld6Perc float NULL,
    AdLsFld6Sign nvarchar(5) NULL,
    AdLsFld7AcId int NULL,
    AdLsFld7Amt float NULL,
    AdLsFld7Caption nvarchar(100) NULL,
    AdLsFld7Formula nvarchar(500) NULL,
    AdLsFld7Perc float NULL,
    AdLsFld7Sign nvarchar(5) NULL,
    AdLsFld8AcId int NULL,
    AdLsFld8Amt float NULL,
    AdLsFld8Caption nvarchar(100) NULL,
    AdLsFld8Formula nvarchar(500) NULL,
    AdLsFld8Perc float NULL,
    AdLsFld8Sign nvarchar(5) NULL,
    AdLsFld9AcId int NULL,
    AdLsFld9Amt float NULL,
    AdLsFld9Caption nvarchar(100) NULL,
    AdLsFld9Formula nvarchar(500) NULL,
    AdLsFld9Perc float NULL,
    AdLsFld9Sign nvarchar(5) NULL,
    CGst0Amt float NULL,
    CGst12Amt float NULL,
    CGst18Amt float NULL,
    CGst1_5Amt float NULL,
    CGst28Amt float NULL,
    CGst3Amt float NULL,
    CGst40Amt float NULL,
    CGst5Amt float NULL,
    CreditAccId int NULL,
    FromOrdChl nvarchar(20) NULL,
    gAmt18 float NULL,
    gAmt28 float NULL,
    gAmt40 float NULL,
    gAmt5 float NULL,
    IGst0Amt float NULL,
    IGst12Amt float NULL,
    IGst18Amt float NULL,
    IGst1_5Amt float NULL,
    IGst28Amt float NULL,
    IGst3Amt float NULL,
    IGst40Amt float NULL,
    IGst5Amt float NULL,
    RndOff float NULL,
    SGst0Amt float NULL,
    SGst12Amt float NULL,
    SGst18Amt float NULL,
    SGst1_5Amt float NULL,
    SGst28Amt float NULL,
    SGst3Amt float NULL,
    SGst40Amt float NULL,
    SGst5Amt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    ReturnAmt float NULL,
    eInvoiceImg image NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleDet')
CREATE TABLE SaleDet (
    SaleDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AddAmt float NULL,
    AddPer float NULL,
    Amt float NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    ChlChr nvarchar(20) NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    CityId int NULL,
    DAccId int NULL,
    Days int NULL,
    DCityId int NULL,
    DeliveryAt nvarchar(200) NULL,
    DHasteId int NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    EstimateSaleDetId int NULL,
    ExpDt nvarchar(100) NULL,
    FBox float NULL,
    FCase float NULL,
    FCGstAmt float NULL,
    FDate datetime NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    FSGstAmt float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    HasteId int NULL,
    HireAmt float NULL,
    HireRate float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    IsRSP nvarchar(10) NULL,
    ItemId int NULL,
    ItemSubGrpId int NULL,
    LocalOgs nvarchar(20) NULL,
    LotId int NULL,
    LrNo nvarchar(50) NULL,
    Mrp float NULL,
    MstRate float NULL,
    NetPcs float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    oHasteId int NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PkgDt nvarchar(100) NULL,
    PRate float NULL,
    PrefixId int NULL,
    PTR float NULL,
    PTS float NULL,
    PurcChlnDetId int NULL,
    PurcChlnId int NULL,
    PurcSubDetId int NULL,
    Qty float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    RcvdDetId int NULL,
    Remarks nvarchar(500) NULL,
    SaleChlnDetId int NULL,
    SaleChlnId int NULL,
    SaleId int NULL,
    SaleOrdDetId int NULL,
    ScmFDate datetime NULL,
    ScreenId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    SubString nvarchar(500) NULL,
    TDate datetime NULL,
    TDisc1Amt float NULL,
    TDiscAmt float NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    TotQty float NULL,
    TotWt float NULL,
    TVatAmt float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    VehicleId int NULL,
    Weight float NULL,
    Wt float NULL,
    FAmt float NULL,
    GRate float NULL,
    RateAppOnField nvarchar(50) NULL,
    ScmDFDate datetime NULL,
    ScmDiscAmt float NULL,
    ScmDiscPer float NULL,
    ScmDTDate datetime NULL,
    ScmFreePcs float NULL,
    ScmOnSalePcs float NULL,
    ScmTDate datetime NULL,
    FCGstPer float NULL,
    FIGstPer float NULL,
    FSGstPer float NULL,
    ItemGrpId int NULL,
    SchemeItemDetId int NULL,
    Type nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleSubDet')
CREATE TABLE SaleSubDet (
    SaleSubDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChasisNo nvarchar(100) NULL,
    Colour nvarchar(100) NULL,
    EngineNo nvarchar(100) NULL,
    KeyNo nvarchar(100) NULL,
    ProdNo nvarchar(100) NULL,
    PurcChlnSubDetId int NULL,
    PurcSubDetId int NULL,
    Remarks nvarchar(500) NULL,
    SaleDetId int NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleRtnMst')
CREATE TABLE SaleRtnMst (
    SaleRtnId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AdjBills nvarchar(max) NULL,
    AgentId int NULL,
    BookId int NULL,
    BranchId int NULL,
    Cess0Amt float NULL,
    Cess12Amt float NULL,
    Cess4Amt float NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    DocDt datetime NULL,
    DocNo nvarchar(50) NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    eInvoiceAckDt datetime NULL,
    eInvoiceAckNo nvarchar(50) NULL,
    eInvoiceIrn nvarchar(100) NULL,
    Entry nvarchar(20) NULL,
    EntryFor nvarchar(20) NULL,
    FinalAmt float NULL,
    FromOrdChl nvarchar(20) NULL,
    gAmt0 float NULL,
    gAmt12 float NULL,
    gAmt4 float NULL,
    LocalOgs nvarchar(20) NULL,
    LrDt datetime NULL,
    LrNo nvarchar(50) NULL,
    Mode nvarchar(20) NULL,
    NetAmt float NULL,
    Remarks nvarchar(500) NULL,
    RndOffAmt float NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TCSAmt float NULL,
    TCSPer float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TGAmt float NULL,
    TransportId int NULL,
    TVatAmt float NULL,
    Vat0Amt float NULL,
    Vat12Amt float NULL,
    Vat4Amt float NULL,
    PaybleAmt float NULL,
    AdLsFld1AcId int NULL,
    AdLsFld1Amt float NULL,
    AdLsFld1Caption nvarchar(100) NULL,
    AdLsFld1Formula nvarchar(500) NULL,
    AdLsFld1Perc float NULL,
    AdLsFld1Sign nvarchar(5) NULL,
    AdLsFld2AcId int NULL,
    AdLsFld2Amt float NULL,
    AdLsFld2Caption nvarchar(100) NULL,
    AdLsFld2Formula nvarchar(500) NULL,
    AdLsFld2Perc float NULL,
    AdLsFld2Sign nvarchar(5) NULL,
    AdLsFld3AcId int NULL,
    AdLsFld3Amt float NULL,
    AdLsFld3Caption nvarchar(100) NULL,
    AdLsFld3Formula nvarchar(500) NULL,
    AdLsFld3Perc float NULL,
    AdLsFld3Sign nvarchar(5) NULL,
    AdLsFld4AcId int NULL,
    AdLsFld4Amt float NULL,
    AdLsFld4Caption nvarchar(100) NULL,
    AdLsFld4Formula nvarchar(500) NULL,
    AdLsFld4Perc float NULL,
    AdLsFld4Sign nvarchar(5) NULL,
    AdLsFld5AcId int NULL,
    AdLsFld5Amt float NULL,
    AdLsFld5Caption nvarchar(100) NULL,
    AdLsFld5Formula nvarchar(500) NULL,
    AdLsFld5Perc float NULL,
    AdLsFld5Sign nvarchar(5) NULL,
    AdLsFld6AcId int NULL,
    AdLsFld6Amt float NULL,
    AdLsFld6Caption nvarchar(100) NULL,
    AdLsFld6Formula nvarchar(500) NULL,
    AdLsFld6Perc float NULL,
    AdLsFld6Sign nvarchar(5) NULL,
    AdLsFld7AcId int NULL,
    AdLsFld7Amt float NULL,
    AdLsFld7Caption nvarchar(100) NULL,
    AdLsFld7Formula nvarchar(500) NULL,
    AdLsFld7Perc float NULL,
    AdLsFld7Sign nvarchar(5) NULL,
    AdLsFld8AcId int NULL,
    AdLsFld8Amt float NULL,
    AdLsFld8Caption nvarchar(100) NULL,
    AdLsFld8Formula nvarchar(500) NULL,
    AdLsFld8Perc float NULL,
    AdLsFld8Sign nvarchar(5) NULL,
    AdLsFld9AcId int NULL,
    AdLsFld9Amt float NULL,
    AdLsFld9Caption nvarchar(100) NULL,
    AdLsFld9Formula nvarchar(500) NULL,
    AdLsFld9Perc float NULL,
    AdLsFld9Sign nvarchar(5) NULL,
    CGst0Amt float NULL,
    CGst12Amt float NULL,
    CGst18Amt float NULL,
    CGst1_5Amt float NULL,
    CGst28Amt float NULL,
    CGst3Amt float NULL,
    CGst40Amt float NULL,
    CGst5Amt float NULL,
    gAmt18 float NULL,
    gAmt28 float NULL,
    gAmt40 float NULL,
    gAmt5 float NULL,
    IGst0Amt float NULL,
    IGst12Amt float NULL,
    IGst18Amt float NULL,
    IGst1_5Amt float NULL,
    IGst28Amt float NULL,
    IGst3Amt float NULL,
    IGst40Amt float NULL,
    IGst5Amt float NULL,
    IsRcm nvarchar(10) NULL,
    SGst0Amt float NULL,
    SGst12Amt float NULL,
    SGst18Amt float NULL,
    SGst1_5Amt float NULL,
    SGst28Amt float NULL,
    SGst3Amt float NULL,
    SGst40Amt float NULL,
    SGst5Amt float NULL,
    Status nvarchar(20) NULL,
    TCGstAmt float NULL,
    TDSAmt float NULL,
    TdsOnNetAmt nvarchar(100) NULL,
    TFCGstAmt float NULL,
    TFIGstAmt float NULL,
    TFSGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    eInvoiceImg image NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleRtnDet')
CREATE TABLE SaleRtnDet (
    SaleRtnDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AddAmt float NULL,
    AddPer float NULL,
    Amt float NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    ExpDt nvarchar(100) NULL,
    FBox float NULL,
    FCase float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    IsRSP nvarchar(10) NULL,
    ItemId int NULL,
    LotId int NULL,
    Mrp float NULL,
    MstRate float NULL,
    NetPcs float NULL,
    NMrp float NULL,
    NMrpPer float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    PkgDt nvarchar(100) NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    Remarks nvarchar(500) NULL,
    SaleRtnId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    SubString nvarchar(500) NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotGstGAmt float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    FAmt float NULL,
    FCGstAmt float NULL,
    FIGstAmt float NULL,
    FSGstAmt float NULL,
    ItemSubGrpId int NULL,
    PMrp float NULL,
    PRate float NULL,
    PTR float NULL,
    PTS float NULL,
    RateAppOnField nvarchar(50) NULL,
    AdjAmt float NULL,
    FCGstPer float NULL,
    FGstGAmt float NULL,
    FIGstPer float NULL,
    FSGstPer float NULL,
    PSaleRate float NULL,
    Type nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleRtnSubDet')
CREATE TABLE SaleRtnSubDet (
    SaleRtnSubDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProdNo nvarchar(100) NULL,
    SaleRtnDetId int NULL,
    SaleSubDetId int NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'SaleRtnSubDet' AND COLUMN_NAME = 'EngineNo')
ALTER TABLE SaleRtnSubDet ADD Remarks nvarchar(500) NULL, EngineNo nvarchar(100) NULL, ChasisNo nvarchar(100) NULL, Colour nvarchar(100) NULL, KeyNo nvarchar(100) NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleRtnAdjDet')
CREATE TABLE SaleRtnAdjDet (
    SaleRtnAdjDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AdjAmt float NULL,
    AdjBillId int NULL,
    SaleId int NULL,
    SaleRtnId int NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleMst_EInvDel')
CREATE TABLE SaleMst_EInvDel (
    EInvDelId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SaleId int NULL,
    InvChr nvarchar(20) NULL,
    InvNo int NULL,
    InvDt datetime NULL,
    eInvoiceAckNo nvarchar(50) NULL,
    eInvoiceAckDt datetime NULL,
    eInvoiceIrn nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleRtnMst_EInvDel')
CREATE TABLE SaleRtnMst_EInvDel (
    EInvDelId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SaleRtnId int NULL,
    SerialNo int NULL,
    SerialDt datetime NULL,
    eInvoiceAckNo nvarchar(50) NULL,
    eInvoiceAckDt datetime NULL,
    eInvoiceIrn nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SaleDet_DelRec')
CREATE TABLE SaleDet_DelRec (
    DelRecId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    AreaId int NULL,
    BookId int NULL,
    Box float NULL,
    CityId int NULL,
    InvChr nvarchar(20) NULL,
    InvDt datetime NULL,
    InvNo int NULL,
    InvNoChr nvarchar(50) NULL,
    ItemGrpId int NULL,
    ItemId int NULL,
    LotId int NULL,
    NetPcs float NULL,
    PCase float NULL,
    Pcs float NULL,
    SaleDetId int NULL,
    SaleId int NULL,
    SrNo int NULL,
    VehicleId int NULL,
    CurrUserName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IssueMst')
CREATE TABLE IssueMst (
    IssueId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    BookId int NULL,
    BranchId int NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    DriverId int NULL,
    Entry nvarchar(20) NULL,
    LrDt datetime NULL,
    LrNo nvarchar(50) NULL,
    NetAmt float NULL,
    Remarks nvarchar(500) NULL,
    SerialChr nvarchar(20) NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TGAmt float NULL,
    ToBranchId int NULL,
    TransportId int NULL,
    TVatAmt float NULL,
    VehicleId int NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IssueDet')
CREATE TABLE IssueDet (
    IssueDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AddAmt float NULL,
    AddPer float NULL,
    Amt float NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    FBox float NULL,
    FCase float NULL,
    FCGstAmt float NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    FSGstAmt float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    IssueId int NULL,
    ItemId int NULL,
    ItemSubGrpId int NULL,
    LotId int NULL,
    NetPcs float NULL,
    PCase float NULL,
    Pcs float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    ScreenId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    ItemGrpId int NULL,
    RateAppOnField nvarchar(50) NULL,
    Mrp float NULL,
    MstRate float NULL,
    SubString nvarchar(500) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RcvdMst')
CREATE TABLE RcvdMst (
    RcvdId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AddAmt float NULL,
    AddPer float NULL,
    AgentId int NULL,
    BookId int NULL,
    ChlChr nvarchar(20) NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    ChlTime datetime NULL,
    Code nvarchar(20) NULL,
    ContainerNo nvarchar(50) NULL,
    ContainerSealNo nvarchar(50) NULL,
    CrtBy int NULL,
    CstAmt float NULL,
    CstPer float NULL,
    CurrencyAmt float NULL,
    CurrencyId int NULL,
    CurrencyRate float NULL,
    DAccId int NULL,
    Dimension nvarchar(100) NULL,
    DriverId int NULL,
    eBillDt datetime NULL,
    eBillNo nvarchar(50) NULL,
    Entry nvarchar(20) NULL,
    HasteId int NULL,
    LessAmt float NULL,
    LessPer float NULL,
    LocalOgs nvarchar(20) NULL,
    LrDt datetime NULL,
    LrNo nvarchar(50) NULL,
    NetAmt float NULL,
    OrderNo nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    SerialChr nvarchar(20) NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    StationId int NULL,
    TAmt float NULL,
    TaxType nvarchar(50) NULL,
    TCessAmt float NULL,
    TDisc1Amt float NULL,
    TDisc2Amt float NULL,
    TDiscAmt float NULL,
    TGAmt float NULL,
    TransportId int NULL,
    TStationId int NULL,
    TVatAmt float NULL,
    VehicleId int NULL,
    BranchId int NULL,
    TCGstAmt float NULL,
    TIGstAmt float NULL,
    TSGstAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RcvdDet')
CREATE TABLE RcvdDet (
    RcvdDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amt float NULL,
    BillNoStr nvarchar(500) NULL,
    Box float NULL,
    CessAmt float NULL,
    CessPer float NULL,
    CGstAmt float NULL,
    CGstPer float NULL,
    Disc1Amt float NULL,
    Disc1Per float NULL,
    Disc2Amt float NULL,
    Disc2Per float NULL,
    DiscAmt float NULL,
    DiscPer float NULL,
    ExpDt nvarchar(100) NULL,
    FBox float NULL,
    FCase float NULL,
    FCGstAmt float NULL,
    FGstGAmt float NULL,
    FIGstAmt float NULL,
    FNetPcs float NULL,
    FPcs float NULL,
    FSGstAmt float NULL,
    GAmt float NULL,
    GstGAmt float NULL,
    IGstAmt float NULL,
    IGstPer float NULL,
    IssueDetId int NULL,
    ItemId int NULL,
    LotId int NULL,
    Mrp float NULL,
    MstRate float NULL,
    NetPcs float NULL,
    PackPer float NULL,
    PCase float NULL,
    Pcs float NULL,
    Rate float NULL,
    RateApp nvarchar(50) NULL,
    RatePerUnit float NULL,
    RcvdId int NULL,
    Remarks nvarchar(500) NULL,
    ScreenId int NULL,
    SGstAmt float NULL,
    SGstPer float NULL,
    SrNo int NULL,
    SubString nvarchar(500) NULL,
    TotAmt float NULL,
    TotBox float NULL,
    TotFBox float NULL,
    TotFCase float NULL,
    TotFNetPcs float NULL,
    TotFPcs float NULL,
    TotNetPcs float NULL,
    TotPCase float NULL,
    TotPcs float NULL,
    VatAmt float NULL,
    VatGAmt float NULL,
    VatPer float NULL,
    ItemSubGrpId int NULL,
    ItemGrpId int NULL,
    RateAppOnField nvarchar(50) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdMst')
CREATE TABLE ProdMst (
    ProdId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BatchNo nvarchar(50) NULL,
    Code nvarchar(20) NULL,
    Entry nvarchar(20) NULL,
    IsPrint nvarchar(10) NULL,
    ItemGrpId int NULL,
    ItemId int NULL,
    LotNo nvarchar(50) NULL,
    NetQty float NULL,
    Remarks nvarchar(500) NULL,
    SerialDt datetime NULL,
    SerialNo int NULL,
    BranchId int NULL,
    CrtBy int NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdDet')
CREATE TABLE ProdDet (
    ProdDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ItemId int NULL,
    ProdId int NULL,
    Qty float NULL,
    ScreenId int NULL,
    TotQty float NULL,
    ProdPer float NULL,
    SrNo int NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LRLoadMst')
CREATE TABLE LRLoadMst (
    LRLoadId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccId int NULL,
    AgentId int NULL,
    AreaId int NULL,
    BalAmt float NULL,
    ChlChr nvarchar(20) NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    CityId int NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    DriverId int NULL,
    EndDate datetime NULL,
    Entry nvarchar(20) NULL,
    GrossAmt float NULL,
    HasteId int NULL,
    HireAmt float NULL,
    InsBalAmt float NULL,
    InsCompId int NULL,
    LessAmt float NULL,
    LessPer float NULL,
    MonthName nvarchar(20) NULL,
    Remarks nvarchar(500) NULL,
    StartDate datetime NULL,
    THasteId int NULL,
    TransportId int NULL,
    VehicleId int NULL,
    AdLsFld1AcId int NULL,
    AdLsFld1Amt float NULL,
    AdLsFld1Caption nvarchar(100) NULL,
    AdLsFld1Formula nvarchar(500) NULL,
    AdLsFld1Perc float NULL,
    AdLsFld1Sign nvarchar(5) NULL,
    AdLsFld2AcId int NULL,
    AdLsFld2Amt float NULL,
    AdLsFld2Caption nvarchar(100) NULL,
    AdLsFld2Formula nvarchar(500) NULL,
    AdLsFld2Perc float NULL,
    AdLsFld2Sign nvarchar(5) NULL,
    AdLsFld3AcId int NULL,
    AdLsFld3Amt float NULL,
    AdLsFld3Caption nvarchar(100) NULL,
    AdLsFld3Formula nvarchar(500) NULL,
    AdLsFld3Perc float NULL,
    AdLsFld3Sign nvarchar(5) NULL,
    AdLsFld4AcId int NULL,
    AdLsFld4Amt float NULL,
    AdLsFld4Caption nvarchar(100) NULL,
    AdLsFld4Formula nvarchar(500) NULL,
    AdLsFld4Perc float NULL,
    AdLsFld4Sign nvarchar(5) NULL,
    AdLsFld5AcId int NULL,
    AdLsFld5Amt float NULL,
    AdLsFld5Caption nvarchar(100) NULL,
    AdLsFld5Formula nvarchar(500) NULL,
    AdLsFld5Perc float NULL,
    AdLsFld5Sign nvarchar(5) NULL,
    AdLsFld6AcId int NULL,
    AdLsFld6Amt float NULL,
    AdLsFld6Caption nvarchar(100) NULL,
    AdLsFld6Formula nvarchar(500) NULL,
    AdLsFld6Perc float NULL,
    AdLsFld6Sign nvarchar(5) NULL,
    AdLsFld7AcId int NULL,
    AdLsFld7Amt float NULL,
    AdLsFld7Caption nvarchar(100) NULL,
    AdLsFld7Formula nvarchar(500) NULL,
    AdLsFld7Perc float NULL,
    AdLsFld7Sign nvarchar(5) NULL,
    AdLsFld8AcId int NULL,
    AdLsFld8Amt float NULL,
    AdLsFld8Caption nvarchar(100) NULL,
    AdLsFld8Formula nvarchar(500) NULL,
    AdLsFld8Perc float NULL,
    AdLsFld8Sign nvarchar(5) NULL,
    AdLsFld9AcId int NULL,
    AdLsFld9Amt float NULL,
    AdLsFld9Caption nvarchar(100) NULL,
    AdLsFld9Formula nvarchar(500) NULL,
    AdLsFld9Perc float NULL,
    AdLsFld9Sign nvarchar(5) NULL,
    Amount float NULL,
    NetAmt float NULL,
    PaybleAmt float NULL,
    PolicyName nvarchar(100) NULL,
    PolicyNo nvarchar(50) NULL,
    TDSAmt float NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    BranchId int NULL,
    IsPrint nvarchar(10) NULL,
    FromChl nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'LRLoadMst' AND COLUMN_NAME = 'BookId')
ALTER TABLE LRLoadMst ADD BookId int NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'LRLoadMst' AND COLUMN_NAME = 'TDSPer')
ALTER TABLE LRLoadMst ADD TDSPer float NULL

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LRLoadDet')
CREATE TABLE LRLoadDet (
    LRLoadDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SaleChlnId int NULL,
    AccName nvarchar(100) NULL,
    Amt float NULL,
    BookName nvarchar(100) NULL,
    ChlInvNo nvarchar(50) NULL,
    CityName nvarchar(100) NULL,
    DedBillAmt float NULL,
    FinalAmt float NULL,
    InvChr nvarchar(20) NULL,
    InvDt datetime NULL,
    InvNo int NULL,
    LrDt datetime NULL,
    LRLoadId int NULL,
    LrNo nvarchar(50) NULL,
    SaleId int NULL,
    StateName nvarchar(100) NULL,
    TGAmt float NULL,
    TPbox float NULL,
    TPcase float NULL,
    TPcs float NULL,
    TransportName nvarchar(100) NULL,
    VehicleNumber nvarchar(50) NULL,
    SrNo int NULL,
    ItemId int NULL,
    PrefixId int NULL,
    UnitId int NULL,
    VehicleId int NULL,
    DriverName nvarchar(100) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LRUnLoadMst')
CREATE TABLE LRUnLoadMst (
    LRUnLoadId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ChlChr nvarchar(20) NULL,
    ChlDt datetime NULL,
    ChlNo int NULL,
    Code nvarchar(20) NULL,
    CrtBy int NULL,
    DriverId int NULL,
    Entry nvarchar(20) NULL,
    HasteId int NULL,
    THasteId int NULL,
    VehicleId int NULL,
    CrtDate datetime NULL,
    MdfBy int NULL,
    MdfDate datetime NULL,
    BranchId int NULL,
    IsPrint nvarchar(10) NULL
)

GO

IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LRUnLoadDet')
CREATE TABLE LRUnLoadDet (
    LRUnLoadDetId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LRUnLoadId int NULL,
    SaleChlnId int NULL,
    ItemId int NULL,
    Remarks float NULL,
    SrNo int NULL,
    UnitId int NULL
)

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'View_ItemStockSumm')
DROP VIEW View_ItemStockSumm

GO

CREATE VIEW View_ItemStockSumm AS
SELECT PurcDet.ItemId, PurcDet.ItemSubGrpId, PurcDet.LotId, isnull(BookMst.AccName,'') BookName,
    isnull(PurcDet.Pcs,0) PPcs, isnull(PurcDet.FPcs,0) PFPcs, isnull(PurcDet.Box,0) PBox, isnull(PurcDet.FBox,0) PFBox, isnull(PurcDet.PCase,0) PPCase, isnull(PurcDet.FCase,0) PFCase, isnull(PurcDet.NetPcs,0) PNetPcs, isnull(PurcDet.FNetPcs,0) PFNetPcs,
    0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs,
    0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs,
    0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM PurcDet LEFT JOIN PurcMst ON PurcMst.PurcId = PurcDet.PurcId LEFT JOIN AccMst BookMst ON BookMst.AccId = PurcMst.BookId
UNION ALL
SELECT SaleDet.ItemId, SaleDet.ItemSubGrpId, SaleDet.LotId, isnull(BookMst.AccName,'') BookName,
    0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs,
    isnull(SaleDet.Pcs,0) SPcs, isnull(SaleDet.FPcs,0) SFPcs, isnull(SaleDet.Box,0) SBox, isnull(SaleDet.FBox,0) SFBox, isnull(SaleDet.PCase,0) SPCase, isnull(SaleDet.FCase,0) SFCase, isnull(SaleDet.NetPcs,0) SNetPcs, isnull(SaleDet.FNetPcs,0) SFNetPcs,
    0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs,
    0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM SaleDet LEFT JOIN SaleMst ON SaleMst.SaleId = SaleDet.SaleId LEFT JOIN AccMst BookMst ON BookMst.AccId = SaleMst.BookId
UNION ALL
SELECT SaleRtnDet.ItemId, SaleRtnDet.ItemSubGrpId, SaleRtnDet.LotId, isnull(BookMst.AccName,'') BookName,
    0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs,
    0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs,
    isnull(SaleRtnDet.Pcs,0) SrtnPcs, isnull(SaleRtnDet.FPcs,0) SrtnFPcs, isnull(SaleRtnDet.Box,0) SrtnBox, isnull(SaleRtnDet.FBox,0) SrtnFBox, isnull(SaleRtnDet.PCase,0) SrtnPCase, isnull(SaleRtnDet.FCase,0) SrtnFCase, isnull(SaleRtnDet.NetPcs,0) SrtnNetPcs, isnull(SaleRtnDet.FNetPcs,0) SrtnFNetPcs,
    0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM SaleRtnDet LEFT JOIN SaleRtnMst ON SaleRtnMst.SaleRtnId = SaleRtnDet.SaleRtnId LEFT JOIN AccMst BookMst ON BookMst.AccId = SaleRtnMst.BookId
UNION ALL
SELECT PurcRtnDet.ItemId, PurcRtnDet.ItemSubGrpId, PurcRtnDet.LotId, isnull(BookMst.AccName,'') BookName,
    0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs,
    0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs,
    0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs,
    isnull(PurcRtnDet.Pcs,0) PrtnPcs, isnull(PurcRtnDet.FPcs,0) PrtnFPcs, isnull(PurcRtnDet.Box,0) PrtnBox, isnull(PurcRtnDet.FBox,0) PrtnFBox, isnull(PurcRtnDet.PCase,0) PrtnPCase, isnull(PurcRtnDet.FCase,0) PrtnFCase, isnull(PurcRtnDet.NetPcs,0) PrtnNetPcs, isnull(PurcRtnDet.FNetPcs,0) PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM PurcRtnDet LEFT JOIN PurcRtnMst ON PurcRtnMst.PurcRtnId = PurcRtnDet.PurcRtnId LEFT JOIN AccMst BookMst ON BookMst.AccId = PurcRtnMst.BookId
UNION ALL
SELECT ProdMst.ItemId, 0 ItemSubGrpId, 0 LotId, '' BookName, 0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs, 0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs, 0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs, 0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs, isnull(ProdMst.NetQty,0) ProdPcs, 0.0 ProdConsPcs
FROM ProdMst
UNION ALL
SELECT ProdDet.ItemId, 0 ItemSubGrpId, 0 LotId, '' BookName, 0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs, 0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs, 0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs, 0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs, 0.0 ProdPcs, isnull(ProdDet.Qty,0) ProdConsPcs
FROM ProdDet

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'View_ItemStock')
DROP VIEW View_ItemStock

GO

CREATE VIEW View_ItemStock AS
SELECT PurcDet.ItemId, PurcDet.ItemSubGrpId, PurcDet.LotId, isnull(BookMst.AccName,'') BookName,
    isnull(PurcDet.Pcs,0) PPcs, isnull(PurcDet.FPcs,0) PFPcs, isnull(PurcDet.Box,0) PBox, isnull(PurcDet.FBox,0) PFBox, isnull(PurcDet.PCase,0) PPCase, isnull(PurcDet.FCase,0) PFCase, isnull(PurcDet.NetPcs,0) PNetPcs, isnull(PurcDet.FNetPcs,0) PFNetPcs,
    0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs,
    0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs,
    0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM PurcDet LEFT JOIN PurcMst ON PurcMst.PurcId = PurcDet.PurcId LEFT JOIN AccMst BookMst ON BookMst.AccId = PurcMst.BookId
UNION ALL
SELECT SaleDet.ItemId, SaleDet.ItemSubGrpId, SaleDet.LotId, isnull(BookMst.AccName,'') BookName,
    0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs,
    isnull(SaleDet.Pcs,0) SPcs, isnull(SaleDet.FPcs,0) SFPcs, isnull(SaleDet.Box,0) SBox, isnull(SaleDet.FBox,0) SFBox, isnull(SaleDet.PCase,0) SPCase, isnull(SaleDet.FCase,0) SFCase, isnull(SaleDet.NetPcs,0) SNetPcs, isnull(SaleDet.FNetPcs,0) SFNetPcs,
    0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs,
    0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM SaleDet LEFT JOIN SaleMst ON SaleMst.SaleId = SaleDet.SaleId LEFT JOIN AccMst BookMst ON BookMst.AccId = SaleMst.BookId
UNION ALL
SELECT SaleRtnDet.ItemId, SaleRtnDet.ItemSubGrpId, SaleRtnDet.LotId, isnull(BookMst.AccName,'') BookName,
    0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs,
    0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs,
    isnull(SaleRtnDet.Pcs,0) SrtnPcs, isnull(SaleRtnDet.FPcs,0) SrtnFPcs, isnull(SaleRtnDet.Box,0) SrtnBox, isnull(SaleRtnDet.FBox,0) SrtnFBox, isnull(SaleRtnDet.PCase,0) SrtnPCase, isnull(SaleRtnDet.FCase,0) SrtnFCase, isnull(SaleRtnDet.NetPcs,0) SrtnNetPcs, isnull(SaleRtnDet.FNetPcs,0) SrtnFNetPcs,
    0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM SaleRtnDet LEFT JOIN SaleRtnMst ON SaleRtnMst.SaleRtnId = SaleRtnDet.SaleRtnId LEFT JOIN AccMst BookMst ON BookMst.AccId = SaleRtnMst.BookId
UNION ALL
SELECT PurcRtnDet.ItemId, PurcRtnDet.ItemSubGrpId, PurcRtnDet.LotId, isnull(BookMst.AccName,'') BookName,
    0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs,
    0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs,
    0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs,
    isnull(PurcRtnDet.Pcs,0) PrtnPcs, isnull(PurcRtnDet.FPcs,0) PrtnFPcs, isnull(PurcRtnDet.Box,0) PrtnBox, isnull(PurcRtnDet.FBox,0) PrtnFBox, isnull(PurcRtnDet.PCase,0) PrtnPCase, isnull(PurcRtnDet.FCase,0) PrtnFCase, isnull(PurcRtnDet.NetPcs,0) PrtnNetPcs, isnull(PurcRtnDet.FNetPcs,0) PrtnFNetPcs,
    0.0 ProdPcs, 0.0 ProdConsPcs
FROM PurcRtnDet LEFT JOIN PurcRtnMst ON PurcRtnMst.PurcRtnId = PurcRtnDet.PurcRtnId LEFT JOIN AccMst BookMst ON BookMst.AccId = PurcRtnMst.BookId
UNION ALL
SELECT ProdMst.ItemId, 0 ItemSubGrpId, 0 LotId, '' BookName, 0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs, 0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs, 0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs, 0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs, isnull(ProdMst.NetQty,0) ProdPcs, 0.0 ProdConsPcs
FROM ProdMst
UNION ALL
SELECT ProdDet.ItemId, 0 ItemSubGrpId, 0 LotId, '' BookName, 0.0 PPcs, 0.0 PFPcs, 0.0 PBox, 0.0 PFBox, 0.0 PPCase, 0.0 PFCase, 0.0 PNetPcs, 0.0 PFNetPcs, 0.0 SPcs, 0.0 SFPcs, 0.0 SBox, 0.0 SFBox, 0.0 SPCase, 0.0 SFCase, 0.0 SNetPcs, 0.0 SFNetPcs, 0.0 SrtnPcs, 0.0 SrtnFPcs, 0.0 SrtnBox, 0.0 SrtnFBox, 0.0 SrtnPCase, 0.0 SrtnFCase, 0.0 SrtnNetPcs, 0.0 SrtnFNetPcs, 0.0 PrtnPcs, 0.0 PrtnFPcs, 0.0 PrtnBox, 0.0 PrtnFBox, 0.0 PrtnPCase, 0.0 PrtnFCase, 0.0 PrtnNetPcs, 0.0 PrtnFNetPcs, 0.0 ProdPcs, isnull(ProdDet.Qty,0) ProdConsPcs
FROM ProdDet

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SerialMst')
DROP VIEW SerialMst

GO

CREATE VIEW SerialMst AS
SELECT Entry, Code, BookId, SerialNo FROM PurcMst
UNION ALL
SELECT Entry, Code, BookId, SerialNo FROM PurcChlnMst
UNION ALL
SELECT Entry, Code, BookId, SerialNo FROM PurcRtnMst
UNION ALL
SELECT Entry, Code, BookId, SerialNo FROM SaleMst
UNION ALL
SELECT Entry, Code, BookId, SerialNo FROM SaleRtnMst
UNION ALL
SELECT Entry, Code, BookId, SerialNo FROM IssueMst
UNION ALL
SELECT Entry, Code, BookId, SerialNo FROM RcvdMst

GO
