/*
 * Lets the user pick a commodity by code or by name, with each combo box moving the other to the
 * same entry, choose buy or sell with two radio buttons, and enter a price and quantity for an
 * order. Pressing the order button looks up the code and runs IsDataValidate against the
 * commodity's price band, tick and quantity step. Only if every check passes does it build an
 * OrderConditionVO and pass it to Order. Entering the quantity box, or leaving the price box,
 * rechecks the price and queues a max-quantity query on the thread pool, whose answer SetNum
 * writes to lbMaxNum on the UI thread. A response with a non-negative RetCode clears fields and
 * moves focus as IssueSetInfo dictates, and ProcessCmdKey turns arrow and Enter keys into focus
 * moves. The handlers share the commodity dictionary from AddCommodityData, the tick text in
 * minPriceMove and issueTrade.curCommodityID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IssueTradeView.Library;
using IssueTradeView.Handle;
using IssueService;
using UtilCommon;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using SYSCommon.Library;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// Order-entry panel: commodity code and name kept in step, buy or sell, price and quantity
    /// checked against limits, ticks and an optional cap, plus a max-quantity query.
    /// </summary>
    public class OrderSubElf : OrderAbstract
    {
        private System.ComponentModel.IContainer components;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOK;
        private Label lbCommodityID;
        private Label lbMaxNum;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx numNum;
        private Label lbBuySell;
        private Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx numPrice;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboBuySell;
        private Label lbPrice;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private Label lbNum;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityID;
        private Label lbInfo;
        private RadioButton radioS;
        private RadioButton radioB;

        internal IssueTradeView.DialogForm.OrderElf parentForm;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events. cboBuySell and lbBuySell are created
        /// hidden, so buy or sell is chosen through radioB and radioS, and radioB starts checked.
        /// numPrice starts with 2 decimal places and numNum with none; numPrice_Enter and
        /// SetDecimalPlace later change numPrice's places to fit the commodity's tick. The Reset
        /// button is wired to btnCancel_Click and the order button to btnOrder_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.lbMaxNum = new System.Windows.Forms.Label();
            this.lbBuySell = new System.Windows.Forms.Label();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbNum = new System.Windows.Forms.Label();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnOK = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.numNum = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.numPrice = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.cboBuySell = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.cboCommodityID = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbInfo = new System.Windows.Forms.Label();
            this.radioS = new System.Windows.Forms.RadioButton();
            this.radioB = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(10, 14);
            this.lbCommodityID.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityID.TabIndex = 34;
            this.lbCommodityID.Text = "商品代码";
            // 
            // lbMaxNum
            // 
            this.lbMaxNum.AutoSize = true;
            this.lbMaxNum.Location = new System.Drawing.Point(8, 158);
            this.lbMaxNum.Name = "lbMaxNum";
            this.lbMaxNum.Size = new System.Drawing.Size(53, 12);
            this.lbMaxNum.TabIndex = 33;
            this.lbMaxNum.Text = "参考数量";
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Location = new System.Drawing.Point(10, 80);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Size = new System.Drawing.Size(53, 12);
            this.lbBuySell.TabIndex = 35;
            this.lbBuySell.Text = "买卖方式";
            this.lbBuySell.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBuySell.Visible = false;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(10, 44);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 36;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Location = new System.Drawing.Point(9, 122);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(53, 12);
            this.lbPrice.TabIndex = 37;
            this.lbPrice.Text = "买入价格";
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Location = new System.Drawing.Point(9, 192);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(53, 12);
            this.lbNum.TabIndex = 38;
            this.lbNum.Text = "买入数量";
            // 
            // btnReset
            // 
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(241)))), ((int)(((byte)(243)))));
            this.btnReset.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReset.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReset.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnReset.FilletRadius = 0;
            this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(241)))), ((int)(((byte)(243)))));
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new System.Drawing.Point(22, 259);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(65, 21);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.btnReset.TabIndex = 56;
            this.btnReset.Text = "重 填";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Angle = 0;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(241)))), ((int)(((byte)(243)))));
            this.btnOK.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnOK.BrushColorTop = System.Drawing.Color.Blue;
            this.btnOK.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnOK.FilletRadius = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(241)))), ((int)(((byte)(243)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.IsSpecialBackColor = false;
            this.btnOK.Location = new System.Drawing.Point(113, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 21);
            this.btnOK.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "买 入";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // numNum
            // 
            this.numNum.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numNum.BackColor = System.Drawing.SystemColors.Window;
            this.numNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numNum.Font = new System.Drawing.Font("Arial", 9F);
            this.numNum.Location = new System.Drawing.Point(82, 195);
            this.numNum.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numNum.Name = "numNum";
            this.numNum.Size = new System.Drawing.Size(108, 21);
            this.numNum.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.numNum.TabIndex = 48;
            this.numNum.ValueChanged += new System.EventHandler(this.numNum_ValueChanged);
            this.numNum.Enter += new System.EventHandler(this.numNum_Enter);
            this.numNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numNum_KeyPress);
            // 
            // numPrice
            // 
            this.numPrice.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numPrice.BackColor = System.Drawing.SystemColors.Window;
            this.numPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPrice.DecimalPlaces = 2;
            this.numPrice.Font = new System.Drawing.Font("Arial", 9F);
            this.numPrice.Location = new System.Drawing.Point(82, 123);
            this.numPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(108, 21);
            this.numPrice.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.numPrice.TabIndex = 45;
            this.numPrice.ValueChanged += new System.EventHandler(this.numPrice_ValueChanged);
            this.numPrice.Enter += new System.EventHandler(this.numPrice_Enter);
            this.numPrice.Leave += new System.EventHandler(this.numPrice_Leave);
            // 
            // cboBuySell
            // 
            this.cboBuySell.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.IntegralHeight = false;
            this.cboBuySell.IsDefineItemForeColor = false;
            this.cboBuySell.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboBuySell.ItemForeColor = System.Drawing.Color.White;
            this.cboBuySell.Items.AddRange(new object[] {
            "买入",
            "卖出"});
            this.cboBuySell.Location = new System.Drawing.Point(82, 81);
            this.cboBuySell.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.PaddingLeft = 0;
            this.cboBuySell.PadValue = 0;
            this.cboBuySell.Size = new System.Drawing.Size(108, 20);
            this.cboBuySell.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.cboBuySell.TabIndex = 41;
            this.cboBuySell.TextPadValue = 3;
            this.cboBuySell.Visible = false;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // cboCommodityName
            // 
            this.cboCommodityName.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodityName.FormattingEnabled = true;
            this.cboCommodityName.IntegralHeight = false;
            this.cboCommodityName.IsDefineItemForeColor = false;
            this.cboCommodityName.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodityName.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodityName.Location = new System.Drawing.Point(82, 44);
            this.cboCommodityName.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.PaddingLeft = 3;
            this.cboCommodityName.PadValue = 0;
            this.cboCommodityName.Size = new System.Drawing.Size(108, 20);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.cboCommodityName.TabIndex = 40;
            this.cboCommodityName.TextPadValue = 3;
            this.cboCommodityName.TextChanged += new System.EventHandler(this.cboCommodityName_TextChanged);
            // 
            // cboCommodityID
            // 
            this.cboCommodityID.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodityID.FormattingEnabled = true;
            this.cboCommodityID.IntegralHeight = false;
            this.cboCommodityID.IsDefineItemForeColor = false;
            this.cboCommodityID.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodityID.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodityID.Location = new System.Drawing.Point(82, 15);
            this.cboCommodityID.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityID.Name = "cboCommodityID";
            this.cboCommodityID.PaddingLeft = 3;
            this.cboCommodityID.PadValue = 0;
            this.cboCommodityID.Size = new System.Drawing.Size(108, 20);
            this.cboCommodityID.Style = OwnDrawControl.ControlStyleEnum.FLAT;
            this.cboCommodityID.TabIndex = 39;
            this.cboCommodityID.TextPadValue = 3;
            this.cboCommodityID.TextChanged += new System.EventHandler(this.cboCommodityID_TextChanged);
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Location = new System.Drawing.Point(0, 299);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(0, 12);
            this.lbInfo.TabIndex = 59;
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioS
            // 
            this.radioS.AutoSize = true;
            this.radioS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioS.Location = new System.Drawing.Point(103, 122);
            this.radioS.Name = "radioS";
            this.radioS.Size = new System.Drawing.Size(35, 16);
            this.radioS.TabIndex = 43;
            this.radioS.Text = "卖";
            this.radioS.CheckedChanged += new System.EventHandler(this.radioL_CheckedChanged);
            // 
            // radioB
            // 
            this.radioB.AutoSize = true;
            this.radioB.Checked = true;
            this.radioB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioB.Location = new System.Drawing.Point(41, 122);
            this.radioB.Name = "radioB";
            this.radioB.Size = new System.Drawing.Size(35, 16);
            this.radioB.TabIndex = 41;
            this.radioB.TabStop = true;
            this.radioB.Text = "买";
            this.radioB.CheckedChanged += new System.EventHandler(this.radioO_CheckedChanged);
            // 
            // OrderSubElf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radioB);
            this.Controls.Add(this.radioS);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbCommodityID);
            this.Controls.Add(this.lbMaxNum);
            this.Controls.Add(this.numNum);
            this.Controls.Add(this.lbBuySell);
            this.Controls.Add(this.lbCommodityName);
            this.Controls.Add(this.numPrice);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.cboCommodityName);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.cboCommodityID);
            this.Name = "OrderSubElf";
            this.Size = new System.Drawing.Size(280, 311);
            this.Load += new System.EventHandler(this.OrderSubElf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }







        /// <summary>
        /// The steps run in a fixed order, because colours, scaling and texts are all applied to
        /// controls that InitializeComponent must create first.
        /// </summary>
        public OrderSubElf()
        {
            InitializeComponent();
            SetColor();
            // Sizes are scaled after colours are set and before SetBuySell sets the buy-side
            // texts.
            SetOrderControls();

            //设置买卖默认值
            SetBuySell(0);

            //设置焦点
            cboCommodityID.Focus();
        }




        /// <summary>
        /// Applies theme colours to the panel, inputs, labels and buttons. The Reset button takes
        /// the confirm-button colours, while btnOK's colours and the label texts follow
        /// cboBuySell's selection in the same way SetBuySell does.
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.ShowDialogContentColor;
            this.ForeColor = SysColors.TreeViewNodeForColor;
            ControlColorSet.SetColor(cboCommodityID);
            ControlColorSet.SetColor(cboBuySell);
            ControlColorSet.SetColor(cboCommodityName);
            ControlColorSet.SetColor(numPrice);
            ControlColorSet.SetColor(numNum);
            ControlColorSet.SetColor(btnReset);
            ControlColorSet.SetColor(btnOK);
            lbCommodityID.ForeColor = lbCommodityName.ForeColor = lbBuySell.ForeColor = lbPrice.ForeColor = lbNum.ForeColor = radioB.ForeColor = radioS.ForeColor = SysColors.TreeViewNodeForColor;
            // The max-quantity label is red here and is set red again each time its text is
            // rewritten elsewhere.
            lbMaxNum.ForeColor = Color.Red;
            btnReset.BackColor = SysColors.SureButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.SureButtonBackColor;
            // When called from the constructor, cboBuySell has no selection (index -1), so neither
            // case runs. Labels keep their designer text until SetBuySell(0).
            switch (cboBuySell.SelectedIndex)
            {
                // Beyond what SetBuySell(0) writes, this case also loads the code, name, buy-sell
                // and reset label texts from the resource manager.
                case 0:
                    btnOK.BackColor = SysColors.BuyButtonBackColor;
                    btnOK.FlatAppearance.MouseOverBackColor = SysColors.BuyButtonMouseMoveColor;
                    btnOK.FlatAppearance.MouseDownBackColor = SysColors.BuyButtonBackColor;
                    lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyPrice");
                    lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyNum");
                    btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("Buy");
                    lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
                    lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
                    lbBuySell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("lbBuySell");
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyMaxNum");
                    btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("ButtonReset");
                    break;
                // Sell counterpart of case 0, with the sell colours and sell texts, and the same
                // code, name, buy-sell and reset texts.
                case 1:
                    btnOK.BackColor = SysColors.SellButtonBackColor;
                    btnOK.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
                    btnOK.FlatAppearance.MouseDownBackColor = SysColors.SellButtonBackColor;
                    lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellPrice");
                    lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellNum");
                    btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("Sell");
                    lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
                    lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
                    lbBuySell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("lbBuySell");
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellMaxNum");
                    btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("ButtonReset");
                    break;
            }
        }



        /// <summary>
        /// Fits the panel to the configured font scale in four steps: fonts first, then child
        /// sizes, then the panel size, and finally each input's Y position from its label.
        /// </summary>
        private void SetOrderControls()
        {
            // Fonts are set before SetSubControlSize scales the children. That call finds its
            // style entry by this.Name, which InitializeComponent sets to "OrderSubElf", so the
            // name and the dictionary key must match.
            this.Font = FormStyleConfig.FirmFont;
            this.numNum.Font = this.numPrice.Font = FormStyleConfig.ArialFont;
            //设置子控件大小
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            //设置Form大小
            this.Height = (int)(this.Height * FormStyleConfig.queryFontScaleX);
            // Height and Width use the same factor. For example, 280 x 311 at 1.25 becomes 350 x
            // 388, because the int cast truncates 388.75.
            this.Width = (int)(this.Width * FormStyleConfig.queryFontScaleX);
            //调整子控件位置
            cboCommodityID.Location = new Point(cboCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            // Each input gets its Y from CalculateY, which receives the matching label and the
            // input's own height after scaling; the X position is kept.
            cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, cboCommodityName.Height));
            numPrice.Location = new Point(numPrice.Location.X, FormStyleConfig.CalculateY(lbPrice, numPrice.Height));
            numNum.Location = new Point(numNum.Location.X, FormStyleConfig.CalculateY(lbNum, numNum.Height));
            // Set after scaling, so the auto-sized status label wraps within the scaled panel
            // instead of growing past it.
            lbInfo.MaximumSize = new Size(Width, Height);
        }



        /// <summary>
        /// 获取委托信息实体
        /// </summary>
        /// <returns></returns>
        private OrderConditionVO GetOrderConditionInfo()
        {
            OrderConditionVO orderVO = new OrderConditionVO();
            // Text is read rather than Value so that a number typed but not yet committed is still
            // used. Unparsable text becomes 0.
            orderVO.CommodityID = cboCommodityID.Text;
            orderVO.Quantity = ConvertType.StrToLong(numNum.Text, 0);
            orderVO.Price = ConvertType.StrToDouble(numPrice.Text, 0);

            // 1 means buy and 2 means sell. Any state other than buy checked is sent as sell.
            if (radioB.Checked)
            {
                orderVO.BuySell = 1;
            }
            else
            {
                orderVO.BuySell = 2;
            }
            return orderVO;
        }

        /// <summary>
        /// 检查数据完整性
        /// </summary>
        /// <returns></returns>
        private bool IsDataValidate(CommodityResultCollectionVO commodityInfo)
        {
            // The checks run in a fixed order and the first failure wins. Only that one message is
            // shown, and focus moves to the field at fault. An unknown code or name is reported
            // before any price or quantity problem.
            bool validate = true;
            // Blank or unparsable text gives 0 here, which the positive checks below reject with
            // the price or quantity message. Price is kept as decimal so the tick test is exact,
            // and that test needs a non-zero MinPriceMove, because decimal % by zero throws
            // DivideByZeroException.
            Decimal price = ConvertType.StrToDecimal(numPrice.Text.ToString(), new Decimal(0));
            Int64 quantity = ConvertType.StrToLong(numNum.Text.ToString(), 0);
            //进行条件判断
            if (commodityInfo == null)
            {
                // commodityInfo is btnOrder_Click's lookup of the raw code text, so null means no
                // commodity matches that text.
                SetStateInfo("商品代码不存在", SysColors.ErrorColor);
                cboCommodityID.Focus();
                validate = false;
            }
            else if (GetCommodityInfoByName(cboCommodityName.Text) == null)
            {
                SetStateInfo("商品名称不存在", SysColors.ErrorColor);
                cboCommodityID.Focus();
                validate = false;
            }
            else if (price <= new Decimal(0) || price > (Decimal)commodityInfo.SpreadUpLmt || price < (Decimal)commodityInfo.SpreadDownLmt || price * new Decimal(100) % ((Decimal)commodityInfo.MinPriceMove * new Decimal(100)) != new Decimal(0))
            {
                // Reached when the price is zero or less, lies outside SpreadDownLmt..SpreadUpLmt,
                // or is off the tick grid. The tick test scales both sides by 100 in decimal. For
                // example, 12.35 with MinPriceMove 0.05 gives 1235 % 5 = 0 and passes, while 12.37
                // gives 1237 % 5 = 2 and fails.
                numPrice.Focus();
                SetStateInfo("价格不符合要求", SysColors.ErrorColor);
                validate = false;
            }
            else if (quantity <= 0 || quantity % commodityInfo.MinQuantityMove != 0)
            {
                // Quantity must be positive and a whole multiple of MinQuantityMove. With a step
                // of 100, 300 passes and 250 fails.
                numNum.Focus();
                SetStateInfo("数量不符合要求", SysColors.ErrorColor);
                validate = false;
            }
            else if (IssueSetInfo.useQtyLimit == 0 && quantity > IssueSetInfo.qtyUpperLimit)
            {
                // The single-order cap applies only when useQtyLimit is 0, the same condition
                // numNum_ValueChanged uses.
                numNum.Focus();
                SetStateInfo("数量超过了单笔委托上限", SysColors.ErrorColor);
                validate = false;
            }
            // On success nothing is written to lbInfo, so the last hint or error stays on screen.
            return validate;
        }

        protected override void GetOrderData(object o)
        {
            // The as cast gives null for any other type, which skips the clearing but still
            // reaches the base handler.
            OrderResponseVO orderResponseVo = o as OrderResponseVO;
            // Inputs are cleared or refocused only on a non-negative RetCode. The base handler
            // runs in every case.
            if ((orderResponseVo != null) && (orderResponseVo.Result.RetCode >= 0))
            {
                HandleAfterOrder();
            }
            base.GetOrderData(o);
        }

        /// <summary>
        /// Each settings block runs only when its YN flag is 0, and the clearing block always runs
        /// before the focus block.
        /// </summary>
        private void HandleAfterOrder()
        {
            // Clearing runs before the focus block below. Resetting numPrice focuses it through
            // numPrice_ValueChanged, and the configured focus must override that. Values of
            // clearOrderInfo other than 0, 1 and 2 clear nothing.
            if (IssueSetInfo.clearOrderInfoYN == 0)
            {
                switch (IssueSetInfo.clearOrderInfo)
                {
                    // Clears both inputs. lbMaxNum falls back to the bare tip text, dropping any
                    // figure from the last max-quantity query.
                    case 0:
                        // A NumericUpDown raises ValueChanged only when the value actually
                        // changes, so a price that is already 0 does not trigger the focus pull.
                        numPrice.Value = 0;
                        numNum.Value = 0;
                        lbMaxNum.ForeColor = Color.Red;
                        SetLbMaxNum();
                        break;
                    // Clears only the price and resets the max-quantity label, and the typed
                    // quantity is kept.
                    case 1:
                        numPrice.Value = 0;
                        lbMaxNum.ForeColor = Color.Red;
                        SetLbMaxNum();
                        break;
                    // Clears only the quantity, so lbMaxNum keeps its text and figure.
                    case 2:
                        numNum.Value = 0;
                        break;
                }
            }
            // Unknown setFocus values fall back to the commodity code box.
            if (IssueSetInfo.setFocusYN == 0)
            {
                switch (IssueSetInfo.setFocus)
                {
                    case 0:
                        cboCommodityID.Focus();
                        break;
                    case 1:
                        numPrice.Focus();
                        break;
                    case 2:
                        numNum.Focus();
                        break;
                    default:
                        cboCommodityID.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the buy or sell tip with no figure, and any state other than radioB checked gives
        /// the sell tip. The callers set the colour.
        /// </summary>
        private void SetLbMaxNum()
        {
            if (radioB.Checked)
            {
                lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyMaxNumTip");
            }
            else
            {
                lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellMaxNumTip");
            }
        }

        protected override void SetNum(object num)
        {
            SendOrPostCallback callback = new SendOrPostCallback(this.SetNumCallback);
            // Send is synchronous, so the worker waits until SetNumCallback has run on the UI
            // thread. The callback writes to lbMaxNum, so it must not run on the worker thread.
            this.issueTrade.synchronizationContest.Send(callback, num);
        }

        private void SetNumCallback(Object o)
        {
            OrderBuySellQtyQueryResponseVO response = o as OrderBuySellQtyQueryResponseVO;
            // A null response, a missing Result or a negative RetCode all show the tip followed by
            // 0 rather than leaving an old figure. If neither radio is checked, the label stays as
            // it was.
            if (response == null || response.Result == null || response.Result.RetCode < 0)
            {
                lbMaxNum.ForeColor = Color.Red;
                if (radioB.Checked)
                {
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyMaxNumTip") + "0";
                }
                else if (radioS.Checked)
                {
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellMaxNumTip") + "0";
                }
            }
            else
            {
                lbMaxNum.ForeColor = Color.Red;
                if (radioB.Checked)
                {
                    // The figure is appended to the tip text, so a Quantity of 500 shows as the
                    // buy tip followed directly by 500.
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyMaxNumTip") + response.Result.Quantity;
                }
                else if (radioS.Checked)
                {
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellMaxNumTip") + response.Result.Quantity;
                }
            }
        }




        //界面事件响应
        private void OrderSubElf_Load(object sender, EventArgs e)
        {
            // Focus set in the constructor has no effect before the control is shown, so it is
            // repeated here.
            cboCommodityID.Focus();
        }

        /// <summary>
        /// Index 0 selects buy and 1 selects sell; any other value changes nothing. The button
        /// colours and the price, quantity and max-quantity texts are switched. lbMaxNum gets the
        /// plain BuyMaxNum or SellMaxNum text, not the tip text that SetLbMaxNum uses.
        /// </summary>
        private void SetBuySell(int buysell)
        {
            switch (buysell)
            {
                case 0:
                    btnOK.BackColor = SysColors.BuyButtonBackColor;
                    btnOK.FlatAppearance.MouseOverBackColor = SysColors.BuyButtonMouseMoveColor;
                    btnOK.FlatAppearance.MouseDownBackColor = SysColors.BuyButtonBackColor;
                    lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyPrice");
                    lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyNum");
                    btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("Buy");
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyMaxNum");
                    break;
                case 1:
                    btnOK.BackColor = SysColors.SellButtonBackColor;
                    btnOK.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
                    btnOK.FlatAppearance.MouseDownBackColor = SysColors.SellButtonBackColor;
                    lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellPrice");
                    lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellNum");
                    btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("Sell");
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellMaxNum");
                    break;
            }

        }


        /// <summary>
        /// Does the same switch as SetBuySell, driven by the hidden cboBuySell's index. At index -1
        /// neither case runs.
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboBuySell.SelectedIndex)
            {
                case 0:
                    btnOK.BackColor = SysColors.BuyButtonBackColor;
                    btnOK.FlatAppearance.MouseOverBackColor = SysColors.BuyButtonMouseMoveColor;
                    btnOK.FlatAppearance.MouseDownBackColor = SysColors.BuyButtonBackColor;
                    lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyPrice");
                    lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyNum");
                    btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("Buy");
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BuyMaxNum");
                    break;
                case 1:
                    btnOK.BackColor = SysColors.SellButtonBackColor;
                    btnOK.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
                    btnOK.FlatAppearance.MouseDownBackColor = SysColors.SellButtonBackColor;
                    lbPrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellPrice");
                    lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellNum");
                    btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("Sell");
                    lbMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("SellMaxNum");
                    break;
            }

        }


        //放弃
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only price and quantity are cleared, and the commodity code and name stay. Assigning
            // Value raises numPrice_ValueChanged when the value changes, which already focuses the
            // price box, and the explicit Focus covers the case where both were already 0.
            numPrice.Value = 0;
            numNum.Value = 0;
            numPrice.Focus();
        }

        //输出委托
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // The untrimmed code text is used for the lookup. Nothing is sent unless every check
            // in IsDataValidate passes; then the request is built from the same field texts and
            // handed to Order.
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text);
            if (IsDataValidate(commodityInfo))
            {
                OrderConditionVO orderCondition = GetOrderConditionInfo();
                Order(orderCondition);
            }
        }

        /// <summary>
        /// Runs when the price box gains focus. With a known code it shows the price band and tick
        /// in lbInfo and fits the box to the tick. Otherwise it reports an error in lbInfo and
        /// sends focus back to the code box, so the price cannot be worked on before a known code
        /// is entered.
        /// </summary>
        private void numPrice_Enter(object sender, EventArgs e)
        {
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text);
            if (commodityInfo != null)
            {
                SetStateInfo(string.Format("价格区间：{0}-{1},最小变动价位：{2}", commodityInfo.SpreadDownLmt, commodityInfo.SpreadUpLmt, commodityInfo.MinPriceMove), SysColors.ForeColor);
                // The arrow keys step the price by exactly one tick.
                numPrice.Increment = (decimal)commodityInfo.MinPriceMove;
                // The place count comes from GetPrecision of the tick as a float. SetDecimalPlace,
                // used when the code changes, derives it from the tick's text instead, and both
                // write the same property.
                numPrice.DecimalPlaces = DataGridViewCommon.GetPrecision((float)commodityInfo.MinPriceMove);
                // Selecting all text lets a typed price replace the old one instead of being
                // inserted into it.
                numPrice.Select(0, numPrice.Text.Length);
                numPrice.Focus();
            }
            else
            {
                SetStateInfo("商品信息为空", SysColors.ErrorColor);
                cboCommodityID.Focus();
            }
        }

        /// <summary>
        /// Runs when the quantity box gains focus and also from numPrice_Leave. It sets the spin
        /// step to the quantity step and rechecks the price. A failing price leaves its message in
        /// lbMaxNum, not lbInfo, and returns before any query. Only a valid price selects the
        /// quantity text and, unless the setting turns it off, queues the max-quantity query.
        /// </summary>
        private void numNum_Enter(object sender, EventArgs e)
        {
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text);

            if (commodityInfo != null)
            {
                numNum.Increment = (decimal)commodityInfo.MinQuantityMove;
                SetStateInfo(string.Format("最小变动数量：{0}", commodityInfo.MinQuantityMove), SysColors.ForeColor);

                double price = ConvertType.StrToDouble(numPrice.Text, 0);

                // This pre-check works in double, scaled by 100000. Convert.ToInt64 rounds to the
                // nearest integer, so a price stored as 12.3499999 still becomes 1235000. With
                // tick 0.05 (5000), 1235000 % 5000 = 0.
                if (price <= 0 || (Convert.ToInt64(price * 100000) % Convert.ToInt64((Decimal)commodityInfo.MinPriceMove * 100000)) != 0)
                {
                    lbMaxNum.ForeColor = Color.Red;
                    lbMaxNum.Text = "价格不符合要求";
                    return;
                }
                // The band test compares doubles directly and includes both ends, so a price equal
                // to SpreadUpLmt or SpreadDownLmt passes.
                if (price < commodityInfo.SpreadDownLmt || price > commodityInfo.SpreadUpLmt)
                {
                    lbMaxNum.ForeColor = Color.Red;
                    lbMaxNum.Text = "价格不在价格区间";
                    return;
                }
                numNum.Select(0, numNum.Text.Length);
                numNum.Focus();
                // When calculationBuyCount is 1, no max-quantity query is sent and the label shows
                // only the tip text.
                if (IssueSetInfo.calculationBuyCount == 1)
                {
                    lbMaxNum.ForeColor = Color.Red;
                    SetLbMaxNum();
                    return;
                }
                // The request built here carries whatever quantity the box holds at this moment,
                // and GetQty receives it on the worker thread.
                OrderConditionVO orderCondition = GetOrderConditionInfo();

                // The max-quantity query runs on a pool thread so the UI does not block. Its
                // answer comes back through SetNum.
                WaitCallback workItem = new WaitCallback(this.GetQty);
                ThreadPool.QueueUserWorkItem(workItem, orderCondition);
            }
            else
            {
                SetStateInfo("商品信息为空", SysColors.ErrorColor);
                cboCommodityID.Focus();
            }


        }

        /// <summary>
        /// Acts only when the trimmed text matches a commodity and FilterVisible() is false, so
        /// typing a partial code changes nothing. For a match it stores the tick, resets price and
        /// quantity for a new code, records the code in issueTrade and moves the name box to the
        /// matching entry.
        /// </summary>
        private void cboCommodityID_TextChanged(object sender, EventArgs e)
        {
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityID.Text.Trim());
            if (commodityInfo != null && cboCommodityID.FilterVisible() == false)
            {
                cboCommodityID.DroppedDown = false;

                // minPriceMove keeps the tick as text, and SetDecimalPlace reads it on the next
                // line.
                this.minPriceMove = commodityInfo.MinPriceMove.ToString();

                SetDecimalPlace(minPriceMove);

                // Price and quantity are reset only when the code differs from
                // issueTrade.curCommodityID. Re-entering the same code keeps what the user typed.
                if (String.IsNullOrEmpty(issueTrade.curCommodityID) || !(cboCommodityID.Text.Equals(issueTrade.curCommodityID)))
                {
                    // Text is written as well as Value, so each box shows 0 even if text was typed
                    // but not committed.
                    this.numPrice.Value = 0;
                    this.numPrice.Text = "0";
                    this.numNum.Value = 0;
                    this.numNum.Text = "0";
                }

                lbMaxNum.ForeColor = Color.Red;
                SetLbMaxNum();

                // curCommodityID is written only after the test above has compared it with the old
                // value. Writing it earlier would make every code look unchanged, and price and
                // quantity would never be reset.
                issueTrade.curCommodityID = cboCommodityID.Text;
                issueTrade.UpdateOrderCommodityID(1);
                // A typed code has no selected index, so the name is found by value, and with
                // duplicate names IndexOf takes the first. A picked code maps by index, which
                // holds only while both lists are filled pairwise as in AddCommodityData.
                if (cboCommodityID.SelectedIndex == -1)
                {
                    cboCommodityName.SelectedIndex = cboCommodityName.Items.IndexOf(commodityInfo.CommodityName);
                }
                else
                {
                    cboCommodityName.SelectedIndex = cboCommodityID.SelectedIndex;
                }
                // Changing the name box's index runs cboCommodityName_TextChanged, which focuses
                // the name box, and a price reset focuses numPrice. This call puts focus back on
                // the code box after both.
                cboCommodityID.Focus();
            }

        }

        /// <summary>
        /// Mirror of cboCommodityID_TextChanged for the name box, but it only moves the code box to
        /// the matching entry. Setting cboCommodityID.SelectedIndex changes the code text and so
        /// runs cboCommodityID_TextChanged, which does the tick, reset and max-quantity work.
        /// </summary>
        private void cboCommodityName_TextChanged(object sender, EventArgs e)
        {
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByName(cboCommodityName.Text.Trim());

            if (commodityInfo != null)
            {
                cboCommodityName.Focus();
                // A typed name has no selected index, so the code is found by value. A picked name
                // maps by index, which relies on the pairwise fill in AddCommodityData.
                if (cboCommodityName.SelectedIndex == -1)
                {
                    cboCommodityID.SelectedIndex = cboCommodityID.Items.IndexOf(commodityInfo.CommodityID);
                }
                else
                {
                    cboCommodityID.SelectedIndex = cboCommodityName.SelectedIndex;
                }
            }

        }



        /// <summary>
        /// 设置状态信息
        /// </summary>
        private void SetStateInfo(string info, Color foreColor)
        {
            // lbInfo is the panel's single status line, and each call replaces the previous text
            // and colour.
            lbInfo.ForeColor = foreColor;
            lbInfo.Text = info;
        }



        /// <summary>
        /// Arrow and Enter keys move focus in a fixed ring across the fields. Returning true stops
        /// the focused control from handling the key itself.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool isKeyDown = false;
            // The first focused control in this list picks the handler. Down and Enter walk code,
            // name, radioB, price, then quantity (or btnOK when numNum is disabled), then btnOK
            // and back to code; Up walks the reverse. Left and Right swap between btnOK and
            // btnReset. Keys a handler does not take, such as Enter on a button, go to
            // base.ProcessCmdKey.
            if (cboCommodityID.Focused)
            {
                isKeyDown = cboCommodityIDKeyDown(keyData);
            }
            else if (cboCommodityName.Focused)
            {
                isKeyDown = cboCommodityNameKeyDown1(keyData);
            }
            else if (radioB.Focused || radioS.Focused)
            {
                isKeyDown = radioBSKeyDown2(keyData);
            }
            else if (numPrice.Focused)
            {
                isKeyDown = numPriceKeyDown(keyData);
            }
            else if (numNum.Focused)
            {
                isKeyDown = numNumKeyDown(keyData);
            }
            else if (btnOK.Focused)
            {
                isKeyDown = btnOKKeyDown(keyData);
            }
            else if (btnReset.Focused)
            {
                isKeyDown = btnResetKeyDown(keyData);
            }
            if (isKeyDown)
            {
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Up wraps from the first field to btnOK, so the ring has no dead end at the top.
        /// </summary>
        private bool cboCommodityIDKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Up:
                    // While the filter list is open, the key is passed on so it moves within the
                    // list.
                    if (cboCommodityID.FilterVisible() == false)
                    {
                        btnOK.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                case Keys.Down:
                    if (cboCommodityID.FilterVisible() == false)
                    {
                        cboCommodityName.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                case Keys.Return:
                    if (cboCommodityID.FilterVisible() == false)
                    {
                        cboCommodityName.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        private bool cboCommodityNameKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Return:
                    if (cboCommodityName.FilterVisible() == false)
                    {
                        numPrice.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                case Keys.Up:
                    if (cboCommodityName.FilterVisible() == false)
                    {
                        cboCommodityID.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                case Keys.Down:
                    if (cboCommodityName.FilterVisible() == false)
                    {
                        numPrice.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        /// <summary>
        /// Enter and Down go from the name box to radioB and Up goes to the code box, each only
        /// while FilterVisible() is false.
        /// </summary>
        private bool cboCommodityNameKeyDown1(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Return:
                    if (cboCommodityName.FilterVisible() == false)
                    {
                        radioB.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                case Keys.Up:
                    if (cboCommodityName.FilterVisible() == false)
                    {
                        cboCommodityID.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                case Keys.Down:
                    if (cboCommodityName.FilterVisible() == false)
                    {
                        radioB.Focus();
                    }
                    else
                    {
                        skip = false;
                    }
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        /// <summary>
        /// Handles both radios. Enter and Down go to the price box and Up to the name box, and
        /// because these keys are consumed here, Up and Down never switch the checked radio.
        /// </summary>
        private bool radioBSKeyDown2(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Return:

                    numPrice.Focus();
                    break;
                case Keys.Up:
                    cboCommodityName.Focus();
                    break;
                case Keys.Down:
                    numPrice.Focus();
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        /// <summary>
        /// Up and Down are consumed here for focus moves, so they do not step the price, and
        /// stepping by Increment is left to the spin buttons. Enter and Down skip a disabled
        /// quantity box.
        /// </summary>
        private bool numPriceKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Return:
                case Keys.Down:
                    if (numNum.Enabled)
                    {
                        numNum.Focus();
                    }
                    else
                    {
                        btnOK.Focus();
                    }
                    break;
                case Keys.Up:
                    radioB.Focus();
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        /// <summary>
        /// Same rule for the quantity box: Up and Down move focus instead of stepping the value.
        /// </summary>
        private bool numNumKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Return:
                case Keys.Down:
                    btnOK.Focus();
                    break;
                case Keys.Up:
                    numPrice.Focus();
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        private bool numAssignPriceKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Return:
                case Keys.Down:
                    btnOK.Focus();
                    break;
                case Keys.Up:
                    numNum.Focus();
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }


        /// <summary>
        /// Up goes back to quantity, or to price when numNum is disabled, and Down wraps to the
        /// code box.
        /// </summary>
        private bool btnOKKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Up:
                    if (numNum.Enabled)
                    {
                        numNum.Focus();
                    }
                    else
                    {
                        numPrice.Focus();
                    }
                    break;
                case Keys.Down:
                    cboCommodityID.Focus();
                    break;
                case Keys.Left:
                case Keys.Right:
                    btnReset.Focus();
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }

        /// <summary>
        /// Only Left and Right are taken, both returning to btnOK. Up and Down fall through to the
        /// base handling.
        /// </summary>
        private bool btnResetKeyDown(Keys keyData)
        {
            Boolean skip = true;
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                    btnOK.Focus();
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }



        //中间切换的文本设置
        internal void SetTextLatoutWithSelectNode(string nodeName)
        {
            // The texts come from cboBuySell's current index through its change handler, whatever
            // nodeName holds.
            cboBuySell_SelectedIndexChanged(null, null);

        }

        internal void AddCommodityData(Dictionary<string, CommodityResultCollectionVO> commodityData)
        {
            // Null or empty data leaves the current lists and commodityInfoList untouched.
            if (commodityData == null || commodityData.Count == 0)
            {
                IssueMemoryData.GetInstance().IssueLogger.Warn("商品数据为空！");
                return;
            }

            // The dictionary is stored before the lists are rebuilt, and it replaces any previous
            // set.
            this.commodityInfoList = commodityData;

            // Both lists are cleared together so that the pairwise fill below starts from index 0
            // in each.
            cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();
            foreach (KeyValuePair<string, CommodityResultCollectionVO> o in commodityData)
            {
                // Codes and names are added together under the same filter, which keeps their
                // indexes aligned. commodityInfoList still holds every entry, including those not
                // listed.
                if (o.Value.CommodityStatus == 0)
                {
                    cboCommodityID.Items.Add(o.Key);
                    cboCommodityName.Items.Add(o.Value.CommodityName);
                }
            }
        }

        internal void UpdateComodityID()
        {
            // Runs only when a current code exists and the box shows a different one. Assigning
            // Text runs cboCommodityID_TextChanged, which then finds Text equal to curCommodityID
            // and so keeps price and quantity.
            if (!String.IsNullOrEmpty(issueTrade.curCommodityID) && issueTrade.curCommodityID != cboCommodityID.Text)
            {
                // The flag is set before Text, because assigning Text raises TextChanged
                // immediately.
                cboCommodityID.firstTextChange = true;
                cboCommodityID.Text = issueTrade.curCommodityID;
            }

        }

        internal void UpdateHQ(decimal up, decimal down, decimal buyone, decimal sellone)
        {
            return;
        }

        private void numNum_ValueChanged(object sender, EventArgs e)
        {
            // The cap is checked on the committed Value, so it catches typed, stepped and
            // code-assigned quantities alike, and the message box appears before the value is
            // reset.
            if (IssueSetInfo.useQtyLimit == 0 && numNum.Value > IssueSetInfo.qtyUpperLimit)
            {
                MyMessageBox.Show("您已启动数量限制，下单数量已超过数量上限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                // Setting 0 raises ValueChanged again. 0 is not above the cap, so the handler does
                // not loop.
                numNum.Value = 0;
                numNum.Focus();
            }
        }

        internal bool isFocused()
        {
            // Only the four input fields count. The radios and buttons are not checked.
            if (cboCommodityID.Focused || cboCommodityName.Focused || numNum.Focused || numPrice.Focused)
            {
                return true;
            }
            return false;
        }
        private void SetDecimalPlace(String price)
        {
            //设置价格小数点后的位数
            if (price.Contains("."))
            {
                // The number of price decimals follows the digits after the point in the tick
                // text. For example, "0.05" gives 2 and "1" gives 0.
                numPrice.DecimalPlaces = price.Split('.')[1].Length;
            }
            else
            {
                numPrice.DecimalPlaces = 0;
            }
        }

        private void numNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits, full-width digits U+FF10 to U+FF19 and backspace pass. Sign and
            // decimal point are rejected, so typed quantities are non-negative integers.
            // Full-width digits are passed through ChangeKeyChar.
            e.Handled = (e.KeyChar < 48 || e.KeyChar > 57) && ((e.KeyChar < 65296 || e.KeyChar > 65305) && e.KeyChar != '\b');
            // The full-width digit in e.KeyChar is replaced by whatever ChangeKeyChar returns, and
            // the box receives that character instead.
            if ((e.KeyChar >= 65296) && (e.KeyChar <= 65305))
            {
                e.KeyChar = ChangeKeyChar(e.KeyChar);
            }
        }
        /// <summary>
        /// Any value change, including the resets done in code, pulls focus to the price box. Code
        /// that resets the price and then wants focus elsewhere must set that focus after the
        /// reset.
        /// </summary>
        private void numPrice_ValueChanged(object sender, EventArgs e)
        {
            ((NumericUpDown)sender).Focus();
        }

        private void numPrice_Leave(object sender, EventArgs e)
        {
            // Leaving the price box re-runs the quantity-entry logic. The max quantity is
            // therefore requeried for the new price, and when the price passes, focus is moved to
            // numNum.
            numNum_Enter(null, null);
        }

        /// <summary>
        /// Both radio handlers ignore the Checked state. WinForms raises the unchecked sibling's
        /// event before the newly checked radio's event, so the last call matches the selection.
        /// </summary>
        private void radioO_CheckedChanged(object sender, EventArgs e)
        {
            SetBuySell(0);
        }

        private void radioL_CheckedChanged(object sender, EventArgs e)
        {
            SetBuySell(1);
        }



    }
}
