/*
 * Shows a quote-card panel beside an embedded market window. On load, the form makes sure the
 * current user has a memory entry, queries every commodity synchronously, and builds one card per
 * commodity, wiring each card's buttons back to handlers in this form. ShowCards then filters and
 * stacks the visible cards each time the search text changes. Watchlist membership comes from
 * myCommodity's dataset, which GetMyCommodityIDs rebuilds on each call, and a card's top-right
 * state mirrors that membership. Card clicks open info forms or send a linkage message to the
 * market window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeMex;
using HQClient.zenvovel.View;
using OwnDrawControl.Zenvovel.Control.QuoteCard;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService;
using SaleService.Service;
using SaleService.VO;
using SYSCommon;
using UtilCommon;
using UtilFile.XML;
using UtilSendMessage.SendMessage;

namespace SaleHQ
{
    /// <summary>
    /// 直供挂单行情窗体：左边是交给它的行情窗口，右边是搜索框和挂单面板，面板为每个直供商品放一张行情卡片。
    /// </summary>
    public partial class MainForm : MyForm
    {
        /// <summary>
        /// 自选商品文件（表0的每行是一个商品代码）
        /// </summary>
        private XmlDataSet myCommodity = new XmlDataSet(EnvironmentUtil.GetFullPath(Constant.CONFIGPATH + Constant.MYCOMMODITY));

        /// <param name="isLogoned">是否已登录</param>
        /// <param name="hqForm">行情窗口，嵌在本窗体中显示</param>
        public MainForm(bool isLogoned, MainWindow hqForm)
        {
            InitializeComponent();
            // A form can only be added to another control's Controls once it is no longer
            // top-level, so these settings must come before the Add.
            hqForm.TopLevel = false;
            hqForm.FormBorderStyle = FormBorderStyle.None;
            hqForm.Dock = DockStyle.Fill;
            this.pnlHQ.Controls.Add(hqForm);
            hqForm.Show();
            ScrollHandle.SetScrollVStyle(this.pendingPanel);
        }

        /// <summary>
        /// 先为当前用户建立内存数据（委托、仓库查询要用），再查询全部商品的行情，每个商品一张卡片，
        /// 显示名称和第一档买卖价量，自选商品的右上角状态为1；查询失败时面板为空。
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Checking first keeps any existing entry for this user and avoids adding the same key
            // twice when the form loads again.
            if (!SaleMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                SaleMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, new UserDataVO());
            }
            // ShowCards and the Enter/Leave handlers compare against this tip text to treat the
            // box as empty.
            this.txtSearch.Text = Constant.searchTip;
            List<CommDataResultCollectionVO> commDataList = new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO());
            // A null list means the query failed; returning here leaves the panel with no cards
            // and skips ShowCards.
            if (commDataList == null)
            {
                return;
            }
            List<string> myCommodityIDs = this.GetMyCommodityIDs();
            //卡片右上角自选、详情、行情按钮的图片
            Image topLeftImage = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/QuoteCardButton.png");
            foreach (CommDataResultCollectionVO commData in commDataList)
            {
                QuoteCardHQ card = new QuoteCardHQ();
                card.CommodityID = commData.CommodityID;
                card.CommodityName = commData.CommodityName;
                card.Tag = commData;
                // 1 marks a watchlist member and 0 marks a non-member, the same values
                // OwnCommodityOperate toggles between.
                card.TopRightState = (short)(myCommodityIDs.Contains(commData.CommodityID) ? 1 : 0);
                card.TopLeftBackgroundImage = card.TopLeftMouseMoveImage = topLeftImage;
                card.TopLeftDetailBackgroundImage = card.TopLeftDetailMouseMoveImage = topLeftImage;
                card.TopLeftPopHQBackgroundImage = card.TopLeftPopHQMouseMoveImage = topLeftImage;
                // Only the first price level is shown, with prices at two decimals (12.5 becomes
                // "12.50"). When no level exists, the card keeps its default price texts.
                if (commData.BSPQ != null && commData.BSPQ.BuySellPriceQtyVOList != null && commData.BSPQ.BuySellPriceQtyVOList.Count > 0)
                {
                    BuySellPriceQtyVO first = commData.BSPQ.BuySellPriceQtyVOList[0];
                    card.SellLowPrice = first.SellPrice.ToString("F2");
                    card.SellLowPriceCount = first.SellQty.ToString();
                    card.BuyHighPrice = first.BuyPrice.ToString("F2");
                    card.BuyHighPriceCount = first.BuyQty.ToString();
                }
                card.ownCommodityOperate = this.OwnCommodityOperate;
                card.detailClick = this.ShowCommodityInfo;
                card.commodityDoubleClick = this.ShowAddCommodityInfo;
                // The pop-out and trader-linkage buttons both go to SendHQRequest.
                card.popHQClick = this.SendHQRequest;
                card.traderLinkageClick = this.SendHQRequest;
                this.pendingPanel.Controls.Add(card);
            }
            this.ShowCards();
        }

        #region 搜索
        /// <summary>
        /// 按输入的商品代码或名称过滤卡片，留下的卡片从上往下排；输入为空或是提示文字时显示全部
        /// </summary>
        private void ShowCards()
        {
            // An empty key matches every card, because Contains("") is true, so the tip text or a
            // blank box shows all cards.
            string key = this.txtSearch.Text == Constant.searchTip ? string.Empty : this.txtSearch.Text.Trim();
            // AutoScrollPosition.Y is zero or negative, so stacking starts at the scrolled view.
            // For example, after scrolling 100 pixels down, the first card is placed at -100.
            int top = this.pendingPanel.AutoScrollPosition.Y;
            foreach (QuoteCardHQ card in this.pendingPanel.Controls.OfType<QuoteCardHQ>())
            {
                bool shown = card.CommodityID.Contains(key) || card.CommodityName.Contains(key);
                card.Visible = shown;
                if (shown)
                {
                    card.Top = top;
                    // Cards sit 4 pixels apart: with a height of 80, the next card starts 84 below
                    // this one. Hidden cards keep their old Top and take no space.
                    top += card.Height + 4;
                }
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            this.ShowCards();
        }

        /// <summary>
        /// 进入搜索框时去掉提示文字
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            if (this.txtSearch.Text == Constant.searchTip)
            {
                this.txtSearch.Text = string.Empty;
            }
        }

        /// <summary>
        /// 离开时搜索框为空则显示提示文字
        /// </summary>
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            if (this.txtSearch.Text.Trim().Length == 0)
            {
                this.txtSearch.Text = Constant.searchTip;
            }
        }
        #endregion

        #region 自选商品
        /// <summary>
        /// 自选商品文件中的商品代码
        /// </summary>
        private List<string> GetMyCommodityIDs()
        {
            // The list keeps the dataset's row order, so an index into it matches the row index
            // that DeleteXmlRowByIndex expects.
            return this.myCommodity.GetDataSetByXml().Tables[0].Rows.Cast<DataRow>().Select(r => r["CommodityID"].ToString()).ToList();
        }

        /// <summary>
        /// 卡片右上角的添加：不是自选商品时加入自选商品文件，是时从文件中删除，并改变卡片右上角的状态
        /// </summary>
        private void OwnCommodityOperate(QuoteCardHQ card)
        {
            // Membership and the row to delete are both read from the same fresh list, so the
            // toggle follows what the dataset holds right now.
            int index = this.GetMyCommodityIDs().IndexOf(card.CommodityID);
            if (index < 0)
            {
                this.myCommodity.WriteXmlByDataSet(new string[] { "CommodityID" }, new string[] { card.CommodityID });
                card.TopRightState = 1;
            }
            else
            {
                this.myCommodity.DeleteXmlRowByIndex(index);
                card.TopRightState = 0;
            }
        }
        #endregion

        #region 商品信息、我要买
        /// <summary>
        /// 商品详情：查询商品信息，按 SaleHQCommodityInfo.ini 的列显示
        /// </summary>
        private void ShowCommodityInfo(QuoteCardHQ card)
        {
            CommodityInfoQueryConditionVO condition = new CommodityInfoQueryConditionVO();
            condition.CommodityID = card.CommodityID;
            // The info query runs synchronously before the form is shown, and Show(this) makes
            // this form its owner.
            new CommodityInfoForm(card.CommodityName, Constant.PENDING_COMMODITYINFO_REPORT_INFO, Constant.PENDING_COMMODITYINFO_REPORT_NODE,
                new CommodityInfoQueryService().QueryCommodityInfoBySync(condition)).Show(this);
        }

        /// <summary>
        /// 我要买：商品的各档买卖价量，按 SaleAddHQCommodityInfo.ini 的列显示
        /// </summary>
        private void ShowAddCommodityInfo(QuoteCardHQ card)
        {
            // The cast relies on MainForm_Load having stored the CommDataResultCollectionVO in
            // Tag. A missing BSPQ hands the form a null list.
            CommDataResultCollectionVO commData = (CommDataResultCollectionVO)card.Tag;
            new CommodityInfoForm("我要买 " + card.CommodityName, Constant.PENDING_ADDHQCOMMODITYINFO_REPORT_INFO, Constant.PENDING_ADDHQCOMMODITYINFO_REPORT_NODE,
                commData.BSPQ == null ? null : commData.BSPQ.BuySellPriceQtyVOList).Show(this);
        }
        #endregion

        #region 行情联动
        /// <summary>
        /// 把商品发给行情窗口（消息 1027，内容为市场代码、"_" 和商品代码）
        /// </summary>
        private void SendHQRequest(QuoteCardHQ card)
        {
            MessageInfoVO messageInfoVO = new MessageInfoVO();
            messageInfoVO.SendFormName = UtilSendMessage.Enum.EFormName.ESSISTEMFORM;
            messageInfoVO.FormName = UtilSendMessage.Enum.EFormName.EHQFormName;
            messageInfoVO.MessageFormat = UtilSendMessage.Enum.EMessageFormat.STRINGMESSAGE;
            messageInfoVO.MessageType = 1027;
            // A market M and a commodity 3W01 give the content "M_3W01".
            messageInfoVO.MessageContent = CommonMemoryData.GetInstance().MarketID + "_" + card.CommodityID;
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageInfoVO);
        }
        #endregion
    }
}
