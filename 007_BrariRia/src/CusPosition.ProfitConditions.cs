/*
 * Keeps the take-profit and stop-loss conditions in ProfitLossconfig.IGs and _TriggerProfitList,
 * matched by user, instrument, direction and hedge flag. RemoveProfit orders a position's
 * conditions and passes them to RecursionRemove, which takes a closed volume from the front of
 * that order, shrinking or deleting conditions. UpdateNearProfitLoss finds the nearest profit and
 * loss price per position and writes "price/volume" text into _NearProfitMsg and _NearLossMsg.
 * MarketCondition finds conditions priced at a trigger price, and the two RemoveTrigger overloads
 * drop or drain matching trigger entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorsaTra.Module.Config;
using BralezaIPlugIn;

namespace BrariRia
{
    public partial class CusPosition : UserControl, IPlate, IPlugIn
    {
        private void RemoveProfit(int volume, string userID, string instrument, string direction, string hedgeFlag)
        {
            // A hedge flag other than the three names leaves the code empty, so only conditions
            // whose HedgeFlag is "" will match.
            string combHedgeFlag = "";
            switch (hedgeFlag)
            {
                case "Speculation":
                    combHedgeFlag = "1";
                    break;
                case "Arbitrage":
                    combHedgeFlag = "2";
                    break;
                case "Hedge":
                    combHedgeFlag = "3";
                    break;
            }

            var profitList = ProfitLossconfig.IGs.Where(i => i.InstrumentID == instrument && i.Direction == direction
                && i.UserID == userID && i.HedgeFlag == combHedgeFlag).ToList();

            // Logs every condition, and logs matching ones a second time; it changes no state.
            foreach (ProfitCondition s in ProfitLossconfig.IGs)
            {
                Console.WriteLine("sort1 ---------------------->userid:{0},instrument:{1},direction:{2},hedeg:{3},profit:{4},loss:{5},volume:{6}",
                    s.UserID, s.InstrumentID, s.Direction, s.HedgeFlag, s.ProfitPrice, s.LossPrice, s.Volume);
                if (s.InstrumentID == instrument && s.Direction == direction && s.UserID == userID && s.HedgeFlag == combHedgeFlag)
                {
                    Console.WriteLine("sort2 ---------------------->userid:{0},instrument:{1},direction:{2},hedeg:{3},profit:{4},loss:{5},volume:{6}",
                        s.UserID, s.InstrumentID, s.Direction, s.HedgeFlag, s.ProfitPrice, s.LossPrice, s.Volume);
                }
            }

            List<ProfitCondition> sortedList;
            if (direction == "Buy")
            {
                // For Buy, an unset stop (0) counts as 100000 and so is consumed first, then stops
                // from highest to lowest, with ties by profit price ascending. Example: losses 95,
                // 0, 98 give 0, 98, 95.
                sortedList = profitList.OrderByDescending(i => i.LossPrice == 0d ? 100000d : i.LossPrice)
                    .ThenBy(p => p.ProfitPrice).ToList();
            }
            else
            {
                // For Sell, stops go from lowest to highest, with ties ordered by profit price
                // from highest to lowest and an unset profit (0) counted as 100000 so it comes
                // first.
                sortedList = profitList.OrderBy(i => i.LossPrice)
                    .ThenByDescending(p => p.ProfitPrice == 0d ? 100000d : p.ProfitPrice).ToList();
            }

            foreach (ProfitCondition itm in sortedList)
            {
                Console.WriteLine("sort ---------------------->userid:{0},instrument:{1},direction:{2},hedeg:{3},profit:{4},loss:{5},volume:{6}",
                    itm.UserID, itm.InstrumentID, itm.Direction, itm.HedgeFlag, itm.ProfitPrice, itm.LossPrice, itm.Volume);
            }

            // The closed volume is taken from conditions in the order just built.
            RecursionRemove(sortedList, volume);
        }
        private void UpdateNearProfitLoss(string userID, string instrument, string direction, string hedegFlag)
        {
            // The parts are joined with no separator.
            string key = userID + instrument + direction + hedegFlag;
            string profitMsg = string.Empty;
            string lossMsg = string.Empty;

            // Keeps conditions where the loss or the profit lies outside a narrow band around
            // zero, meaning at least one price is set. Unlike RemoveProfit, hedegFlag is compared
            // as given, with no name-to-code mapping.
            var matchList = ProfitLossconfig.IGs.Where(i => i.InstrumentID == instrument && i.Direction == direction
                && i.UserID == userID && i.HedgeFlag == hedegFlag
                && (!(i.LossPrice > -1e-06) || !(i.LossPrice < 1e-07) || !(i.ProfitPrice > -1e-08) || !(i.ProfitPrice < 1e-06))).ToList();

            if (matchList.Count != 0)
            {
                List<ProfitCondition> profitSorted;
                if (direction == "Buy")
                {
                    // For Buy, the nearest profit is the lowest one, and an unset 0 moves to the
                    // end. Example: 0, 110, 105 give 105, 110, 0.
                    profitSorted = matchList.OrderBy(i => i.ProfitPrice == 0d ? 100000d : i.ProfitPrice).ToList();
                }
                else
                {
                    profitSorted = matchList.OrderByDescending(i => i.ProfitPrice).ToList();
                }

                List<ProfitCondition> lossSorted;
                if (direction == "Buy")
                {
                    // For Buy, the nearest stop is the highest one, so a 0 falls behind any
                    // positive stop.
                    lossSorted = matchList.OrderByDescending(i => i.LossPrice).ToList();
                }
                else
                {
                    // For Sell, the nearest stop is the lowest one, and 0 is pushed to the end as
                    // 100000.
                    lossSorted = matchList.OrderBy(i => i.LossPrice == 0d ? 100000d : i.LossPrice).ToList();
                }

                // GroupBy keeps the order in which each price first appears, so group 0 holds
                // every condition at the nearest price.
                var profitGroups = profitSorted.GroupBy(i => i.ProfitPrice).ToList();
                if (profitGroups.Count != 0)
                {
                    double profitSum = profitGroups[0].Sum(i => i.ProfitPrice);
                    // A sum near zero means the nearest price is 0, so no profit level exists and
                    // the message stays empty. Example: two conditions at 105 with volumes 2 and 3
                    // give "105/5".
                    if (profitSum > -1e-06 && profitSum < 1e-06)
                    {
                        profitMsg = "";
                    }
                    else
                    {
                        profitMsg = profitGroups[0].First().ProfitPrice + "/" + profitGroups[0].Sum(i => i.Volume);
                    }
                }

                var lossGroups = lossSorted.GroupBy(i => i.LossPrice).ToList();
                if (lossGroups.Count != 0)
                {
                    double lossSum = lossGroups[0].Sum(i => i.LossPrice);
                    if (lossSum > -1e-06 && lossSum < 1e-06)
                    {
                        lossMsg = "";
                    }
                    else
                    {
                        lossMsg = lossGroups[0].First().LossPrice + "/" + lossGroups[0].Sum(i => i.Volume);
                    }
                }
            }

            // Only existing keys are overwritten, never added. When nothing matched, the empty
            // strings clear any old text.
            lock (_NearLossMsg)
            {
                if (_NearLossMsg.ContainsKey(key))
                {
                    _NearLossMsg[key] = lossMsg;
                }
            }

            lock (_NearProfitMsg)
            {
                if (_NearProfitMsg.ContainsKey(key))
                {
                    _NearProfitMsg[key] = profitMsg;
                }
            }
        }
        /// <summary>
        /// Uses up volume from the head of the list. Example: volumes [2, 5] and a close of 4: 2 is
        /// less than 4, so that condition is removed and the call recurses with 2; then 5 becomes
        /// 3.
        /// </summary>
        private void RecursionRemove(List<ProfitCondition> profitGroup, int volume)
        {
            var pro = profitGroup.FirstOrDefault();
            if (pro == null)
            {
                return;
            }
            if (pro.Volume > volume)
            {
                pro.Volume = pro.Volume - volume;
            }
            else if (pro.Volume == volume)
            {
                // Stops here, so the entry is removed only from IGs and stays in the local list.
                ProfitLossconfig.IGs.Remove(pro);
            }
            else
            {
                int newVol = volume - pro.Volume;
                // Removing from the local list makes the next call see the following condition.
                profitGroup.Remove(pro);
                ProfitLossconfig.IGs.Remove(pro);
                RecursionRemove(profitGroup, newVol);
            }
        }
        private void RemoveTrigger(string userID, string instrumentID, string direction, string hedegFlag)
        {
            var removeList = new List<ProfitCondition>();
            // Matches are collected first, because removing from a List while a foreach runs over
            // it throws.
            foreach (ProfitCondition itm in _TriggerProfitList)
            {
                if (userID == itm.UserID && instrumentID == itm.InstrumentID && direction == itm.Direction
                    && hedegFlag == itm.HedgeFlag)
                {
                    removeList.Add(itm);
                }
            }

            foreach (ProfitCondition removeItm in removeList)
            {
                _TriggerProfitList.Remove(removeItm);
            }
        }
        /// <summary>
        /// Compares the profit or the loss price, chosen by isProfit, with triggerPrice within
        /// 1e-6. Results keep the IGs order, and nothing is removed.
        /// </summary>
        private List<ProfitCondition> MarketCondition(string userID, string instrumentID, string direction, string hedegFlag, double triggerPrice, bool isProfit)
        {
            var matchList = new List<ProfitCondition>();
            foreach (ProfitCondition itm in this.ProfitLossconfig.IGs)
            {
                if (userID == itm.UserID && instrumentID == itm.InstrumentID && direction == itm.Direction
                    && hedegFlag == itm.HedgeFlag)
                {
                    var value = itm.ProfitPrice;
                    var valueLoss = itm.LossPrice;

                    var diff = 0d;
                    if (isProfit)
                    {
                        diff = value - triggerPrice;
                    }
                    else
                    {
                        diff = valueLoss - triggerPrice;
                    }

                    if (diff > -1E-06 && diff < 1E-06)
                    {
                        matchList.Add(itm);
                    }
                }
            }
            return matchList;
        }
        /// <summary>
        /// Drains volume across matching triggers in list order, skips entries already at zero, and
        /// returns the volume not covered. Example: triggers of 3 and 4 with a volume of 5: the
        /// first drops to 0 leaving 2, the second drops to 2, and 0 is returned.
        /// </summary>
        private int RemoveTrigger(string userID, string instrumentID, string direction, string hedegFlag, int volume)
        {
            int result = volume;
            foreach (var itm in this._TriggerProfitList)
            {
                if (userID == itm.UserID)
                {
                    if (instrumentID == itm.InstrumentID)
                    {
                        if (direction == itm.Direction)
                        {
                            if (hedegFlag == itm.HedgeFlag)
                            {
                                if (itm.Volume != 0)
                                {
                                    if (itm.Volume >= volume)
                                    {
                                        // Entries that reach zero stay in _TriggerProfitList. Only
                                        // Volume changes, so the running foreach is not
                                        // invalidated.
                                        itm.Volume = itm.Volume - volume;
                                        result = 0;
                                        break;
                                    }
                                    else
                                    {
                                        volume = volume - itm.Volume;
                                        result = result - itm.Volume;
                                        itm.Volume = 0;
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }

}
