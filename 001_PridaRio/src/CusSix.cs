using System.Windows.Forms;

namespace PridaRio
{
    /// <summary>
    /// 六键下单板
    /// </summary>
    public partial class CusSix : UserControl
    {
        public CusSix()
        {
            InitializeComponent();
        }

        #region 快速参数

        /// <summary>
        /// Flags use "0" for on, as CusOrdinary does: a box is checked for "0". A choice whose
        /// stored value matches no radio leaves every radio of it unchecked.
        /// </summary>
        public void Init(LorsaTra.Module.Config.TradeParam tradeParam)
        {
            //快速下单
            txtHook_BuyOpen.Text = tradeParam.Hook_BuyOpen;
            txtHook_SellOpen.Text = tradeParam.Hook_SellOpen;
            txtHook_BuyClose.Text = tradeParam.Hook_BuyClose;
            txtHook_SellClose.Text = tradeParam.Hook_SellClose;
            txtHook_Cancel.Text = tradeParam.Hook_Cancel;
            txtHook_Clear.Text = tradeParam.Hook_Clear;
            cbQuickOrderLockPlate.Checked = tradeParam.QuickOrderLockPlate == "0";
            //报撤声音控制
            cbPlaySixSound.Checked = tradeParam.PlaySixSound == "0";
        }

        /// <summary>
        /// A choice with no radio checked keeps the value tradeParam already had.
        /// </summary>
        public void GetValue(LorsaTra.Module.Config.TradeParam tradeParam)
        {
            //快速下单
            tradeParam.Hook_BuyOpen = txtHook_BuyOpen.Text;
            tradeParam.Hook_SellOpen = txtHook_SellOpen.Text;
            tradeParam.Hook_BuyClose = txtHook_BuyClose.Text;
            tradeParam.Hook_SellClose = txtHook_SellClose.Text;
            tradeParam.Hook_Cancel = txtHook_Cancel.Text;
            tradeParam.Hook_Clear = txtHook_Clear.Text;
            tradeParam.QuickOrderLockPlate = cbQuickOrderLockPlate.Checked ? "0" : "1";
            //报撤声音控制
            tradeParam.PlaySixSound = cbPlaySixSound.Checked ? "0" : "1";
        }

        /// <summary>
        /// 快捷键所有KeyPress事件
        /// </summary>
        private void txtHook_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hotkeys come from the host's key message (Frm_MainConfig.PushData), not from typing.
            e.Handled = true; //忽略按键
        }
        #endregion
    }
}
