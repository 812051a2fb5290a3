/*
 * Hotkey orders: an OrderItem pairs the order content, held on its inner Item, with the plate that
 * sends it, held in Owner. SendGroupOrder takes the account from Item and SendSixOrder takes it
 * from Account. Both go through Send, which places up to three limit legs through Owner.CallBack
 * and appends one formatted line per placed leg to the tip strings, then hands that text to
 * Owner.ShowTradeTip. OpenOrderTipClosure carries a plate and a message so that a worker thread
 * can show the message through the same ShowTradeTip.
 */
using System;
using System.Windows.Forms;
using BralezaIPlugIn;
using LorsaTra;
using MeldaNex.Properties;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate
    {
        /// <summary>
        /// 快捷键下单：各单在工作线程上发出
        /// </summary>
        public static class Cus_GrahpOrderControl
        {
            /// <summary>
            /// 一笔快捷键委托。外层对象的 Item 是委托内容（合约、方向、投保、价格和平今/平昨/开仓量），
            /// Owner 是发单的下单板。
            /// </summary>
            public class OrderItem
            {
                /// <summary>
                /// Order fields read by Send and SendLeg; they are always taken from Item, never
                /// from the outer object.
                /// </summary>
                public string account;
                public string instr;
                public char direction;
                public char offsetFlag;
                public char hedgeFlage;
                public double price;
                public int openVolume;
                public int closeTodayVolume;
                public int closeVolume;

                public OrderItem Item;
                public Cus_InstrumentPlate Owner;
                /// <summary>
                /// 六档版的下单账户（六档版的 Item 不带账户）
                /// </summary>
                public string Account;
                public string openOrderStr;
                public string orderStr;

                /// <summary>
                /// G40版：账户取自 Item
                /// </summary>
                public void SendGroupOrder()
                {
                    Send(Item.account);
                }

                /// <summary>
                /// 六档版：账户取自 Account
                /// </summary>
                public void SendSixOrder()
                {
                    Send(Account);
                }

                /// <summary>
                /// 先平今（"3"），再平昨（"1"），最后开仓（Item.offsetFlag），量为零的一腿不发；
                /// 各腿都按 Item.price 限价。发完按 OpenOrderTip 提示。
                /// </summary>
                private void Send(string account)
                {
                    // Example: closeTodayVolume 2, closeVolume 0, openVolume 1 places two orders,
                    // close-today first and then open; the open leg adds its line to openOrderStr
                    // instead of orderStr.
                    SendLeg(account, "3", Item.closeTodayVolume, ref orderStr);
                    SendLeg(account, "1", Item.closeVolume, ref orderStr);
                    SendLeg(account, Item.offsetFlag.ToString(), Item.openVolume, ref openOrderStr);
                    string openOrderTip = Owner.tradeParam.OpenOrderTip;
                    // An OpenOrderTip of "0" turns the tip off; otherwise the tip shows only if at
                    // least one leg added text.
                    if (openOrderTip != "0" && (orderStr + openOrderStr) != string.Empty)
                    {
                        Owner.ShowTradeTip(orderStr + openOrderStr, openOrderTip);
                    }
                }

                private void SendLeg(string account, string offsetFlag, int volume, ref string tip)
                {
                    // A zero or negative volume places no order and adds no tip line.
                    if (volume <= 0)
                    {
                        return;
                    }
                    Owner.CallBack.ReqNormalOrderInsert(account, Item.instr, Item.direction, offsetFlag, volume, Item.price, Item.hedgeFlage.ToString(), '0', 0);
                    // One line per placed leg, with direction, offset and hedge turned into
                    // display text by FuncHelper.
                    tip += string.Format(Resources.MsgWindowTip, account, Item.instr, FuncHelper.get_BuyOrSell(Item.direction.ToString()),
                        FuncHelper.get_CombOffsetFlag(offsetFlag), FuncHelper.get_HedgeFlag(Item.hedgeFlage.ToString()), volume, Item.price) + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// 下单成功提示：在工作线程上运行，把提示交给 ShowTradeTip 的消息列表窗
        /// </summary>
        private class OpenOrderTipClosure
        {
            public Cus_InstrumentPlate Owner;
            public string msgString;

            public void Run()
            {
                Owner.ShowTradeTip(msgString, "1");
            }
        }
    }
}
