/*
 * Reuses the base adjustment form but swaps its single sub-account box for a ticked list.
 * SetAccounts fills that list, and GetAccounts reads back the Value of every ticked entry as a
 * string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using LorsaTra.Trade;

namespace ZalviLia
{
    /// <summary>
    /// FrmTimeAdjustAdd for several sub-accounts at once: the same rule is sent once for each
    /// ticked account.
    /// </summary>
    public class FrmTimeAdjustBatchAdd : FrmTimeAdjustAdd
    {
        private CheckedListBox clbSubAccount;

        public FrmTimeAdjustBatchAdd(IFundsCallBack callBack, Dictionary<string, CThostFtdcInvestorField> investors, Dictionary<string, CThostFtdcInstrumentField> instruments)
            : base(callBack, investors, instruments)
        {
            // The single-account picker gives way to a ticked list in the same place.
            clbSubAccount = new CheckedListBox();
            // One click ticks an entry, with no separate click to select it first.
            clbSubAccount.CheckOnClick = true;
            // The base constructor has already built cbSubAccount, so its position can be borrowed
            // here.
            clbSubAccount.Location = cbSubAccount.Location;
            clbSubAccount.Name = "clbSubAccount";
            clbSubAccount.Size = new System.Drawing.Size(220, 34);
            clbSubAccount.MultiColumn = true;
            clbSubAccount.ColumnWidth = 160;
            cbSubAccount.Visible = false;
            Controls.Add(clbSubAccount);
            // Keeps the list drawn above any base controls it overlaps.
            clbSubAccount.BringToFront();
            Text = "批量添加定时仓位调整";
        }

        internal override void SetAccounts(List<CustomCombSource> accounts)
        {
            foreach (CustomCombSource account in accounts)
            {
                clbSubAccount.Items.Add(account);
            }
            // Each entry is shown by its Display property rather than by ToString.
            clbSubAccount.DisplayMember = "Display";
        }

        internal override List<string> GetAccounts()
        {
            List<string> accounts = new List<string>();
            // Gives an empty list when nothing is ticked.
            foreach (CustomCombSource account in clbSubAccount.CheckedItems)
            {
                accounts.Add(account.Value.ToString());
            }
            return accounts;
        }
    }
}
