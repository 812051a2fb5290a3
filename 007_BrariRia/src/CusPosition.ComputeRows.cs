/*
 * Builds one display row for each position and handles the position grid's menus, layout events,
 * drawing and tooltips. QueueComputeWarning takes a position field and a summary and reads shared
 * dictionaries under locks: external rows, fund figures, investor names, near-loss and near-profit
 * texts, and instrument multipliers. It derives a fund ratio and a price-based profit, fills every
 * configured sub-grid column by its type (direct field, per-account value or formula), grades
 * enabled alarms into levels 1–4, and stores the row in DataBufferComputeWarning under the
 * position key. The menu handlers replace PlugInConfig.SubGridView from dialogs, rebuild the grid
 * and formulas, write the config to XML and request the investor account list again. The drawing
 * and tooltip handlers read the star text and the AlarmStr map that this method puts into each
 * row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LorsaTra;
using LorsaTra.Module.Grid;
using LorsaTra.Module.Grid.ConfigForm;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using BrariRia.Properties;

namespace BrariRia
{
	public partial class CusPosition : UserControl, IPlate, IPlugIn
	{
		/// <summary>
		/// Expects an object[] with the position field at index 0 and the KNSTPositionSummary at
		/// index 1. Any exception, such as a bad cast, a non-numeric parameter or a duplicate key,
		/// is caught and logged, and then no row is stored for that call.
		/// </summary>
		private void QueueComputeWarning(object bufferData)
		{
			int i;
			try
			{
				object[] array = bufferData as object[];
				CThostFtdcInvestorPositionField cThostFtdcInvestorPositionField = (CThostFtdcInvestorPositionField)array[0];
				KNSTPositionSummary kNSTPositionSummary = (KNSTPositionSummary)array[1];
				// The position key is the user, the instrument, the mapped direction and the
				// mapped hedge flag. It is the row ID, the DataBufferComputeWarning key, part of
				// each alarm mark and the prefix of the AccountBackIsAlarm keys.
				string text = cThostFtdcInvestorPositionField.UserID + cThostFtdcInvestorPositionField.InstrumentID + FuncHelper.get_BuyOrSell(cThostFtdcInvestorPositionField.Direction.ToString()) + FuncHelper.get_HedgeFlag(cThostFtdcInvestorPositionField.HedgeFlag.ToString());
				string text2 = "";
				string text3 = "0";
				string text4 = "0";
				string text5 = "0";
				string text6 = "0";
				lock (objLock)
				{
					if (ExternalSource != null && Matchup.ContainsKey(cThostFtdcInvestorPositionField.UserID))
					{
						text2 = Matchup[cThostFtdcInvestorPositionField.UserID];
						// Every row is scanned without breaking, and the last column holds the
						// matched value. If several rows match, the last one wins.
						for (i = 0; i < ExternalSource.Rows.Count; i++)
						{
							if (Convert.ToString(ExternalSource.Rows[i][ExternalSource.Columns.Count - 1]) == text2)
							{
								text3 = Convert.ToString(ExternalSource.Rows[i][0]);
								Convert.ToString(ExternalSource.Rows[i][1]);
								text4 = Convert.ToString(ExternalSource.Rows[i][2]);
							}
						}
					}
				}
				lock (FundInfos)
				{
					if (FundInfos.ContainsKey(cThostFtdcInvestorPositionField.UserID))
					{
						double totayDynamicFund = FundInfos[cThostFtdcInvestorPositionField.UserID].TotayDynamicFund;
						text5 = totayDynamicFund.ToString();
						double commission = FundInfos[cThostFtdcInvestorPositionField.UserID].TradingAccountField.Commission;
						text6 = commission.ToString();
					}
				}
				double num = 0.0;
				// If the external figure in column 2 is empty or "0", the divisor is column 0 plus
				// the dynamic fund plus the day's total profit minus commission. Example: 100000 +
				// 50000 + 2000 − 500 = 151500, so a FundValue of 30300 gives 20.0. Otherwise
				// column 2 replaces the first two terms: 200000 + 2000 − 500 = 201500 gives about
				// 15.04. A zero divisor gives infinity or NaN, because this is double division.
				if (text4.Equals("") || text4.Equals("0"))
				{
					num = cThostFtdcInvestorPositionField.FundValue / (Convert.ToDouble(text3) + Convert.ToDouble(text5) + cThostFtdcInvestorPositionField.TotalProfitByDate - Convert.ToDouble(text6)) * 100.0;
				}
				else
				{
					num = cThostFtdcInvestorPositionField.FundValue / (Convert.ToDouble(text4) + cThostFtdcInvestorPositionField.TotalProfitByDate - Convert.ToDouble(text6)) * 100.0;
				}
				string text7 = string.Empty;
				lock (Investors)
				{
					if (Investors.ContainsKey(cThostFtdcInvestorPositionField.UserID))
					{
						text7 = Investors[cThostFtdcInvestorPositionField.UserID].InvestorName;
					}
				}
				// When the account has no investor name, the position key is recorded under its
				// user in nullInvertorKeys, and a key already listed is not added again.
				if (text7 == string.Empty)
				{
					lock (nullInvertorKeys)
					{
						if (nullInvertorKeys.ContainsKey(cThostFtdcInvestorPositionField.UserID))
						{
							if (!nullInvertorKeys[cThostFtdcInvestorPositionField.UserID].Contains(text))
							{
								nullInvertorKeys[cThostFtdcInvestorPositionField.UserID].Add(text);
							}
						}
						else
						{
							nullInvertorKeys.Add(cThostFtdcInvestorPositionField.UserID, new List<string>
							{
								text
							});
						}
					}
				}
				// The hedge code defaults to "1", with arbitrage "2" and hedge "3". Together with
				// the literal "Buy" or "Sell", it forms the lookup key for _NearLossMsg and
				// _NearProfitMsg. This key is built differently from the FuncHelper-based position
				// key.
				string text8 = "1";
				TThostFtdcHedgeFlagType hedgeFlag = cThostFtdcInvestorPositionField.HedgeFlag;
				switch (hedgeFlag)
				{
					case TThostFtdcHedgeFlagType.THOST_FTDC_HF_Arbitrage:
						text8 = "2";
						break;
					case TThostFtdcHedgeFlagType.THOST_FTDC_HF_Hedge:
						text8 = "3";
						break;
				}
				string text9 = "Buy";
				if (cThostFtdcInvestorPositionField.Direction == TThostFtdcDirectionType.THOST_FTDC_D_Sell)
				{
					text9 = "Sell";
				}
				string text10 = "";
				string text11 = "";
				string text12 = cThostFtdcInvestorPositionField.UserID + cThostFtdcInvestorPositionField.InstrumentID + text9 + text8;
				lock (_NearLossMsg)
				{
					if (_NearLossMsg.ContainsKey(text12))
					{
						text10 = _NearLossMsg[text12];
					}
				}
				lock (_NearProfitMsg)
				{
					if (_NearProfitMsg.ContainsKey(text12))
					{
						text11 = _NearProfitMsg[text12];
					}
				}
				// The multiplier stays 0 when the instrument is unknown, which makes the profit
				// computed below 0.
				double num2 = 0.0;
				lock (instruments)
				{
					if (instruments.ContainsKey(cThostFtdcInvestorPositionField.InstrumentID))
					{
						double priceTick = instruments[cThostFtdcInvestorPositionField.InstrumentID].PriceTick;
						num2 = (double)instruments[cThostFtdcInvestorPositionField.InstrumentID].VolumeMultiple;
					}
				}
				// For a buy, the value is (last − open average) × volume × multiplier, and the
				// sign is reversed for a sell. Example: last 3520, open 3500, volume 2, multiplier
				// 10 gives 400 for a buy and −400 for a sell.
				double num3 = 0.0;
				if (cThostFtdcInvestorPositionField.Direction == TThostFtdcDirectionType.THOST_FTDC_D_Buy)
				{
					num3 = (cThostFtdcInvestorPositionField.LastPrice - cThostFtdcInvestorPositionField.OpenAvgPrice) * cThostFtdcInvestorPositionField.TotalVolume * num2;
				}
				else
				{
					num3 = (cThostFtdcInvestorPositionField.OpenAvgPrice - cThostFtdcInvestorPositionField.LastPrice) * cThostFtdcInvestorPositionField.TotalVolume * num2;
				}
				// These keys must match sub-grid column names. Type "0" columns copy from this
				// map, and formula parameters read it. "Alarm" starts empty and may later be
				// replaced by stars.
				Dictionary<string, object> dictionary = new Dictionary<string, object>
				{
					{
						"Alarm",
						""
					},
					{
						"AccountID",
						cThostFtdcInvestorPositionField.UserID
					},
					{
						"AccountName",
						text7
					},
					{
						"InstrumentID",
						cThostFtdcInvestorPositionField.InstrumentID
					},
					{
						"ProductID",
						cThostFtdcInvestorPositionField.ProductID
					},
					{
						"Direction",
						cThostFtdcInvestorPositionField.Direction.ToString()
					},
					{
						"ExchangeID",
						cThostFtdcInvestorPositionField.ExchangeID
					},
					{
						"TotalVolume",
						cThostFtdcInvestorPositionField.TotalVolume
					},
					{
						"TodayVolume",
						cThostFtdcInvestorPositionField.TodayVolume
					},
					{
						"CloseNum",
						cThostFtdcInvestorPositionField.AvailableVolumeToday + cThostFtdcInvestorPositionField.AvailableVolumeLast
					},
					{
						"LastSettlementPrice",
						cThostFtdcInvestorPositionField.LastSettlementPrice
					},
					{
						"CloseVolume",
						cThostFtdcInvestorPositionField.CloseVolume
					},
					{
						"ExchangeMargin",
						cThostFtdcInvestorPositionField.ExchangeMargin
					},
					{
						"LastPrice",
						cThostFtdcInvestorPositionField.LastPrice
					},
					{
						"AvgPrice",
						cThostFtdcInvestorPositionField.AvgPrice
					},
					{
						"OpenAvgPrice",
						cThostFtdcInvestorPositionField.OpenAvgPrice
					},
					{
						"Margin",
						cThostFtdcInvestorPositionField.Margin
					},
					{
						"PositionProfitByDate",
						cThostFtdcInvestorPositionField.PositionProfitByDate
					},
					{
						"PositionProfitByTrait",
						num3
					},
					{
						"TotalProfitByDate",
						cThostFtdcInvestorPositionField.TotalProfitByDate
					},
					{
						"PositionScale",
						cThostFtdcInvestorPositionField.PositionScale
					},
					{
						"HedgeFlag",
						cThostFtdcInvestorPositionField.HedgeFlag.ToString()
					},
					{
						"FundValue",
						cThostFtdcInvestorPositionField.FundValue
					},
					{
						"Netting",
						kNSTPositionSummary.Netting
					},
					{
						"OutNetting",
						kNSTPositionSummary.OutNetting
					},
					{
						"PositionOf",
						num
					},
					{
						"daysRemainDeliveryMonth",
						cThostFtdcInvestorPositionField.daysRemainDeliveryMonth
					},
					{
						"daysRemainDeliveryDate",
						cThostFtdcInvestorPositionField.daysRemainDeliveryDate
					},
					{
						"Loss",
						text10.ToString()
					},
					{
						"Profit",
						text11.ToString()
					}
				};
				// dictionary2 becomes the stored row, dictionary3 collects the raised alarms by
				// mark, and text13 keeps the longest star string seen.
				Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
				Dictionary<string, AlarmInfo> dictionary3 = new Dictionary<string, AlarmInfo>();
				string text13 = "";
				// Each column's entry is added with Add, which throws on a duplicate key. Column
				// names must therefore be unique and must not be "AlarmStr" or "ID", which are
				// added after the loop.
				foreach (Column subColumn in PlugInConfig.SubGridView.Columns)
				{
					if (subColumn.ColumnType.Equals(("0")))
					{
						if (dictionary.ContainsKey(subColumn.Name))
						{
							dictionary2.Add(subColumn.Name, dictionary[subColumn.Name]);
						}
						else
						{
							dictionary2.Add(subColumn.Name, "");
						}
					}
					else if (subColumn.ColumnType.Equals(("1")))
					{
						// Type "1" columns take the value set for this account, or 0 when none is
						// set.
						if (subColumn.ColumnValue[cThostFtdcInvestorPositionField.UserID] != null)
						{
							dictionary2.Add(subColumn.Name, subColumn.ColumnValue[cThostFtdcInvestorPositionField.UserID].FieldValue);
						}
						else
						{
							dictionary2.Add(subColumn.Name, 0);
						}
					}
					else if (subColumn.ColumnType.Equals(("2")))
					{
						// Type "2" columns are formulas. Each parameter is resolved to a numeric
						// string from the row map, or from a per-account value of the sub-grid
						// column with that name, which overrides the row map. A name found in
						// neither falls back to "0".
						Dictionary<string, string> dictionary4 = new Dictionary<string, string>();
						foreach (string param in subColumn.ColumnValue.ParamList)
						{
							// Parameters are stored with their delimiters, and this strips the
							// first and last character, so "[Margin]" becomes "Margin".
							string text14 = param.Substring(1, param.Length - 2);
							string text15 = "0";
							if (dictionary.ContainsKey(text14))
							{
								double num4 = Convert.ToDouble(dictionary[text14]);
								text15 = num4.ToString();
							}
							if (PlugInConfig.SubGridView[text14] != null && PlugInConfig.SubGridView[text14].ColumnValue[cThostFtdcInvestorPositionField.UserID] != null)
							{
								double num5 = Convert.ToDouble(PlugInConfig.SubGridView[text14].ColumnValue[cThostFtdcInvestorPositionField.UserID].FieldValue);
								text15 = num5.ToString();
							}
							if (!dictionary4.ContainsKey(text14))
							{
								dictionary4.Add(text14, text15);
							}
						}
						// The formula text is RepField with the bracketed names replaced by the
						// values collected above. When there are no parameters, the unchanged
						// RepField is computed instead.
						string text16 = StrOperation.RepalceStr(subColumn.ColumnValue.RepField, dictionary4, '[', ']');
						if (dictionary4.Count == 0)
						{
							text16 = subColumn.ColumnValue.RepField;
						}
						double obj = 0.0;
						// A formula that fails to compute stores negative infinity rather than
						// leaving the column out.
						bool flag = MathHelper.Compute(text16, out obj);
						if (flag)
						{
							dictionary2.Add(subColumn.Name, obj);
						}
						else
						{
							dictionary2.Add(subColumn.Name, double.NegativeInfinity);
						}
					}
					Alarm alarm = null;
					// AccountAlarms is keyed by account name and is rebuilt in miAlarmSet_Click.
					if (subColumn.AccountAlarms.ContainsKey(cThostFtdcInvestorPositionField.UserID))
					{
						alarm = subColumn.AccountAlarms[cThostFtdcInvestorPositionField.UserID];
					}
					bool flag2 = false;
					if (alarm != null && FuncHelper.getBool(alarm.AlarmEnabled))
					{
						double num6 = 0.0;
						// Values that do not parse as numbers, such as text fields, are never
						// graded.
						if (double.TryParse(dictionary2[subColumn.Name].ToString(), out num6))
						{
							int num7 = 0;
							string text17 = string.Empty;
							string text18 = string.Empty;
							// Bands are tested from Green to Red, and the first match wins, so
							// overlapping bands resolve to the lower level. A level of 0 means the
							// value is in no band.
							if (alarm["Green"].Between(num6))
							{
								num7 = 1;
								text17 = alarm["Green"].Min + "-" + alarm["Green"].Max;
								text18 = Resources.Alarm_Green;
							}
							else if (alarm["Yellow"].Between(num6))
							{
								num7 = 2;
								text17 = alarm["Yellow"].Min + "-" + alarm["Yellow"].Max;
								text18 = Resources.Alarm_Yellow;
							}
							else if (alarm["Orange"].Between(num6))
							{
								num7 = 3;
								text18 = Resources.Alarm_Orange;
								text17 = alarm["Orange"].Min + "-" + alarm["Orange"].Max;
							}
							else if (alarm["Red"].Between(num6))
							{
								num7 = 4;
								text17 = alarm["Red"].Min + "-" + alarm["Red"].Max;
								text18 = Resources.Alarm_Red;
							}
							// The mark combines the plugin name, the position key and the column
							// name, so dictionary3 keeps one alarm per column. The callback
							// receives a message each time a value falls in a band, not only when
							// the level changes.
							if (num7 != 0)
							{
								AlarmInfo alarmInfo = new AlarmInfo
								{
									A_PlugInName = PlugInName,
									A_Account = alarm.AccountName,
									A_EnabledSound = FuncHelper.getBool(alarm.SoundEnabled),
									A_Level = num7.ToString(),
									A_Column = subColumn.Name,
									A_Mark = PlugInName + text + subColumn.Name,
									A_Time = DateTime.Now.ToString(),
									A_Content = cThostFtdcInvestorPositionField.InstrumentID + "  " + FuncHelper.get_BuyOrSell(cThostFtdcInvestorPositionField.Direction.ToString()) + "  [" + subColumn.DisplayName + "=" + num6.ToString("N2") + "] " + text18 + "[" + text17 + "]"
								};
								AlarmInfo alarmInfo2 = alarmInfo;
								if (CallBack != null)
								{
									CallBack.set_AddAlarmMsg(PlugInName, alarmInfo2);
								}
								if (dictionary3.ContainsKey(alarmInfo2.A_Mark))
								{
									dictionary3[alarmInfo2.A_Mark] = alarmInfo2;
								}
								else
								{
									dictionary3.Add(alarmInfo2.A_Mark, alarmInfo2);
								}
								// Builds one star per level. text13 keeps the longest string
								// across columns, so levels 2 and 4 leave "★★★★".
								string text19 = "";
								for (int j = 1; j <= num7; j++)
								{
									text19 += "★";
								}
								if (text13.Length < num7)
								{
									text13 = text19;
								}
								flag2 = true;
							}
						}
					}
					// AccountBackIsAlarm remembers whether this position and column alarmed on the
					// previous pass. A change from alarmed to not alarmed sends one level "0"
					// message with an empty time. A key seen for the first time is only recorded.
					if (AccountBackIsAlarm.ContainsKey(text + subColumn.Name))
					{
						if (AccountBackIsAlarm[text + subColumn.Name] && !flag2)
						{
							AlarmInfo alarmInfo3 = new AlarmInfo
							{
								A_PlugInName = PlugInName,
								A_Account = cThostFtdcInvestorPositionField.UserID,
								A_EnabledSound = true,
								A_Level = "0",
								A_Column = subColumn.Name,
								A_Mark = PlugInName + text + subColumn.Name,
								A_Time = "",
								A_Content = cThostFtdcInvestorPositionField.InstrumentID + "  " + FuncHelper.get_BuyOrSell(cThostFtdcInvestorPositionField.Direction.ToString()) + "  [" + subColumn.DisplayName + "] 停止报警"
							};
							AlarmInfo alarmInfo4 = alarmInfo3;
							if (CallBack != null)
							{
								CallBack.set_AddAlarmMsg(PlugInName, alarmInfo4);
							}
						}
						AccountBackIsAlarm[text + subColumn.Name] = flag2;
					}
					else
					{
						AccountBackIsAlarm.Add(text + subColumn.Name, flag2);
					}
				}
				// The star text is written only when a column named "Alarm" is configured.
				if (dictionary2.ContainsKey("Alarm"))
				{
					dictionary2["Alarm"] = text13;
				}
				// AlarmStr carries this pass's alarms to the tooltip handler, which reads it from
				// the grid row.
				dictionary2.Add("AlarmStr", dictionary3);
				dictionary2.Add("ID", text);
				// Only the latest row per position key is kept, because a new row overwrites the
				// older one.
				lock (DataBufferComputeWarning)
				{
					if (DataBufferComputeWarning.ContainsKey(text))
					{
						DataBufferComputeWarning[text] = dictionary2;
					}
					else
					{
						DataBufferComputeWarning.Add(text, dictionary2);
					}
				}
			}
			catch (Exception ex)
			{
				// Logging goes through CallBack, and the exception message is followed by its
				// stack trace.
				CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + 
					"\r\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Copies each configured column's visibility and visible index back into the config. A
		/// VisibleIndex of −1 marks a hidden column.
		/// </summary>
		private void gridview_ColumnPositionChanged(object sender, EventArgs e)
		{
			for (var i = 0; i < gridView.Columns.Count; i++)
			{
				if (PlugInConfig.SubGridView[gridView.Columns[i].Name] != null)
				{
					if (gridView.Columns[i].VisibleIndex == -1)
					{
						PlugInConfig.SubGridView[gridView.Columns[i].Name].IsShow = ("False");
					}
					else
					{
						PlugInConfig.SubGridView[gridView.Columns[i].Name].IsShow = ("True");
					}
					PlugInConfig.SubGridView[gridView.Columns[i].Name].ShowIndex = (gridView.Columns[i].VisibleIndex.ToString());
				}
			}
		}

		/// <summary>
		/// Copies every configured column's width into the config as a string.
		/// </summary>
		private void gridview_ColumnWidthChanged(object sender, ColumnEventArgs e)
		{
			for (var i = 0; i < gridView.Columns.Count; i++)
			{
				if (PlugInConfig.SubGridView[gridView.Columns[i].Name] != null)
				{
					PlugInConfig.SubGridView[gridView.Columns[i].Name].Width = gridView.Columns[i].Width.ToString();
				}
			}
		}

		/// <summary>
		/// An empty filter shows all rows.
		/// </summary>
		private void miThisAllData_Click(object sender, EventArgs e)
		{
			set_Filter("");
		}

		/// <summary>
		/// The order matters here. The new sub-grid view is sorted and the table and grid columns
		/// are rebuilt first. Then formulas is filled completely in one pass before a second pass
		/// sets RepField and ParamList, which the second pass derives through the full formulas
		/// map. QueueComputeWarning reads both of those fields.
		/// </summary>
		private void miColumn_Click(object sender, EventArgs e)
		{
			try
			{
				var frmParam = new FrmParam(Investors, PlugInConfig.SubGridView);
				if (frmParam.ShowDialog() == DialogResult.OK)
				{
					PlugInConfig.SubGridView = frmParam.subGridView;
					SortColumnIndex();
					reg_DataTable();
					set_GridColumn();
					formulas.Clear();
					foreach (var subColumn in PlugInConfig.SubGridView.Columns)
					{
						if (subColumn.ColumnType.Equals(("2")))
						{
							// Add throws on a repeated column name. That exception is caught and
							// logged, and the config is then not saved.
							formulas.Add(subColumn.Name, subColumn.ColumnValue.ComputeField);
						}
					}
					foreach (var subColumn2 in PlugInConfig.SubGridView.Columns)
					{
						if (subColumn2.ColumnType.Equals(("2")))
						{
							subColumn2.ColumnValue.RepField = StrOperation.RepToValueParam(subColumn2.ColumnValue.ComputeField, formulas, '[', ']');
							subColumn2.ColumnValue.ParamList = StrOperation.FindParam(subColumn2.ColumnValue.RepField);
						}
					}
					// Saves the config, then asks for the investor account list again.
					XmlHelper.XmlSerializeToFile(PlugInConfig, Resources.ConfigPath + "\\" + Resources.PlugInName + ".xml");
					CallBack.RequestSubscriptionData(KNApiEnumMsgType.API_BASE_DAT_GetInvestorAccountFullList, this);
				}
			}
			catch (Exception ex)
			{
				CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void miAuto_Click(object sender, EventArgs e)
		{
			// Invoke runs the best-fit resize on the thread that owns the grid control.
			gridControl.Invoke(new Action(delegate
			{
				gridView.BestFitColumns();
			}));
		}

		/// <summary>
		/// Follows the same order as miColumn_Click but leaves the formula fields unchanged.
		/// </summary>
		private void miColumnHeader_Click(object sender, EventArgs e)
		{
			try
			{
				var frmColumnConfig = new FrmColumnConfig(PlugInConfig);
				if (frmColumnConfig.ShowDialog() == DialogResult.OK)
				{
					PlugInConfig.SubGridView = frmColumnConfig.subGridView;
					SortColumnIndex();
					reg_DataTable();
					set_GridColumn();
					XmlHelper.XmlSerializeToFile(PlugInConfig, Resources.ConfigPath + "\\" + Resources.PlugInName + ".xml");
					CallBack.RequestSubscriptionData(KNApiEnumMsgType.API_BASE_DAT_GetInvestorAccountFullList, this);
				}
			}
			catch (Exception ex)
			{
				CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void miAlarmSet_Click(object sender, EventArgs e)
		{
			try
			{
				var frmAlarmThreshold = new FrmAlarmThreshold(Investors, PlugInConfig.SubGridView);
				if (frmAlarmThreshold.ShowDialog() == DialogResult.OK)
				{
					PlugInConfig.SubGridView = frmAlarmThreshold.subGridView;
					// Each column's AccountAlarms is rebuilt from its Alarm list, keyed by account
					// name. Two alarms with the same account name make Add throw, and the error is
					// logged.
					foreach (var subColumn in PlugInConfig.SubGridView.Columns)
					{
						subColumn.AccountAlarms.Clear();
						foreach (var alarm in subColumn.Alarm)
						{
							subColumn.AccountAlarms.Add(alarm.AccountName, alarm);
						}
					}
					XmlHelper.XmlSerializeToFile(PlugInConfig, Resources.ConfigPath + "\\" + Resources.PlugInName + ".xml");
					CallBack.RequestSubscriptionData(KNApiEnumMsgType.API_BASE_DAT_GetInvestorAccountFullList, this);
				}
			}
			catch (Exception ex)
			{
				CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void miStyle_Click(object sender, EventArgs e)
		{
			try
			{
				var frmStyleConfig = new FrmStyleConfig(PlugInConfig);
				if (frmStyleConfig.ShowDialog() == DialogResult.OK)
				{
					// When updateAll is set, the style is handed to CallBack.AllGridStyle. The
					// local config is then not replaced or saved here.
					if (frmStyleConfig.updateAll)
					{
						CallBack.AllGridStyle = frmStyleConfig.plugInConfig;
					}
					else
					{
						PlugInConfig = frmStyleConfig.plugInConfig;
						set_Grid(gridControl, gridView, PlugInConfig);
						XmlHelper.XmlSerializeToFile(PlugInConfig, Resources.ConfigPath + "\\" + Resources.PlugInName + ".xml");
					}
				}
			}
			catch (Exception ex)
			{
				CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		private void miImportData_Click(object sender, EventArgs e)
		{
			var folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = CallBack.Setting.OutSavePath;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// The file name is the display name followed by a timestamp such as 24_03_05142530
				// (yy_MM_ddHHmmss) and ".csv".
				MTSaveDataTo(folderBrowserDialog.SelectedPath + "\\" + PlugInConfig.SubGridView.DisplayName + DateTime.Now.ToString("yy_MM_ddHHmmss") + ".csv");
			}
		}

		/// <summary>
		/// Any cell whose text is exactly "Buy" or "Sell" is colored and aligned. Alarm cells are
		/// colored by their star count, from 1 for green to 4 for red, matching the levels set in
		/// QueueComputeWarning.
		/// </summary>
		private void gridview_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.CellValue.ToString() == "Buy")
			{
				e.Appearance.ForeColor = Color.Red;
				e.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			}
			else if (e.CellValue.ToString() == "Sell")
			{
				e.Appearance.ForeColor = Color.Green;
				e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			}
			if (e.Column.Name.Equals("Alarm"))
			{
				if (e.CellValue.ToString().Equals("★"))
				{
					e.Appearance.ForeColor = Color.Green;
					return;
				}
				if (e.CellValue.ToString().Equals("★★"))
				{
					e.Appearance.ForeColor = Color.Yellow;
					return;
				}
				if (e.CellValue.ToString().Equals("★★★"))
				{
					e.Appearance.ForeColor = Color.Orange;
					return;
				}
				if (e.CellValue.ToString().Equals("★★★★"))
				{
					e.Appearance.ForeColor = Color.Red;
				}
			}
		}

		/// <summary>
		/// Shows a tooltip only over the Alarm column. It lists each alarm in the row's AlarmStr
		/// map on its own line, prefixed with a color tag for its level, below a bold title.
		/// </summary>
		private void tpMsg_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl != gridControl)
			{
				return;
			}
			ToolTipControlInfo toolTipControlInfo = null;
			// This local gridView hides the field of the same name. The cell reads below use
			// this.gridView to reach the field.
			GridView gridView = gridControl.GetViewAt(e.ControlMousePosition) as GridView;
			if (gridView == null)
			{
				return;
			}
			GridHitInfo gridHitInfo = gridView.CalcHitInfo(e.ControlMousePosition);
			if (gridHitInfo != null && gridHitInfo.Column != null && gridHitInfo.Column.Name == "Alarm")
			{
				Dictionary<string, AlarmInfo> dictionary = new Dictionary<string, AlarmInfo>();
				if (!(this.gridView.GetRowCellValue(gridHitInfo.RowHandle, "AlarmStr") is Dictionary<string, AlarmInfo>))
				{
					return;
				}
				dictionary = this.gridView.GetRowCellValue(gridHitInfo.RowHandle, "AlarmStr") as Dictionary<string, AlarmInfo>;
				if (dictionary.Count <= 0)
				{
					return;
				}
				// The row handle as a string identifies the tooltip's object, so moving within the
				// same row keeps the same tooltip.
				object rowHandle = gridHitInfo.RowHandle.ToString();
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.AppendLine("<b>" + Resources.Alarm_Tip_Title + "</b>\r\n");
				using (var enumerator2 = dictionary.Values.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						var alarmInfo = enumerator2.Current;
						if (alarmInfo.A_Level.Equals(("1")))
						{
							stringBuilder.AppendLine("<Color=Green>" + alarmInfo.A_Content);
						}
						else if (alarmInfo.A_Level.Equals(("2")))
						{
							stringBuilder.AppendLine("<Color=Yellow>" + alarmInfo.A_Content);
						}
						else if (alarmInfo.A_Level.Equals(("3")))
						{
							stringBuilder.AppendLine("<Color=Orange>" + alarmInfo.A_Content);
						}
						else if (alarmInfo.A_Level.Equals(("4")))
						{
							stringBuilder.AppendLine("<Color=Red>" + alarmInfo.A_Content);
						}
					}
				}
				toolTipControlInfo = new ToolTipControlInfo(rowHandle, stringBuilder.ToString());
				// HTML text is enabled so the bold and color tags take effect.
				toolTipControlInfo.AllowHtmlText = (DefaultBoolean.True);
			}
			if (toolTipControlInfo != null)
			{
				e.Info = toolTipControlInfo;
			}
		}
	}
}
