using System.Windows.Forms;

namespace KN_Common
{
    /// <summary>
    /// Aliases share the underlying value, so CHINESE == Chinese and a switch cannot list two
    /// aliases as separate cases.
    /// </summary>
    public enum KN_Language { Chinese, English, CHINESE = Chinese, Simple_Chinese = Chinese, UI_Chinese = Chinese, ENGLISH = English, UI_English = English };//语言包

    /// <summary>
    /// Every alias equals SELECT or EXECUTION, so only two strategies exist. ToString on a shared
    /// value may return any of its names, so compare values, not names.
    /// </summary>
    public enum SqlExModule { SELECT, EXECUTION, Select = SELECT, GRID = SELECT, QUERY = SELECT, DataSet = SELECT, Business = SELECT, DataBase = SELECT, GetData = SELECT, MODULE_GET = SELECT, Insert = EXECUTION, DELETE = EXECUTION, ADD = EXECUTION, MODIYF = EXECUTION, NonResult = EXECUTION, Document = EXECUTION, File = EXECUTION, InsertData = EXECUTION, MODULE_UPDATE = EXECUTION };//判断SqlEx执行何种策略

    /// <summary>
    /// Failures use 100–110 and progress steps use 1000 upward. Both SETTLEMENT_SUCCESS (0) and
    /// Succeed (1028) denote success.
    /// </summary>
    public enum KN_SettlementStatus
    {
        SETTLEMENT_SUCCESS = 0,//清算成功

        ERROR_LOAD_INSTRUMENT = 100,//数据加载错误, 加载合约
        ERROR_NOT_FOUND_INSTRUMENT = 101,//遍历合约品种资金时，合约品种未找到

        ERROR_NOT_FOUND_FUND_ACCOUNT = 102,//遍历资金企业客户账户资金时，查询不到企业客户账户资金
        ERROR_NOT_FOUND_FUND_COMMISSION = 103,//遍历合约品种资金时, 查询不到合约手续费
        ERROR_NOT_FOUND_FUND_MARGIN = 104,//遍历合约品种资金时, 查询不到合约保证金

        ERROR_NOT_FOUND_USER = 105,//遍历所有投资者时，查询不到投资者
        ERROR_LOAD_INSTRUCTION = 106,//加载所有交割指令时发生错误

        ERROR_HANDLE_DELIVERY = 107,//处理交割时发生错误
        ERROR_LOAD_PRODUCT = 108,//加载所有产品时发生错误
        ERROR_LOAD_TODAY_POSITION = 109,//加载当天持仓时发生错误
        ERROR_POSITION_SETTLEMENT = 110,//操作持仓时发生错误

        /// <summary>
        /// Values are explicit, so inserting a member does not shift the others. Never reuse an
        /// existing number.
        /// </summary>
        CHECK_SettlementStatus = 1000,//验证清算价格是否齐全
        CHECK_Instruction = 1001,//验证交割指令是否齐全

        CHECK_NOTExistsFundAccount = 1002,//验证是否存在资金账户
        CHECK_DeliveryCommission = 1003,//验证交割手续费是否齐全
        CHECK_SettlementPrice = 1004,//验证是否已清算
        CHECK_SubMargin = 1005,//验证保证金是否齐全
        CHECK_SubCommission = 1006,//验证手续费是否齐全
        CHECK_FundMargin = 1007,//验证资金保证金是否齐全
        CHECK_FundCommission = 1008,//验证资金手续费是否齐全

        LOAD_Exchange = 1009,//加载交易所
        LOAD_Instrument = 1010,//加载合约
        LOAD_MarketData = 1011,//加载行情结算价
        LOAD_DeliveryCommission = 1012,//加载交割手续费

        LOAD_FundAccount = 1013,//加载资金账户

        LOAD_SubAccount = 1014,//加载投资者账户
        LOAD_Commission = 1015,//加载合约手续费
        LOAD_Margin = 1016,//加载合约保证金
        LOAD_SubCommission = 1017,//加载投资者手续费
        LOAD_SubMargin = 1018,//加载投资者保证金
        LOAD_SubTransfer = 1019,//加载投资者出入金
        LOAD_SubPositionLast = 1020,//加载投资者昨持仓
        LOAD_Instruction = 1021,//加载交割指令

        SAVE_TradeDetail = 1022,//保存成交明细
        SAVE_PositionTotal = 1023,//保存持仓汇总
        SAVE_PositionDetail = 1024,//保存持仓明细
        SAVE_DeliveryDetails = 1025,//保存交割明细信息

        GENER_Settlement = 1026,//生成结算后的用户资金，持仓汇总 , 持仓明细 , 成交明细 , 交割明细等等信息
        BACKUP_DataBase = 1027,//备份清算数据库

        Succeed = 1028,//清算成功
    };
}
