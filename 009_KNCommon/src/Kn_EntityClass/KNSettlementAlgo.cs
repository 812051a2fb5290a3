using System.Runtime.InteropServices;

namespace KN_Common.Kn_EntityClass
{
    /// <summary>
    /// 结算价计算方式TKNSettlementAlgo
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KNSettlementAlgo
    {
        /// <summary>
        /// productID
        /// 合约类型	MaxSize = 31
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string productID;
    }
}
