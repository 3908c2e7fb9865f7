using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CydeMex;
using HQClient.zenvovel.View;
using OwnDrawControl.Zenvovel.Control.QuoteCard;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.Service;
using SaleService.VO;

namespace SaleHQ
{
    /// <summary>
    /// 直供挂单行情窗体：左边是交给它的行情窗口，右边的挂单面板为每个直供商品放一张行情卡片。
    /// </summary>
    public partial class MainForm : MyForm
    {
        /// <param name="isLogoned">是否已登录</param>
        /// <param name="hqForm">行情窗口，嵌在本窗体中显示</param>
        public MainForm(bool isLogoned, MainWindow hqForm)
        {
            InitializeComponent();
            hqForm.TopLevel = false;
            hqForm.FormBorderStyle = FormBorderStyle.None;
            hqForm.Dock = DockStyle.Fill;
            this.pnlHQ.Controls.Add(hqForm);
            hqForm.Show();
            ScrollHandle.SetScrollVStyle(this.pendingPanel);
        }

        /// <summary>
        /// 查询全部商品的行情，每个商品一张卡片，显示名称和第一档买卖价量；查询失败时面板为空。
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            List<CommDataResultCollectionVO> commDataList = new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO());
            if (commDataList == null)
            {
                return;
            }
            int top = 0;
            foreach (CommDataResultCollectionVO commData in commDataList)
            {
                QuoteCardHQ card = new QuoteCardHQ();
                card.CommodityID = commData.CommodityID;
                card.CommodityName = commData.CommodityName;
                if (commData.BSPQ != null && commData.BSPQ.BuySellPriceQtyVOList != null && commData.BSPQ.BuySellPriceQtyVOList.Count > 0)
                {
                    BuySellPriceQtyVO first = commData.BSPQ.BuySellPriceQtyVOList[0];
                    card.SellLowPrice = first.SellPrice.ToString("F2");
                    card.SellLowPriceCount = first.SellQty.ToString();
                    card.BuyHighPrice = first.BuyPrice.ToString("F2");
                    card.BuyHighPriceCount = first.BuyQty.ToString();
                }
                card.Top = top;
                top += card.Height + 4;
                this.pendingPanel.Controls.Add(card);
            }
        }
    }
}
