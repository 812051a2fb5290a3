/*
 * Turns incoming depth-market ticks into the order panel's displayed prices and closable volumes,
 * and validates and submits orders from that panel. MarketDataDoingToUi queues each tick in
 * MarketBuffer and refreshes the limit prices, order-price labels and position volumes.
 * BufferMarket is a separate endless loop that drains the queue in arrival order and marshals
 * quote and colour updates onto the UI thread with Invoke. OrderInsertConfirm reads volumes back
 * out of the labels that MarketDataDoingToUi writes, splits the requested quantity into today and
 * earlier legs, and sends it through CallBack. MarketDataDoingG does the same quote refresh for
 * the second ("G") panel. The instruments, accFundList and MarketBuffer collections are always
 * read under a Monitor lock on the collection itself.
 */
namespace MeldaNex
{
	using LorsaTra;
	using LorsaTra.Module;
	using LorsaTra.Trade;
	using LorsaTra.Trade.KNMessage;
	using LorsaTra.Window;
	using BralezaIPlugIn;
	using MeldaNex.Properties;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// 品种标签
	/// </summary>
	public partial class Cus_InstrumentPlate : UserControl, IOrderPlate, IPlugIn
	{
		/// <summary>
		/// Validates the panel's inputs and sends an order for the trimmed text in txtInstrument.
		/// offsetFlag "0" is checked against the maximum open volume, and "1" against closable
		/// volume. Each failed check shows a message box and stops, so at most one order batch goes
		/// out per call. When closing, the quantity is split into a today leg (offset "3") and a
		/// remaining leg (offset "1"), and that split is used for the confirmation text, the
		/// optional tip and the actual requests.
		/// </summary>
		public void OrderInsertConfirm(string offsetFlag, char direction, double price)
		{
			// With no funded account there is nothing to trade against, so the method returns
			// silently without any message.
			if (accFundList.Count <= 0)
			{
				return;
			}
			string account = string.Empty;
			bool lockTaken = false;
			try
			{
				// lockTaken is passed by ref so that the finally block releases the lock only if
				// Enter actually acquired it; the same pattern guards every shared collection in
				// this file.
				Monitor.Enter(accFundList, ref lockTaken);
				if (accFundList.Count > 0)
				{
					// The order is placed for whichever account ElementAt(0) yields from the
					// dictionary's values; if the list empties between the unlocked Count check
					// and this lock, account stays empty.
					account = System.Linq.Enumerable.ElementAt(accFundList.Values, 0).TradingAccountField.AccountID;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(accFundList);
				}
			}
			string maxOpenOrder = string.Empty;
			string beforeOpenOrderAffirm = string.Empty;
			string afterOpenOrderFocusPosition = string.Empty;
			string afterOpenOrderClear = string.Empty;
			lockTaken = false;
			try
			{
				// The four settings are copied under the tradeParam lock so that the rest of the
				// method works from one consistent snapshot.
				Monitor.Enter(tradeParam, ref lockTaken);
				maxOpenOrder = this.tradeParam.MaxOpenOrder;
				beforeOpenOrderAffirm = this.tradeParam.BeforeOpenOrderAffirm;
				afterOpenOrderFocusPosition = this.tradeParam.AfterOpenOrderFocusPosition;
				afterOpenOrderClear = this.tradeParam.AfterOpenOrderClear;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(tradeParam);
				}
			}
			// Hedge flag defaults to "1"; cbArbitrage gives "2", and cbHedge is checked last, so
			// it wins with "3" when both boxes are ticked.
			string hedgeFlag = "1";
			bool isArbitrage = this.cbArbitrage.Checked;
			if (isArbitrage)
			{
				hedgeFlag = "2";
			}
			bool isHedge = this.cbHedge.Checked;
			if (isHedge)
			{
				hedgeFlag = "3";
			}
			// The instrument must be a key in instruments; a trailing space in the text box is
			// trimmed first, so "rb2405 " still matches.
			if (!this.instruments.ContainsKey(this.txtInstrument.Text.Trim()))
			{
				MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				// Only offsetFlag "0" is limited. MaxOpenOrder is a string, so a non-numeric
				// setting makes Convert.ToInt32 throw here. Example: MaxOpenOrder "5" with
				// nudVolum 6 is rejected.
				bool overMaxOpen = (offsetFlag == "0") && Convert.ToInt32(maxOpenOrder) < Convert.ToInt32(this.nudVolum.Value);
				if (overMaxOpen)
				{
					MessageBox.Show("开仓量超过最大限制！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// A price of zero or below skips the limit check entirely, so only positive
					// prices are tested by CallBack.PriceIsRight.
					bool priceOutOfLimit = (price > 1E-08) && !CallBack.PriceIsRight(this.txtInstrument.Text.Trim(), price);
					if (priceOutOfLimit)
					{
						MessageBox.Show("价格超出涨跌停！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						bool volumeIsZero = Convert.ToInt32(this.nudVolum.Value) <= 0;
						if (volumeIsZero)
						{
							MessageBox.Show("委托数量为零，委托失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							// A status of -100 from CallBack.GetAccountStatus for the chosen
							// account is treated as unusable and aborts the order.
							bool accountUnavailable = CallBack.GetAccountStatus(account) == -100;
							if (accountUnavailable)
							{
								MessageBox.Show("委托失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							else
							{
								// The closable volume is parsed from the label text after the '/',
								// in the "price/volume" form MarketDataDoingToUi writes. For
								// offset "1" with direction '1', a label of "3500/0" aborts. A
								// label without a '/' gives IndexOf -1, so the whole text is
								// parsed.
								bool isCloseSell = (offsetFlag == "1") & (direction == '1');
								if (isCloseSell)
								{
									string buyCloseText = this.lblBuyClosePrice.Text;
									int slashIndex = buyCloseText.IndexOf('/');
									bool noBuyCloseVolume = Convert.ToInt32(buyCloseText.Substring(slashIndex + 1, (buyCloseText.Length - slashIndex) - 1)) == 0;
									if (noBuyCloseVolume)
									{
										MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										return;
									}
								}
								bool isCloseBuy = (offsetFlag == "1") & (direction == '0');
								if (isCloseBuy)
								{
									string sellCloseText = this.lblSellClosePrice.Text;
									int sellSlashIndex = sellCloseText.IndexOf('/');
									bool noSellCloseVolume = Convert.ToInt32(sellCloseText.Substring(sellSlashIndex + 1, (sellCloseText.Length - sellSlashIndex) - 1)) == 0;
									if (noSellCloseVolume)
									{
										MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										return;
									}
								}
								int openVolume = 0;
								int closeVolume = 0;
								int closeTodayVolume = 0;
								// Only closes query positions. For opens, all three volumes stay
								// 0, so every later branch sends a single order with the original
								// offsetFlag.
								bool isClose = offsetFlag == "1";
								if (isClose)
								{
									CallBack.AccountInvestorOffset(account, hedgeFlag[0], direction, this.txtInstrument.Text.Trim(), 0.0, ref openVolume, ref closeTodayVolume, ref closeVolume);
								}
								string priceText = "";
								// For the combo item "指定价" the confirmation shows the numeric
								// price; for any other price type it shows the item's display text
								// instead.
								bool isLimitPrice = this.cbPriceType.Text == "指定价";
								if (isLimitPrice)
								{
									priceText = price.ToString();
								}
								else
								{
									priceText = this.cbPriceType.Text;
								}
								// A BeforeOpenOrderAffirm value of "0" means confirm before
								// sending.
								bool needAffirm = beforeOpenOrderAffirm == "0";
								if (needAffirm)
								{
									string affirmMessage = string.Empty;
									// Splits the quantity as the send step below does. Example:
									// volume 10, closeTodayVolume 4, closeVolume 3 gives a today
									// line for 4, leaving 6, and then a line for min(6, 3) = 3.
									int remainVolume = Convert.ToInt32(this.nudVolum.Value);
									bool hasTodayPosition = closeTodayVolume != 0;
									if (hasTodayPosition)
									{
										int todayVolume = 0;
										if (remainVolume > closeTodayVolume)
										{
											todayVolume = closeTodayVolume;
											remainVolume = (int)this.nudVolum.Value - closeTodayVolume;
										}
										else
										{
											todayVolume = remainVolume;
											remainVolume = 0;
										}
										affirmMessage = affirmMessage + string.Format(Resources.MsgWindowTip, new object[] { account, this.txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell(direction.ToString()), FuncHelper.get_CombOffsetFlag("3"), FuncHelper.get_HedgeFlag(hedgeFlag), todayVolume, priceText }) + Environment.NewLine;
									}
									// The earlier-position line appears only if something is both
									// closable and still unassigned, and it consumes all of the
									// remainder.
									bool hasYesterdayPosition = (closeVolume != 0 && remainVolume != 0);
									if (hasYesterdayPosition)
									{
										int yesterdayVolume = 0;
										if (remainVolume > closeVolume)
										{
											yesterdayVolume = closeVolume;
										}
										else
										{
											yesterdayVolume = remainVolume;
										}
										remainVolume = 0;
										affirmMessage = affirmMessage + string.Format(Resources.MsgWindowTip, new object[] { account, this.txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell(direction.ToString()), FuncHelper.get_CombOffsetFlag("1"), FuncHelper.get_HedgeFlag(hedgeFlag), yesterdayVolume, priceText }) + Environment.NewLine;
									}
									else if (offsetFlag == "1")
									{
										// For a close with no earlier position left, the remainder
										// is zeroed so that no extra line with offset "1" is
										// produced; a close with nothing closable yields an empty
										// message and no dialog.
										remainVolume = 0;
									}
									bool hasRemainVolume = remainVolume > 0;
									if (hasRemainVolume)
									{
										// Reached for opens, or for quantity left over once the
										// today leg is filled when there is no earlier position.
										// Example: open 5 gives one line with offsetFlag "0" and
										// volume 5.
										affirmMessage = affirmMessage + string.Format(Resources.MsgWindowTip, new object[] { account, this.txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell(direction.ToString()), FuncHelper.get_CombOffsetFlag(offsetFlag), FuncHelper.get_HedgeFlag(hedgeFlag), remainVolume, priceText }) + Environment.NewLine;
									}
									bool hasAffirmMessage = !string.IsNullOrEmpty(affirmMessage);
									if (hasAffirmMessage)
									{
										// Cancel aborts before any request is sent; OK falls
										// through to submission.
										MsgWindow window = new MsgWindow(affirmMessage, "下单确认");
										bool isCancelled = window.ShowDialog() == DialogResult.Cancel;
										if (isCancelled)
										{
											return;
										}
										// Ticking the window's no-more-tip option sets
										// BeforeOpenOrderAffirm to "1", saves tradeParam to the
										// XML config file and publishes it through
										// RequestSubscriptionData, so later orders skip this
										// dialog.
										bool noMoreTip = window._NextTip;
										if (noMoreTip)
										{
											this.tradeParam.BeforeOpenOrderAffirm = "1";
											XmlHelper.XmlSerializeToFile(this.tradeParam, Resources.ConfigPath + @"\" + Resources.TradeParmaConfig + ".xml");
											CallBack.RequestSubscriptionData(KNApiEnumMsgType.TradeParam, this.tradeParam, "null");
										}
									}
								}
								// OpenOrderTip "0" disables the tip. "1" builds the detailed text,
								// and any other value leaves msgString empty, so no tip thread
								// starts.
								bool needOpenTip = this.tradeParam.OpenOrderTip != "0";
								if (needOpenTip)
								{
									ThreadStart start = null;
									OpenOrderTipClosure closure = new OpenOrderTipClosure();
									closure.Owner = this;
									closure.msgString = string.Empty;
									bool showTipDetail = this.tradeParam.OpenOrderTip == "1";
									if (showTipDetail)
									{
										// Same today/earlier split as the confirmation above,
										// computed into separate variables so that the tip text
										// does not depend on whether confirmation ran.
										int tipRemainVolume = Convert.ToInt32(this.nudVolum.Value);
										bool tipHasTodayPosition = closeTodayVolume != 0;
										if (tipHasTodayPosition)
										{
											int tipTodayVolume = 0;
											if (tipRemainVolume > closeTodayVolume)
											{
												tipTodayVolume = closeTodayVolume;
												tipRemainVolume = (int)this.nudVolum.Value - closeTodayVolume;
											}
											else
											{
												tipTodayVolume = tipRemainVolume;
												tipRemainVolume = 0;
											}
											closure.msgString = closure.msgString + string.Format(Resources.MsgWindowTip, new object[] { account, this.txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell(direction.ToString()), FuncHelper.get_CombOffsetFlag("3"), FuncHelper.get_HedgeFlag(hedgeFlag), tipTodayVolume, priceText }) + Environment.NewLine;
										}
										bool tipHasYesterdayPosition = (closeVolume != 0 && tipRemainVolume != 0);
										if (tipHasYesterdayPosition)
										{
											int tipYesterdayVolume = 0;
											if (tipRemainVolume > closeVolume)
											{
												tipYesterdayVolume = closeVolume;
											}
											else
											{
												tipYesterdayVolume = tipRemainVolume;
											}
											tipRemainVolume = 0;
											closure.msgString = closure.msgString + string.Format(Resources.MsgWindowTip, new object[] { account, this.txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell(direction.ToString()), FuncHelper.get_CombOffsetFlag("1"), FuncHelper.get_HedgeFlag(hedgeFlag), tipYesterdayVolume, priceText }) + Environment.NewLine;
										}
										bool tipHasRemainVolume = tipRemainVolume > 0;
										if (tipHasRemainVolume)
										{
											closure.msgString = closure.msgString + string.Format(Resources.MsgWindowTip, new object[] { account, this.txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell(direction.ToString()), FuncHelper.get_CombOffsetFlag(offsetFlag), FuncHelper.get_HedgeFlag(hedgeFlag), tipRemainVolume, priceText }) + Environment.NewLine;
										}
									}
									bool hasTipMessage = !string.IsNullOrEmpty(closure.msgString);
									if (hasTipMessage)
									{
										bool noStart = start == null;
										if (noStart)
										{
											start = new ThreadStart(closure.Run);
										}
										// The tip runs on a background thread through
										// OpenOrderTipClosure.Run, so the order is sent without
										// waiting for it, and the thread does not keep the process
										// alive on exit.
										Thread thread = new Thread(start);
										thread.IsBackground = true;
										thread.Start();
									}
								}
								// SelectedValue is the "Name" column set up in
								// BindPriceTypeCombox: "3" uses CallBack.ReqMarketOrderInsert, "2"
								// and everything else use ReqNormalOrderInsert.
								bool isMarketPrice = this.cbPriceType.SelectedValue.ToString() == "3";
								if (isMarketPrice)
								{
									bool marketHasToday = closeTodayVolume != 0;
									if (marketHasToday)
									{
										// If today's closable volume covers the whole quantity,
										// one leg is sent with offset "3". Otherwise today's
										// volume goes first, then a second leg with offset "1"
										// capped at closeVolume. Example: 10 requested, today 4,
										// earlier 3 sends 4 and then 3.
										bool marketTodayCoversAll = closeTodayVolume >= Convert.ToInt32(this.nudVolum.Value);
										if (marketTodayCoversAll)
										{
											CallBack.ReqMarketOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "3", Convert.ToInt32(this.nudVolum.Value), hedgeFlag);
										}
										else
										{
											CallBack.ReqMarketOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "3", closeTodayVolume, hedgeFlag);
											int marketCloseVolume = Convert.ToInt32(this.nudVolum.Value) - closeTodayVolume;
											bool marketOverYesterday = (Convert.ToInt32(this.nudVolum.Value) - closeTodayVolume) > closeVolume;
											if (marketOverYesterday)
											{
												marketCloseVolume = closeVolume;
											}
											CallBack.ReqMarketOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "1", marketCloseVolume, hedgeFlag);
										}
									}
									else
									{
										// No today position: the quantity is capped at the earlier
										// closable volume if there is one. Example: 8 requested
										// with closeVolume 5 sends 5; an open with both volumes 0
										// sends the full 8.
										int marketOrderVolume = Convert.ToInt32(this.nudVolum.Value);
										bool marketHasYesterday = closeVolume != 0;
										if (marketHasYesterday)
										{
											bool marketVolumeOverYesterday = Convert.ToInt32(this.nudVolum.Value) >= closeVolume;
											if (marketVolumeOverYesterday)
											{
												marketOrderVolume = closeVolume;
											}
										}
										CallBack.ReqMarketOrderInsert(account, this.txtInstrument.Text.Trim(), direction, offsetFlag, marketOrderVolume, hedgeFlag);
									}
								}
								else
								{
									// Value "2" is sent like the default branch except that the
									// eighth argument is '1' instead of '0'; the leg-splitting
									// rules are identical.
									bool isOpponentPrice = this.cbPriceType.SelectedValue.ToString() == "2";
									if (isOpponentPrice)
									{
										bool opponentHasToday = closeTodayVolume != 0;
										if (opponentHasToday)
										{
											bool opponentTodayCoversAll = closeTodayVolume >= Convert.ToInt32(this.nudVolum.Value);
											if (opponentTodayCoversAll)
											{
												CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "3", Convert.ToInt32(this.nudVolum.Value), Convert.ToDouble(price), hedgeFlag, '1', 0);
											}
											else
											{
												CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "3", closeTodayVolume, Convert.ToDouble(price), hedgeFlag, '1', 0);
												int opponentCloseVolume = Convert.ToInt32(this.nudVolum.Value) - closeTodayVolume;
												bool opponentOverYesterday = (Convert.ToInt32(this.nudVolum.Value) - closeTodayVolume) > closeVolume;
												if (opponentOverYesterday)
												{
													opponentCloseVolume = closeVolume;
												}
												CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "1", opponentCloseVolume, Convert.ToDouble(price), hedgeFlag, '1', 0);
											}
										}
										else
										{
											int opponentOrderVolume = Convert.ToInt32(this.nudVolum.Value);
											bool opponentHasYesterday = closeVolume != 0;
											if (opponentHasYesterday)
											{
												bool opponentVolumeOverYesterday = Convert.ToInt32(this.nudVolum.Value) >= closeVolume;
												if (opponentVolumeOverYesterday)
												{
													opponentOrderVolume = closeVolume;
												}
											}
											CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, offsetFlag, opponentOrderVolume, Convert.ToDouble(price), hedgeFlag, '1', 0);
										}
									}
									else
									{
										// Values "0" and "1" land here and pass '0' as the eighth
										// argument, with the same today-then-earlier split.
										bool normalHasToday = closeTodayVolume != 0;
										if (normalHasToday)
										{
											bool normalTodayCoversAll = closeTodayVolume >= Convert.ToInt32(this.nudVolum.Value);
											if (normalTodayCoversAll)
											{
												CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "3", Convert.ToInt32(this.nudVolum.Value), Convert.ToDouble(price), hedgeFlag, '0', 0);
											}
											else
											{
												CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "3", closeTodayVolume, Convert.ToDouble(price), hedgeFlag, '0', 0);
												int normalCloseVolume = Convert.ToInt32(this.nudVolum.Value) - closeTodayVolume;
												bool normalOverYesterday = (Convert.ToInt32(this.nudVolum.Value) - closeTodayVolume) > closeVolume;
												if (normalOverYesterday)
												{
													normalCloseVolume = closeVolume;
												}
												CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, "1", normalCloseVolume, Convert.ToDouble(price), hedgeFlag, '0', 0);
											}
										}
										else
										{
											int normalOrderVolume = Convert.ToInt32(this.nudVolum.Value);
											bool normalHasYesterday = closeVolume != 0;
											if (normalHasYesterday)
											{
												bool normalVolumeOverYesterday = Convert.ToInt32(this.nudVolum.Value) >= closeVolume;
												if (normalVolumeOverYesterday)
												{
													normalOrderVolume = closeVolume;
												}
											}
											CallBack.ReqNormalOrderInsert(account, this.txtInstrument.Text.Trim(), direction, offsetFlag, normalOrderVolume, Convert.ToDouble(price), hedgeFlag, '0', 0);
										}
									}
								}
								// Post-submit behaviour comes from the settings snapshot taken at
								// the start. AfterOpenOrderRestorePriceType is read from
								// tradeParam directly, and "0" resets the combo to value "0".
								this.SetOrderFocus(afterOpenOrderFocusPosition);
								this.ClearOrderPlate(afterOpenOrderClear);
								bool restorePriceType = this.tradeParam.AfterOpenOrderRestorePriceType == "0";
								if (restorePriceType)
								{
									this.cbPriceType.SelectedValue = "0";
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills cbPriceType with value/display pairs; the "Name" values "0" to "3" are the codes
		/// OrderInsertConfirm and MarketDataDoingToUi compare SelectedValue against.
		/// </summary>
		private void BindPriceTypeCombox(int i)
		{
			DataTable source = new DataTable();
			source.Columns.Add("Name");
			source.Columns.Add("DisplayName");
			source.Rows.Add(new string[] { "0", "指定价" });
			source.Rows.Add(new string[] { "1", "最新价" });
			source.Rows.Add(new string[] { "2", "对手价" });
			// i == 0 adds the "3" row, so only that mode offers market orders; any other i leaves
			// the three base rows.
			bool withMarketPrice = i == 0;
			if (withMarketPrice)
			{
				source.Rows.Add(new string[] { "3", "市价" });
			}
			else
			{
				bool withoutMarketPrice = i == 1;
				if (withoutMarketPrice)
				{
					foreach (object row in source.Rows)
					{
						bool isMarketPriceRow = row.ToString() == "市价";
						if (isMarketPriceRow)
						{
							source.Rows.RemoveAt(3);
						}
					}
				}
			}
			// Binding replaces any previous list, and the initial selection is value "2".
			this.cbPriceType.DataSource = source;
			this.cbPriceType.DisplayMember = "DisplayName";
			this.cbPriceType.ValueMember = "Name";
			this.cbPriceType.SelectedValue = "2";
		}

		/// <summary>
		/// Handles one tick for the main panel: it queues the tick for BufferMarket, shows limit
		/// prices, fills the order-price labels for the selected price type, and recomputes open
		/// and closable volumes for both directions. Errors are written to the console and
		/// swallowed, so a bad tick leaves the labels as they were.
		/// </summary>
		private void MarketDataDoingToUi(sMarketField DepthMarketMessage, string account)
		{
			try
			{
				// Ticks are ignored until an instrument is typed, and ticks with a null or blank
				// InstrumentID are dropped.
				bool isEmptyInstrument = this.txtInstrument.Text.Trim() == "";
				if (!isEmptyInstrument)
				{
					bool hasInstrumentId = DepthMarketMessage.marketField.InstrumentID != null;
					if (hasInstrumentId)
					{
						bool isInstrumentIdSet = DepthMarketMessage.marketField.InstrumentID.Trim() != "";
						if (isInstrumentIdSet)
						{
							bool lockTaken = false;
							try
							{
								// Queues the tick under the MarketBuffer lock; BufferMarket takes
								// from index 0, so ticks are handled in arrival order.
								Monitor.Enter(MarketBuffer, ref lockTaken);
								this.MarketBuffer.Add(DepthMarketMessage);
							}
							finally
							{
								if (lockTaken)
								{
									Monitor.Exit(MarketBuffer);
								}
							}
							// Prices are rounded with the tick of the instrument in the message,
							// not the text box. An unknown instrument leaves priceTick at 0.0 for
							// ProcPrice.
							this.tempMarketInstrument = DepthMarketMessage.marketField.InstrumentID;
							double priceTick = 0.0;
							lockTaken = false;
							try
							{
								Monitor.Enter(instruments, ref lockTaken);
								bool knownInstrument = this.instruments.ContainsKey(DepthMarketMessage.marketField.InstrumentID);
								if (knownInstrument)
								{
									priceTick = this.instruments[DepthMarketMessage.marketField.InstrumentID].PriceTick;
								}
							}
							finally
							{
								if (lockTaken)
								{
									Monitor.Exit(instruments);
								}
							}
							string upperLimitPrice = this.ProcPrice(DepthMarketMessage.marketField.UpperLimitPrice, priceTick);
							string lowerLimitPrice = this.ProcPrice(DepthMarketMessage.marketField.LowerLimitPrice, priceTick);
							string askPrice = this.ProcPrice(DepthMarketMessage.marketField.AskPrice1, priceTick);
							string bidPrice = this.ProcPrice(DepthMarketMessage.marketField.BidPrice1, priceTick);
							string lastPrice = this.ProcPrice(DepthMarketMessage.marketField.LastPrice, priceTick);
							this.lblUpperLimitPrice.Text = upperLimitPrice;
							this.lblLowerLimitPrice.Text = lowerLimitPrice;
							// Same hedge-flag precedence as OrderInsertConfirm, as a char: cbHedge
							// overrides cbArbitrage.
							char hedgeFlag = '1';
							bool isArbitrage = this.cbArbitrage.Checked;
							if (isArbitrage)
							{
								hedgeFlag = '2';
							}
							bool isHedge = this.cbHedge.Checked;
							if (isHedge)
							{
								hedgeFlag = '3';
							}
							int buyOpenVolume = 0;
							int buyCloseVolume = 0;
							int buyCloseTodayVolume = 0;
							int sellOpenVolume = 0;
							int sellCloseVolume = 0;
							int sellCloseTodayVolume = 0;
							string buyPriceValue = "0";
							string sellPriceValue = "0";
							string buyPriceText = "0";
							string sellPriceText = "0";
							// With price type "0", nudPrice is seeded once from the first non-zero
							// last price, and CanUpdatePriceSix is then cleared so that later
							// ticks don't overwrite what the user typed. Once cleared, type "0"
							// falls into the else branch, matches nothing, and the price strings
							// stay "0".
							bool updateLimitPrice = (this.cbPriceType.SelectedValue.ToString() == "0") && this.CanUpdatePriceSix;
							if (updateLimitPrice)
							{
								bool hasLastPrice = (DepthMarketMessage.marketField.LastPrice > 1E-08) || (DepthMarketMessage.marketField.LastPrice < -1E-08);
								if (hasLastPrice)
								{
									this.nudPrice.Value = (decimal)DepthMarketMessage.marketField.LastPrice;
									this.CanUpdatePriceSix = false;
								}
							}
							else
							{
								bool isLastPriceType = this.cbPriceType.SelectedValue.ToString() == "1";
								if (isLastPriceType)
								{
									// Type "1" shows the last price on both sides and copies it
									// into nudPrice on every tick.
									buyPriceValue = sellPriceValue = lastPrice;
									buyPriceText = sellPriceText = lastPrice;
									this.nudPrice.Value = Convert.ToDecimal(DepthMarketMessage.marketField.LastPrice);
									int pos = 0;
									// Highlights the decimal part of nudPrice; the selection logic
									// is the same as SetGPriceFocus but without its length guard.
									int digits = this.VerifyDigit(this.nudPrice.Increment, ref pos);
									this.nudPrice.Select(this.nudPrice.Value.ToString(this.ReturnO(pos)).Length, 0);
									bool noDigits = digits <= 0;
									if (noDigits)
									{
										this.nudPrice.Select(0, this.nudPrice.Value.ToString(this.ReturnO(pos)).Length);
									}
									else
									{
										this.nudPrice.Select(this.nudPrice.Value.ToString(this.ReturnO(pos)).Length - digits, digits);
									}
								}
								else
								{
									// Type "2" pairs a buy with the ask and a sell with the bid.
									bool isOpponentPrice = this.cbPriceType.SelectedValue.ToString() == "2";
									if (isOpponentPrice)
									{
										buyPriceValue = askPrice;
										sellPriceValue = bidPrice;
										buyPriceText = askPrice;
										sellPriceText = bidPrice;
									}
									else
									{
										// Type "3" only changes the displayed text to "市价"; the
										// value part stays "0", so the label Tags read "0;市价".
										bool isMarketPrice = this.cbPriceType.SelectedValue.ToString() == "3";
										if (isMarketPrice)
										{
											buyPriceText = "市价";
											sellPriceText = "市价";
										}
									}
								}
							}
							// An empty account skips the position query, so every volume shown is
							// 0.
							bool hasAccount = account != string.Empty;
							if (hasAccount)
							{
								CallBack.AccountInvestorOffset(account, hedgeFlag, '0', this.txtInstrument.Text.Trim(), DepthMarketMessage.marketField.LastPrice, ref buyOpenVolume, ref buyCloseTodayVolume, ref buyCloseVolume);
								CallBack.AccountInvestorOffset(account, hedgeFlag, '1', this.txtInstrument.Text.Trim(), DepthMarketMessage.marketField.LastPrice, ref sellOpenVolume, ref sellCloseTodayVolume, ref sellCloseVolume);
							}
							bool isNotLimitPrice = this.cbPriceType.SelectedValue.ToString() != "0";
							if (isNotLimitPrice)
							{
								// Text is "price/volume" and Tag is "value;text";
								// OrderInsertConfirm parses the number after '/' from the close
								// labels.
								this.lblBuyOpenPrice.Text = buyPriceText + "/" + buyOpenVolume;
								this.lblBuyOpenPrice.Tag = buyPriceValue + ";" + buyPriceText;
								this.lblSellOpenPrice.Text = sellPriceText + "/" + sellOpenVolume;
								this.lblSellOpenPrice.Tag = sellPriceValue + ";" + sellPriceText;
								// lblBuyClosePrice shows the sell-side price and volumes from the
								// direction '1' query, while lblSellClosePrice uses the buy side.
								// Today's volume is shown when non-zero, otherwise the earlier
								// volume.
								this.lblBuyClosePrice.Text = sellPriceText + "/" + ((sellCloseTodayVolume == 0) ? sellCloseVolume : sellCloseTodayVolume);
								this.lblBuyClosePrice.Tag = sellPriceValue + ";" + sellPriceText;
								this.lblSellClosePrice.Text = buyPriceText + "/" + ((buyCloseTodayVolume == 0) ? buyCloseVolume : buyCloseTodayVolume);
								this.lblSellClosePrice.Tag = buyPriceValue + ";" + buyPriceText;
							}
							else
							{
								// For type "0" the user's own price text before '/' is kept and
								// only the volume is replaced. Example: "3500/2" with
								// sellCloseTodayVolume 0 and sellCloseVolume 5 becomes "3500/5".
								this.lblBuyOpenPrice.Text = this.lblBuyOpenPrice.Text.Split(new char[] { '/' })[0] + "/" + buyOpenVolume;
								this.lblSellOpenPrice.Text = this.lblSellOpenPrice.Text.Split(new char[] { '/' })[0] + "/" + sellOpenVolume;
								Label buyCloseLabel = this.lblBuyClosePrice;
								string[] buyCloseParts = this.lblBuyClosePrice.Text.Split(new char[] { '/' });
								buyCloseLabel.Text = buyCloseParts[0] + "/" + ((sellCloseTodayVolume == 0) ? sellCloseVolume : sellCloseTodayVolume);
								Label sellCloseLabel = this.lblSellClosePrice;
								string[] sellCloseParts = this.lblSellClosePrice.Text.Split(new char[] { '/' });
								sellCloseLabel.Text = sellCloseParts[0] + "/" + ((buyCloseTodayVolume == 0) ? buyCloseVolume : buyCloseTodayVolume);
							}
							// Shows the buyOrderNum and sellOrderNum counters kept elsewhere in
							// the class.
							this.lblCancelVolume.Text = string.Concat(new object[] { "买", this.buyOrderNum, "/卖", this.sellOrderNum });
							// Total closable volume per side is today's plus the earlier volume,
							// with the same crossed pairing as the close labels.
							this.lblClearVolume.Text = string.Concat(new object[] { "买", sellCloseTodayVolume + sellCloseVolume, "/卖", buyCloseTodayVolume + buyCloseVolume });
							this.tempMarketSix = DepthMarketMessage;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Every exception in the method is printed and dropped, including parse errors
				// from label text.
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Consumer loop for MarketBuffer; it never returns, so it must run on its own thread. It
		/// wakes every millisecond, takes the oldest tick, formats its prices off the UI thread,
		/// and then updates quote labels and colours through a blocking Invoke.
		/// </summary>
		public void BufferMarket()
		{
			while (true)
			{
				Thread.Sleep(1);
				try
				{
					// Count is checked without the lock as a cheap emptiness test; the actual
					// removal happens under the lock below.
					bool hasMarket = this.MarketBuffer.Count != 0;
					if (hasMarket)
					{
						sMarketField temp = new sMarketField();
						bool lockTaken = false;
						try
						{
							// Takes index 0 and removes it, so ticks are shown in the order
							// MarketDataDoingToUi queued them.
							Monitor.Enter(MarketBuffer, ref lockTaken);
							temp = this.MarketBuffer[0];
							this.MarketBuffer.RemoveAt(0);
						}
						finally
						{
							if (lockTaken)
							{
								Monitor.Exit(MarketBuffer);
							}
						}
						double priceTick = 0.0;
						lockTaken = false;
						try
						{
							Monitor.Enter(instruments, ref lockTaken);
							bool knownInstrument = this.instruments.ContainsKey(temp.marketField.InstrumentID);
							if (knownInstrument)
							{
								priceTick = this.instruments[temp.marketField.InstrumentID].PriceTick;
							}
						}
						finally
						{
							if (lockTaken)
							{
								Monitor.Exit(instruments);
							}
						}
						string marketLastPrice = this.ProcPrice(temp.marketField.LastPrice, priceTick);
						string upperLimitPrice = this.ProcPrice(temp.marketField.UpperLimitPrice, priceTick);
						string lowerLimitPrice = this.ProcPrice(temp.marketField.LowerLimitPrice, priceTick);
						string marketAskPrice = this.ProcPrice(temp.marketField.AskPrice1, priceTick);
						string marketBidPrice = this.ProcPrice(temp.marketField.BidPrice1, priceTick);
						// Percent change from the previous settlement. Example: last 3550 and
						// pre-settlement 3500 gives 50 / 3500 * 100 ≈ 1.43. A pre-settlement of 0
						// produces infinity or NaN, which shows as "-".
						double upDown = ((temp.marketField.LastPrice - temp.marketField.PreSettlementPrice) / temp.marketField.PreSettlementPrice) * 100.0;
						// Invoke runs the lambda on the control's UI thread and waits, so this
						// loop never has two pending UI updates; the captured temp and strings
						// belong to this iteration only.
						this.Invoke(new Action(()=> {
							// A change of exactly zero also shows "-" rather than "0.00%".
							if (double.IsInfinity(upDown) || double.IsNaN(upDown) || upDown == 0.0)
							{
								this.lblUpDownRange.Text = "-";
							}
							else
							{
								this.lblUpDownRange.Text = upDown.ToString("0.00") + "%";
							}

							this.lblSell.Text = marketAskPrice + "/" + temp.marketField.AskVolume1;
							this.lblSell.Tag = marketAskPrice;
							this.lblBuy.Text = marketBidPrice + "/" + temp.marketField.BidVolume1;
							this.lblBuy.Tag = marketBidPrice;
							this.lblLastPrice.Text = marketLastPrice;
							// Ask, bid, last price and the change figure are each coloured red
							// above the previous settlement, green below it, and white when equal.
							bool askUp = temp.marketField.AskPrice1 > temp.marketField.PreSettlementPrice;
							if (askUp)
							{
								this.lblSell.ForeColor = Color.Red;
							}
							else
							{
								bool askDown = temp.marketField.AskPrice1 < temp.marketField.PreSettlementPrice;
								if (askDown)
								{
									this.lblSell.ForeColor = Color.Green;
								}
								else
								{
									this.lblSell.ForeColor = Color.White;
								}
							}
							bool bidUp = temp.marketField.BidPrice1 > temp.marketField.PreSettlementPrice;
							if (bidUp)
							{
								this.lblBuy.ForeColor = Color.Red;
							}
							else
							{
								bool bidDown = temp.marketField.BidPrice1 < temp.marketField.PreSettlementPrice;
								if (bidDown)
								{
									this.lblBuy.ForeColor = Color.Green;
								}
								else
								{
									this.lblBuy.ForeColor = Color.White;
								}
							}
							bool lastUp = temp.marketField.LastPrice > temp.marketField.PreSettlementPrice;
							if (lastUp)
							{
								this.lblLastPrice.ForeColor = Color.Red;
							}
							else
							{
								bool lastDown = temp.marketField.LastPrice < temp.marketField.PreSettlementPrice;
								if (lastDown)
								{
									this.lblLastPrice.ForeColor = Color.Green;
								}
								else
								{
									this.lblLastPrice.ForeColor = Color.White;
								}
							}
							bool rangeUp = upDown > 0.0;
							if (rangeUp)
							{
								this.lblUpDownRange.ForeColor = Color.Red;
							}
							else
							{
								bool rangeDown = upDown < 0.0;
								if (rangeDown)
								{
									this.lblUpDownRange.ForeColor = Color.Green;
								}
								else
								{
									this.lblUpDownRange.ForeColor = Color.White;
								}
							}
						}));
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Refreshes the second panel from a tick: it shows limit and top-of-book prices, sets
		/// nudGPrice according to the price-follow mode in lblPrice.Tag, and shows the open volume
		/// allowed for the selected direction.
		/// </summary>
		private void MarketDataDoingG(sMarketField DepthMarketMessage)
		{
			// The raw tick is kept in tempMarketG before any formatting, so it is stored even if a
			// later step throws.
			this.tempMarketG = DepthMarketMessage;
			double priceTick = 0.0;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(instruments, ref lockTaken);
				bool knownInstrument = this.instruments.ContainsKey(DepthMarketMessage.marketField.InstrumentID);
				if (knownInstrument)
				{
					priceTick = this.instruments[DepthMarketMessage.marketField.InstrumentID].PriceTick;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(instruments);
				}
			}
			this.lblGUpperLimitPrice.Text = this.ProcPrice(DepthMarketMessage.marketField.UpperLimitPrice, priceTick);
			this.lblGLowerLimitPrice.Text = this.ProcPrice(DepthMarketMessage.marketField.LowerLimitPrice, priceTick);
			this.lblGBuy.Text = this.ProcPrice(DepthMarketMessage.marketField.BidPrice1, priceTick) + " / " + DepthMarketMessage.marketField.BidVolume1;
			this.lblGSell.Text = this.ProcPrice(DepthMarketMessage.marketField.AskPrice1, priceTick) + " / " + DepthMarketMessage.marketField.AskVolume1;
			// Tag "0" follows the market on every tick: a buy takes the ask and a sell takes the
			// bid.
			bool followPrice = this.lblPrice.Tag.ToString() == "0";
			if (followPrice)
			{
				bool isBuy = this.rbBuy.Checked;
				if (isBuy)
				{
					this.nudGPrice.Value = Convert.ToDecimal(DepthMarketMessage.marketField.AskPrice1);
				}
				else
				{
					this.nudGPrice.Value = Convert.ToDecimal(DepthMarketMessage.marketField.BidPrice1);
				}
				this.SetGPriceFocus(this.nudGPrice);
			}
			else
			{
				// Tag "1" seeds the price once from the first non-zero ask or bid and then clears
				// CanUpdatePriceG; any other tag leaves nudGPrice alone.
				bool updateOncePrice = (this.lblPrice.Tag.ToString() == "1") && this.CanUpdatePriceG;
				if (updateOncePrice)
				{
					bool isBuyOnce = this.rbBuy.Checked;
					if (isBuyOnce)
					{
						bool hasAskPrice = (DepthMarketMessage.marketField.AskPrice1 > 1E-08) || (DepthMarketMessage.marketField.AskPrice1 < -1E-08);
						if (hasAskPrice)
						{
							this.nudGPrice.Value = Convert.ToDecimal(DepthMarketMessage.marketField.AskPrice1);
							this.CanUpdatePriceG = false;
							this.SetGPriceFocus(this.nudGPrice);
						}
					}
					else
					{
						bool hasBidPrice = (DepthMarketMessage.marketField.BidPrice1 > 1E-08) || (DepthMarketMessage.marketField.BidPrice1 < -1E-08);
						if (hasBidPrice)
						{
							this.nudGPrice.Value = Convert.ToDecimal(DepthMarketMessage.marketField.BidPrice1);
							this.CanUpdatePriceG = false;
							this.SetGPriceFocus(this.nudGPrice);
						}
					}
				}
			}
			// Direction is '0' unless rbSell is checked, and the hedge flag follows the same
			// precedence as the main panel but uses the G checkboxes.
			char direction = '0';
			char hedgeFlag = '1';
			bool isArbitrage = this.cbGArbitrage.Checked;
			if (isArbitrage)
			{
				hedgeFlag = '2';
			}
			bool isHedge = this.cbGHedge.Checked;
			if (isHedge)
			{
				hedgeFlag = '3';
			}
			bool isSell = this.rbSell.Checked;
			if (isSell)
			{
				direction = '1';
			}
			int openOrderMaxVolume = 0;
			int closeTodayVolume = 0;
			int closeVolume = 0;
			string account = string.Empty;
			lockTaken = false;
			try
			{
				Monitor.Enter(accFundList, ref lockTaken);
				bool hasAccountFund = this.accFundList.Count > 0;
				if (hasAccountFund)
				{
					account = this.accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(accFundList);
				}
			}
			bool hasAccount = account != string.Empty;
			if (hasAccount)
			{
				// The position query uses the instrument typed in txtGInstrument, priced at the
				// ask for direction '0' and the bid otherwise. The max volume is shown only when
				// rbOpen is checked, so in close mode lblMaxVolum keeps its old text.
				CallBack.AccountInvestorOffset(account, hedgeFlag, direction, this.txtGInstrument.Text.Trim(), (direction == '0') ? DepthMarketMessage.marketField.AskPrice1 : DepthMarketMessage.marketField.BidPrice1, ref openOrderMaxVolume, ref closeTodayVolume, ref closeVolume);
				bool isOpen = this.rbOpen.Checked;
				if (isOpen)
				{
					this.lblMaxVolum.Text = openOrderMaxVolume.ToString();
				}
			}
		}

		/// <summary>
		/// Places the caret and selection in a NumericUpDown so that the fractional digits are
		/// highlighted; the digit count comes from VerifyDigit on the control's Increment, and the
		/// text length from formatting Value with ReturnO(pos).
		/// </summary>
		private void SetGPriceFocus(NumericUpDown tempNud)
		{
			int pos = 0;
			int digits = this.VerifyDigit(tempNud.Increment, ref pos);
			// The caret first goes to the end. With no fractional digits the whole text is then
			// selected; otherwise the last digits characters are. Example: formatted text "3500.5"
			// with digits 1 gives Select(5, 1), highlighting the final "5".
			tempNud.Select(tempNud.Value.ToString(this.ReturnO(pos)).Length, 0);
			bool noDigits = digits <= 0;
			if (noDigits)
			{
				tempNud.Select(0, tempNud.Value.ToString(this.ReturnO(pos)).Length);
			}
			else
			{
				// The length check keeps Select from receiving a negative start when the formatted
				// text is shorter than the digit count; in that case only the end caret remains.
				bool fitsDigits = tempNud.Value.ToString(this.ReturnO(pos)).Length >= digits;
				if (fitsDigits)
				{
					tempNud.Select(tempNud.Value.ToString(this.ReturnO(pos)).Length - digits, digits);
				}
			}
		}
	}
}
