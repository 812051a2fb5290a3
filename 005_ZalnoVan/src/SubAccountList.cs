using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorsaTra.Trade;

namespace ZalnoVan
{
    /// <summary>
    /// 批量添加权限窗口共用的分账户列表：装入投资者、全选、取勾选的分账户、逐个发送并指出失败的分账户。
    /// </summary>
    internal static class SubAccountList
    {
        /// <summary>
        /// The shared investor map is read under its lock, so the list never reads it later.
        /// </summary>
        internal static void Fill(CheckedListBox list, Dictionary<string, CThostFtdcInvestorField> investors)
        {
            lock (investors)
            {
                foreach (string key in investors.Keys)
                {
                    list.Items.Add(new CustomCombox { Display = key + " " + investors[key].InvestorName, Value = key });
                }
            }
            list.DisplayMember = "Display";
        }

        internal static void CheckAll(CheckedListBox list, bool check)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, check);
            }
        }

        /// <summary>
        /// The ticked sub-accounts; empty after telling the user to tick one.
        /// </summary>
        internal static List<string> Checked(CheckedListBox list)
        {
            List<string> accounts = new List<string>();
            foreach (CustomCombox item in list.CheckedItems)
            {
                accounts.Add(item.Value.ToString());
            }
            if (accounts.Count == 0)
            {
                MessageBox.Show("请设置分账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return accounts;
        }

        /// <summary>
        /// Sends the right for each sub-account. When any send does not return 0 the dialog stays open, naming
        /// those sub-accounts (-100 is a disconnected account), and false is returned.
        /// </summary>
        internal static bool SendToEach(List<string> accounts, Func<string, int> send, string right)
        {
            string failed = string.Empty;
            foreach (string account in accounts)
            {
                int result = send(account);
                if (result != 0)
                {
                    failed += account + (result == -100 ? "(已断开)" : "") + " ";
                }
            }
            if (failed != string.Empty)
            {
                MessageBox.Show("设置" + right + "失败：" + failed, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
