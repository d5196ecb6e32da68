-- Sample masters for trying the entry screens, whose own master screens are not in this source:
-- account groups and accounts of each kind the screens pick (books, cash, bank, parties, agents),
-- items with their units, groups and tax rates, places, transporters, vehicles and the small lists.
-- Plain inserts, each guarded so that the file can run again. Run it in the common database and
-- in each company database: each insert runs where its tables are (UserMst and InstallMst only
-- in the common database, accounts and items only in a company database, places in both), and
-- the rows land in the same order, so the ids of the masters both databases hold agree.

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CountryMst')
IF NOT EXISTS (SELECT * FROM CountryMst WHERE CountryName = 'INDIA')
INSERT INTO CountryMst (CountryName)
SELECT 'INDIA'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StateMst')
IF NOT EXISTS (SELECT * FROM StateMst WHERE StateName = 'GUJARAT')
INSERT INTO StateMst (StateName)
SELECT 'GUJARAT'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StateMst')
IF NOT EXISTS (SELECT * FROM StateMst WHERE StateName = 'MAHARASHTRA')
INSERT INTO StateMst (StateName)
SELECT 'MAHARASHTRA'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StateMst')
IF NOT EXISTS (SELECT * FROM StateMst WHERE StateName = 'RAJASTHAN')
INSERT INTO StateMst (StateName)
SELECT 'RAJASTHAN'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CityMst')
IF NOT EXISTS (SELECT * FROM CityMst WHERE CityName = 'SURAT')
INSERT INTO CityMst (CityName, Distance)
SELECT 'SURAT', 0

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CityMst')
IF NOT EXISTS (SELECT * FROM CityMst WHERE CityName = 'AHMEDABAD')
INSERT INTO CityMst (CityName, Distance)
SELECT 'AHMEDABAD', 265

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CityMst')
IF NOT EXISTS (SELECT * FROM CityMst WHERE CityName = 'MUMBAI')
INSERT INTO CityMst (CityName, Distance)
SELECT 'MUMBAI', 285

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CityMst')
IF NOT EXISTS (SELECT * FROM CityMst WHERE CityName = 'JAIPUR')
INSERT INTO CityMst (CityName, Distance)
SELECT 'JAIPUR', 900

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AreaMst')
IF NOT EXISTS (SELECT * FROM AreaMst WHERE AreaName = 'RING ROAD')
INSERT INTO AreaMst (AreaName)
SELECT 'RING ROAD'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AreaMst')
IF NOT EXISTS (SELECT * FROM AreaMst WHERE AreaName = 'STATION ROAD')
INSERT INTO AreaMst (AreaName)
SELECT 'STATION ROAD'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BranchMst')
IF NOT EXISTS (SELECT * FROM BranchMst WHERE BranchName = 'MAIN BRANCH')
INSERT INTO BranchMst (BranchName, BranchCode, BlockNo, Street, CityId, StateId, PinCode, MobNo, GstNo)
SELECT 'MAIN BRANCH', 'MB', '1, TEXTILE MARKET', 'RING ROAD', (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), '395002', '9800000001', '24AAAAA0000A1Z5'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'SUNDRY CREDITORS')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'LIABILITIES', 'CURRENT LIABILITIES', 'LIABILITIES', 'SUNDRY CREDITORS', 'SUNDRY CREDITORS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'SUNDRY DEBTORS')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'ASSETS', 'CURRENT ASSETS', 'ASSETS', 'SUNDRY DEBTORS', 'SUNDRY DEBTORS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'CASH BALANCE IN HAND')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'ASSETS', 'CURRENT ASSETS', 'ASSETS', 'CASH & BANK', 'CASH BALANCE IN HAND'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'BANK ACCOUNTS')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'ASSETS', 'CURRENT ASSETS', 'ASSETS', 'CASH & BANK', 'BANK ACCOUNTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'SALES ACCOUNTS')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'TRADING', 'INCOME', 'TRADING', 'SALES', 'SALES ACCOUNTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'PURCHASE ACCOUNTS')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'TRADING', 'EXPENSE', 'TRADING', 'PURCHASE', 'PURCHASE ACCOUNTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'P & L EXPENSE')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'P & L', 'EXPENSE', 'P & L', 'EXPENSE', 'P & L EXPENSE'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'P & L INCOME')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'P & L', 'INCOME', 'P & L', 'INCOME', 'P & L INCOME'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScheduleMst')
IF NOT EXISTS (SELECT * FROM ScheduleMst WHERE SubSchedule = 'DUTIES & TAXES')
INSERT INTO ScheduleMst (Type, SchGroup, SchHead, Schedule, SubSchedule)
SELECT 'LIABILITIES', 'CURRENT LIABILITIES', 'LIABILITIES', 'DUTIES & TAXES', 'DUTIES & TAXES'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'SUNDRY DEBTORS')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'SUNDRY DEBTORS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'SUNDRY CREDITORS')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'SUNDRY CREDITORS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'CASH BALANCE IN HAND')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'CASH BALANCE IN HAND'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'BANK ACCOUNTS')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'BANK ACCOUNTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'SALES ACCOUNTS')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'SALES ACCOUNTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'PURCHASE ACCOUNTS')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'PURCHASE ACCOUNTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'TRADING INCOME')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'TRADING INCOME'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'P & L EXPENSE')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'P & L EXPENSE'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'P & L INCOME')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'P & L INCOME'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'DUTIES & TAXES')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'DUTIES & TAXES'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AcGrpMst WHERE AcGrpName = 'AGENTS')
INSERT INTO AcGrpMst (AcGrpName)
SELECT 'AGENTS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CategoryMst')
IF NOT EXISTS (SELECT * FROM CategoryMst WHERE CategoryName = 'RETAIL')
INSERT INTO CategoryMst (CategoryName)
SELECT 'RETAIL'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CategoryMst')
IF NOT EXISTS (SELECT * FROM CategoryMst WHERE CategoryName = 'WHOLESALE')
INSERT INTO CategoryMst (CategoryName)
SELECT 'WHOLESALE'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TdsTypeMst')
IF NOT EXISTS (SELECT * FROM TdsTypeMst WHERE TdsTypeName = '194C CONTRACTOR')
INSERT INTO TdsTypeMst (TdsTypeName)
SELECT '194C CONTRACTOR'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ChqBankMst')
IF NOT EXISTS (SELECT * FROM ChqBankMst WHERE ChqBankName = 'STATE BANK OF INDIA')
INSERT INTO ChqBankMst (ChqBankName)
SELECT 'STATE BANK OF INDIA'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ChqBankMst')
IF NOT EXISTS (SELECT * FROM ChqBankMst WHERE ChqBankName = 'HDFC BANK')
INSERT INTO ChqBankMst (ChqBankName)
SELECT 'HDFC BANK'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CurrencyMst')
IF NOT EXISTS (SELECT * FROM CurrencyMst WHERE CurrencyName = 'INR')
INSERT INTO CurrencyMst (CurrencyName)
SELECT 'INR'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CurrencyMst')
IF NOT EXISTS (SELECT * FROM CurrencyMst WHERE CurrencyName = 'USD')
INSERT INTO CurrencyMst (CurrencyName)
SELECT 'USD'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CostProMst')
IF NOT EXISTS (SELECT * FROM CostProMst WHERE CostProName = 'GENERAL')
INSERT INTO CostProMst (CostProName)
SELECT 'GENERAL'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TransportMst')
IF NOT EXISTS (SELECT * FROM TransportMst WHERE TransportName = 'VRL LOGISTICS')
INSERT INTO TransportMst (TransportName)
SELECT 'VRL LOGISTICS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TransportMst')
IF NOT EXISTS (SELECT * FROM TransportMst WHERE TransportName = 'PATEL ROADWAYS')
INSERT INTO TransportMst (TransportName)
SELECT 'PATEL ROADWAYS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HasteMst')
IF NOT EXISTS (SELECT * FROM HasteMst WHERE HasteName = 'SURAT')
INSERT INTO HasteMst (HasteName)
SELECT 'SURAT'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HasteMst')
IF NOT EXISTS (SELECT * FROM HasteMst WHERE HasteName = 'MUMBAI')
INSERT INTO HasteMst (HasteName)
SELECT 'MUMBAI'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HasteMst')
IF NOT EXISTS (SELECT * FROM HasteMst WHERE HasteName = 'JAIPUR')
INSERT INTO HasteMst (HasteName)
SELECT 'JAIPUR'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PrefixMst')
IF NOT EXISTS (SELECT * FROM PrefixMst WHERE PrefixName = 'A')
INSERT INTO PrefixMst (PrefixName)
SELECT 'A'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PrefixMst')
IF NOT EXISTS (SELECT * FROM PrefixMst WHERE PrefixName = 'B')
INSERT INTO PrefixMst (PrefixName)
SELECT 'B'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LstMst')
IF NOT EXISTS (SELECT * FROM LstMst WHERE LstName = 'LIST 1')
INSERT INTO LstMst (LstName)
SELECT 'LIST 1'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PlotMst')
IF NOT EXISTS (SELECT * FROM PlotMst WHERE PlotName = 'PLOT 1')
INSERT INTO PlotMst (PlotName)
SELECT 'PLOT 1'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ChamberMst')
IF NOT EXISTS (SELECT * FROM ChamberMst WHERE ChamberName = 'CHAMBER 1')
INSERT INTO ChamberMst (ChamberName)
SELECT 'CHAMBER 1'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ContactMst')
IF NOT EXISTS (SELECT * FROM ContactMst WHERE ContactName = 'RAMESH')
INSERT INTO ContactMst (ContactName)
SELECT 'RAMESH'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ScreenMst')
IF NOT EXISTS (SELECT * FROM ScreenMst WHERE ScreenName = 'SCREEN 1')
INSERT INTO ScreenMst (ScreenName)
SELECT 'SCREEN 1'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemGrpMst WHERE ItemGrpName = 'GENERAL')
INSERT INTO ItemGrpMst (ItemGrpName)
SELECT 'GENERAL'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemGrpMst WHERE ItemGrpName = 'SPARES')
INSERT INTO ItemGrpMst (ItemGrpName)
SELECT 'SPARES'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemSubGrpMst')
IF NOT EXISTS (SELECT * FROM ItemSubGrpMst WHERE ItemSubGrpName = 'STANDARD')
INSERT INTO ItemSubGrpMst (ItemSubGrpName)
SELECT 'STANDARD'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LotMst')
IF NOT EXISTS (SELECT * FROM LotMst WHERE LotNo = 'LOT-1')
INSERT INTO LotMst (LotNo)
SELECT 'LOT-1'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LotMst')
IF NOT EXISTS (SELECT * FROM LotMst WHERE LotNo = 'LOT-2')
INSERT INTO LotMst (LotNo)
SELECT 'LOT-2'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ContractMst')
IF NOT EXISTS (SELECT * FROM ContractMst WHERE ContractName = '30 DAYS')
INSERT INTO ContractMst (ContractName, Days)
SELECT '30 DAYS', 30

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PackingMst')
IF NOT EXISTS (SELECT * FROM PackingMst WHERE Rate = 1)
INSERT INTO PackingMst (Rate)
SELECT 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DriverMst')
IF NOT EXISTS (SELECT * FROM DriverMst WHERE DriverName = 'SURESH')
INSERT INTO DriverMst (DriverName, LicNo, MobNo)
SELECT 'SURESH', 'GJ05 2010 0001', '9800000011'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VehicleMst')
IF NOT EXISTS (SELECT * FROM VehicleMst WHERE VehicleNumber = 'GJ05AB1234')
INSERT INTO VehicleMst (VehicleName, VehicleNumber, Owner, MobNo, DriverId)
SELECT 'TATA 407', 'GJ05AB1234', 'OWN', '9800000012', (SELECT MIN(DriverId) FROM DriverMst WHERE DriverName = 'SURESH')

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'InsCompMst')
IF NOT EXISTS (SELECT * FROM InsCompMst WHERE InsCompName = 'NEW INDIA ASSURANCE')
INSERT INTO InsCompMst (InsCompName, PolicyName, PolicyNo, Amount, DeductionPer, date, enddate)
SELECT 'NEW INDIA ASSURANCE', 'TRANSIT', 'NIA/2024/001', 500000, 0, '20240401', '20350331'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UnitMst')
IF NOT EXISTS (SELECT * FROM UnitMst WHERE UnitName = 'PCS')
INSERT INTO UnitMst (UnitName)
SELECT 'PCS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UnitMst')
IF NOT EXISTS (SELECT * FROM UnitMst WHERE UnitName = 'BOX')
INSERT INTO UnitMst (UnitName)
SELECT 'BOX'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UnitMst')
IF NOT EXISTS (SELECT * FROM UnitMst WHERE UnitName = 'KGS')
INSERT INTO UnitMst (UnitName)
SELECT 'KGS'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GstMst')
IF NOT EXISTS (SELECT * FROM GstMst WHERE GstName = 'GST 0%')
INSERT INTO GstMst (GstName, SGstPer, CGstPer, IGstPer, FDate, TDate)
SELECT 'GST 0%', 0.0, 0.0, 0, '20170701', '20991231'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GstMst')
IF NOT EXISTS (SELECT * FROM GstMst WHERE GstName = 'GST 5%')
INSERT INTO GstMst (GstName, SGstPer, CGstPer, IGstPer, FDate, TDate)
SELECT 'GST 5%', 2.5, 2.5, 5, '20170701', '20991231'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GstMst')
IF NOT EXISTS (SELECT * FROM GstMst WHERE GstName = 'GST 12%')
INSERT INTO GstMst (GstName, SGstPer, CGstPer, IGstPer, FDate, TDate)
SELECT 'GST 12%', 6.0, 6.0, 12, '20170701', '20991231'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GstMst')
IF NOT EXISTS (SELECT * FROM GstMst WHERE GstName = 'GST 18%')
INSERT INTO GstMst (GstName, SGstPer, CGstPer, IGstPer, FDate, TDate)
SELECT 'GST 18%', 9.0, 9.0, 18, '20170701', '20991231'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GstMst')
IF NOT EXISTS (SELECT * FROM GstMst WHERE GstName = 'GST 28%')
INSERT INTO GstMst (GstName, SGstPer, CGstPer, IGstPer, FDate, TDate)
SELECT 'GST 28%', 14.0, 14.0, 28, '20170701', '20991231'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VatMst')
IF NOT EXISTS (SELECT * FROM VatMst WHERE VatPer = 0)
INSERT INTO VatMst (VatPer, CessPer, FDate, TDate)
SELECT 0, 0, '20170701', '20991231'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'SALES A/C')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, BookChr, TaxType, RdUrd)
SELECT 'SALES A/C', 'SB', 'SALES BOOK', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SALES ACCOUNTS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', '', 'TAX INVOICE', 'R'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'PURCHASE A/C')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, BookChr, TaxType, RdUrd)
SELECT 'PURCHASE A/C', 'PB', 'PURCHASE BOOK', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'PURCHASE ACCOUNTS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', '', 'TAX INVOICE', 'R'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'SALE RETURN A/C')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, BookChr, TaxType)
SELECT 'SALE RETURN A/C', 'SR', 'SALE RTN BOOK', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SALES ACCOUNTS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', '', 'TAX INVOICE'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'PURCHASE RETURN A/C')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, BookChr, TaxType)
SELECT 'PURCHASE RETURN A/C', 'PR', 'PUR RET BOOK', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'PURCHASE ACCOUNTS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', '', 'TAX INVOICE'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'CASH A/C')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, BookChr)
SELECT 'CASH A/C', 'CASH', 'CASH', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'CASH BALANCE IN HAND'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', 'C'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'STATE BANK OF INDIA A/C')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, BookChr, Branch, IFSC, AcNo)
SELECT 'STATE BANK OF INDIA A/C', 'SBI', 'BANK', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'BANK ACCOUNTS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', 'B', 'RING ROAD', 'SBIN0000001', '10000000001'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'RAMESH TRADERS')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, CategoryId, CategoryType, TransportId, StationId, eMail)
SELECT 'RAMESH TRADERS', 'C001', 'SALES', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SUNDRY DEBTORS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '24ABCDE1234F1Z5', '24ABCDE1234F1Z5', '20170701', 'ABCDE1234F', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', (SELECT MIN(CategoryId) FROM CategoryMst WHERE CategoryName = 'RETAIL'), 'RETAILER', (SELECT MIN(TransportId) FROM TransportMst WHERE TransportName = 'VRL LOGISTICS'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), 'ramesh.traders@example.com'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'MUMBAI FASHIONS')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, CategoryId, CategoryType, TransportId, StationId, eMail)
SELECT 'MUMBAI FASHIONS', 'C002', 'SALES', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SUNDRY DEBTORS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'MUMBAI'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'MAHARASHTRA'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '27ABCDE1234F1Z3', '27ABCDE1234F1Z3', '20170701', 'ABCDE1234F', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', (SELECT MIN(CategoryId) FROM CategoryMst WHERE CategoryName = 'WHOLESALE'), 'WHOLESALER', (SELECT MIN(TransportId) FROM TransportMst WHERE TransportName = 'PATEL ROADWAYS'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'MUMBAI'), 'mumbai.fashions@example.com'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'SHREE SUPPLIERS')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, eMail)
SELECT 'SHREE SUPPLIERS', 'S001', 'PURCHASE', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SUNDRY CREDITORS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'AHMEDABAD'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '24AAACS1234K1Z2', '24AAACS1234K1Z2', '20170701', 'AAACS1234K', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', 'shree.suppliers@example.com'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'JAIPUR MILLS')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, eMail)
SELECT 'JAIPUR MILLS', 'S002', 'PURCHASE', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SUNDRY CREDITORS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'JAIPUR'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'RAJASTHAN'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '08AAACJ1234K1Z6', '08AAACJ1234K1Z6', '20170701', 'AAACJ1234K', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', 'jaipur.mills@example.com'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'PATEL & CO')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, eMail)
SELECT 'PATEL & CO', 'P001', 'COMMON', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'SUNDRY DEBTORS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '24AAAFP1234Q1Z9', '24AAAFP1234Q1Z9', '20170701', 'AAAFP1234Q', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', 'patel.co@example.com'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcGrpMst')
IF NOT EXISTS (SELECT * FROM AccMst WHERE AccName = 'MAHESH BROKER')
INSERT INTO AccMst (AccName, AccCode, AccType, AcGrpId, BlockNo, Street, AreaId, CityId, StateId, CountryId, MobNo, GstNo, NewGstNo, NewGstDate, Pan, IsActive, IsDnd, BlackList, ApplyTcs, ApplyRcm, ApplyGrSrNo, CrLimit, DrLimit, DueDays, Opening, OpCrDr, CurBal, CurCrDr, CommPer, eMail)
SELECT 'MAHESH BROKER', 'A001', 'AGENT', (SELECT MIN(AcGrpId) FROM AcGrpMst WHERE AcGrpName = 'AGENTS'), '12, MAIN MARKET', 'STATION ROAD', (SELECT MIN(AreaId) FROM AreaMst WHERE AreaName = 'RING ROAD'), (SELECT MIN(CityId) FROM CityMst WHERE CityName = 'SURAT'), (SELECT MIN(StateId) FROM StateMst WHERE StateName = 'GUJARAT'), (SELECT MIN(CountryId) FROM CountryMst WHERE CountryName = 'INDIA'), '9800000100', '', '', '20170701', '', 'Y', 'N', 'N', 'N', 'N', 'N', 0, 0, 30, 0, 'Dr', 0, 'Dr', 1, 'mahesh.broker@example.com'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemMst WHERE ItemName = 'COTTON SHIRT')
INSERT INTO ItemMst (ItemName, ItemCode, HsnCode, ItemGrpId, ItemSubGrpId, UnitId, GstId, VatId, SaleRate, WSaleRate, PurchRate, Mrp, NMrp, NMrpPer, PcsPerBox, BoxPerCase, NetPcs, PackPer, RatePerUnit, CashDisc, CreditDisc, OpPcs, OpBox, OpCase, OpNetPcs, IsActive, IsRSP, TaxFree)
SELECT 'COTTON SHIRT', 'I001', '5208', (SELECT MIN(ItemGrpId) FROM ItemGrpMst WHERE ItemGrpName = 'GENERAL'), (SELECT MIN(ItemSubGrpId) FROM ItemSubGrpMst WHERE ItemSubGrpName = 'STANDARD'), (SELECT MIN(UnitId) FROM UnitMst WHERE UnitName = 'PCS'), (SELECT MIN(GstId) FROM GstMst WHERE GstName = 'GST 5%'), (SELECT MIN(VatId) FROM VatMst), 450, 427.5, 380, 599, 0, 0, 10, 5, 50, 1, 1, 0, 0, 0, 0, 0, 0, 'Y', 'N', 'N'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemMst WHERE ItemName = 'DENIM JEANS')
INSERT INTO ItemMst (ItemName, ItemCode, HsnCode, ItemGrpId, ItemSubGrpId, UnitId, GstId, VatId, SaleRate, WSaleRate, PurchRate, Mrp, NMrp, NMrpPer, PcsPerBox, BoxPerCase, NetPcs, PackPer, RatePerUnit, CashDisc, CreditDisc, OpPcs, OpBox, OpCase, OpNetPcs, IsActive, IsRSP, TaxFree)
SELECT 'DENIM JEANS', 'I002', '5208', (SELECT MIN(ItemGrpId) FROM ItemGrpMst WHERE ItemGrpName = 'GENERAL'), (SELECT MIN(ItemSubGrpId) FROM ItemSubGrpMst WHERE ItemSubGrpName = 'STANDARD'), (SELECT MIN(UnitId) FROM UnitMst WHERE UnitName = 'PCS'), (SELECT MIN(GstId) FROM GstMst WHERE GstName = 'GST 12%'), (SELECT MIN(VatId) FROM VatMst), 900, 855.0, 760, 1199, 0, 0, 6, 4, 24, 1, 1, 0, 0, 0, 0, 0, 0, 'Y', 'N', 'N'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemMst WHERE ItemName = 'LEATHER BELT')
INSERT INTO ItemMst (ItemName, ItemCode, HsnCode, ItemGrpId, ItemSubGrpId, UnitId, GstId, VatId, SaleRate, WSaleRate, PurchRate, Mrp, NMrp, NMrpPer, PcsPerBox, BoxPerCase, NetPcs, PackPer, RatePerUnit, CashDisc, CreditDisc, OpPcs, OpBox, OpCase, OpNetPcs, IsActive, IsRSP, TaxFree)
SELECT 'LEATHER BELT', 'I003', '5208', (SELECT MIN(ItemGrpId) FROM ItemGrpMst WHERE ItemGrpName = 'SPARES'), (SELECT MIN(ItemSubGrpId) FROM ItemSubGrpMst WHERE ItemSubGrpName = 'STANDARD'), (SELECT MIN(UnitId) FROM UnitMst WHERE UnitName = 'PCS'), (SELECT MIN(GstId) FROM GstMst WHERE GstName = 'GST 18%'), (SELECT MIN(VatId) FROM VatMst), 250, 237.5, 190, 349, 0, 0, 12, 10, 120, 1, 1, 0, 0, 0, 0, 0, 0, 'Y', 'N', 'N'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemMst WHERE ItemName = 'CLEARING CHARGES')
INSERT INTO ItemMst (ItemName, ItemCode, HsnCode, ItemGrpId, ItemSubGrpId, UnitId, GstId, VatId, SaleRate, WSaleRate, PurchRate, Mrp, NMrp, NMrpPer, PcsPerBox, BoxPerCase, NetPcs, PackPer, RatePerUnit, CashDisc, CreditDisc, OpPcs, OpBox, OpCase, OpNetPcs, IsActive, IsRSP, TaxFree)
SELECT 'CLEARING CHARGES', 'S001', '5208', (SELECT MIN(ItemGrpId) FROM ItemGrpMst WHERE ItemGrpName = 'GENERAL'), (SELECT MIN(ItemSubGrpId) FROM ItemSubGrpMst WHERE ItemSubGrpName = 'STANDARD'), (SELECT MIN(UnitId) FROM UnitMst WHERE UnitName = 'PCS'), (SELECT MIN(GstId) FROM GstMst WHERE GstName = 'GST 18%'), (SELECT MIN(VatId) FROM VatMst), 0, 0.0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 'Y', 'N', 'N'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ItemGrpMst')
IF NOT EXISTS (SELECT * FROM ItemMst WHERE ItemName = 'DOCUMENTATION CHARGES')
INSERT INTO ItemMst (ItemName, ItemCode, HsnCode, ItemGrpId, ItemSubGrpId, UnitId, GstId, VatId, SaleRate, WSaleRate, PurchRate, Mrp, NMrp, NMrpPer, PcsPerBox, BoxPerCase, NetPcs, PackPer, RatePerUnit, CashDisc, CreditDisc, OpPcs, OpBox, OpCase, OpNetPcs, IsActive, IsRSP, TaxFree)
SELECT 'DOCUMENTATION CHARGES', 'S002', '5208', (SELECT MIN(ItemGrpId) FROM ItemGrpMst WHERE ItemGrpName = 'GENERAL'), (SELECT MIN(ItemSubGrpId) FROM ItemSubGrpMst WHERE ItemSubGrpName = 'STANDARD'), (SELECT MIN(UnitId) FROM UnitMst WHERE UnitName = 'PCS'), (SELECT MIN(GstId) FROM GstMst WHERE GstName = 'GST 18%'), (SELECT MIN(VatId) FROM VatMst), 0, 0.0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 'Y', 'N', 'N'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PartyItemMst')
IF NOT EXISTS (SELECT * FROM PartyItemMst WHERE Entry = 'HEAD' AND Code = 'EHED' AND ItemId = (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'CLEARING CHARGES'))
INSERT INTO PartyItemMst (Entry, Code, ItemId, BranchId)
SELECT 'HEAD', 'EHED', (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'CLEARING CHARGES'), 0

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PartyItemMst')
IF NOT EXISTS (SELECT * FROM PartyItemMst WHERE Entry = 'HEAD' AND Code = 'EHED' AND ItemId = (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'DOCUMENTATION CHARGES'))
INSERT INTO PartyItemMst (Entry, Code, ItemId, BranchId)
SELECT 'HEAD', 'EHED', (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'DOCUMENTATION CHARGES'), 0

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PartyItemMst')
IF NOT EXISTS (SELECT * FROM PartyItemMst WHERE Entry = 'HEAD' AND Code = 'IHED' AND ItemId = (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'CLEARING CHARGES'))
INSERT INTO PartyItemMst (Entry, Code, ItemId, BranchId)
SELECT 'HEAD', 'IHED', (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'CLEARING CHARGES'), 0

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'PartyItemMst')
IF NOT EXISTS (SELECT * FROM PartyItemMst WHERE Entry = 'HEAD' AND Code = 'IHED' AND ItemId = (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'DOCUMENTATION CHARGES'))
INSERT INTO PartyItemMst (Entry, Code, ItemId, BranchId)
SELECT 'HEAD', 'IHED', (SELECT MIN(ItemId) FROM ItemMst WHERE ItemName = 'DOCUMENTATION CHARGES'), 0

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserMst')
IF NOT EXISTS (SELECT * FROM UserMst WHERE UserName = 'Admin')
INSERT INTO UserMst (UserName, UserPwd, IsAdmin)
SELECT 'Admin', '', 'Y'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'InstallMst')
IF NOT EXISTS (SELECT * FROM InstallMst WHERE CompName = 'Sample Installer')
INSERT INTO InstallMst (CompName, CompMobNo, InstallBy, InstallerMobNo, CompeMail)
SELECT 'Sample Installer', '0000000000', 'Sample Installer', '0000000000', 'support@installer.example'

GO

-- The users' default grid setting of the sale invoice: a new line takes its rate basis (Per) from
-- DefRateAppName, as a settings screen not in this source would have stored it.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmSaleMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmSaleMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

-- The same for the sale return, the barcode invoice, the sale order, challan and inquiry.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmSaleRtnMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmSaleRtnMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmSaleBrcdMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmSaleBrcdMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmSaleOrdMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmSaleOrdMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmSaleChlnMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmSaleChlnMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmSaleInquiryMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmSaleInquiryMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

-- The same for the purchase order, challan, invoice, return and inquiry.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmPurcOrdMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmPurcOrdMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmPurcChlnMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmPurcChlnMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmPurcMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmPurcMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmPurcRtnMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmPurcRtnMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmPurcInquiryMst' AND CtrlName = 'grdPurc')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmPurcInquiryMst', 'grdPurc', '<Grid DefRateAppName="ColPcs"/>'

GO

-- The cash and bank vouchers' add/less setting (one discount), as their setup screen (not in this
-- source) would have stored it: with it a voucher works its bill lines and adjusted total out.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmBankEntry' AND CtrlName = 'grdBankDet')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmBankEntry', 'grdBankDet', '<AddLess><Row Caption="DISCOUNT" Sign="-"/></AddLess>'

GO

-- The print template of each screen and menu that prints (001_Liabrary/src/Reports, copied to
-- Reports beside the program; written by the screens' F8 generators), one copy to the default
-- printer. A screen and menu that has a print file already gets none.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmCompMst' AND MenuName = 'mnuCompany')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'CompMst.xlsx', 'frmCompMst', 'mnuCompany', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmBankEntry' AND MenuName = 'mnuCashPayment')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'BankEntry.xlsx', 'frmBankEntry', 'mnuCashPayment', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmBankEntry' AND MenuName = 'mnuCashReceive')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'BankEntry.xlsx', 'frmBankEntry', 'mnuCashReceive', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmBankEntry' AND MenuName = 'mnuBankPayment')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'BankEntry.xlsx', 'frmBankEntry', 'mnuBankPayment', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmBankEntry' AND MenuName = 'mnuBankReceive')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'BankEntry.xlsx', 'frmBankEntry', 'mnuBankReceive', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcOrdMst' AND MenuName = 'mnuPurchaseOrder')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcOrdMst.xlsx', 'frmPurcOrdMst', 'mnuPurchaseOrder', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcOrdMst' AND MenuName = 'mnuPurcOrdOpn')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcOrdMst.xlsx', 'frmPurcOrdMst', 'mnuPurcOrdOpn', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcChlnMst' AND MenuName = 'mnuPurchaseChallan')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcChlnMst.xlsx', 'frmPurcChlnMst', 'mnuPurchaseChallan', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcChlnMst' AND MenuName = 'mnuPurcChlnOpn')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcChlnMst.xlsx', 'frmPurcChlnMst', 'mnuPurcChlnOpn', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcMst' AND MenuName = 'mnuPurchaseInvoice')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcMst.xlsx', 'frmPurcMst', 'mnuPurchaseInvoice', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcRtnMst' AND MenuName = 'mnuPurcReturn')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcRtnMst.xlsx', 'frmPurcRtnMst', 'mnuPurcReturn', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcInquiryMst' AND MenuName = 'mnuPurcInquiry')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'PurcInquiryMst.xlsx', 'frmPurcInquiryMst', 'mnuPurcInquiry', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleOrdMst' AND MenuName = 'mnuSaleOrder')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleOrdMst.xlsx', 'frmSaleOrdMst', 'mnuSaleOrder', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleOrdMst' AND MenuName = 'mnuSaleOrdOpen')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleOrdMst.xlsx', 'frmSaleOrdMst', 'mnuSaleOrdOpen', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleChlnMst' AND MenuName = 'mnuSaleChallan')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleChlnMst.xlsx', 'frmSaleChlnMst', 'mnuSaleChallan', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleChlnMst' AND MenuName = 'mnuSaleChln')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleChlnMst.xlsx', 'frmSaleChlnMst', 'mnuSaleChln', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleMst' AND MenuName = 'mnuSaleInvoice')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleMst.xlsx', 'frmSaleMst', 'mnuSaleInvoice', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleMst' AND MenuName = 'mnuEstSaleMst')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleMst.xlsx', 'frmSaleMst', 'mnuEstSaleMst', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleRtnMst' AND MenuName = 'mnuSaleReturn')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleRtnMst.xlsx', 'frmSaleRtnMst', 'mnuSaleReturn', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleInquiryMst' AND MenuName = 'mnuSaleInquiry')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleInquiryMst.xlsx', 'frmSaleInquiryMst', 'mnuSaleInquiry', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmSaleBrcdMst' AND MenuName = 'mnuSaleInvBarcode')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'SaleBrcdMst.xlsx', 'frmSaleBrcdMst', 'mnuSaleInvBarcode', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmLrMst' AND MenuName = 'mnuLrEntry')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'LrMst.xlsx', 'frmLrMst', 'mnuLrEntry', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmLRLoadMst' AND MenuName = 'mnuLRLoad')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'LRLoadMst.xlsx', 'frmLRLoadMst', 'mnuLRLoad', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmLRUnLoadMst' AND MenuName = 'mnuLRUnLoad')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'LRUnLoadMst.xlsx', 'frmLRUnLoadMst', 'mnuLRUnLoad', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmLrSaleMst' AND MenuName = 'mnuLRInvoice')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'LrSaleMst.xlsx', 'frmLrSaleMst', 'mnuLRInvoice', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmDeliveryLoadMst' AND MenuName = 'mnuDeliveryLoad')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'DeliveryLoadMst.xlsx', 'frmDeliveryLoadMst', 'mnuDeliveryLoad', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmBranchIssue' AND MenuName = 'mnuBranchIssue')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'BranchIssue.xlsx', 'frmBranchIssue', 'mnuBranchIssue', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmBranchRec' AND MenuName = 'mnuBranchRec')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'BranchRec.xlsx', 'frmBranchRec', 'mnuBranchRec', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmProdMst' AND MenuName = 'mnuProdMst')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'ProdMst.xlsx', 'frmProdMst', 'mnuProdMst', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmInsuranceEntry' AND MenuName = 'mnuInsuranceEntry')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'InsuranceEntry.xlsx', 'frmInsuranceEntry', 'mnuInsuranceEntry', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmClearingJob' AND MenuName = 'mnuJobDetail')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'ClearingJob.xlsx', 'frmClearingJob', 'mnuJobDetail', 0, '', 1

GO

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmClearingInvoice' AND MenuName = 'mnuJobInvoice')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, BookId, DefPrinter, DefCopy)
SELECT 'ClearingInvoice.xlsx', 'frmClearingInvoice', 'mnuJobInvoice', 0, '', 1

GO

-- The purchase invoice's print alert, as the users' settings screen (not in this source) would
-- have stored it: with it 'q' in a line's Amount asks to print the line's barcode labels.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserFormXml')
IF NOT EXISTS (SELECT * FROM UserFormXml WHERE UserId = 0 AND FormName = 'frmPurcMst' AND CtrlName = '')
INSERT INTO UserFormXml (UserId, FormName, CtrlName, XmlData)
SELECT 0, 'frmPurcMst', '', '<Form><Field Name="lPrintAlert" Value="Y"/></Form>'

GO

-- The purchase invoice's barcode labels: their template, one label a row and column.
IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'FormExcel')
IF NOT EXISTS (SELECT * FROM FormExcel WHERE cFormName = 'frmPurcMst' AND MenuName = 'mnuPurchaseInvoice' AND cFileName = 'PurcBarcode.xlsx')
INSERT INTO FormExcel (cFileName, cFormName, MenuName, PrintRows, PrintCols, BookId, DefPrinter, DefCopy)
SELECT 'PurcBarcode.xlsx', 'frmPurcMst', 'mnuPurchaseInvoice', 1, 1, 0, '', 1

GO
