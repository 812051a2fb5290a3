using System.Runtime.InteropServices;

namespace KN_Common.Kn_EntityClass
{
    /// <summary>
    /// 中登结算价TKNSettlementPrice
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KNSettlementPrice
    {
        /// <summary>
        /// instrumentID
        /// 合约代码	MaxSize = 31
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string instrumentID;

        /// <summary>
        /// settlementPrice
        /// 结算价	
        /// </summary>
        public double settlementPrice;
    }
}
