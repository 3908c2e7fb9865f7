#region 引用命名空间
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using UtilFile.INI;
using QuoteProtocol.Zenvovel.VO;
using QuoteResultCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService.Service;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteTradeView.Library;
using QuoteService;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using QuoteTradeView.MyControl;
using QuoteTradeView.VO;
using SYSCommon;
using UtilCommon;
using SYSCommon.Enum;
using System.Drawing.Drawing2D;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon.Library;

#endregion

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        #region 行情动态数据交互

        /// <summary>
        /// 获取行情信息
        /// </summary>
        private DataSet GetHQDataSet(List<QuoteResultCollectionVO.CommDataCollectionVO> hqInfoList)
        {
            // Any exception while building the table is logged and turns into a null result, the
            // same as a null input list.
            try
            {
                if (hqInfoList == null)
                {
                    return null;
                }

                // The table's columns come from dictHQColumnInfo, so a cell is written below only
                // if that column is configured. Unconfigured fields are skipped, not treated as
                // errors.
                DataSet dsHQ = new DataSet();

                //构建dataset结构
                DataRow dr;
                DataTable dt = new DataTable("HQTable");
                DataColumn dc;
                foreach (KeyValuePair<string, ColItemInfoVO> kvPair in dictHQColumnInfo)
                {
                    dc = new DataColumn(kvPair.Key);
                    dc.DataType = DataGridViewHandle.GetColumnType(kvPair.Value.DataType);

                    dt.Columns.Add(dc);
                }
                dsHQ.Tables.Add(dt);


                // If there is no commodity collection, the caller still gets a DataSet with the
                // full column layout but no rows, which is different from the null returned for
                // bad input.
                Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> dictCommodity = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (dictCommodity == null)
                {
                    return dsHQ;
                }

                foreach (KeyValuePair<string, QuoteResultCollectionVO.CommodityCollectionVO> kvPair in dictCommodity)
                {
                    //构建行数据
                    dr = dt.NewRow();

                    //1.合约编号
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        // The ID is written before the filter runs. A commodity rejected by
                        // HandleMyCommodity is dropped because dr is never added to the table.
                        dr["CommodityID"] = kvPair.Key;
                        if (!BizController.HandleMyCommodity(kvPair.Key))
                        {
                            continue;
                        }
                    }

                    //2.合约名称
                    if (dt.Columns.Contains("CommodityName"))
                    {
                        dr["CommodityName"] = kvPair.Value.CommodityName;
                    }

                    // This is a linear search for each commodity, so the cost grows with
                    // commodities times quotes. Only the first quote with a matching CommodityID
                    // is used.
                    QuoteResultCollectionVO.CommDataCollectionVO hqInfoVO = null;
                    bool isFindHQInfo = false;
                    for (int i = 0; i < hqInfoList.Count; i++)
                    {
                        if (hqInfoList[i].CommodityID == kvPair.Key)
                        {
                            isFindHQInfo = true;
                            hqInfoVO = hqInfoList[i];
                            break;
                        }
                    }
                    // A commodity with no quote in hqInfoList gets no row at all rather than a row
                    // with blank prices.
                    if (!isFindHQInfo)
                    {
                        continue;
                    }

                    //3.卖价
                    if (dt.Columns.Contains("SellPrice"))
                    {
                        // Prices are stored here with the default ToString format. The grid
                        // refresh applies the fixed decimal count later.
                        dr["SellPrice"] = hqInfoVO.SellPrice.ToString();
                    }

                    //4.买价
                    if (dt.Columns.Contains("BuyPrice"))
                    {
                        dr["BuyPrice"] = hqInfoVO.BuyPrice.ToString();
                    }

                    //5.最高价
                    if (dt.Columns.Contains("HighPrice"))
                    {
                        dr["HighPrice"] = hqInfoVO.HighPrice.ToString();
                    }

                    //6.最低价
                    if (dt.Columns.Contains("LowPrice"))
                    {
                        dr["LowPrice"] = hqInfoVO.LowPrice.ToString();
                    }

                    //7.时间
                    if (dt.Columns.Contains("PriceTime"))
                    {
                        dr["PriceTime"] = hqInfoVO.Time.ToString();
                    }

                    dt.Rows.Add(dr);
                }

                return dsHQ;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("获取行情dataset出错，错误原因：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 更新行情datagridview数据(委托线程操作)
        /// </summary>
        public void UPDataHQDataGrid(object o)
        {
            // This walks existing grid rows and rewrites their cells in place. Rows are never
            // added or removed, so the row set comes from the last DataSet binding.
            try
            {
                if (dgvHQ.RowCount == 0)
                {
                    return;
                }

                int rowcount = dgvHQ.RowCount;
                for (int i = 0; i < rowcount; i++)
                {
                    // Every row must have a non-null CommodityID cell. Otherwise ToString throws
                    // and the catch stops the whole refresh.
                    string strCommodityID = dgvHQ.Rows[i].Cells["CommodityID"].Value.ToString();
                    // The identity is read again for each row. F1 users take quotes from the
                    // common collection and F3 users from the member collection. Any other
                    // identity skips the price update but still gets the card colour and image
                    // below.
                    EIdentity eCurIdentity = (EIdentity) ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    if (eCurIdentity == EIdentity.Client)
                    {
                        Dictionary<string, QuoteResultCollectionVO.CommDataCollectionVO> dictCommDataCollection = (Dictionary<string, QuoteResultCollectionVO.CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                        if (dictCommDataCollection == null)
                        {
                            // A missing collection ends the whole refresh, not just this row,
                            // because no later row could be filled either.
                            return;
                        }
                        if (!dictCommDataCollection.ContainsKey(strCommodityID))
                        {
                            continue;
                        }
                        // Two decimals are used unless the commodity defines a minimum spread. For
                        // example, with a count of 2, 1234.5 is shown as "1234.50", and with a
                        // count of 0 it is shown as "1235".
                        int spreadpricecount = 2;
                        Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> dictCommodity = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (dictCommodity != null && dictCommodity.ContainsKey(strCommodityID))
                        {
                            spreadpricecount = BizController.GetMinSpreadPriceCount(dictCommodity[strCommodityID]);
                        }
                        dgvHQ.Rows[i].Cells["SellPrice"].Value = dictCommDataCollection[strCommodityID].SellPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["BuyPrice"].Value = dictCommDataCollection[strCommodityID].BuyPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["HighPrice"].Value = dictCommDataCollection[strCommodityID].HighPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["LowPrice"].Value = dictCommDataCollection[strCommodityID].LowPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["PriceTime"].Value = dictCommDataCollection[strCommodityID].Time.ToString();
                    }
                    else if (eCurIdentity == EIdentity.Member)
                    {
                        Dictionary<string, QuoteResultCollectionVO.CommDataMemberCollectionVO> dictCommDataMemberCollection = (Dictionary<string, QuoteResultCollectionVO.CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                        if (dictCommDataMemberCollection == null)
                        {
                            return;
                        }
                        if (!dictCommDataMemberCollection.ContainsKey(strCommodityID))
                        {
                            continue;
                        }
                        int spreadpricecount = 2;
                        Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> dictCommodity = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (dictCommodity != null && dictCommodity.ContainsKey(strCommodityID))
                        {
                            spreadpricecount = BizController.GetMinSpreadPriceCount(dictCommodity[strCommodityID]);
                        }
                        dgvHQ.Rows[i].Cells["SellPrice"].Value = dictCommDataMemberCollection[strCommodityID].SellPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["BuyPrice"].Value = dictCommDataMemberCollection[strCommodityID].BuyPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["HighPrice"].Value = dictCommDataMemberCollection[strCommodityID].HighPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["LowPrice"].Value = dictCommDataMemberCollection[strCommodityID].LowPrice.ToString(string.Format("F{0}", spreadpricecount));
                        dgvHQ.Rows[i].Cells["PriceTime"].Value = dictCommDataMemberCollection[strCommodityID].Time.ToString();
                    }

                    // The card lookup runs for every identity, so the colour and state image
                    // follow the price card even when no price was written.
                    string commodityid = (string)dgvHQ.Rows[i].Cells["CommodityID"].Value;

                    if (m_MyTradeCtrl.ContainsKey(commodityid))
                    {
                        TraderControlLib tradectrl = m_MyTradeCtrl[commodityid];
                        // A new style object is made for each row, so colouring one row never
                        // changes another row's cells. Setting SelectionForeColor keeps the colour
                        // visible on the selected row.
                        System.Windows.Forms.DataGridViewCellStyle ss = new DataGridViewCellStyle();
                        ss.ForeColor = tradectrl.priceColor;
                        ss.SelectionForeColor = tradectrl.priceColor;
                        dgvHQ.Rows[i].Cells["SellPrice"].Style = ss;
                        dgvHQ.Rows[i].Cells["BuyPrice"].Style = ss;

                        dgvHQ.Rows[i].Cells["ColImage"].Value = ControlLayout.ResizeImage(tradectrl.imgState);
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新行情datagridview数据出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region TradeCtrl

        /// <summary>
        /// 初始化行情报价牌
        /// </summary>
        public void InitQuoteCard()
        {
            // With no commodities, this returns before clearing anything, so any existing cards
            // stay in place.
            Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> dictCommodity = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (dictCommodity == null || dictCommodity.Count == 0)
            {
                return;
            }

            // The panel and the card dictionary are cleared together so that cards and dictionary
            // entries stay one-to-one before the rebuild.
            pnlQuoteCard.Controls.Clear();
            m_MyTradeCtrl.Clear();

            try
            {
                TraderControlLib tradectrl;
                foreach (KeyValuePair<string, QuoteResultCollectionVO.CommodityCollectionVO> objPair in dictCommodity)
                {
                    if (!BizController.HandleMyCommodity(objPair.Key))
                    {
                        continue;
                    }
                    tradectrl = new TraderControlLib(this);
                    tradectrl.Parent = pnlQuoteCard;
                    // Cards are keyed by the value's CommodityID, not by the dictionary key. A
                    // repeated CommodityID makes Add throw, and the catch then stops building the
                    // remaining cards.
                    m_MyTradeCtrl.Add(objPair.Value.CommodityID, tradectrl);
                    m_MyTradeCtrl[objPair.Value.CommodityID].InitTradeCtrl();
                    m_MyTradeCtrl[objPair.Value.CommodityID].SetProductsName(objPair.Value.CommodityName);
                    m_MyTradeCtrl[objPair.Value.CommodityID].CommodityID = objPair.Value.CommodityID;
                    // HQCtrlEvent is attached only to the new cards. Cards removed by the Clear
                    // above are no longer tracked in m_MyTradeCtrl.
                    m_MyTradeCtrl[objPair.Value.CommodityID].TradeRefreashed += HQCtrlEvent;
                    m_MyTradeCtrl[objPair.Value.CommodityID].Invalidate();
                }

                //调滚动条
                DataGridViewHandle.SetScrollVStyle(pnlQuoteCard);
                // The scroll bar styles are set before the layout runs, and the layout then reads
                // the panel's current scroll offset.
                DataGridViewHandle.SetScrollHStyle(pnlQuoteCard);

                //报价牌展示方式
                MoveTradeCtrlPositions(pnlQuoteCard);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化行情报价牌出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 水平显示
        /// </summary>
        private void MoveTradeCtrlPositions(Panel panel)
        {
            // Cards are placed left to right and wrap to a new row when the next card would reach
            // the right edge. For example, with scaling at 1:1, a panel 800 wide and cards 170
            // wide, the lefts are 20, 200, 380 and 560. The next card at 740 would need 910, which
            // is not below 800 - 10 - 20 = 770, so it starts a new row.
            int m_iHSplitDistance = 10;
            int m_iVSplitDistance = 20;
            int cardLeft = ControlLayout.ResizeX(20);
            int cardTop = 0;
            // Locations are relative to the visible area, so the current scroll offset is
            // subtracted to keep cards aligned after the panel has been scrolled.
            int vOffset = panel.VerticalScroll.Value;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                // The i > 0 check always places the first card on the first row, even in a panel
                // narrower than one card. The extra 20 leaves room for the vertical scroll bar.
                if (i > 0 && (cardLeft + TraderControlLib.m_iWidth >= panel.Width - ControlLayout.ResizeWidth(m_iHSplitDistance) - ControlLayout.ResizelHeight(20)))
                {
                    cardLeft = ControlLayout.ResizeX(20);
                    cardTop += TraderControlLib.m_iHeight + ControlLayout.ResizelHeight(m_iVSplitDistance);
                }

                panel.Controls[i].Location = new Point(cardLeft, cardTop - vOffset);
                cardLeft += TraderControlLib.m_iWidth + ControlLayout.ResizeWidth(m_iHSplitDistance);
            }
        }
        /// <summary>
        /// 垂直显示
        /// </summary>
        private void MoveHTradeCtrlPositions(Panel panel)
        {
            // This is the same as the horizontal layout, except the wrap test has no scroll-bar
            // allowance and the first card is placed before any width check.
            int m_iHSplitDistance = 10;
            int m_iVSplitDistance = 20;
            int cardLeft = ControlLayout.ResizeX(20);
            int cardTop = 0;
            int vOffset = panel.VerticalScroll.Value;
            bool haveDefault = true;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                if (haveDefault)
                {
                    panel.Controls[i].Location = new Point(cardLeft, cardTop - vOffset);
                    cardLeft += TraderControlLib.m_iWidth + ControlLayout.ResizeWidth(m_iHSplitDistance);
                    haveDefault = false;
                    continue;
                }

                if (!(cardLeft + TraderControlLib.m_iWidth < panel.Width - ControlLayout.ResizeWidth(m_iHSplitDistance)))
                {
                    cardLeft = ControlLayout.ResizeX(20);
                    cardTop += TraderControlLib.m_iHeight + ControlLayout.ResizelHeight(m_iVSplitDistance);
                }

                panel.Controls[i].Location = new Point(cardLeft, cardTop - vOffset);
                cardLeft += TraderControlLib.m_iWidth + ControlLayout.ResizeWidth(m_iHSplitDistance);
            }
        }
        /// <summary>
        /// This is an alternative layout that uses m_iTradeCtrl as the gap around each card and
        /// skips Button controls so they keep their own position.
        /// </summary>
        private void MoveTradeCtrlPosition(Panel panel)
        {
            int iHSplitDistance = 0;           //当前行内的列序号
            int iVSplitDistance = 0;           //当前行序号
            int liCtrlNum = 0;                   //放置的报价牌数
            int m_iBeginX = ControlLayout.ResizeX(10);   //起始显示位置（left方向）

            Rectangle ctrlRectangle;
            foreach (Control item in panel.Controls)
            {
                if (item is Button)
                {
                    continue;
                }
                //每个报价牌位置矩形
                ctrlRectangle = new Rectangle(m_iBeginX + m_iTradeCtrl * (iHSplitDistance + 1) + TraderControlLib.m_iWidth * iHSplitDistance, m_iTradeCtrl * (iVSplitDistance + 1) + iVSplitDistance * TraderControlLib.m_iHeight, TraderControlLib.m_iWidth, TraderControlLib.m_iHeight);
                // A card that overflows moves to column 0. The row advances only if cards were
                // already placed in the current row, so the first card of a row is never pushed
                // down again.
                if (panel.Bounds.Width < ctrlRectangle.Right + m_iTradeCtrl)
                {
                    if (liCtrlNum != 0 && iHSplitDistance != 0)
                    {
                        iVSplitDistance++;
                    }
                    iHSplitDistance = 0;
                    item.SetBounds(m_iBeginX + m_iTradeCtrl * (iHSplitDistance + 1) + TraderControlLib.m_iWidth * iHSplitDistance, m_iTradeCtrl * (iVSplitDistance + 1) + iVSplitDistance * TraderControlLib.m_iHeight, ctrlRectangle.Width, ctrlRectangle.Height);
                    iHSplitDistance++; //新行新位置开始
                    liCtrlNum++;
                    continue;
                }
                iHSplitDistance++;
                item.SetBounds(ctrlRectangle.X, ctrlRectangle.Y, TraderControlLib.m_iWidth, TraderControlLib.m_iHeight);
                liCtrlNum++;
            }
        }

        //报价牌显示类型
        public void HQAgreementStyle(int style)
        {
            try { 
                // Style 0 shows the horizontal layout and style 1 shows the vertical layout. Any
                // other value changes nothing.
                switch (style)
                {
                    case 0:
                        HorizonShow();
                        break;
                    case 1:
                        VerticalShow();
                        break;
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("报价牌显示类型修改出错，错误原因为：" + ex.Message);
            }
        }

        //以水平方式展示
        private void HorizonShow()
        {
            try
            {
                // Collapsing splitContainerAll's second panel and showing splitHQ's second panel
                // turns the quote-card panel back on. The cards are then moved back from panAll.
                splitContainerAll.Panel2Collapsed = true;
                splitHQ.Panel2Collapsed = false;

                foreach (KeyValuePair<string, TraderControlLib> kv in m_MyTradeCtrl)
                {
                    kv.Value.Parent = pnlQuoteCard;
                }

                MoveTradeCtrlPositions(pnlQuoteCard);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("水平报价牌展示出错，错误原因为:" + ex.Message);
            }
        }

        //以垂直方式展示
        private void VerticalShow()
        {
            // panAll is emptied before the cards are reparented into it. This happens outside the
            // try block, so an exception here reaches the caller.
            panAll.Controls.Clear();
            
            DataGridViewHandle.SetScrollVStyle(panAll);
            splitContainerAll.Panel2Collapsed = false;
            splitHQ.Panel2Collapsed = true;
            int width = 0;
            try
            {
                foreach (KeyValuePair<string, TraderControlLib> kv in m_MyTradeCtrl)
                {
                    kv.Value.Parent = panAll;
                    // The width of the last card is used for all of them. It falls back to 170
                    // when there are no cards.
                    width = kv.Value.Width;
                }
                if (width == 0)
                {
                    width = 170;
                }
                // The splitter leaves room for one card column plus a 60-pixel margin. For
                // example, with a 1000-pixel form and 170-pixel cards, the distance is 770.
                splitContainerAll.SplitterDistance = this.Width - width - 60;
                MoveHTradeCtrlPositions(panAll);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("报价牌垂直展示出错，错误原因为:" + ex.Message);
            }
        }

        /// <summary>
        /// 更新行情报价牌
        /// </summary>
        public void UpDataTradeCtrl(object o)
        {
            // Cards are looked up by CommodityID in m_MyTradeCtrl. A commodity that passes
            // HandleMyCommodity but has no card throws KeyNotFoundException, and the catch then
            // ends the update for all remaining cards.
            try
            {
                Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> dictCommodity = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (dictCommodity == null || dictCommodity.Count == 0)
                {
                    return;
                }

                int spreadpricecount;
                EIdentity eCurIdentity;
                Dictionary<string, QuoteResultCollectionVO.CommDataCollectionVO> hqInfoDictF1;
                Dictionary<string, QuoteResultCollectionVO.CommDataMemberCollectionVO> hqInfoDictF3;
                foreach (KeyValuePair<string, QuoteResultCollectionVO.CommodityCollectionVO> kvPair in dictCommodity)
                {
                    if (!BizController.HandleMyCommodity(kvPair.Key))
                    {
                        continue;
                    }

                    if (dictCommodity == null || !dictCommodity.ContainsKey(kvPair.Key))
                    {
                        m_MyTradeCtrl[kvPair.Value.CommodityID].SetCurrentPriceSell("--");
                        m_MyTradeCtrl[kvPair.Value.CommodityID].SetCurrentPriceBuy("--");
                        m_MyTradeCtrl[kvPair.Value.CommodityID].SetHightPrice("--");
                        m_MyTradeCtrl[kvPair.Value.CommodityID].SetLowPrice("--");

                        m_MyTradeCtrl[kvPair.Value.CommodityID].Invalidate();
                    }
                    else
                    {
                        spreadpricecount = 2;
                        if (dictCommodity != null && dictCommodity.ContainsKey(kvPair.Key))
                        {
                            spreadpricecount = BizController.GetMinSpreadPriceCount(dictCommodity[kvPair.Key]);
                        }
                        // The "f" format specifier here is equivalent to "F" in the grid refresh,
                        // so cards and grid show the same number of decimals.
                        eCurIdentity = (EIdentity) ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                        if (eCurIdentity == EIdentity.Client)
                        {
                            hqInfoDictF1 = (Dictionary<string, QuoteResultCollectionVO.CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                            // A commodity with no quote keeps whatever prices it last showed.
                            if (hqInfoDictF1 != null && hqInfoDictF1.ContainsKey(kvPair.Value.CommodityID))
                            {
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetCurrentPriceSell(hqInfoDictF1[kvPair.Value.CommodityID].SellPrice.ToString(string.Format("f{0}", spreadpricecount)));
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetCurrentPriceBuy(hqInfoDictF1[kvPair.Value.CommodityID].BuyPrice.ToString(string.Format("f{0}", spreadpricecount)));
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetHightPrice(hqInfoDictF1[kvPair.Value.CommodityID].HighPrice.ToString(string.Format("f{0}", spreadpricecount)));
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetLowPrice(hqInfoDictF1[kvPair.Value.CommodityID].LowPrice.ToString(string.Format("f{0}", spreadpricecount)));

                                m_MyTradeCtrl[kvPair.Value.CommodityID].Invalidate();
                            }
                        }
                        else if (eCurIdentity == EIdentity.Member)
                        {
                            hqInfoDictF3 = (Dictionary<string, QuoteResultCollectionVO.CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                            if (hqInfoDictF3 != null && hqInfoDictF3.ContainsKey(kvPair.Value.CommodityID))
                            {
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetCurrentPriceSell(hqInfoDictF3[kvPair.Value.CommodityID].SellPrice.ToString(string.Format("f{0}", spreadpricecount)));
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetCurrentPriceBuy(hqInfoDictF3[kvPair.Value.CommodityID].BuyPrice.ToString(string.Format("f{0}", spreadpricecount)));
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetHightPrice(hqInfoDictF3[kvPair.Value.CommodityID].HighPrice.ToString(string.Format("f{0}", spreadpricecount)));
                                m_MyTradeCtrl[kvPair.Value.CommodityID].SetLowPrice(hqInfoDictF3[kvPair.Value.CommodityID].LowPrice.ToString(string.Format("f{0}", spreadpricecount)));

                                m_MyTradeCtrl[kvPair.Value.CommodityID].Invalidate();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新行情报价牌出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region 前台资金参数

        /// <summary>
        /// 初始化前台资金相关参数
        /// </summary>
        private void InitFirmFundsInfoF2()
        {
            //1、配置文件对应的column
            firmFundsIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "QuoteModule/Config/QuoteItems/", "MemberFundF2.ini"));
            // Grid columns and their order come from the MemberFundF2 section of the ini file
            // under the application base directory.
            Dictionary<string, string> fieldList = firmFundsIniFileF2.GetAllKeyValue("MemberFundF2");
            dictFirmFundsColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(fieldList);
            DataGridViewHandle.InitDataGridViewColumn(dgvMemberFund, dictFirmFundsColumnInfoF2);
        }

        /// <summary>
        /// 获取前台会员资金（非委托线程调用）
        /// </summary>
        private void QueryCustomerFundsF2()
        {
            // This starts the asynchronous query with a callback that does nothing, so any result
            // it returns is discarded.
            WaitCallback _waitCallback = new WaitCallback(FillQueryCustomerFundsCallbackF2);
            if (firmHoldSumQueryServiceF2 == null)
            {
                firmHoldSumQueryServiceF2 = new FirmHoldSumQueryService();
            }
            try
            {
                firmHoldSumQueryServiceF2.QueryFirmHoldSumByAsync(_waitCallback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询会员资金出错，错误原因：" + ex.Message);
            }
        }

        private void FillQueryCustomerFundsCallbackF2(object o)
        {
            return;
        }

        /// <summary>
        /// 获取前台会员资金（委托线程调用）
        /// </summary>
        private void AddCustomerFundsF2()
        {
            // The flag stops a second call from starting while one is being issued. It is cleared
            // in finally as soon as the asynchronous request has been issued, not when its result
            // arrives.
            if (updateMemberFundPriceflag)
            {
                return;
            }
            else
            {
                updateMemberFundPriceflag = true;
                WaitCallback _waitCallback = new WaitCallback(FillCustomerFundsCallbackF2);
                if (firmHoldSumQueryServiceF2 == null)
                {
                    firmHoldSumQueryServiceF2 = new FirmHoldSumQueryService();
                }
                try
                {
                    firmHoldSumQueryServiceF2.QueryFirmHoldSumByAsync(_waitCallback);
                }
                catch (Exception ex)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("查询会员资金出错，错误原因：" + ex.Message);
                }
                finally
                {
                    updateMemberFundPriceflag = false;
                }
            }
        }


        private void FillCustomerFundsCallbackF2(object o)
        {
            SendOrPostCallback _sendOrPostCallback = new SendOrPostCallback(FillCustomerFunds);
            // The query completes on a worker thread, so Send hands the result to the UI context
            // and blocks until the grid has been filled there.
            synchronizationContest.Send(_sendOrPostCallback, o);
        }

        /// <summary>
        /// 前台资金行情填充
        /// </summary>
        private void FillCustomerFunds(object o)
        {
            // A null result leaves the grid bound to its previous data.
            if (o == null)
            {
                return;
            }
            try
            {
                // The result must be a List of FirmHoldSumCollectionVO. Any other type throws on
                // the cast and the exception is logged.
                List<QuoteResultCollectionVO.FirmHoldSumCollectionVO> firmFundList = (List<QuoteResultCollectionVO.FirmHoldSumCollectionVO>)o;

                //前台资金数据集
                firmFundsDataSetF2 = GetCustomerFundsDataSet(firmFundList);
                if (firmFundsDataSetF2 != null)
                {
                    DataView dvFirmFunds = new DataView(firmFundsDataSetF2.Tables["FirmHoldSumTable"]);
                    // The grid is bound to the underlying table, not the view, so any view
                    // filtering or sorting does not apply.
                    dgvMemberFund.DataSource = dvFirmFunds.Table;

                    updateMemberFundPriceflag = false;

                    // The next refresh is chained only while the system is connected and logged
                    // in. Once the status becomes NotCon or NotLogin, the cycle stops until
                    // something calls it again.
                    if (QuoteService.QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.NotCon && QuoteService.QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.NotLogin)
                    {
                        UpdateMemberFunds(null);
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F2会员资金datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 更新会员资金
        /// </summary>
        private void UpdateMemberFundsDataGrid()
        {
            try
            {
                if (dgvMemberFund.RowCount == 0)
                {
                    return;
                }
                // Cells are matched to holdings by the CommodityID cell. Rows with no holdings
                // entry keep their old values.
                Dictionary<string, QuoteResultCollectionVO.FirmHoldSumCollectionVO> dictFirmHoldSum = (Dictionary<string, QuoteResultCollectionVO.FirmHoldSumCollectionVO>)QuoteService.Handle.FirmHoldSumCollectionHandle.GetFirmHoldSumCollection();
                if (dictFirmHoldSum == null)
                {
                    return;
                }

                int rowcount = dgvMemberFund.RowCount;
                for (int i = 0; i < rowcount; i++)
                {
                    // Every row must have a non-null CommodityID cell. Otherwise ToString throws
                    // and the catch stops the whole loop.
                    string strCommodityID = dgvMemberFund.Rows[i].Cells["CommodityID"].Value.ToString();
                    if (!dictFirmHoldSum.ContainsKey(strCommodityID))
                    {
                        continue;
                    }

                    dgvMemberFund.Rows[i].Cells["MaxHolding"].Value = dictFirmHoldSum[strCommodityID].MaxHolding;
                    dgvMemberFund.Rows[i].Cells["MemberJingTouCun"].Value = dictFirmHoldSum[strCommodityID].MemberJingTouCun;
                    dgvMemberFund.Rows[i].Cells["CustomerJingTouCun"].Value = dictFirmHoldSum[strCommodityID].CustomerJingTouCun;
                    dgvMemberFund.Rows[i].Cells["DuiChongJingTouCun"].Value = dictFirmHoldSum[strCommodityID].DuiChongJingTouCun;
                    dgvMemberFund.Rows[i].Cells["HoldingNetFloating"].Value = dictFirmHoldSum[strCommodityID].HoldingNetFloating;
                    dgvMemberFund.Rows[i].Cells["CustomerTradeFloating"].Value = dictFirmHoldSum[strCommodityID].CustomerTradeFloating;
                    dgvMemberFund.Rows[i].Cells["DuiChongFloating"].Value = dictFirmHoldSum[strCommodityID].DuiChongFloating;
                }

                updateMemberFundPriceflag = false;

                // The same connection and login check as in FillCustomerFunds decides whether the
                // next fund refresh is requested.
                if (QuoteService.QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.NotCon && QuoteService.QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.NotLogin)
                {
                    UpdateMemberFunds(null);
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新会员资金DataGrideView出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 委托线程处理
        /// </summary>
        private void UpdateMemberFundsCallback(object o)
        {
            SendOrPostCallback _sendOrPostCallback = new SendOrPostCallback(UpdateMemberFunds);
            // Send runs UpdateMemberFunds on the UI context and waits for it, so the calling
            // worker thread stays blocked until the grid work is done.
            synchronizationContest.Send(_sendOrPostCallback, o);
        }

        #endregion
    }
}
