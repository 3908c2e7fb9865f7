/*
 * Shows one commodity's quote as a card: its name, sell and buy prices, high and low, an up/down
 * arrow, sell and buy buttons and a right-click order menu. The constructor sizes and places the
 * child controls from the host form's ControlsRectangle table, and InitTradeCtrl then applies
 * colours, fonts and skin images. Callers push text through SetProductsName and the price setters.
 * SetCurrentPriceSell compares the new price with the label's previous text to pick a colour and
 * arrow, and leaves that colour in priceColor for SetCurrentPriceBuy. Mouse handlers record the
 * side in the shared buySell field, and double-clicks, button clicks and menu items raise
 * TradeRefreashed with an order kind, CommodityID and that side; every paint recentres the name
 * and re-anchors the price labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuoteTradeView.Library;
using QuoteTradeView.QuoteEnum;
using CommunicateInterface;
using SYSCommon.Library;
using SYSCommon.Enum;
using SYSCommon;
using UtilCommon;

namespace QuoteTradeView.MyControl
{
    /// <summary>
    /// 报价界面报价信息用户控件
    /// </summary>
    public class TraderControlLib : UserControl
    {
        /// <summary>
        /// Host form, read only for its ControlsRectangle table, keyed first by "TraderControlLib"
        /// and then by control name. SetControl, SetLocation and the per-paint SetLocation1 all
        /// read it, so it must be set before SetLocation runs.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// These are static, so all cards share one value, and each InitTradeCtrl call overwrites
        /// it with that card's size.
        /// </summary>
        public static int m_iWidth = 0;
        public static int m_iHeight = 139;

        /// <summary>
        /// tradeMenu is the order kind, one of OpenPrice_S, ClosePrice_S or OpenPrice_L in this
        /// class. commodityID is the public CommodityID field, passed unchanged.
        /// </summary>
        public delegate void TradeHanlder(ETradeMenu tradeMenu, string commodityID, bool buySell);
        /// <summary>
        /// Raised only from the three menu click handlers. Every double-click and button click in
        /// this class is routed through tsmSJOpenWarehouseHQCard_Click.
        /// </summary>
        public event TradeHanlder TradeRefreashed;
        /// <summary>
        /// Written by every successful SetCurrentPriceSell and read by SetCurrentPriceBuy, so it
        /// links the two calls of one tick.
        /// </summary>
        public Color priceColor;

        /// <summary>
        /// Full-size arrow bitmap last loaded by SetImage. The next call keeps a reference to it so
        /// that it can dispose it once a new image is shown.
        /// </summary>
        public Image imgState;

        /// <summary>
        /// true means the sell side and false the buy side. Left halves, the sell and low labels,
        /// and the sell button set true; right halves, the buy and high labels, and the buy button
        /// set false. Context menu items use whatever value the last right-button press left.
        /// TradeRefreashed is handed its negation, as its buySell reads true as buy.
        /// </summary>
        private bool buySell;

        //买卖菜单
        private ETradeMenu trademenu;

        private void SetControl(Control control)
        {
            // A control with no entry in the layout table keeps its designer location and size.
            if (mainForm.ControlsRectangle.ContainsKey("TraderControlLib") && mainForm.ControlsRectangle["TraderControlLib"].ContainsKey(control.Name))
            {
                // The lookup key is control.Name. Renaming a control in the designer detaches it
                // from its layout entry, and it silently keeps its designer position.
                control.Location = new Point(mainForm.ControlsRectangle["TraderControlLib"][control.Name].X, mainForm.ControlsRectangle["TraderControlLib"][control.Name].Y);
                control.Size = new Size(mainForm.ControlsRectangle["TraderControlLib"][control.Name].Width, mainForm.ControlsRectangle["TraderControlLib"][control.Name].Height);
            }
        }

        /// <summary>
        /// Call this after the layout is applied. Exceptions are swallowed. If a skin image is
        /// missing, the colours and fonts already set stay and the designer images remain. If
        /// SetColor throws, fonts are not applied either.
        /// </summary>
        public void InitTradeCtrl()
        {
            try
            {
                // The size is captured before any colouring. The statics therefore hold the size
                // that SetLocation gave this card from the "ControlLib" entry during construction.
                m_iWidth = this.Width;
                m_iHeight = this.Height;

                this.SetColor();
                this.SetFont();
                // The path is SkinColorURL with a relative path appended and no separator
                // inserted, so SkinColorURL has to end with one.
                this.BackgroundImage = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/TraderControlLib.png");
                // The arrow starts as the up image. This bitmap is not stored in imgState, so the
                // first SetImage call finds it only as the picture box's current image.
                this.picUpDown.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Hight.png"));
            }
            catch (Exception ex)
            {
            }
        }

        private void SetFont()
        {
            this.lbCommodityName.Font = QuoteFont.SixTeenFont;
            this.btnBuy.Font = QuoteFont.SixTeenFont;
            this.btnSell.Font = QuoteFont.SixTeenFont;

            // The price labels are AutoSize, so a larger font widens them. SetLocation1 then
            // shifts them left on the next paint to keep their right edges in place.
            this.lbSellPrice.Font = QuoteFont.EighteenFont;
            this.lbBuyPrice.Font = QuoteFont.EighteenFont;
            this.lbHigh.Font = QuoteFont.FourTeenFont;
            this.lbHighPrice.Font = QuoteFont.FourTeenFont;
            this.lbLow.Font = QuoteFont.FourTeenFont;
            this.lbLowPrice.Font = QuoteFont.FourTeenFont;
        }

        //设置是够显示右键菜单
        public void SetShowContextMenuStrip(bool bshow)
        {
            try
            {
				// With the menu removed, right presses still set buySell but nothing opens.
				if (bshow)
				{
					// The designer already assigns this menu, so the card shows it until this
					// method is called with false.
					this.ContextMenuStrip = contextMenuStripHQCard;
				}
				else
				{
					this.ContextMenuStrip = null;
				}
			}
			catch (Exception err)
			{

			}
		}
        //设置界面颜色
        private void SetColor()
        {

            this.BackColor = SYSCommon.Library.SysColors.TradeControlBackColor;
            pnlTop.BackColor = SYSCommon.Library.SysColors.TradeControlTopColor;
            this.pnlTop.ForeColor = SYSCommon.Library.SysColors.FormTopForColor;
            // All six labels get the same base colour here. The price setters later override the
            // sell, buy, high and low prices on each update, while the captions lbLow and lbHigh
            // keep this colour.
            lbLow.ForeColor = lbLowPrice.ForeColor = lbHigh.ForeColor = lbHighPrice.ForeColor = lbSellPrice.ForeColor = lbBuyPrice.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            this.btnBuy.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
            this.btnBuy.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.BuyButtonMouseMoveColor;
            this.btnBuy.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.BuyButtonMouseMoveColor;

            this.btnSell.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
            this.btnSell.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SellButtonMouseMoveColor;
            this.btnSell.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SellButtonMouseMoveColor;

            btnBuy.ForeColor = btnSell.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

        }

        ///  <summary>
        ///设置报价框商品名称
        ///  </summary>
        public void SetProductsName(string strName)
        {
            commodityName = strName;
            // Names longer than 8 characters are cut to 8 plus "...". The full name stays in
            // commodityName for the hover tip, so a 10-character name shows its first 8 characters
            // and the dots.
            if (strName.Length > 8)
            {
                lbCommodityName.Text = strName.Substring(0, 8) + "...";
            }
            else
            {
                lbCommodityName.Text = strName;
            }
        }

        ///  <summary>
        ///设置最新价-卖价
        ///  </summary>
        public void SetCurrentPriceSell(string strPrice)
        {
            try
            {
                double dacPrice = 0;
                double dOld = 0;
                bool bCompare = true;
                try
                {
                    // Parsing uses the current culture. It fails when the label holds "--" or
                    // other non-numeric text, and the tick is then drawn flat. For example, a
                    // label reading "--" followed by a new price of 50.5 gives DrawIS3, so the
                    // first real price after a placeholder never shows a direction.
                    dOld = Convert.ToDouble(this.lbSellPrice.Text);
                }
                catch (Exception)
                {
                    bCompare = false;
                }
                // A "--" price has no direction, so it is drawn flat and shown as it is.
                if (strPrice.CompareTo("--") == 0)
                {
                    bCompare = false;
                }

                EDrawImageState iState;
                if (bCompare)
                {
                    try
                    {
                        // Only overflow is caught here. Text that is neither a number nor "--"
                        // throws FormatException to the outer catch, so label, colour and arrow
                        // stay as they were. On overflow dacPrice stays 0, so any positive old
                        // price reads as a fall.
                        dacPrice = Convert.ToDouble(strPrice);
                    }
                    catch (OverflowException)
                    {
                    }
                    // The previous label value comes first, so a rise from 49.5 to 50.0 gives
                    // DrawIS1.
                    iState = CheckData(dOld, dacPrice);
                }
                else
                {
                    iState = EDrawImageState.DrawIS3;
                }

                if (iState == EDrawImageState.DrawIS2)
                {
                    lbSellPrice.ForeColor = SYSCommon.Library.SysColors.DownColor;
                    // priceColor carries this tick's direction to SetCurrentPriceBuy, so the sell
                    // price has to be set before the buy price for both to share a colour.
                    priceColor = SYSCommon.Library.SysColors.DownColor;
                    SetImage(iState);
                }
                else if (iState == EDrawImageState.DrawIS1)
                {
                    lbSellPrice.ForeColor = SYSCommon.Library.SysColors.UpColor;
                    priceColor = SYSCommon.Library.SysColors.UpColor;
                    SetImage(iState);
                }
                else
                {
                    lbSellPrice.ForeColor = SYSCommon.Library.SysColors.EqualsColor;
                    priceColor = SYSCommon.Library.SysColors.EqualsColor;
                    SetImage(iState);
                }
                // The text is written last, so the next call compares against this value. If
                // anything above throws, the text keeps the older price and the next tick compares
                // against that.
                this.lbSellPrice.Text = strPrice;
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// x is the old price and y the new one. Old 50.0 and new 49.5 give DrawIS2 (down,
        /// Low.png); old 49.5 and new 50.0 give DrawIS1 (up, Hight.png); equal values give DrawIS3
        /// (flat). The comparison is exact, so 50 and 50.0 count as equal.
        /// </summary>
        private EDrawImageState CheckData(double x, double y)
        {
            if (x == y)
            {
                return EDrawImageState.DrawIS3;
            }
            else
            {
                return x > y ? EDrawImageState.DrawIS2 : EDrawImageState.DrawIS1;
            }
        }

        ///  <summary>
        ///  设置最新价-买价
        ///  </summary>
        public void SetCurrentPriceBuy(string strPrice)
        {
            // Uses the colour of the last sell update rather than comparing buy prices. Before any
            // sell update, priceColor is the default empty Color.
            lbBuyPrice.ForeColor = priceColor;
            // The value is not parsed, so "--" or any other text is shown exactly as given.
            lbBuyPrice.Text = strPrice;
        }

        ///  <summary>
        ///  设置最高价
        ///  </summary>
        public void SetHightPrice(string strPrice)
        {
            // An empty string leaves the previous high price and its colour in place; "--" shows
            // the placeholder in the flat colour.
            if (strPrice.Length != 0)
            {
                // A non-empty value always replaces the label, even one equal to the current text.
                if (strPrice.CompareTo("--") == 0)
                {
                    this.lbHighPrice.ForeColor = SYSCommon.Library.SysColors.EqualsColor;
                    this.lbHighPrice.Text = "--";
                }
                else
                {
                    // A real high price is always drawn in the up colour, whatever direction the
                    // market moved.
                    this.lbHighPrice.ForeColor = SYSCommon.Library.SysColors.UpColor;
                    this.lbHighPrice.Text = strPrice;
                }
            }
        }

        ///  <summary>
        ///  设置最低价
        ///  </summary>
        public void SetLowPrice(string strPrice)
        {
            // An empty string leaves the previous low price in place; "--" shows the placeholder
            // in black.
            if (strPrice.Length != 0)
            {
                if (strPrice.CompareTo("--") == 0)
                {
                    this.lbLowPrice.ForeColor = Color.Black;
                    this.lbLowPrice.Text = "--";
                }
                else
                {
                    // A real low price is always drawn in the down colour.
                    this.lbLowPrice.ForeColor = SYSCommon.Library.SysColors.DownColor;
                    this.lbLowPrice.Text = strPrice;
                }
            }
        }

        /// <summary>
        /// Holds the full, untruncated name. lbCommodityName_MouseEnter reads it to decide whether
        /// to show the tip and what text to put in it.
        /// </summary>
        private string commodityName = "";
        private Panel pnlTop;
        private Label lbCommodityName;
        private ContextMenuStrip contextMenuStripHQCard;
        private ToolStripMenuItem tsmSJOpenWarehouseHQCard;
        private ToolStripMenuItem tsmSJCloseWarehouseHQCard;
        private ToolStripMenuItem tsmZJOpenWarehouseHQCard;
        private Label lbHighPrice;
        private Label lbHigh;
        private Label lbSellPrice;
        private Label lbLowPrice;
        private Label lbLow;
        private Label lbBuyPrice;
        private Button btnSell;
        private Button btnBuy;
        private PictureBox picUpDown;
        /// <summary>
        /// One tip instance per card. Its colours and font are set again on every hover, before it
        /// is shown.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip roundTip = new OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip();

        #region 组件设计器生成的代码

        /// <summary>
        /// The context menu was created with components as its container, so it is disposed here.
        /// Child controls are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions and sizes set here are the fallback that SetControl leaves in place when
        /// the table has no entry for a control. The handler wiring here is the only link between
        /// the controls and the mouse handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraderControlLib));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picUpDown = new System.Windows.Forms.PictureBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.contextMenuStripHQCard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJOpenWarehouseHQCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSJCloseWarehouseHQCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJOpenWarehouseHQCard = new System.Windows.Forms.ToolStripMenuItem();
            this.lbHighPrice = new System.Windows.Forms.Label();
            this.lbHigh = new System.Windows.Forms.Label();
            this.lbSellPrice = new System.Windows.Forms.Label();
            this.lbLowPrice = new System.Windows.Forms.Label();
            this.lbLow = new System.Windows.Forms.Label();
            this.lbBuyPrice = new System.Windows.Forms.Label();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnBuy = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpDown)).BeginInit();
            this.contextMenuStripHQCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.picUpDown);
            this.pnlTop.Controls.Add(this.lbCommodityName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(200, 30);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDoubleClick);
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            // 
            // picUpDown
            // 
            this.picUpDown.Location = new System.Drawing.Point(9, 8);
            this.picUpDown.Name = "picUpDown";
            this.picUpDown.Size = new System.Drawing.Size(20, 17);
            this.picUpDown.TabIndex = 1;
            this.picUpDown.TabStop = false;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(74, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 0;
            this.lbCommodityName.Text = "商品名称";
            this.lbCommodityName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbCommodityName_MouseDoubleClick);
            this.lbCommodityName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbCommodityName_MouseDown);
            this.lbCommodityName.MouseEnter += new System.EventHandler(this.lbCommodityName_MouseEnter);
            this.lbCommodityName.MouseLeave += new System.EventHandler(this.lbCommodityName_MouseLeave);
            // 
            // contextMenuStripHQCard
            // 
            this.contextMenuStripHQCard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJOpenWarehouseHQCard,
            this.tsmSJCloseWarehouseHQCard,
            this.tsmZJOpenWarehouseHQCard});
            this.contextMenuStripHQCard.Name = "contextMenuStripHQCard";
            this.contextMenuStripHQCard.Size = new System.Drawing.Size(137, 70);
            // 
            // tsmSJOpenWarehouseHQCard
            // 
            this.tsmSJOpenWarehouseHQCard.Name = "tsmSJOpenWarehouseHQCard";
            this.tsmSJOpenWarehouseHQCard.Size = new System.Drawing.Size(136, 22);
            this.tsmSJOpenWarehouseHQCard.Text = "市价建仓单";
            this.tsmSJOpenWarehouseHQCard.Click += new System.EventHandler(this.tsmSJOpenWarehouseHQCard_Click);
            // 
            // tsmSJCloseWarehouseHQCard
            // 
            this.tsmSJCloseWarehouseHQCard.Name = "tsmSJCloseWarehouseHQCard";
            this.tsmSJCloseWarehouseHQCard.Size = new System.Drawing.Size(136, 22);
            this.tsmSJCloseWarehouseHQCard.Text = "市价平仓单";
            this.tsmSJCloseWarehouseHQCard.Click += new System.EventHandler(this.tsmSJCloseWarehouseHQCard_Click);
            // 
            // tsmZJOpenWarehouseHQCard
            // 
            this.tsmZJOpenWarehouseHQCard.Name = "tsmZJOpenWarehouseHQCard";
            this.tsmZJOpenWarehouseHQCard.Size = new System.Drawing.Size(136, 22);
            this.tsmZJOpenWarehouseHQCard.Text = "指价建仓单";
            this.tsmZJOpenWarehouseHQCard.Click += new System.EventHandler(this.tsmZJOpenWarehouseHQCard_Click);
            // 
            // lbHighPrice
            // 
            this.lbHighPrice.AutoSize = true;
            this.lbHighPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbHighPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHighPrice.Location = new System.Drawing.Point(133, 115);
            this.lbHighPrice.Name = "lbHighPrice";
            this.lbHighPrice.Size = new System.Drawing.Size(39, 14);
            this.lbHighPrice.TabIndex = 5;
            this.lbHighPrice.Text = "50.0";
            this.lbHighPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbHighPrice_MouseDoubleClick);
            this.lbHighPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbHighPrice_MouseDown);
            // 
            // lbHigh
            // 
            this.lbHigh.AutoSize = true;
            this.lbHigh.Location = new System.Drawing.Point(103, 116);
            this.lbHigh.Name = "lbHigh";
            this.lbHigh.Size = new System.Drawing.Size(29, 12);
            this.lbHigh.TabIndex = 6;
            this.lbHigh.Text = "最高";
            this.lbHigh.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbHigh_MouseDoubleClick);
            this.lbHigh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbHigh_MouseDown);
            // 
            // lbSellPrice
            // 
            this.lbSellPrice.AutoSize = true;
            this.lbSellPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbSellPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSellPrice.Location = new System.Drawing.Point(35, 90);
            this.lbSellPrice.Name = "lbSellPrice";
            this.lbSellPrice.Size = new System.Drawing.Size(44, 16);
            this.lbSellPrice.TabIndex = 3;
            this.lbSellPrice.Text = "50.0";
            this.lbSellPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSellPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbSellPrice_MouseDoubleClick);
            this.lbSellPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbSellPrice_MouseDown);
            // 
            // lbLowPrice
            // 
            this.lbLowPrice.AutoSize = true;
            this.lbLowPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbLowPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLowPrice.Location = new System.Drawing.Point(34, 114);
            this.lbLowPrice.Name = "lbLowPrice";
            this.lbLowPrice.Size = new System.Drawing.Size(39, 14);
            this.lbLowPrice.TabIndex = 9;
            this.lbLowPrice.Text = "50.0";
            this.lbLowPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbLowPrice_MouseDoubleClick);
            this.lbLowPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbLowPrice_MouseDown);
            // 
            // lbLow
            // 
            this.lbLow.AutoSize = true;
            this.lbLow.Location = new System.Drawing.Point(3, 116);
            this.lbLow.Name = "lbLow";
            this.lbLow.Size = new System.Drawing.Size(29, 12);
            this.lbLow.TabIndex = 7;
            this.lbLow.Text = "最低";
            this.lbLow.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbLow_MouseDoubleClick);
            this.lbLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbLow_MouseDown);
            // 
            // lbBuyPrice
            // 
            this.lbBuyPrice.AutoSize = true;
            this.lbBuyPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuyPrice.Location = new System.Drawing.Point(114, 90);
            this.lbBuyPrice.Name = "lbBuyPrice";
            this.lbBuyPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbBuyPrice.Size = new System.Drawing.Size(44, 16);
            this.lbBuyPrice.TabIndex = 8;
            this.lbBuyPrice.Text = "50.0";
            this.lbBuyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBuyPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyPrice_MouseDoubleClick);
            this.lbBuyPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbBuyPrice_MouseDown);
            // 
            // btnSell
            // 
            this.btnSell.FlatAppearance.BorderSize = 0;
            this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSell.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSell.ForeColor = System.Drawing.Color.Black;
            this.btnSell.Location = new System.Drawing.Point(9, 40);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(88, 40);
            this.btnSell.TabIndex = 110;
            this.btnSell.Text = "卖";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            this.btnSell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSell_MouseDown);
            // 
            // btnBuy
            // 
            this.btnBuy.FlatAppearance.BorderSize = 0;
            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBuy.ForeColor = System.Drawing.Color.Black;
            this.btnBuy.Location = new System.Drawing.Point(102, 40);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(88, 40);
            this.btnBuy.TabIndex = 110;
            this.btnBuy.Text = "买";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            this.btnBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseDown);
            // 
            // TraderControlLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStrip = this.contextMenuStripHQCard;
            this.Controls.Add(this.lbLow);
            this.Controls.Add(this.lbHigh);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.lbLowPrice);
            this.Controls.Add(this.lbBuyPrice);
            this.Controls.Add(this.lbHighPrice);
            this.Controls.Add(this.lbSellPrice);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Name = "TraderControlLib";
            this.Size = new System.Drawing.Size(200, 140);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TradeCtrl_Paint);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TraderControlLib_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TraderControlLib_MouseDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpDown)).EndInit();
            this.contextMenuStripHQCard.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public TraderControlLib(MainForm _mainForm)
        {
            // This runs first because every later step touches controls that it creates. mainForm
            // is assigned next because SetLocation reads it.
            InitializeComponent();
            mainForm = _mainForm;
            // Member users do not get the limit-order item; every other identity does.
            QuoteService.Enum.EIdentity iType = (QuoteService.Enum.EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // The user's identity type is stored as a string and converted to an integer before it
            // is cast to the enum.
            if (iType == QuoteService.Enum.EIdentity.Member)
            {
                this.tsmZJOpenWarehouseHQCard.Visible = false;
            }
            else
            {
                this.tsmZJOpenWarehouseHQCard.Visible = true;
            }

            // SetLocation indexes ControlsRectangle["TraderControlLib"] directly for "ControlLib"
            // and the four price labels. Those keys must exist or construction throws. Other
            // controls go through SetControl, which skips missing entries.
            SetLocation();
        }

        /// <summary>
        /// Runs on every paint. The price labels are AutoSize, so their width follows the new text
        /// and they must be re-anchored to the same right edges. These positions sit 4 pixels (6
        /// for the high price) right of those in SetLocation.
        /// </summary>
        private void SetLocation1()
        {
            // Raised so the price labels draw above any overlapping sibling; only when they are not
            // already on top, since raising them under Mono repaints this card and so calls this again.
            if (this.Controls.GetChildIndex(this.lbLowPrice) != 0 || this.Controls.GetChildIndex(this.lbHighPrice) != 1)
            {
                // Raising high first and then low leaves lbLowPrice at child index 0 and
                // lbHighPrice at index 1. That is exactly what the check above tests, so later
                // paints skip this block.
                this.lbHighPrice.BringToFront();
                this.lbLowPrice.BringToFront();
            }

            // With ResizeX(97) = 97 and a 44-pixel label, x = 57, against 53 in SetLocation. The Y
            // value is read from the table on every paint; a missing key throws, and the paint
            // handler swallows it.
            int x = ControlLayout.ResizeX(97) - lbSellPrice.Width + 4;
            int y = mainForm.ControlsRectangle["TraderControlLib"]["lbSellPrice"].Y;
            this.lbSellPrice.Location = new Point(x, y);

            int x1 = ControlLayout.ResizeX(200) - lbBuyPrice.Width + 4;
            int y1 = mainForm.ControlsRectangle["TraderControlLib"]["lbBuyPrice"].Y;
            this.lbBuyPrice.Location = new Point(x1, y1);

            int x2 = ControlLayout.ResizeX(97) - lbLowPrice.Width + 4;
            int y2 = mainForm.ControlsRectangle["TraderControlLib"]["lbLowPrice"].Y;
            this.lbLowPrice.Location = new Point(x2, y2);

            // The high price gets a 6-pixel offset rather than 4. With ResizeX(200) = 200 and a
            // 39-pixel label, x = 167.
            int x3 = ControlLayout.ResizeX(200) - lbHighPrice.Width + 6;
            int y3 = mainForm.ControlsRectangle["TraderControlLib"]["lbHighPrice"].Y;
            this.lbHighPrice.Location = new Point(x3, y3);
        }

        private void SetLocation()
        {
            // The "ControlLib" entry sets the card's size. Its width also decides where the Width
            // / 2 sell/buy split falls in the card's mouse handlers.
            this.Width = mainForm.ControlsRectangle["TraderControlLib"]["ControlLib"].Width;
            this.Height = mainForm.ControlsRectangle["TraderControlLib"]["ControlLib"].Height;

            //顶部
            SetControl(this.pnlTop);
            SetControl(this.btnSell);
            SetControl(this.btnBuy);

            // Right-aligns the sell price at scaled x = 97 so its right edge stays put as the
            // digits change. With ResizeX(97) = 97 and a 44-pixel label, x = 53.
            int x = ControlLayout.ResizeX(97) - lbSellPrice.Width;
            int y = mainForm.ControlsRectangle["TraderControlLib"]["lbSellPrice"].Y;
            this.lbSellPrice.Location = new Point(x, y);

            // The buy price is right-aligned at scaled x = 200, the card's designer width. A
            // 44-pixel label at ResizeX(200) = 200 gives x = 156.
            int x1 = ControlLayout.ResizeX(200) - lbBuyPrice.Width;
            int y1 = mainForm.ControlsRectangle["TraderControlLib"]["lbBuyPrice"].Y;
            this.lbBuyPrice.Location = new Point(x1, y1);

            SetControl(this.lbLow);
            // Moves the caption 4 pixels left of its layout position; lbHigh below moves 3.
            this.lbLow.Location = new Point(this.lbLow.Location.X - 4, this.lbLow.Location.Y);
            int x2 = ControlLayout.ResizeX(97) - lbLowPrice.Width;
            int y2 = mainForm.ControlsRectangle["TraderControlLib"]["lbLowPrice"].Y;
            this.lbLowPrice.Location = new Point(x2, y2);

            SetControl(this.lbHigh);
            this.lbHigh.Location = new Point(this.lbHigh.Location.X - 3, this.lbHigh.Location.Y);
            int x3 = ControlLayout.ResizeX(200) - lbHighPrice.Width;
            int y3 = mainForm.ControlsRectangle["TraderControlLib"]["lbHighPrice"].Y;
            this.lbHighPrice.Location = new Point(x3, y3);

            // The arrow box takes its layout position like the other controls and is not moved
            // again on paint.
            SetControl(this.picUpDown);
        }

        /// <summary>
        /// 设置商品标题居中
        /// </summary>
        private void TradeCtrl_Paint(object sender, PaintEventArgs e)
        {
            //设置标题位置
            try
            {
                // Centres the name in the top panel: a panel width of 200 and a text width of 60
                // give x = 70. The text is measured with the label's current font, so SetFont must
                // run first for the result to match what is drawn.
                double dwidth = System.Windows.Forms.TextRenderer.MeasureText(this.lbCommodityName.Text, lbCommodityName.Font).Width;
                double dheight = System.Windows.Forms.TextRenderer.MeasureText(this.lbCommodityName.Text, lbCommodityName.Font).Height;
                // The integer cast happens after the subtraction. A name wider than the panel
                // gives a negative x and starts left of the panel's edge.
                int nwidth = (int)(pnlTop.Width - dwidth) / 2;
                int nheight = (int)(pnlTop.Height - dheight) / 2;
                this.lbCommodityName.Location = new Point(nwidth, nheight);
                // Button colours are reapplied on every paint, replacing any other back colour set
                // on them in between.
                this.btnBuy.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
                this.btnSell.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
                // This runs last, and any exception from it, such as a missing layout key, is
                // swallowed together with the rest of the paint work.
                this.SetLocation1();
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// A new bitmap is loaded from the skin folder on every sell price update. If the file is
        /// missing, the arrow keeps its previous image.
        /// </summary>
        private void SetImage(EDrawImageState iStyle)
        {
            try
            {
                // The old references are kept so they can be disposed only after the new image is
                // on screen. Each check skips an object that is still in use.
                Image oldState = imgState;
                Image oldImage = this.picUpDown.Image;
                if (iStyle == EDrawImageState.DrawIS1)
                {
                    // If the file is missing, the Bitmap constructor throws before either old
                    // image is touched, and the catch below leaves them as they were.
                    imgState = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Hight.png");
                }
                else if (iStyle == EDrawImageState.DrawIS2)
                {
                    imgState = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Low.png");
                }
                else
                {
                    imgState = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/spjt.png");
                }
                // The checks below allow for ResizeImage returning either a new image or its own
                // argument.
                Image newImage = ControlLayout.ResizeImage(imgState);
                this.picUpDown.Image = newImage;
                // If ResizeImage returned a separate image last time, that image is disposed here.
                // If it returned its argument, oldImage is the previous imgState and is disposed
                // here too.
                if (oldImage != null && oldImage != newImage && oldImage != imgState)
                {
                    oldImage.Dispose();
                }
                // This disposes the previous full-size bitmap only when it was not the displayed
                // image. Otherwise it was already disposed as oldImage just above.
                if (oldState != null && oldState != oldImage && oldState != newImage && oldState != imgState)
                {
                    oldState.Dispose();
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// X is in this control's own coordinates, and the boundary pixel Width / 2 counts as the
        /// sell half.
        /// </summary>
        private void TraderControlLib_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // On a 200-pixel card, X from 0 to 100 picks sell and X from 101 upward picks buy.
                if (e.Location.X <= this.Width / 2)
                {
                    this.buySell = true;
                    // Both branches call the same handler, so the side reaches the event only
                    // through buySell.
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
                else
                {
                    this.buySell = false;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);
                }
            }
        }

        private void pnlLeft_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //双击市价卖建仓单
            if (e.Button == MouseButtons.Left)
            {
                this.buySell = true;
                this.tsmSJOpenWarehouseHQCard_Click(sender, e);
            }
        }


        private void pnlLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = true;
            }
        }

        private void pnlRight_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //双击市价买建仓单
            if (e.Button == MouseButtons.Left)
            {
                this.buySell = false;
                this.tsmSJOpenWarehouseHQCard_Click(sender, e);
            }
        }

        private void tsmSJOpenWarehouseHQCard_Click(object sender, EventArgs e)
        {
            try
            {
                // A double-click or a button click always asks for a market open order, whichever
                // side was picked.
                this.trademenu = ETradeMenu.OpenPrice_S;
                // Invoked without a null check. With no subscriber the call throws and the catch
                // drops the click, so the host must subscribe before the card is used.
                this.TradeRefreashed(trademenu, this.CommodityID, !this.buySell);
            }
            catch (Exception ex)
            {
            }

        }

        private void tsmSJCloseWarehouseHQCard_Click(object sender, EventArgs e)
        {
            try
            {
                this.trademenu = ETradeMenu.ClosePrice_S;
                // The side is whatever the last right press on the card left in buySell.
                this.TradeRefreashed(this.trademenu, this.CommodityID, !this.buySell);
            }
            catch (Exception ex)
            {
            }


        }

        private void tsmZJOpenWarehouseHQCard_Click(object sender, EventArgs e)
        {
            try
            {
                this.trademenu = ETradeMenu.OpenPrice_L;
                // This item is hidden for Member users by the constructor, so for them only the
                // two market items can raise this kind.
                this.TradeRefreashed(this.trademenu, this.CommodityID, !this.buySell);
            }
            catch (Exception ex)
            {
            }


        }

        private void pnlRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = false;
            }
        }

        private void pnlTop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The split uses the panel's width, which matches the card's width while the panel
                // is docked to the top.
                if (e.Location.X <= this.pnlTop.Width / 2)
                {
                    this.buySell = true;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);

                }
                else
                {
                    this.buySell = false;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);

                }
            }
        }

        /// <summary>
        /// A right press only picks the side. It fires on button down, before the context menu
        /// opens, so the chosen item gets this side. X is relative to pnlTop, so on a 200-pixel
        /// panel X = 100 is sell and X = 101 is buy.
        /// </summary>
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.X <= this.pnlTop.Width / 2)
                {
                    this.buySell = true;

                }
                else
                {
                    this.buySell = false;

                }
            }
        }



        private void lbCommodityName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The split uses the label's own width, not the card's. Because each paint centres
                // the label, its midpoint sits near the panel's, so a label 60 pixels wide treats
                // X = 30 as sell and X = 31 as buy.
                if (e.Location.X <= this.lbCommodityName.Width / 2)
                {
                    this.buySell = true;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);

                }
                else
                {
                    this.buySell = false;
                    this.tsmSJOpenWarehouseHQCard_Click(sender, e);

                }
            }
        }

        private void lbCommodityName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.X <= this.lbCommodityName.Width / 2)
                {
                    this.buySell = true;
                }
                else
                {
                    this.buySell = false;
                }
            }
        }

        /// <summary>
        /// This fires for a keyboard press on the button as well as for a left click, and always
        /// opens a market sell order.
        /// </summary>
        private void btnSell_Click(object sender, EventArgs e)
        {
            this.buySell = true;

            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // A click on the buy button always opens a market buy order.
            this.buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void TraderControlLib_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // This handler receives presses only on the parts of the card that no child
                // control covers. Presses on children go to their own handlers.
                if (e.Location.X <= this.Width / 2)
                {
                    this.buySell = true;

                }
                else
                {
                    this.buySell = false;

                }
            }
        }

        /// <summary>
        /// Label double-clicks ignore which button was used, unlike the panel and card handlers,
        /// which react only to the left button.
        /// </summary>
        private void lbSellPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The sell-side labels (sell price, low price and low caption) set true, and the
            // buy-side labels set false, regardless of where in the label the click falls.
            this.buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbLowPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbBuyPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbHighPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbLow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.buySell = true;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbHigh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.buySell = false;
            this.tsmSJOpenWarehouseHQCard_Click(sender, e);
        }

        private void lbSellPrice_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press on a label picks a fixed side, whatever its X position, before the
            // card's context menu opens.
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = true;
            }
        }

        private void lbLow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = true;
            }
        }

        private void lbLowPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = true;
            }
        }

        private void lbBuyPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = false;
            }
        }

        private void lbHigh_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = false;
            }
        }

        private void lbHighPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = false;
            }
        }

        private void btnSell_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = true;
            }
        }

        private void btnBuy_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.buySell = false;
            }
        }

        private void lbCommodityName_MouseEnter(object sender, EventArgs e)
        {
            // Uses the same 8-character limit as SetProductsName, so the tip appears only when the
            // label is truncated.
            if (this.commodityName.Length > 8)
            {
                // The tip takes its colours and font from the current system settings each time,
                // so a skin change affects the next hover.
                roundTip.TipBack = SYSCommon.Library.SysColors.TradeTipControlBackColor;
                System.Drawing.Font font = SYSCommon.Library.SysFont.GetFont(EFontSize.EFontSize5, this.CreateGraphics());
                roundTip.TipFont = font;
                roundTip.TipContentColor = SYSCommon.Library.SysColors.TradeTipFontColor;
                roundTip.TipBorderColor = SYSCommon.Library.SysColors.TradeTipBorderColor;
                // The tip is anchored to the name label and shows the full stored name.
                roundTip.ShowTip(this.lbCommodityName, this.commodityName);
            }
        }

        private void lbCommodityName_MouseLeave(object sender, EventArgs e)
        {
            // HideTip is called on every leave, including when no tip was shown because the name
            // was short.
            roundTip.HideTip();
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by the host and passed unchanged in every TradeRefreashed raise. It is null until
        /// the host assigns it.
        /// </summary>
        public string CommodityID;
    }
}
