/*
 * Refreshes the ClosePrice column of the F5 hold-detail table from live quotes, and lets the user
 * sort that table by clicking column headers. UpdateHoldDetailInfoF5Callback hands the work to the
 * captured synchronization context. On that context, UpdateHoldDetailInfoF5 walks the first table
 * of holdDetailDataSetF5 under lockHoldDetailTableF5. It picks a quote dictionary by the current
 * user's identity type and writes a BuyPrice or SellPrice into each row according to the row's
 * side. The header click handler rebuilds the DataView sort string and flips the shared initSort
 * field between ascending and descending.
 */
using SYSCommon;

namespace QuoteTradeView
{
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Signature for a refresh callback that takes a single untyped argument.
        /// </summary>
        public delegate void HQRefreshCallBack(Object obj);

        #region 模拟实盘五示例代码区域

        /// <summary>
        /// Send runs UpdateHoldDetailInfoF5 through the synchronization context and blocks the
        /// caller until it returns, so the grid-bound table is changed on the context's thread; o
        /// is passed through unchanged.
        /// </summary>
        void UpdateHoldDetailInfoF5Callback(object o)
        {
            SendOrPostCallback d = UpdateHoldDetailInfoF5;
            synchronizationContest.Send(d, o);
        }

        /// <summary>
        /// 更新持仓明细信息
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldDetailInfoF5(object o)
        {
            // The argument o is never read; rows come only from holdDetailDataSetF5, so a missing
            // data set or an empty first table means nothing is done.
            if (holdDetailDataSetF5 == null)
                return;
            try
            {
                if (holdDetailDataSetF5.Tables[0].Rows.Count > 0)
                {
                    // The lock is held for the whole pass, so other code taking
                    // lockHoldDetailTableF5 cannot change rows while ClosePrice is being
                    // rewritten.
                    lock (lockHoldDetailTableF5)
                    {

                        string m_strBuySell = "";
                        string m_strCommodityID = "";
                        foreach (DataRow r in holdDetailDataSetF5.Tables[0].Rows)
                        {
                            m_strBuySell = r["BuySell"].ToString();
                            m_strCommodityID = r["CommodityID"].ToString();

                            // The role is read again for each row. Any role other than Client or
                            // Member matches no case and leaves ClosePrice unchanged.
                            switch (UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType))
                            {
                                case (int)QuoteService.Enum.EIdentity.Client:
                                #region 交易员

                                    // A null dictionary or a commodity ID missing from it leaves
                                    // that row's ClosePrice as it was.
                                    var commDataCollectionVO =
                                        (System.Collections.Generic.Dictionary<string, QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO.CommDataCollectionVO>)QuoteService.Handle.CommDataCollectionHandle
                                            .GetCommDataCollection();
                                    // A sell position closes at the quote's BuyPrice and a buy
                                    // position at its SellPrice. The side is matched as the enum's
                                    // integer text, so other BuySell values are skipped.
                                    if (m_strBuySell ==
                                        ((int) QuoteService.Enum.EBuySell.Sell).ToString("d"))
                                    {
                                        // Example: a row whose BuySell is the Sell enum's integer
                                        // text and whose CommodityID is in the dictionary gets
                                        // ClosePrice set to that quote's BuyPrice.
                                        if (commDataCollectionVO != null &&
                                            commDataCollectionVO.ContainsKey(m_strCommodityID))
                                        {
                                            r["ClosePrice"] = commDataCollectionVO[m_strCommodityID].BuyPrice;
                                        }
                                    }
                                    else if (m_strBuySell ==
                                             ((int) QuoteService.Enum.EBuySell.Buy).ToString("d"))
                                    {
                                        if (commDataCollectionVO != null &&
                                            commDataCollectionVO.ContainsKey(m_strCommodityID))
                                        {
                                            r["ClosePrice"] = commDataCollectionVO[m_strCommodityID].SellPrice;
                                        }
                                    }

                                    break;
                                #endregion

                                case (int)QuoteService.Enum.EIdentity.Member:
                                #region 客户

                                    // Member users read the member quote dictionary and use the
                                    // same side-to-price rule as the Client case.
                                    var commDataMemberCollectionVO =
                                        (System.Collections.Generic.Dictionary<string, QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO.CommDataMemberCollectionVO>)QuoteService.Handle.MemberCommDataColletionHandle
                                            .GetCommDataMemberCollection();

                                    if (m_strBuySell ==
                                        ((int) QuoteService.Enum.EBuySell.Sell).ToString("d"))
                                    {
                                        if (commDataMemberCollectionVO != null &&
                                            commDataMemberCollectionVO.ContainsKey(m_strCommodityID))
                                        {
                                            r["ClosePrice"] = commDataMemberCollectionVO[m_strCommodityID].BuyPrice;
                                        }
                                    }
                                    else if (m_strBuySell ==
                                             ((int) QuoteService.Enum.EBuySell.Buy).ToString("d"))
                                    {
                                        if (commDataMemberCollectionVO != null &&
                                            commDataMemberCollectionVO.ContainsKey(m_strCommodityID))
                                        {
                                            r["ClosePrice"] = commDataMemberCollectionVO[m_strCommodityID].SellPrice;
                                        }
                                    }
                                    break;
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so rows updated before the failure keep
                // their new prices and later rows keep their old ones.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新F5持仓明细数据出错，错误原因：" + ex.Message);
            }
        }

        //F5模拟实盘的持仓明细也要遵守手动排序的规则
        private void dgvHoldDetailF5_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvHoldDetailF5.DataSource == null)
                return;
            // A negative index has no entry in Columns, so there is no column name to sort on.
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // The grid's DataSource must be a DataView; any other type throws here, outside the
            // try.
            DataView dv = (DataView)dgvHoldDetailF5.DataSource;
            try
            {
                // AutoID stays the first sort key, so the clicked column only orders rows that
                // share an AutoID. Example: clicking a column named Price while initSort is " ASC
                // " gives " AutoID ASC, Price ASC ".
                dv.Sort = " AutoID ASC, " + dgvHoldDetailF5.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                // If the first sort string is rejected, such as when the table has no AutoID
                // column, the sort uses the clicked column alone.
                dv.Sort = " " + dgvHoldDetailF5.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            finally
            {
                // The direction flips on every click that gets here, even if both sort attempts
                // throw. Any value other than " ASC " becomes " ASC ". Because initSort is shared,
                // the next direction carries over when a different column is clicked.
                if (initSort == " ASC ")
                {
                    initSort = " Desc ";
                }
                else
                {
                    initSort = " ASC ";
                }
            }
        }
        #endregion
    }
}
