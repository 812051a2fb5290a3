using System;

namespace KN_Common
{
    /// <summary>
    /// 管理端配置
    /// </summary>
    public class Kn_Config
    {
        //语言
        public KN_Language Language = KN_Language.Chinese;
        //网址
        public string WebAddress = string.Empty;
        //网址标题
        public string WebCaption = string.Empty;
        //数据库版本
        public string DBVersion = string.Empty;
        //备份数据库地址
        public string BackDBAddress = string.Empty;
        //备份数据库名
        public string BackDBName = string.Empty;
        //管理服务器地址（本机）
        public string ServerAddress = "127.0.0.1";
        //管理服务器端口
        public int ServerPort = 8090;
    }

    /// <summary>
    /// 全局会话数据
    /// </summary>
    public static class Kn_DataMemory
    {
        //配置
        public static Kn_Config _Config = new Kn_Config();
        //登录操作员
        public static string _OperID = string.Empty;
        //机构号
        public static string _OrgID = string.Empty;
        //系统日期 yyyyMMdd
        public static string _SysDate = string.Empty;
        //上一交易日 yyyyMMdd
        public static string _LastTradeDate = string.Empty;
        //清算标志
        public static string _SettlementFlag = string.Empty;
        //初始化标志
        public static string _InitialFlag = string.Empty;
        //加密种子
        public static string _EncryptSeed = string.Empty;
        //行内字段分隔符
        public static string _ParamSplitChar = ",";
        //行分隔符
        public static string _ParamSplitChar4 = ";";
        //系统市场（0隐藏带systemMarket的按钮）
        public static int _SystemMarket = 0;
    }
}
