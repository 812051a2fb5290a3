-- KN management server stand-in: schema, business ids and a little sample data (SQLite).
-- Each statement ends with ';' at the end of a line.

-- business id -> SQL with @parameters
CREATE TABLE KnBusiness(BusinessID TEXT NOT NULL, SqlText TEXT NOT NULL);

-- field-name map: FieldType '1' int, '2' double, '3' bool, other string
CREATE TABLE FieldName(FieldName TEXT PRIMARY KEY, FieldCaption TEXT, FieldType TEXT);

-- operator grid styles
CREATE TABLE OperStyle(OperID TEXT NOT NULL, TableName TEXT NOT NULL, HeadStyle TEXT, ListStyle TEXT, PRIMARY KEY(OperID, TableName));

CREATE TABLE SettlementConfig(SysDate TEXT, LastTradeDate TEXT, SettlementFlag TEXT, InitialFlag TEXT);
CREATE TABLE FundAccount(FundAccount TEXT PRIMARY KEY, AccountName TEXT, FuturesID TEXT, OrgID TEXT);
CREATE TABLE SubAccount(SubAccount TEXT PRIMARY KEY, SubAccountName TEXT, FundAccount TEXT, OrgID TEXT);
CREATE TABLE Exchange(ExchangeID TEXT PRIMARY KEY, ExchangeName TEXT);
CREATE TABLE Product(ProductID TEXT PRIMARY KEY, ProductName TEXT, ExchangeID TEXT);
CREATE TABLE FundRiskParam(FundRiskParamID INTEGER PRIMARY KEY, FundRiskParamName TEXT, CanForFund TEXT, CanForRange TEXT, DisplayPercent TEXT, Description TEXT);
CREATE TABLE SubTimeRight(TimeRightID INTEGER PRIMARY KEY AUTOINCREMENT, SubAccount TEXT, ArrivalTime TEXT, ProductIDs TEXT, ForbidOpen TEXT, ForbidEndTime TEXT);
CREATE TABLE SubTimeRightDetail(TimeRightID INTEGER NOT NULL REFERENCES SubTimeRight(TimeRightID) ON DELETE CASCADE, PreFundRiskParamID INTEGER, BeginValue REAL, EndValue REAL, AdjustPosition TEXT, ResultParam TEXT, ParamValue REAL);

INSERT INTO KnBusiness VALUES('Kn_FieldName.Select', 'SELECT FieldName, FieldCaption, FieldType FROM FieldName');
INSERT INTO KnBusiness VALUES('Kn_OperStyle.Select', 'SELECT OperID, TableName, HeadStyle, ListStyle FROM OperStyle WHERE OperID = @OperID');
INSERT INTO KnBusiness VALUES('Kn_OperStyle.Save', 'INSERT OR REPLACE INTO OperStyle(OperID, TableName, HeadStyle, ListStyle) VALUES(@OperID, @TableName, @HeadStyle, @ListStyle)');
INSERT INTO KnBusiness VALUES('Kn_OperStyle.EditAll', 'UPDATE OperStyle SET HeadStyle = @HeadStyle WHERE OperID = @OperID');
INSERT INTO KnBusiness VALUES('Kn_SettlementConfig.Select', 'SELECT SysDate, LastTradeDate, SettlementFlag, InitialFlag FROM SettlementConfig');
INSERT INTO KnBusiness VALUES('Kn_FundAccount.Select', 'SELECT FundAccount, AccountName, FuturesID, OrgID FROM FundAccount ORDER BY FundAccount');
INSERT INTO KnBusiness VALUES('Kn_SubAccount.Select', 'SELECT SubAccount, SubAccountName, FundAccount, OrgID FROM SubAccount WHERE IFNULL(@FundAccount, '''') = '''' OR FundAccount = @FundAccount ORDER BY SubAccount');
INSERT INTO KnBusiness VALUES('Kn_Dictionary.SelectFundRiskParam', 'SELECT FundRiskParamID, FundRiskParamName, CanForFund, CanForRange, DisplayPercent, Description FROM FundRiskParam ORDER BY FundRiskParamID');
INSERT INTO KnBusiness VALUES('Kn_Dictionary.SelectRangeValueRight', 'SELECT FundRiskParamID, FundRiskParamName FROM FundRiskParam WHERE CanForRange = ''1'' ORDER BY FundRiskParamID');
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.SelectExchange', 'SELECT ExchangeID, ExchangeName FROM Exchange ORDER BY ExchangeID');
INSERT INTO KnBusiness VALUES('Kn_Product.SelectExchange', 'SELECT ProductID, ProductName FROM Product WHERE IFNULL(@ExchangeID, '''') = '''' OR ExchangeID = @ExchangeID ORDER BY ProductID');
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.Select', 'SELECT TimeRightID, SubAccount, ArrivalTime, ForbidOpen, ForbidEndTime, ProductIDs FROM SubTimeRight ORDER BY SubAccount, ArrivalTime');
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.SelectDetail', 'SELECT PreFundRiskParamID, BeginValue, EndValue, AdjustPosition, ResultParam, ParamValue FROM SubTimeRightDetail WHERE TimeRightID = @TimeRightID ORDER BY rowid');
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.Delete', 'DELETE FROM SubTimeRight WHERE TimeRightID = @TimeRightID');
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.SomeDel', 'DELETE FROM SubTimeRight WHERE SubAccount = @SubAccount AND ArrivalTime = @ArrivalTime AND ForbidEndTime = @ForbidEndTime');
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.InsertRight', 'INSERT INTO SubTimeRight(SubAccount, ArrivalTime, ProductIDs, ForbidOpen, ForbidEndTime) VALUES(@SubAccount, @ArrivalTime, @ProductIDs, @ForbidOpen, @ForbidEndTime)');
-- the detail rows carry no TimeRightID: they belong to the right inserted last (requests run one at a time, in order)
INSERT INTO KnBusiness VALUES('Kn_SubTimeRight.InsertRightDetail', 'INSERT INTO SubTimeRightDetail(TimeRightID, PreFundRiskParamID, BeginValue, EndValue, AdjustPosition, ResultParam, ParamValue) VALUES((SELECT seq FROM sqlite_sequence WHERE name = ''SubTimeRight''), @PreFundRiskParamID, @BeginValue, @EndValue, @AdjustPosition, @ResultParam, @ParamValue)');

INSERT INTO FieldName VALUES('TimeRightID', '编号', '1');
INSERT INTO FieldName VALUES('SubAccount', '分帐户', '0');
INSERT INTO FieldName VALUES('SubAccountName', '分帐户名称', '0');
INSERT INTO FieldName VALUES('FundAccount', '资金帐户', '0');
INSERT INTO FieldName VALUES('AccountName', '帐户名称', '0');
INSERT INTO FieldName VALUES('FuturesID', '期货公司', '0');
INSERT INTO FieldName VALUES('OrgID', '机构', '0');
INSERT INTO FieldName VALUES('OperID', '操作员', '0');
INSERT INTO FieldName VALUES('ExchangeID', '交易所', '0');
INSERT INTO FieldName VALUES('ExchangeName', '交易所名称', '0');
INSERT INTO FieldName VALUES('ProductID', '品种', '0');
INSERT INTO FieldName VALUES('ProductName', '品种名称', '0');
INSERT INTO FieldName VALUES('ProductIDs', '监控品种', '0');
INSERT INTO FieldName VALUES('ArrivalTime', '开始时间', '0');
INSERT INTO FieldName VALUES('ForbidOpen', '禁止开仓', '0');
INSERT INTO FieldName VALUES('ForbidEndTime', '结束时间', '0');
INSERT INTO FieldName VALUES('FundRiskParamID', '风控参数', '1');
INSERT INTO FieldName VALUES('FundRiskParamName', '风控参数名称', '0');
INSERT INTO FieldName VALUES('PreFundRiskParamID', '条件指标', '1');
INSERT INTO FieldName VALUES('BeginValue', '起始值', '2');
INSERT INTO FieldName VALUES('EndValue', '结束值', '2');
INSERT INTO FieldName VALUES('AdjustPosition', '调整方式', '0');
INSERT INTO FieldName VALUES('ResultParam', '结果指标', '0');
INSERT INTO FieldName VALUES('ParamValue', '结果值', '2');
INSERT INTO FieldName VALUES('SysDate', '系统日期', '0');
INSERT INTO FieldName VALUES('LastTradeDate', '上一交易日', '0');

INSERT INTO SettlementConfig VALUES('20260105', '20260104', '0', '1');
INSERT INTO FundAccount VALUES('F001', '资金帐户一', '0001', '1');
INSERT INTO FundAccount VALUES('F002', '资金帐户二', '0001', '1');
INSERT INTO SubAccount VALUES('S001', '分帐户一', 'F001', '1');
INSERT INTO SubAccount VALUES('S002', '分帐户二', 'F001', '1');
INSERT INTO SubAccount VALUES('S003', '分帐户三', 'F002', '1');
INSERT INTO Exchange VALUES('CFFEX', '中金所');
INSERT INTO Exchange VALUES('SHFE', '上期所');
INSERT INTO Exchange VALUES('DCE', '大商所');
INSERT INTO Exchange VALUES('CZCE', '郑商所');
INSERT INTO Product VALUES('IF', '沪深300股指', 'CFFEX');
INSERT INTO Product VALUES('IC', '中证500股指', 'CFFEX');
INSERT INTO Product VALUES('cu', '铜', 'SHFE');
INSERT INTO Product VALUES('rb', '螺纹钢', 'SHFE');
INSERT INTO Product VALUES('m', '豆粕', 'DCE');
INSERT INTO Product VALUES('SR', '白糖', 'CZCE');
INSERT INTO FundRiskParam VALUES(1, '风险度', '1', '1', '1', '风险度');
INSERT INTO FundRiskParam VALUES(2, '保证金', '1', '1', '0', '保证金');
INSERT INTO FundRiskParam VALUES(3, '净风险度', '1', '1', '1', '净风险度');
INSERT INTO FundRiskParam VALUES(4, '净持仓价值', '1', '1', '0', '净持仓价值');
