/*
 * A dialog that hosts an OrderSubElf panel and relays data and calls from the owning IssueTrade
 * form to that panel. The constructor builds the designer layout, applies colors and sizes, then
 * links the panel and this form to the IssueTrade instance. On Load, the commodity collection is
 * pushed into the panel, and the panel syncs to the owner's current commodity ID if there is one.
 * Closing the dialog sets a flag on the owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using IssueProtocol.Zenvovel.VO;
using IssueProtocol.Zenvovel;
using IssueTradeView.Library;
using IssueTradeView.Handle;
using IssueTradeView.IssueTradeControl;
using CydeMex;
using SYSCommon.Library;


namespace IssueTradeView.DialogForm
{
    public class OrderElf : MyForm
    {
        private System.ComponentModel.IContainer components = null;
        private IssueTradeView.IssueTradeControl.OrderSubElf orderSubElf;
        internal IssueTrade issueTrade;
        public OrderElf(IssueTrade form)
        {
            InitializeComponent();

            // This runs after InitializeComponent, so it replaces the designer title "123".
            this.Text = "下单精灵";

            this.SetColor();

            this.SetControl();
            this.Controls.Add(this.orderSubElf.lbmain);
            // Both references must be set here, before Load fires, because orderSubElf_Load reads
            // this.issueTrade.curCommodityID.
            this.orderSubElf.issueTrade = form;
            this.issueTrade = form;
            this.orderSubElf.parentForm = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.orderSubElf = new IssueTradeView.IssueTradeControl.OrderSubElf();
            this.SuspendLayout();
            // 
            // orderSubElf
            // 
            this.orderSubElf.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.orderSubElf.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orderSubElf.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.orderSubElf.Location = new System.Drawing.Point(0, 24);
            this.orderSubElf.Name = "orderSubElf";
            this.orderSubElf.Size = new System.Drawing.Size(318, 311);
            this.orderSubElf.TabIndex = 9;
            // 
            // OrderElf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Blue;
            this.ClientSize = new System.Drawing.Size(318, 335);
            this.Controls.Add(this.orderSubElf);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "OrderElf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "123";
            this.TitleFontColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.Load += new System.EventHandler(this.orderSubElf_Load);
            this.Controls.SetChildIndex(this.orderSubElf, 0);
            this.ResumeLayout(false);
        }

        #region 界面布局
        private void SetControl()
        {
            // Client width equals the configured panel width, and client height is the panel
            // height plus the title height; for example, 318x311 with a title height of 24 gives
            // 318x335.
            this.ClientSize = new System.Drawing.Size(FormStyleConfig.controlStyleDic["OrderSubElf"]["OrderSubElf.Size"].Width,
                FormStyleConfig.controlStyleDic["OrderSubElf"]["OrderSubElf.Size"].Height 
                + FormStyleConfig.controlStyleDic["OrderSubElf"]["OrderSubElf.TitleHeight"].Height);
            this.orderSubElf.Height = FormStyleConfig.controlStyleDic["OrderSubElf"]["OrderSubElf.Size"].Height;

            // All three sizes use the X font scale, and the int cast truncates; for example, a
            // factor of 1.25 turns a panel height of 311 into 388.
            this.Height = (int)(this.Height * FormStyleConfig.queryFontScaleX);
            this.orderSubElf.Height = (int)(this.orderSubElf.Height * FormStyleConfig.queryFontScaleX);
            this.Width = (int)(this.Width * FormStyleConfig.queryFontScaleX);
        }
        #endregion
        #region 自定义方法
        internal void SetTextLatoutWithSelectNode(string nodeName)
        {
            this.orderSubElf.SetTextLatoutWithSelectNode(nodeName);
        }

        internal void UpdateHQ(decimal up,decimal down ,decimal buyone,decimal sellone)
        {
            this.orderSubElf.UpdateHQ(up, down, buyone, sellone);
        }

        /// <summary>
        /// 商品ID变化交易商品变化
        /// </summary>
        internal void UpdateCommodityID()
        {
            this.orderSubElf.UpdateComodityID();
        }

        /// <summary>
        /// 添加查询商品信息
        /// </summary>
        /// <param name="commodityData"></param>
        private void AddCommodityData(Dictionary<string, IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> commodityData)
        {
            this.orderSubElf.AddCommodityData(commodityData);
        }
        #endregion

        /// <summary>
        /// 颜色设置
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.ShowDialogTopColor;
            this.ForeColor = SysColors.TreeViewNodeForColor;
            this.orderSubElf.BackColor = SysColors.ShowDialogContentColor;
            this.TitleFontColor = SysColors.FormTopForColor;
        }

        /// <summary>
        /// 窗体关闭时需要修改IssueTrade窗体中对应的bool参数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            
            // The owner reads this flag to know the dialog is gone.
            this.issueTrade.formElfIsClosed = true;
        }

        private void orderSubElf_Load(object sender, EventArgs e)
        {
            // The collection is fetched again each time Load fires.
            Dictionary<string, IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> commodityData = CommodityCollectionHandle.GetCommodityCollection();
            this.AddCommodityData(commodityData);
            // A null or empty ID skips the sync, leaving the panel on its default commodity.
            if (!string.IsNullOrEmpty(this.issueTrade.curCommodityID))
            {
                UpdateCommodityID();
            }
        }
    }
}
