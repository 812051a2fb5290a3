/*
 * Shows modal error dialogs for failures in the plate's order, close, cancel and clear-position
 * operations. Each helper is static, holds no state and blocks its caller until the user presses
 * OK. Several helpers show identical text, so a caller chooses one by the operation it reports on
 * rather than by the wording.
 */
using System.Windows.Forms;
using BralezaIPlugIn;
using BralezaIPlugIn.IModule;
using LorsaTra.Trade.KNMessage;
using LorsaTra;
using MeldaNex.Properties;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate, IPlugIn
    {
        /// <summary>
        /// 错误信息：合约代码
        /// </summary>
        private static void CodeErr()
        {
            // Tells the user the contract code is wrong, using the same caption and error icon as
            // every other helper here.
            MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：数量
        /// </summary>
        private static void VolIsZero()
        {
            // The text states that the order volume is zero, so the order failed.
            MessageBox.Show("委托数量为零，委托失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：下单失败
        /// </summary>
        private static void OrderFailMsg()
        {
            // The text says a network problem or another cause may be to blame, and asks the user
            // to check.
            MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：合约代码
        /// </summary>
        private static void CloseCodeErr()
        {
            MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：数量
        /// </summary>
        private static void CloseVolIsZero()
        {
            MessageBox.Show("委托数量为零，委托失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：可平量不足
        /// </summary>
        private static void MakeFlatFail()
        {
            // Reports that the closable volume is insufficient; CloseVolNotEnough and
            // CanCloseVolLack show this same text.
            MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：可平量不足
        /// </summary>
        private static void CloseVolNotEnough()
        {
            MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：可平量不足
        /// </summary>
        private static void CanCloseVolLack()
        {
            MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：合约代码
        /// </summary>
        private static void CancelCodeErr()
        {
            MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：撤单失败
        /// </summary>
        private static void CancelFailMsg()
        {
            // Uses the same wording as the order-failure dialog, but names order cancellation.
            MessageBox.Show("撤单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：合约代码
        /// </summary>
        private static void ClearCodeErr()
        {
            MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 错误信息：清仓失败
        /// </summary>
        private static void ClearPosFail()
        {
            // Uses that same wording again, this time for clearing positions.
            MessageBox.Show("清仓失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
