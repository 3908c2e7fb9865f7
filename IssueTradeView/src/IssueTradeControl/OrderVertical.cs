/*
 * A side panel for entering one exchange order: the user picks a commodity by code or by name,
 * enters price and quantity, and submits. The main form sets the mode through
 * SetTextLatoutWithSelectNode, which fixes buySell and orderKind; those two fields then drive the
 * labels, the OK button, validation, how the order's price is chosen, and whether btnOK submits
 * through PreOrder or Order. When the user flips the buy/sell radio, IssueTradeCallbacks reports
 * the matching node number back to the main form, and isSettingNode keeps programmatic radio
 * changes from doing the same. Results from quote queries, maximum-quantity queries and orders
 * arrive on other threads and are passed to the UI thread with
 * issueTrade.synchronizationContest.Send before any control is touched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService;
using IssueService.Service;
using IssueService.VO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using SYSCommon.Library;
using UtilCommon;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 主界面左侧的下单面板（与下单精灵 OrderSubElf 同一做法）。限价买卖、市价买卖、预埋买卖由左侧树节点决定，
    /// 面板上的买/卖切换通过 IssueTradeCallbacks 通知主界面切换树节点。
    /// </summary>
    public class OrderVertical : OrderAbstract
    {
        /// <summary>
        /// 切换树节点：0限价买 1限价卖 2市价买 3市价卖 4预埋买 5预埋卖
        /// </summary>
        public delegate void IssueTradeCallback(int num);
        /// <summary>
        /// The argument is orderKind * 2 plus 0 for buy or 1 for sell, which matches the node
        /// numbering above; for example, market sell gives 1 * 2 + 1 = 3.
        /// </summary>
        public event IssueTradeCallback IssueTradeCallbacks;

        /// <summary>
        /// 1买入 2卖出
        /// </summary>
        private short buySell = 1;
        /// <summary>
        /// 0限价 1市价 2预埋
        /// </summary>
        private int orderKind = 0;
        /// <summary>
        /// 按节点设置买卖时不触发切换节点
        /// </summary>
        private bool isSettingNode;

        /// <summary>
        /// The panel starts as a limit buy, so the labels and button text are filled before the
        /// main form selects any node.
        /// </summary>
        public OrderVertical()
        {
            InitializeComponent();
            SetColor();
            SetTextLatoutWithSelectNode("BuyCommodity");
        }

        private void SetColor()
        {
            this.BackColor = SysColors.BackColor;
            this.ForeColor = SysColors.TreeViewNodeForColor;
            ControlColorSet.SetColor(cboCommodityID);
            ControlColorSet.SetColor(cboCommodityName);
            ControlColorSet.SetColor(numPrice);
            ControlColorSet.SetColor(numNum);
            ControlColorSet.SetColor(btnReset);
            lbMaxNum.ForeColor = Color.Red;
            btnReset.BackColor = SysColors.SureButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.SureButtonBackColor;
            this.Font = FormStyleConfig.FirmFont;
            this.numNum.Font = this.numPrice.Font = FormStyleConfig.ArialFont;
        }

        #region 主界面调用

        /// <summary>
        /// 按选中的树节点设置买卖方向、委托类型和界面文本
        /// </summary>
        internal void SetTextLatoutWithSelectNode(string nodeName)
        {
            // An unknown node name returns here, leaving buySell, orderKind and all texts as they
            // were.
            switch (nodeName)
            {
                case "BuyCommodity": orderKind = 0; buySell = 1; break;
                case "SellCommodity": orderKind = 0; buySell = 2; break;
                case "MarketBuy": orderKind = 1; buySell = 1; break;
                case "MarketSell": orderKind = 1; buySell = 2; break;
                case "PreOrderBuy": orderKind = 2; buySell = 1; break;
                case "PreOrderSell": orderKind = 2; buySell = 2; break;
                default: return;
            }
            // The flag stays set while the radios are changed in code, so radio_CheckedChanged
            // does not echo the change back to the main form as a new node request.
            isSettingNode = true;
            radioB.Checked = buySell == 1;
            radioS.Checked = buySell == 2;
            isSettingNode = false;
            // 市价委托不输入价格，以涨跌停价委托
            numPrice.Enabled = orderKind != 1;
            // The side word becomes a prefix for resource keys such as "BuyPrice" or "SellMaxNum".
            string side = buySell == 1 ? "Buy" : "Sell";
            btnOK.BackColor = buySell == 1 ? SysColors.BuyButtonBackColor : SysColors.SellButtonBackColor;
            btnOK.FlatAppearance.MouseOverBackColor = buySell == 1 ? SysColors.BuyButtonMouseMoveColor : SysColors.SellButtonMouseMoveColor;
            btnOK.FlatAppearance.MouseDownBackColor = btnOK.BackColor;
            lbTitle.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString(nodeName);
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString(side + "Price");
            lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString(side + "Num");
            lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString(side + "MaxNum");
            // Preorders use the preorder button text for both sides; the other kinds show the
            // plain buy or sell text.
            btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString(orderKind == 2 ? "BtnPreOrder" : side);
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("ButtonReset");
        }

        /// <summary>
        /// Null or empty input only logs a warning and keeps the previous list and combo items.
        /// Every entry is stored for lookups, but only those with CommodityStatus 0 appear in the
        /// combos. IDs and names are added in the same loop, so both combos hold matching entries
        /// at the same indexes.
        /// </summary>
        internal void AddCommodityData(Dictionary<string, CommodityResultCollectionVO> commodityData)
        {
            if (commodityData == null || commodityData.Count == 0)
            {
                IssueMemoryData.GetInstance().IssueLogger.Warn("商品数据为空！");
                return;
            }
            this.commodityInfoList = commodityData;
            cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();
            foreach (KeyValuePair<string, CommodityResultCollectionVO> o in commodityData)
            {
                if (o.Value.CommodityStatus == 0)
                {
                    cboCommodityID.Items.Add(o.Key);
                    cboCommodityName.Items.Add(o.Value.CommodityName);
                }
            }
        }

        /// <summary>
        /// Writing Text raises cboCommodityID_TextChanged; that handler then finds curCommodityID
        /// already equal to the text and does not notify the main form again.
        /// </summary>
        internal void UpdateComodityID()
        {
            if (!String.IsNullOrEmpty(issueTrade.curCommodityID) && issueTrade.curCommodityID != cboCommodityID.Text)
            {
                cboCommodityID.Text = issueTrade.curCommodityID;
            }
        }

        internal bool isFocused()
        {
            return cboCommodityID.Focused || cboCommodityName.Focused || numNum.Focused || numPrice.Focused;
        }

        /// <summary>
        /// 刷新当前商品的行情
        /// </summary>
        internal void RefreshHQ()
        {
            // An unknown code clears the quote line instead of sending a query.
            if (GetCommodityInfoByID(cboCommodityID.Text) == null)
            {
                lbHQ.Text = string.Empty;
                return;
            }
            // The service is created on first use and then reused for later refreshes.
            if (refreshHQService == null)
            {
                refreshHQService = new CommDataQueryService();
            }
            CommDataQueryConditionVO condition = new CommDataQueryConditionVO();
            condition.CommodityID = cboCommodityID.Text;
            refreshHQService.QueryCommodityDataByAsync(condition, new WaitCallback(RefreshHQCallback));
        }

        private void RefreshHQCallback(object o)
        {
            // Send blocks the worker thread until ShowHQ has run on the UI thread, because label
            // text must be set on that thread.
            issueTrade.synchronizationContest.Send(new SendOrPostCallback(ShowHQ), o);
        }

        private void ShowHQ(object o)
        {
            List<CommDataResultCollectionVO> commData = o as List<CommDataResultCollectionVO>;
            if (commData == null || commData.Count == 0)
            {
                lbHQ.Text = string.Empty;
                return;
            }
            // Only the first returned record is shown.
            CommDataResultCollectionVO hq = commData[0];
            lbHQ.Text = string.Format("最新 {0}  最高 {1}  最低 {2}", hq.LastPrice, hq.HighPrice, hq.LowPrice);
        }

        #endregion

        #region 下单

        /// <summary>
        /// A quantity that does not parse becomes 0. A market order has no typed price and uses the
        /// commodity's limit price instead: buy at SpreadUpLmt and sell at SpreadDownLmt, so with
        /// limits 90–110 a buy goes at 110 and a sell at 90.
        /// </summary>
        private OrderConditionVO GetOrderConditionInfo(CommodityResultCollectionVO commodityInfo)
        {
            OrderConditionVO orderVO = new OrderConditionVO();
            orderVO.CommodityID = cboCommodityID.Text;
            orderVO.Quantity = ConvertType.StrToLong(numNum.Text, 0);
            orderVO.BuySell = buySell;
            if (orderKind == 1)
            {
                orderVO.Price = buySell == 1 ? commodityInfo.SpreadUpLmt : commodityInfo.SpreadDownLmt;
            }
            else
            {
                orderVO.Price = ConvertType.StrToDouble(numPrice.Text, 0);
            }
            return orderVO;
        }

        /// <summary>
        /// 检查数据完整性（与下单精灵相同的规则，市价委托不检查价格）
        /// </summary>
        private bool IsDataValidate(CommodityResultCollectionVO commodityInfo)
        {
            // Checks run in order, and the first one that fails sets the red message, moves focus
            // to the field at fault and skips the rest.
            bool validate = true;
            // A price that does not parse becomes 0 and fails the "> 0" rule. Except for market
            // orders, the price must lie within SpreadDownLmt..SpreadUpLmt and be a multiple of
            // MinPriceMove, with both scaled by 100 first: with a step of 0.05, a price of 10.25
            // gives 1025 % 5 = 0 and passes, while 10.27 gives 2 and fails.
            Decimal price = ConvertType.StrToDecimal(numPrice.Text.ToString(), new Decimal(0));
            // The quantity must be positive and a multiple of MinQuantityMove (with a step of 10,
            // 30 passes and 25 fails). The single-order upper limit is enforced only when
            // useQtyLimit is 0.
            Int64 quantity = ConvertType.StrToLong(numNum.Text.ToString(), 0);
            if (commodityInfo == null)
            {
                SetStateInfo("商品代码不存在", SysColors.ErrorColor);
                cboCommodityID.Focus();
                validate = false;
            }
            else if (orderKind != 1 && (price <= new Decimal(0) || price > (Decimal)commodityInfo.SpreadUpLmt || price < (Decimal)commodityInfo.SpreadDownLmt || price * new Decimal(100) % ((Decimal)commodityInfo.MinPriceMove * new Decimal(100)) != new Decimal(0)))
            {
                SetStateInfo("价格不符合要求", SysColors.ErrorColor);
                numPrice.Focus();
                validate = false;
            }
            else if (quantity <= 0 || quantity % commodityInfo.MinQuantityMove != 0)
            {
                SetStateInfo("数量不符合要求", SysColors.ErrorColor);
                numNum.Focus();
                validate = false;
            }
            else if (IssueSetInfo.useQtyLimit == 0 && quantity > IssueSetInfo.qtyUpperLimit)
            {
                SetStateInfo("数量超过了单笔委托上限", SysColors.ErrorColor);
                numNum.Focus();
                validate = false;
            }
            return validate;
        }

        /// <summary>
        /// The order condition is built only after validation passes, so the market-order limit
        /// prices and parsed numbers come from a known commodity. orderKind 2 goes to the inherited
        /// PreOrder; limit and market orders go to Order.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text);
            if (IsDataValidate(commodityInfo))
            {
                SetStateInfo(string.Empty, SysColors.ForeColor);
                OrderConditionVO orderCondition = GetOrderConditionInfo(commodityInfo);
                if (orderKind == 2)
                {
                    PreOrder(orderCondition);
                }
                else
                {
                    Order(orderCondition);
                }
            }
        }

        /// <summary>
        /// Both fields go back to 0, which fails validation until the user enters new values.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            numPrice.Value = 0;
            numNum.Value = 0;
            numPrice.Focus();
        }

        /// <summary>
        /// 进入数量框时查询最大可委托数量
        /// </summary>
        private void numNum_Enter(object sender, EventArgs e)
        {
            // On entering the quantity box, the up/down step is set to the commodity's quantity
            // step. When calculationBuyCount is 1, no maximum-quantity query is made.
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text);
            if (commodityInfo == null)
            {
                SetStateInfo("商品信息为空", SysColors.ErrorColor);
                return;
            }
            numNum.Increment = (decimal)commodityInfo.MinQuantityMove;
            if (IssueSetInfo.calculationBuyCount == 1)
            {
                return;
            }
            // The condition is built on the UI thread before queuing, so the worker gets a
            // snapshot of the current code, side and price rather than reading controls itself.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetQty), GetOrderConditionInfo(commodityInfo));
        }

        /// <summary>
        /// Passes the value from the calling thread to the UI thread, blocking until SetNumCallback
        /// has run.
        /// </summary>
        protected override void SetNum(object num)
        {
            this.issueTrade.synchronizationContest.Send(new SendOrPostCallback(this.SetNumCallback), num);
        }

        private void SetNumCallback(object o)
        {
            OrderBuySellQtyQueryResponseVO response = o as OrderBuySellQtyQueryResponseVO;
            // The tip follows the side selected when the result is shown, and a missing response
            // is shown as 0.
            string tip = IssueMemoryData.GetInstance().IssueResourceManager.GetString(buySell == 1 ? "BuyMaxNumTip" : "SellMaxNumTip");
            lbMaxNum.Text = tip + (response == null ? "0" : response.Result.Quantity.ToString());
        }

        protected override void GetOrderData(object o)
        {
            OrderResponseVO orderResponseVo = o as OrderResponseVO;
            // After an accepted order (RetCode >= 0), the quantity is cleared only when
            // clearOrderInfoYN is 0; base handling runs in every case.
            if (orderResponseVo != null && orderResponseVo.Result.RetCode >= 0 && IssueSetInfo.clearOrderInfoYN == 0)
            {
                numNum.Value = 0;
            }
            base.GetOrderData(o);
        }

        #endregion

        #region 界面事件

        private void cboCommodityID_TextChanged(object sender, EventArgs e)
        {
            // A code that matches no commodity returns without changing any other control, so
            // partial typing has no effect.
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text.Trim());
            if (commodityInfo == null)
            {
                return;
            }
            numPrice.Increment = (decimal)commodityInfo.MinPriceMove;
            // Price step and decimal places follow the commodity's minimum price move, and the
            // status line shows its price range.
            numPrice.DecimalPlaces = DataGridViewCommon.GetPrecision((float)commodityInfo.MinPriceMove);
            SetStateInfo(string.Format("价格区间：{0}-{1},最小变动价位：{2}", commodityInfo.SpreadDownLmt, commodityInfo.SpreadUpLmt, commodityInfo.MinPriceMove), SysColors.ForeColor);
            // The name combo is changed only when it differs; otherwise its TextChanged handler
            // would set the code again and the two handlers would keep triggering each other.
            // IndexOf returns -1 for a name that is not in the list, which clears the selection.
            if (cboCommodityName.Text != commodityInfo.CommodityName)
            {
                cboCommodityName.SelectedIndex = cboCommodityName.Items.IndexOf(commodityInfo.CommodityName);
            }
            // A code change that comes from the user is shared through curCommodityID and
            // UpdateOrderCommodityID(2), and a quote request is sent for the new code.
            if (issueTrade != null && issueTrade.curCommodityID != cboCommodityID.Text)
            {
                issueTrade.curCommodityID = cboCommodityID.Text;
                issueTrade.UpdateOrderCommodityID(2);
                SendHQRequest(false, cboCommodityID.Text);
            }
        }

        private void cboCommodityName_TextChanged(object sender, EventArgs e)
        {
            // The reverse sync: a known name selects its code, which then runs
            // cboCommodityID_TextChanged.
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByName(cboCommodityName.Text.Trim());
            if (commodityInfo != null && cboCommodityID.Text != commodityInfo.CommodityID)
            {
                cboCommodityID.SelectedIndex = cboCommodityID.Items.IndexOf(commodityInfo.CommodityID);
            }
        }

        /// <summary>
        /// 买/卖切换：通知主界面选中同一委托类型的买或卖节点
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, and one switch fires it twice; filtering out the
            // unchecked radio means only one callback is raised.
            RadioButton radio = sender as RadioButton;
            if (isSettingNode || !radio.Checked || IssueTradeCallbacks == null)
            {
                return;
            }
            // For example, with a preorder and the sell radio checked, this is 2 * 2 + 1 = 5.
            IssueTradeCallbacks(orderKind * 2 + (radio == radioB ? 0 : 1));
        }

        private void numNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits (48–57), full-width digits (U+FF10–U+FF19, 65296–65305) and
            // backspace are allowed; full-width digits are converted with ChangeKeyChar before the
            // box sees them.
            e.Handled = (e.KeyChar < 48 || e.KeyChar > 57) && ((e.KeyChar < 65296 || e.KeyChar > 65305) && e.KeyChar != '\b');
            if ((e.KeyChar >= 65296) && (e.KeyChar <= 65305))
            {
                e.KeyChar = ChangeKeyChar(e.KeyChar);
            }
        }

        private void SetStateInfo(string info, Color foreColor)
        {
            lbInfo.ForeColor = foreColor;
            lbInfo.Text = info;
        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private Label lbTitle;
        private Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityID;
        private Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private RadioButton radioB;
        private RadioButton radioS;
        private Label lbPrice;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx numPrice;
        private Label lbNum;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx numNum;
        private Label lbMaxNum;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOK;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        private Label lbHQ;
        private Label lbInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radioB starts checked, and numPrice keeps two decimal places until
        /// cboCommodityID_TextChanged sets the precision for the chosen commodity.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lbCommodityID = new Label();
            this.cboCommodityID = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbCommodityName = new Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.radioB = new RadioButton();
            this.radioS = new RadioButton();
            this.lbPrice = new Label();
            this.numPrice = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.lbNum = new Label();
            this.numNum = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.lbMaxNum = new Label();
            this.btnOK = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbHQ = new Label();
            this.lbInfo = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Location = new Point(10, 10);
            this.lbTitle.Name = "lbTitle";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new Point(10, 44);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Text = "商品代码";
            // 
            // cboCommodityID
            // 
            this.cboCommodityID.Location = new Point(82, 40);
            this.cboCommodityID.Name = "cboCommodityID";
            this.cboCommodityID.Size = new Size(108, 20);
            this.cboCommodityID.TabIndex = 1;
            this.cboCommodityID.TextChanged += new EventHandler(this.cboCommodityID_TextChanged);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new Point(10, 74);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Text = "商品名称";
            // 
            // cboCommodityName
            // 
            this.cboCommodityName.Location = new Point(82, 70);
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.Size = new Size(108, 20);
            this.cboCommodityName.TabIndex = 2;
            this.cboCommodityName.TextChanged += new EventHandler(this.cboCommodityName_TextChanged);
            // 
            // radioB
            // 
            this.radioB.Checked = true;
            this.radioB.Location = new Point(82, 100);
            this.radioB.Name = "radioB";
            this.radioB.Size = new Size(50, 24);
            this.radioB.TabIndex = 3;
            this.radioB.Text = "买";
            this.radioB.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // radioS
            // 
            this.radioS.Location = new Point(140, 100);
            this.radioS.Name = "radioS";
            this.radioS.Size = new Size(50, 24);
            this.radioS.TabIndex = 4;
            this.radioS.Text = "卖";
            this.radioS.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Location = new Point(10, 134);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Text = "买入价格";
            // 
            // numPrice
            // 
            this.numPrice.DecimalPlaces = 2;
            this.numPrice.Location = new Point(82, 130);
            this.numPrice.Maximum = new decimal(1000000000);
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new Size(108, 21);
            this.numPrice.TabIndex = 5;
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Location = new Point(10, 164);
            this.lbNum.Name = "lbNum";
            this.lbNum.Text = "买入数量";
            // 
            // numNum
            // 
            this.numNum.Location = new Point(82, 160);
            this.numNum.Maximum = new decimal(999999999);
            this.numNum.Name = "numNum";
            this.numNum.Size = new Size(108, 21);
            this.numNum.TabIndex = 6;
            this.numNum.Enter += new EventHandler(this.numNum_Enter);
            this.numNum.KeyPress += new KeyPressEventHandler(this.numNum_KeyPress);
            // 
            // lbMaxNum
            // 
            this.lbMaxNum.AutoSize = true;
            this.lbMaxNum.Location = new Point(10, 190);
            this.lbMaxNum.Name = "lbMaxNum";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(113, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(65, 21);
            this.btnOK.TabIndex = 7;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.Location = new Point(22, 216);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(65, 21);
            this.btnReset.TabIndex = 8;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // lbHQ
            // 
            this.lbHQ.AutoSize = true;
            this.lbHQ.Location = new Point(10, 250);
            this.lbHQ.Name = "lbHQ";
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Location = new Point(10, 276);
            this.lbInfo.MaximumSize = new Size(200, 0);
            this.lbInfo.Name = "lbInfo";
            // 
            // OrderVertical
            // 
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbCommodityID);
            this.Controls.Add(this.cboCommodityID);
            this.Controls.Add(this.lbCommodityName);
            this.Controls.Add(this.cboCommodityName);
            this.Controls.Add(this.radioB);
            this.Controls.Add(this.radioS);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.numPrice);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.numNum);
            this.Controls.Add(this.lbMaxNum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lbHQ);
            this.Controls.Add(this.lbInfo);
            this.Name = "OrderVertical";
            this.Size = new Size(210, 320);
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
