using System.Runtime.InteropServices;

namespace KN_Common.Kn_EntityClass
{
    /// <summary>
    /// 投资者交易分账户TKNSubAccount
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KNSubAccount
    {
        /// <summary>
        /// accountID
        /// 账户	MaxSize = 17
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string accountID;

        /// <summary>
        /// fundAccountID
        /// 资金账号	MaxSize = 17
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string fundAccountID;

        /// <summary>
        /// futuresID
        /// 期货id	
        /// </summary>
        public int futuresID;
    }
}
