/*
 * Computes and formats the account-fund figures shown as labels on the F7 panel, and keeps the F2
 * customer-holding grid and its floating profit and loss current. GetClientFirmFund and
 * GetMemberFirmFund turn a field key into display text for client and member identities.
 * UpDataFirmInfo writes live values into the labels in columnLabelList; its member branch reads
 * label texts back as its inputs. Customer holdings arrive from an asynchronous query whose
 * callback is marshalled through synchronizationContest to FillCustomerHold, which rebuilds
 * customerOrderDataSetF2 under LockcustomerOrderData. UpdateCustomerOrderF2 then prices each row
 * from quote data and stores the total in customerOrderFloatingTatol, which UpDataFirmInfo
 * subtracts when deriving member figures. The grid's columns and context menu come from
 * CustomerHoldF2.ini, so InitCustomerHoldInfoF2 must run before the menu is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuoteService;
using QuoteService.Service;
using QuoteService.Enum;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteTradeView.VO;
using System.Threading;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UtilFile.INI;
using QuoteTradeView.Library;
using QuoteService.VO;
using SYSCommon.Enum;
using UtilCommon;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        #region F7账户信息

        /// <summary>
        /// 获取会员账户信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private string GetClientFirmFund(string key, FirmInfoQueryResultVO firmInfo)
        {
            // Unknown keys fall through the switch and return this empty string, as does an
            // AccountStatus code that the inner switch does not list.
            String strValue = string.Empty;
            // Current capital and holding fund are computed once, before the switch, whatever the
            // key, because CurrentCapital, RealMargin, OccupyMargin and Risk all reuse them;
            // realMargin and floatingPT are form fields read as they stand at call time.
            double curCapital = BizController.CalculateInitFund(firmInfo.InitBalanceFunds, realMargin, 0, 0, floatingPT);
            double holdingFund = BizController.CalculateHoldingFund(firmInfo.CurDayMargin, firmInfo.OrderFrozenFund,
                                                                    firmInfo.OtherFrozenFund);

            // Most cases format with "n2", two decimals with group separators, so 1234.5 shows as
            // 1,234.50 under an en-US culture; Risk uses percent format instead.
            switch (key)
            {
                case "FirmName":
                    // Name and ID come from the in-memory session singletons, not from firmInfo.
                    strValue = QuoteMemoryData.GetInstance().GetUserDataInfo().UserName;
                    break;

                case "FirmID":
                    strValue = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
                    break;

                case "InitRight":
                    strValue = firmInfo.InitCapital.ToString("n2");
                    break;

                case "CurrentCapital": //会员当前权益
                    strValue = curCapital.ToString("n2");
                    break;

                case "InOutFund":
                    strValue = firmInfo.InOutFund.ToString("n2");
                    break;

                case "CurDayFL":
                    // While the system status is CloseMarket, the day's floating figure is forced
                    // to "0.00" instead of the value carried in firmInfo.
                    if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.CloseMarket)
                    {
                        strValue = "0.00";
                    }
                    else
                    {
                        strValue = firmInfo.CurDayFL.ToString("n2");
                    }
                    break;

                case "CurDayClsoePL":
                    strValue = firmInfo.CurDayTransferPL.ToString("n2");
                    break;

                case "RealMargin":
                    // Real margin is derived from the current capital computed above, together
                    // with realMargin and the order-frozen fund.
                    strValue =
                        BizController.CalculateRealFund(curCapital, realMargin, firmInfo.OrderFrozenFund, 0).ToString(
                            "n2");
                    break;

                case "CurDayFee":
                    // The fee is negated for display, so a stored fee of 12.5 shows as -12.50.
                    strValue = (-firmInfo.CurDayFee).ToString("n2");
                    break;

                case "OccupyMargin":
                    strValue = holdingFund.ToString("n2");
                    break;

                case "YesterdayDelayFee":
                    strValue = firmInfo.YesterdayDelayFee.ToString("n2");
                    break;

                case "OrderFrozenMargin":
                    strValue = firmInfo.OrderFrozenMargin.ToString("n2");
                    break;

                case "DeliveryMargin":
                    strValue = firmInfo.CurDayDeliveryMargin.ToString("n2");
                    break;

                case "OrderFrozenFee":
                    strValue = firmInfo.OrderFrozenFee.ToString("n2");
                    break;

                case "DeliveryFund":
                    strValue = firmInfo.DeliveryFunds.ToString("n2");
                    break;

                case "Risk":
                    // Risk is computed from current capital and holding fund via BizController;
                    // "p2" multiplies by 100, so a result of 0.1234 displays as 12.34%.
                    double risk = BizController.CalculateFundRisk(curCapital, 0, holdingFund);
                    strValue = risk.ToString("p2");
                    break;

                case "AccountStatus":
                    // Status codes map to localized resource strings; this client version handles
                    // U, N, F and D.
                    switch (firmInfo.AccountStatus)
                    {
                        case "U": //正常
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus1");
                            break;

                        case "N": //强平
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus2");
                            break;

                        case "F": //报警
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus3");
                            break;

                        case "D":// 平仓
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus4");
                            break;
                    }
                    break;

                case "YesterdayDeliveryMargin":
                    strValue = firmInfo.YesterdayDeliveryMargin.ToString("n2");
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// 获取会员账户信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private string GetMemberFirmFund(string key, FirmInfoQueryResultVO firmInfo)
        {
            String strValue = string.Empty;
            // Computed from the same inputs the client version uses, before the funds list is
            // fetched.
            double curCapital = BizController.CalculateInitFund(firmInfo.InitBalanceFunds, realMargin, 0, 0, floatingPT);

            // Reloads the shared firm-funds collection on every call and stores it in the
            // firmFundsList field. UpDataFirmInfo later indexes that field, so its member figures
            // depend on the list last loaded here.
            firmFundsList = (List<FirmFundsCollectionVO>)QuoteService.Handle.FirmFundsCollectionHandle.GetFirmFundsCollection();
            // With no collection loaded, every key returns an empty string.
            if (firmFundsList == null)
            {
                return strValue;
            }
            // memberMinFunds is refreshed only when at least one entry exists; otherwise it keeps
            // its previous value. UpDataFirmInfo uses it as the floor for the risk reserve.
            if (firmFundsList.Count > 0)
            {
                memberMinFunds = firmFundsList[0].MinComputeReserve;
            }

            switch (key)
            {
                case "FirmName":
                    strValue = QuoteMemoryData.GetInstance().GetUserDataInfo().UserName;
                    break;

                case "FirmID":
                    strValue = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
                    break;

                case "InitRight":
                    strValue = firmInfo.InitCapital.ToString("n2");
                    break;

                case "RealMargin":
                    // Keys that read firmFundsList[0] require the list to hold at least one entry.
                    strValue = firmFundsList[0].RiskMargin.ToString("n2");
                    break;

                case "CurDayTransferPL":
                    strValue = firmInfo.InOutFund.ToString("n2");
                    break;

                case "MemberHoldPL":
                    strValue = firmFundsList[0].PureFL.ToString("n2");
                    break;

                case "CurDayClosePLMember":
                    strValue = firmInfo.CurDayTransferPL.ToString("n2");
                    break;

                case "CustomerTradeFL":
                    strValue = firmFundsList[0].TradeFL.ToString("n2");
                    break;

                case "CurDayFeeMember":
                    // Negated like the client fee, so a charge appears as a negative amount.
                    strValue = (-firmInfo.CurDayFee).ToString("n2");
                    break;

                case "DuiChongTradeFL":
                    strValue = firmFundsList[0].DuiChongFL.ToString("n2");
                    break;

                case "CurDayClosePLCustomer":
                    strValue = firmFundsList[0].CustomerCurDayClosePL.ToString("n2");
                    break;

                case "OccupyMargin":
                    // Computed on demand here, since no other member key needs the holding fund.
                    strValue = BizController.CalculateHoldingFund(firmInfo.CurDayMargin, firmInfo.OrderFrozenFund,
                                                                  firmInfo.OtherFrozenFund)
                                            .ToString("n2");
                    break;

                case "DeliveryMargin":
                    strValue = firmInfo.CurDayDeliveryMargin.ToString("n2");
                    break;

                case "DeliveryFund":
                    strValue = firmInfo.DeliveryFunds.ToString("n2");
                    break;

                case "YesterdayDeliveryMargin":
                    strValue = firmInfo.YesterdayDeliveryMargin.ToString("n2");
                    break;

                case "CurrentCapital": //会员当前权益
                    strValue = curCapital.ToString("n2");
                    break;

                case "AccountStatus":
                    // The member status table adds code C to the four codes the client version
                    // handles.
                    switch (firmInfo.AccountStatus)
                    {
                        case "U": //正常
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus1");
                            break;

                        case "N": //强平
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus2");
                            break;

                        case "F": //报警
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus3");
                            break;

                        case "D":// 平仓
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus4");
                            break;

                        case "C":// 清算
                            strValue = ReaderResourceObject.GetResourceString("FirmInfoStatus5");
                            break;
                    }
                    break;

                case "DeductionDotDiff":
                    strValue = firmFundsList[0].DeductionDotDiff.ToString("n2");
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// 更新F7账户资金信息
        /// </summary>
        /// <param name="floatingPriceTotal"> </param>
        private void UpDataFirmInfo(double floatingPriceTotal)
        {
            // firmInfoF7Flag keeps a second call from starting while one is already updating; the
            // early return below and the finally block both reset it.
            if (firmInfoF7Flag)
                return;
            firmInfoF7Flag = true;
            // The collection is cast to a single result object. Nothing is updated when that
            // result is null, when no labels are configured, or when the firm ID label is empty.
            FirmInfoList = (FirmInfoQueryResultVO)QuoteService.Handle.FirmInfoCollectionHandle.GetFirmInfoCollection();
            if (columnLabelList.Count == 0 || FirmInfoList == null || string.IsNullOrEmpty(labFirmIDFlagValue.Text))
            {
                firmInfoF7Flag = false;
                return;
            }
            try
            {
                // The identity type string is converted to an int and then to EIdentity. Only the
                // Client and Member branches do any work; other identities just pass through and
                // reset the flag.
                var identt = (EIdentity)UtilCommon.ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (identt == EIdentity.Client)
                {
                    // Client figures are computed once, before the label loop, so every label in
                    // this pass shows values from the same snapshot.
                    double customerIniCapital = BizController.CalculateInitFund(FirmInfoList.InitBalanceFunds, realMargin, 0, 0, floatingPT);
                    double customerHoldingFund = BizController.CalculateHoldingFund(FirmInfoList.CurDayMargin, FirmInfoList.OrderFrozenFund, FirmInfoList.OtherFrozenFund);
                    double customerRisk = BizController.CalculateFundRisk(customerIniCapital, 0, customerHoldingFund);

                    // Labels are matched by Name; any label whose name is not listed keeps the
                    // text it already has.
                    for (int i = 0; i < columnLabelList.Count; i++)
                    {
                        if (columnLabelList[i].Name == "CurDayFLText")
                        {
                            Color c = new Color();
                            // Colour follows the sign of the passed floating total: up colour when
                            // positive, equal colour at exactly zero, down colour when negative.
                            if (floatingPriceTotal > 0)
                                c = SYSCommon.Library.SysColors.UpColor;
                            else if (floatingPriceTotal == 0)
                                c = SYSCommon.Library.SysColors.EqualsColor;
                            else
                                c = SYSCommon.Library.SysColors.DownColor;
                            columnLabelList[i].ForeColor = c;
                            // Uses "f2", so unlike the other labels this one has no group
                            // separators.
                            columnLabelList[i].Text = floatingPriceTotal.ToString("f2");
                        }
                        else if (columnLabelList[i].Name == "CurrentCapitalText")  //会员当前权益
                        {
                            columnLabelList[i].Text = customerIniCapital.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "RealMarginText") //实用保证金
                        {
                            columnLabelList[i].Text = BizController.CalculateRealFund(customerIniCapital, realMargin, FirmInfoList.OrderFrozenFund, 0).ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "OccupyMarginText") //占用保证金           
                        {
                            columnLabelList[i].Text = customerHoldingFund.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "RiskText")  //风险度
                        {
                            columnLabelList[i].Text = customerRisk.ToString("p2");
                        }
                    }
                }
                // For members, the customers' floating total is floatingPriceTotal minus
                // customerOrderFloatingTatol, so 1200 and 800 give 400. customerOrderFloatingTatol
                // is the sum last stored by UpdateCustomerOrderF2, and UpdateCustomerDataGrid
                // zeroes it while the status is Run or CloseMarket.
                if (identt == EIdentity.Member)
                {
                    //客户浮动盈亏总和TotalCustomerFL
                    double totalCustomFL = 0 - customerOrderFloatingTatol + floatingPriceTotal;
                    //会员初始权益
                    double memberInitRight = 0;
                    //会员当日资金划转盈亏
                    double memberDayTransferPL = 0;
                    //会员当日平仓盈亏
                    double memberDayClosePL = 0;
                    //会员当日手续费
                    double memberDayFee = 0;
                    //会员当日客户平仓盈亏
                    double memberDayCustomerClosePL = 0;
                    //会员占用保证金
                    double memberOccupyMargin = 0;
                    // Every input starts at zero, so a label absent from columnLabelList adds
                    // nothing to the sums below.
                    double transitFund = 0;
                    for (int i = 0; i < columnLabelList.Count; i++)
                    {
                        if (columnLabelList[i].Name == "InitRightText")
                        {
                            memberInitRight = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        else if (columnLabelList[i].Name == "CurDayTransferPLText")
                        {
                            memberDayTransferPL = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        else if (columnLabelList[i].Name == "CurDayClosePLMemberText")
                        {
                            memberDayClosePL = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        else if (columnLabelList[i].Name == "CurDayFeeMemberText")
                        {
                            memberDayFee = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        else if (columnLabelList[i].Name == "CurDayClosePLCustomerText")
                        {
                            memberDayCustomerClosePL = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        else if (columnLabelList[i].Name == "OccupyMarginText")
                        {
                            memberOccupyMargin = Convert.ToDouble(columnLabelList[i].Text);
                        }
                        else if (columnLabelList[i].Name == "TransitFundText")
                        {
                            transitFund = Convert.ToDouble(columnLabelList[i].Text);
                        }
                    }
                    //风险准备金
                    double riskMargin = memberMinFunds > memberInitRight ? memberMinFunds : memberInitRight;
                    //会员当前权益 = 会员初期权益 + 当天资金划转盈亏 + 持仓盈亏 + 手续费 + 当天客户平仓盈亏 + 客户浮动盈亏总和 + 敞口交收准备金 + 冻结交收货款
                    var memberCurrCapital = memberInitRight + memberDayTransferPL + memberDayClosePL + memberDayFee + memberDayCustomerClosePL + totalCustomFL + FirmInfoList.YesterdayDeliveryMargin + FirmInfoList.DeliveryFunds + +FirmInfoList.OtherChange - firmFundsList[0].DeductionDotDiff;
                    //计算风险度 （当前权益 - 交收保证金）/风险准备金
                    double risk = (memberCurrCapital - FirmInfoList.CurDayDeliveryMargin) / riskMargin;
                    //实用保证金 当前权益-占用保证金-交收保证金
                    double realMaginM = memberCurrCapital - memberOccupyMargin - FirmInfoList.CurDayDeliveryMargin;

                    // Before this loop, the reserve is the larger of memberMinFunds and the
                    // initial right. Risk is current capital minus today's delivery margin,
                    // divided by that reserve: with a reserve of 500000, capital of 600000 and
                    // delivery margin of 100000, risk is 1.0 and shows as 100.00%. Current capital
                    // also adds yesterday's delivery margin, delivery funds and OtherChange, and
                    // subtracts firmFundsList[0].DeductionDotDiff, so the funds list needs an
                    // entry at this point.
                    for (int i = 0; i < columnLabelList.Count; i++)
                    {
                        if (columnLabelList[i].Name == "MemberHoldPLText")
                        {
                            // The total is rounded to two decimals by formatting and reparsing
                            // before a colour is chosen, so a value such as -0.004 counts as zero
                            // and gets the equal colour.
                            double tmpFloatingPriceTotal = double.Parse(totalCustomFL.ToString("n2"));
                            Color c = new Color();
                            if (tmpFloatingPriceTotal > 0)
                                c = SYSCommon.Library.SysColors.UpColor;
                            else if (tmpFloatingPriceTotal == 0)
                                c = SYSCommon.Library.SysColors.EqualsColor;
                            else
                                c = SYSCommon.Library.SysColors.DownColor;
                            columnLabelList[i].ForeColor = c;
                            // By construction this total equals the DuiChongTradeFL value plus the
                            // CustomerTradeFL value written below.
                            columnLabelList[i].Text = totalCustomFL.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "DeductionDotDiffText")
                        {
                            columnLabelList[i].Text = firmFundsList[0].DeductionDotDiff.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "CurrentCapitalText")  //会员当前权益
                        {
                            columnLabelList[i].Text = memberCurrCapital.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "CustomerTradeFLText")  //会员当天客户交易盈亏
                        {
                            // Customer trade P/L is shown negated, so a customer floating total of
                            // 800 appears as -800.00 and takes the down colour.
                            double tmpCustomerOrderFloatingTatol = double.Parse((-customerOrderFloatingTatol).ToString("n2"));
                            Color c = new Color();
                            if (tmpCustomerOrderFloatingTatol > 0)
                                c = SYSCommon.Library.SysColors.UpColor;
                            else if (tmpCustomerOrderFloatingTatol == 0)
                                c = SYSCommon.Library.SysColors.EqualsColor;
                            else
                                c = SYSCommon.Library.SysColors.DownColor;
                            columnLabelList[i].ForeColor = c;
                            columnLabelList[i].Text = (-customerOrderFloatingTatol).ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "DuiChongTradeFLText")  //会员当天对冲交易盈亏
                        {
                            // Same rounding-before-colour rule as above, applied to the passed
                            // floating total.
                            double tmpFloatingPriceTotal = double.Parse(floatingPriceTotal.ToString("n2"));
                            Color c = new Color();
                            if (tmpFloatingPriceTotal > 0)
                                c = SYSCommon.Library.SysColors.UpColor;
                            else if (tmpFloatingPriceTotal == 0)
                                c = SYSCommon.Library.SysColors.EqualsColor;
                            else
                                c = SYSCommon.Library.SysColors.DownColor;
                            columnLabelList[i].ForeColor = c;
                            columnLabelList[i].Text = floatingPriceTotal.ToString("n2");
                        }
                        else if (columnLabelList[i].Name == "RiskText")  //风险度
                        {
                            // A negative risk is shown as 0.00% rather than as a negative
                            // percentage.
                            columnLabelList[i].Text = risk < 0 ? "0.00%" : risk.ToString("p2");
                            Color c = new Color();
                            if (risk > 0)
                                c = SYSCommon.Library.SysColors.UpColor;
                            else if (risk == 0)
                                c = SYSCommon.Library.SysColors.EqualsColor;
                            else
                                c = SYSCommon.Library.SysColors.DownColor;
                            labOrderFrozenFeeValue.ForeColor = c;
                        }
                        else if (columnLabelList[i].Name == "RealMarginText") //实用保证金
                        {
                            columnLabelList[i].Text = realMaginM.ToString("n2");
                        }
                    }
                }
                // The flag is also reset in finally, which covers the exception path.
                firmInfoF7Flag = false;
            }
            catch (Exception error)
            {
                // Exceptions from any step, including label parsing, end up here; labels already
                // written in this pass keep their new text.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新F7账户信息数据出错，错误原因：" + error.Message);
            }
            finally
            {
                firmInfoF7Flag = false;
            }
        }

        #endregion

        #region 客户持仓

        /// <summary>
        /// 初始化客户持仓单元格F2
        /// </summary>
        private void InitCustomerHoldInfoF2()
        {
            //读取客户持仓INI文件
            customerOrderIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", @"CustomerHoldF2.ini"));
            // Reads every key of the CustomerHoldF2 section from the file under the application
            // base directory. The parsed column dictionary must exist before
            // InitCustomerHoldContextMenuStripF2 runs, because that method iterates it.
            var dictAllCustomerInfo = customerOrderIniFileF2.GetAllKeyValue("CustomerHoldF2");  //读取所有初始化配置信息
            //解析配置好的初始化单元格ini配置文件
            dictCustomerOrderColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(dictAllCustomerInfo);
            //DataGridView表头初始化
            DataGridViewHandle.InitDataGridViewColumn(dgvCustomerHold, dictCustomerOrderColumnInfoF2);
        }

        /// <summary>
        /// 初始化客户持仓快捷菜单入口F2
        /// </summary>
        private void InitCustomerHoldContextMenuStripF2()
        {
            // Builds three top-level entries in order: column visibility, save layout, and export.
            // A failure is logged, and any items already added stay in the menu.
            try
            {
                //1.显示项
                ToolStripMenuItem stripMenuItemShow = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));               //显示项菜单项  
                contextMenuStripCustomerHold.Items.Add(stripMenuItemShow);                           //将该“显示项”菜单项添加入快捷菜单第二项绑定商品持仓入口处
                ColItemInfoVO colInfoVO;  //单元格信息对象
                foreach (var kvp in dictCustomerOrderColumnInfoF2)
                {
                    // The lookup by kvp.Key yields the same object as kvp.Value.
                    colInfoVO = dictCustomerOrderColumnInfoF2[kvp.Key];  //单元格配置字段
                    // Columns configured as NotDisplay get no menu item, so the user cannot toggle
                    // them.
                    if (colInfoVO.DisplayType == (int)QuoteTradeView.VO.EColumnDisplayType.NotDisplay)  //只显示，不能设置不显示
                    {
                        continue;
                    }
                    string ColText = ReaderResourceObject.GetResourceString(kvp.Key);
                    // The item's Name is set to the column key, the same key used in
                    // dictCustomerOrderColumnInfoF2.
                    ToolStripMenuItem tsItem = new ToolStripMenuItem(ColText, null, null, kvp.Key);
                    stripMenuItemShow.DropDownItems.Add(tsItem);
                    // Only DefaultDisplay columns start checked; every other displayable type
                    // starts unchecked.
                    if ((int)QuoteTradeView.VO.EColumnDisplayType.DefaultDisplay == colInfoVO.DisplayType)
                    {
                        tsItem.Checked = true;
                    }
                    else
                    {
                        tsItem.Checked = false;
                    }
                    // All column items share one handler, which passes the clicked sender, the
                    // column dictionary and the grid to DataGridViewHandle.ShowDataGridViewItems.
                    tsItem.Click += CustomerHoldStripMenuItemsF2_Click;
                }

                //2.保存方案
                ToolStripMenuItem stripMenuItemSavePlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripCustomerHold.Items.Add(stripMenuItemSavePlot);
                // Saving uses the same IniFile object and section name that InitCustomerHoldInfoF2
                // read the columns from.
                stripMenuItemSavePlot.Click += SaveCustomerHoldPlotF2_Click;

                //3.导出Excel
                ToolStripMenuItem stripMenuItemToExcel = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));   //客户持仓快捷菜单第三项数据导出二级菜单
                contextMenuStripCustomerHold.Items.Add(stripMenuItemToExcel);                        //将数据导出添加入快捷菜单第三项绑定商品持仓入口处
                // The export entry has a single sub-item, named XLS.
                ToolStripMenuItem stripMenuItemToXls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                stripMenuItemToExcel.DropDownItems.Add(stripMenuItemToXls);
                stripMenuItemToXls.Click += CustomerHoldExportF2_Click;
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化客户持仓快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        #region 客户持仓操作事件F2

        /// <summary>
        /// 客户持仓投资组合单元格显示菜单事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomerHoldStripMenuItemsF2_Click(object sender, EventArgs e)
        {
            // The clicked menu item is passed through as sender together with the shared column
            // dictionary.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictCustomerOrderColumnInfoF2, dgvCustomerHold);
        }

        /// <summary>
        /// 客户持仓保存方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveCustomerHoldPlotF2_Click(object sender, EventArgs e)
        {
            // Writes the current grid layout into the CustomerHoldF2 section of
            // customerOrderIniFileF2.
            DataGridViewHandle.SaveDataGridViewPlot(customerOrderIniFileF2, "CustomerHoldF2", dictCustomerOrderColumnInfoF2, dgvCustomerHold);
        }

        /// <summary>
        /// 客户持仓数据导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomerHoldExportF2_Click(object sender, EventArgs e)
        {
            // Exports whatever dgvCustomerHold currently shows.
            DataGridViewHandle.DataGridViewToExcel(dgvCustomerHold);
        }

        #endregion

        #region 客户持仓委托功能上课入口F2

        /// <summary>
        /// Starts an asynchronous customer-order query with a default condition object, handing
        /// FillQueryCustomerHoldCallbackF2 to the service as the callback.
        /// </summary>
        private void QueryCustomerHoldF2()
        {
            WaitCallback callback = FillQueryCustomerHoldCallbackF2;
            CustomerOrderQueryConditionVO queryConditionVO = new CustomerOrderQueryConditionVO();  //条件值顾问
            // The service is created lazily and shared with AddCustomerHoldF2.
            if (customerOrderQueryServiceF2 == null)
            {
                customerOrderQueryServiceF2 = new CustomerOrderQueryService();
            }
            try
            {
                // Only failures in starting the query are caught here; results arrive later
                // through the callback.
                customerOrderQueryServiceF2.QueryCustomerOrderByAsync(queryConditionVO, callback);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("查询客户持仓出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region 客户持仓显示面板填充回调事件F2

        /// <summary>
        /// 客户持仓显示面板填充回调事件F2
        /// </summary>
        /// <param name="o"></param>
        private void FillQueryCustomerHoldCallbackF2(object o)
        {
        }

        /// <summary>
        /// 客户持仓数据更新到内存（定时通知委托查询到数据后更新）F2
        /// </summary>
        private void AddCustomerHoldF2()
        {
            // customerOrderFlag blocks reentrant calls. It is cleared in finally as soon as the
            // asynchronous call has been issued, so it does not cover the time until the callback
            // runs.
            if (customerOrderFlag)
                return;
            customerOrderFlag = true;

            // Unlike QueryCustomerHoldF2, this path routes results through
            // FillCustomerHoldCallbackF2 and into the grid.
            WaitCallback callback = FillCustomerHoldCallbackF2;
            CustomerOrderQueryConditionVO queryConditionVO = new CustomerOrderQueryConditionVO();  //条件值顾问
            if (customerOrderQueryServiceF2 == null)
            {
                customerOrderQueryServiceF2 = new CustomerOrderQueryService();
            }
            try
            {
                customerOrderQueryServiceF2.QueryCustomerOrderByAsync(queryConditionVO, callback);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("查询客户持仓出错，错误原因：" + ex.Message);
            }
            finally
            {
                customerOrderFlag = false;
            }
        }


        /// <summary>
        /// 客户持仓显示面板填充回调事件F2
        /// </summary>
        /// <param name="o"></param>
        private void FillCustomerHoldCallbackF2(object o)
        {
            // The callback runs on the query's thread. Send on synchronizationContest runs
            // FillCustomerHold in that context and blocks until it returns.
            SendOrPostCallback callback = FillCustomerHold;
            synchronizationContest.Send(callback, o);
        }

        /// <summary>
        /// 实时客户持仓更新到客户持仓表单显示界面
        /// </summary>
        /// <param name="o"></param>
        private void FillCustomerHold(object o)
        {
            // A null result leaves both the grid and the data set unchanged.
            if (o == null)
            {
                return;
            }
            try
            {
                // The payload must be a List<CustomerOrderCollectionVO>; any other type throws an
                // invalid cast, which is logged below.
                var data = (List<CustomerOrderCollectionVO>)o;
                //从订阅的买一卖一报价和客户端计算块中获取数据
                lock (LockcustomerOrderData)
                {
                    // The data set is rebuilt under LockcustomerOrderData, the same lock
                    // UpdateCustomerOrderF2 holds while pricing rows, so it is not swapped out in
                    // the middle of that loop.
                    customerOrderDataSetF2 = GetCustomerOrderDataSet(data);
                }
                //更新如敞口客户浮动盈亏等控件值
                if (customerOrderDataSetF2 != null)
                {
                    // Outside Run and CloseMarket, floating P/L is recomputed from quotes before
                    // binding; in those two statuses the rows are bound as built.
                    if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.Run && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.CloseMarket)
                    {
                        UpdateCustomerOrderF2(null);   //这里正常执行
                    }
                    // Binds the table named CustomerOrderTable as the grid's data source.
                    dgvCustomerHold.DataSource = customerOrderDataSetF2.Tables["CustomerOrderTable"];
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F2客户持仓datagridview出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region 客户持仓计算及更新DataGridView的F2

        /// <summary>
        /// 更新前台控件数据的回调事件F2
        /// </summary>
        /// <param name="o"></param>
        private void UpdateCustomerOrderF2Callback(object o)
        {
            // 跨线程调用
            SendOrPostCallback callback = UpdateCustomerOrderF2;
            // Same marshalling as FillCustomerHoldCallbackF2: the calling thread blocks until
            // UpdateCustomerOrderF2 has run in the synchronization context.
            synchronizationContest.Send(callback, o);
        }

        /// <summary>
        /// 将实时买一卖一价格和客户端计算结果数据更新到客户持仓DataGridView的Action函数F2
        /// </summary>
        /// <param name="o"></param>
        private void UpdateDataGrideViewCustomerOrder(object o)
        {
        }

        /// <summary>
        /// 更新客户端客户持仓DataGridView单元格数据，更新快捷入口入金F7客户信息归集数据
        /// </summary>
        private void UpdateCustomerDataGrid()
        {
            try
            {
                // An empty grid has nothing to refresh.
                if (dgvCustomerHold.RowCount == 0)
                {
                    return;
                }
                // The shared collection is keyed by commodity ID and matched against each row's
                // CommodityID cell.
                var dictCustomerOrder = (Dictionary<string, CustomerOrderCollectionVO>)QuoteService.Handle.CustomerOrderCollectionHandle.GetCustomerOrderCollection();   //从共享内存区域读取共享数据
                if (dictCustomerOrder == null)
                {
                    return;
                }
                int rowCount = dgvCustomerHold.RowCount;

                // Rows whose commodity is missing from the collection keep their current values;
                // for the rest, ten cells are overwritten with the collection's values.
                for (int i = 0; i < rowCount; i++)
                {
                    // A null CommodityID cell throws here; the exception is logged and the
                    // remaining rows are not updated.
                    string commodityID = dgvCustomerHold.Rows[i].Cells["CommodityID"].Value.ToString();
                    if (!dictCustomerOrder.ContainsKey(commodityID))
                    {
                        continue;
                    }
                    dgvCustomerHold.Rows[i].Cells["BuyAvgPricepHoldPrice"].Value = dictCustomerOrder[commodityID].BuyAvgPricepHoldPrice;
                    dgvCustomerHold.Rows[i].Cells["BuyHoldAmount"].Value = dictCustomerOrder[commodityID].BuyHoldAmount;
                    dgvCustomerHold.Rows[i].Cells["BuyQuantity"].Value = dictCustomerOrder[commodityID].BuyQuantity;
                    dgvCustomerHold.Rows[i].Cells["BuyProfitLoss"].Value = dictCustomerOrder[commodityID].BuyProfitLoss;
                    dgvCustomerHold.Rows[i].Cells["SellAverageHoldPrice"].Value = dictCustomerOrder[commodityID].SellAverageHoldPrice;
                    dgvCustomerHold.Rows[i].Cells["SellHolDAmount"].Value = dictCustomerOrder[commodityID].SellHolDAmount;
                    dgvCustomerHold.Rows[i].Cells["SellQuantity"].Value = dictCustomerOrder[commodityID].SellQuantity;
                    dgvCustomerHold.Rows[i].Cells["SellProfitLoss"].Value = dictCustomerOrder[commodityID].SellProfitLoss;
                    dgvCustomerHold.Rows[i].Cells["JingTouCun"].Value = dictCustomerOrder[commodityID].JingTouCun;
                    dgvCustomerHold.Rows[i].Cells["ProfitLoss"].Value = dictCustomerOrder[commodityID].ProfitLoss;
                }
                // Outside Run and CloseMarket, P/L is recalculated, which also reaches
                // UpdateMemberFunds. In Run or CloseMarket the customer floating total is set to
                // zero, so UpDataFirmInfo then subtracts nothing for it.
                if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.Run && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.CloseMarket)
                {
                    UpdateCustomerOrderF2(null);   //这里正常执行
                }
                else if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.Run || QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.CloseMarket) //数据不再刷新，开市报价停了就不刷新了
                {
                    customerOrderFloatingTatol = 0;
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新会员持仓DataGrideView出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 更新前台客户持仓信息控件的委托参数（在接收到报价后通知更新）F2
        /// </summary>
        /// <param name="o"></param>
        private void UpdateCustomerOrderF2(object o)
        {
            try
            {
                //1.获取报价数据
                var dictCommDataMember = (Dictionary<string, CommDataMemberCollectionVO>)QuoteService.Handle.MemberCommDataColletionHandle.GetCommDataMemberCollection();  //获取报价数据的内存服务
                // Without quote data the method returns before UpdateMemberFunds is reached.
                if (dictCommDataMember == null)
                {
                    return;
                }
                // floatingPrice accumulates the P/L of every row that gets priced.
                double floatingPrice = 0;
                string buyHoldAmount;
                string buyQuantity;
                string soldHoldAmount;
                string soldQuantity;
                // Locks are taken as LockcustomerOrderData, then htCustomerOrder; any code that
                // takes both must use the same order to avoid deadlock.
                lock (LockcustomerOrderData)
                {
                    // customerOrderFloatingTatol is assigned only after the row loop, so without a
                    // data set it keeps its previous value.
                    if (customerOrderDataSetF2 != null && customerOrderDataSetF2.Tables[0] != null)
                    {
                        lock (htCustomerOrder)
                        {
                            // The per-commodity P/L table starts empty on every pass.
                            if (htCustomerOrder == null)
                                htCustomerOrder = new Hashtable();
                            else
                                htCustomerOrder.Clear();
                            floatingPrice = 0;
                            // Rows are updated in place, so the bound grid shows the new P/L
                            // cells.
                            foreach (DataRow dr in customerOrderDataSetF2.Tables[0].Rows) //深度遍历客户持仓数据
                            {
                                #region 循环遍历客户持仓数据结果列表内的每个子持仓数据对象

                                string keyStr = dr["CommodityID"].ToString();              //商品code
                                buyHoldAmount = dr["BuyHoldAmount"].ToString();            //买入持仓金额
                                buyQuantity = dr["BuyQuantity"].ToString();                //买入持仓数量
                                soldHoldAmount = dr["SellHolDAmount"].ToString();          //卖出持仓金额
                                soldQuantity = dr["SellQuantity"].ToString();              //卖出持仓数量
                                double buyHoldAmountD = 0;        //买入持仓金额
                                long buyQuantityHold = 0;         //当前持仓数量
                                double sellAverageHoldPrice = 0;  //卖出持仓金额
                                long sellQuantityHold = 0;        //卖出持仓数量
                                // A failed TryParse leaves its out value at 0. Only the two
                                // buy-side results decide whether the row is priced; the sell side
                                // uses whatever was parsed.
                                bool flag = double.TryParse(buyHoldAmount, out buyHoldAmountD);
                                bool flag1 = long.TryParse(buyQuantity, out buyQuantityHold);
                                bool flag2 = double.TryParse(soldHoldAmount, out sellAverageHoldPrice);
                                bool flag3 = long.TryParse(soldQuantity, out sellQuantityHold);
                                // Unit size comes from the commodity collection. A row is priced
                                // only when its commodity appears in both the quote collection and
                                // this collection; otherwise its cells and the total are left
                                // untouched.
                                var dictCommodityData = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();  //商品库明细数据

                                //循环遍历客户持仓数据结果列表内的每个子持仓数据对象
                                if (dictCommDataMember != null && dictCommDataMember.ContainsKey(keyStr) && dictCommodityData != null && dictCommodityData.ContainsKey(keyStr))
                                {
                                    double sellPrice = dictCommDataMember[keyStr].CustomerSellPrice;   //客户卖价
                                    double buyPrice = dictCommDataMember[keyStr].CustomerBuyPrice;     //客户买价
                                    if (flag && flag1)
                                    {
                                        double unit = dictCommodityData[keyStr].Unit;                 //单位
                                        // The long side is valued at the customer sell price. For
                                        // example, a sell price of 10, quantity 3 and unit 100
                                        // give 3000; minus a buy hold amount of 2800, that is 200.
                                        double buyProfitLoss = sellPrice * buyQuantityHold * unit - buyHoldAmountD;  //买入多头盈亏=当前买一价×当前持仓数量×单位 - 买入持仓金额
                                        // The short side is the parsed sell hold amount minus the
                                        // customer buy price times quantity times unit. For
                                        // example, 5200 minus 10.5 × 5 × 100 (5250) gives -50, so
                                        // the row's total P/L is 150.
                                        double sellProfitLoss = sellAverageHoldPrice - buyPrice * sellQuantityHold * unit;   //卖出持仓盈亏 = 卖出持仓金额 - 当前卖一价 × 当前持仓数量 × 单位
                                        double profitLoss = buyProfitLoss + sellProfitLoss;         //浮动盈亏

                                        // Cells receive "n2"-formatted strings, not numbers.
                                        dr["BuyProfitLoss"] = buyProfitLoss.ToString("n2");  //买入持仓盈亏
                                        dr["SellProfitLoss"] = sellProfitLoss.ToString("n2");  //卖出持仓盈亏
                                        dr["ProfitLoss"] = profitLoss.ToString("n2");  //浮动盈亏
                                        floatingPrice += profitLoss;  //会员浮动盈亏总额， F2客户持仓浮动盈亏之和
                                        // Only the first row for each commodity is stored in
                                        // htCustomerOrder, while every row's P/L still adds to
                                        // floatingPrice.
                                        if (!htCustomerOrder.ContainsKey(keyStr))
                                        {
                                            htCustomerOrder.Add(keyStr, profitLoss);
                                        }
                                    }
                                }
                                #endregion
                            }
                            //将计算出来的客户浮动盈亏赋值
                            customerOrderFloatingTatol = floatingPrice;
                        }
                    }
                }
                //计算会员浮动盈亏(保证金保留六位小数不四舍五入即加报价精度)
                UpdateMemberFunds(null);
            }
            catch (Exception ex)
            {
                // Any failure in pricing or in UpdateMemberFunds is logged, and
                // customerOrderFloatingTatol is left as last assigned.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新会员持仓出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #endregion
    }
}
