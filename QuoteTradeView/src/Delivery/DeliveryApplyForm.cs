/*
 * Shows one held position in a dialog and sends a delivery application for it. Before the form
 * loads, the caller sets the position properties: hold ID, direction, commodity name and ID, held
 * quantity. Load localises, colours and lays out the controls from the main form's layout map,
 * then fills the value labels. For sell positions it also loads the grid columns from an ini file
 * and starts an asynchronous receipt query. Query and application results both come back on worker
 * threads and are marshalled to the UI thread through the main form's synchronization context. A
 * successful application sets IsButtonOkOrCancel and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using CydeMex;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Handle;
using QuoteService.Service;
using QuoteService.VO;
using QuoteTradeView.Library;
using QuoteTradeView.VO;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace QuoteTradeView.Delivery
{
    /// <summary>
    /// Layout depends on the MainForm passed in. The hold, direction, commodity and quantity
    /// properties must be assigned before the form is shown, because Load reads them once.
    /// </summary>
    public class DeliveryApplyForm : MyForm
    {
        #region 变量申明
        /// <summary>
        /// Owns timer1, so disposing the form also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panDeliveryApply;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnClose;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnApply;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvDeliveryBill;
        private System.Windows.Forms.Label labDeliveryQtyValue;
        private System.Windows.Forms.Label labBuySellValue;
        private System.Windows.Forms.Label labBuySell;
        private System.Windows.Forms.Label labCommodityNameValue;
        private System.Windows.Forms.Label labCommodityName;
        private System.Windows.Forms.Label labDeliveryQty;
        private System.Windows.Forms.Label labHoldIDValue;
        private System.Windows.Forms.Label labHoldID;
        private System.Windows.Forms.Label labDeliveryApply;
        private System.Windows.Forms.Label labAlreadySelectCountValue;
        private System.Windows.Forms.Label labAlreadySelectCount;
        private System.Windows.Forms.Label labAlreadySelectBillValue;
        private System.Windows.Forms.Label labAlreadySelectBill;
        /// <summary>
        /// Created invisible. When clicked, it reloads the layout file and re-applies it.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Created invisible. When clicked, it starts or stops timer1.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Fires every 300 ms while enabled and re-applies the layout on each tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labUnit;
        private System.Windows.Forms.Label labHoldCountValue;
        private System.Windows.Forms.Label labHoldCount;
        private System.Windows.Forms.Label labUnitValue;

        //主窗体
        private MainForm mainForm;
        //确定按钮位置
        private Point pointApply;
        //关闭按钮位置
        private Point pointClose;

        /// <summary>
        /// The main form must not be null. SetControl reads its ControlsRectangle during Load, and
        /// both callbacks use its synchronizationContest.
        /// </summary>
        public DeliveryApplyForm(MainForm mainForm)
        {
            InitializeComponent();
            // Stored after InitializeComponent because nothing in the designer code uses it. It is
            // first needed in Load.
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 销毁窗体
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent, so this is false only if construction
            // failed before that point.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the controls with fixed designer positions and texts. Load then overwrites the
        /// texts, colours, fonts and, where the layout map has entries, the positions and sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panDeliveryApply = new System.Windows.Forms.Panel();
            this.labHoldCountValue = new System.Windows.Forms.Label();
            this.labHoldCount = new System.Windows.Forms.Label();
            this.labUnitValue = new System.Windows.Forms.Label();
            this.labUnit = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labAlreadySelectCountValue = new System.Windows.Forms.Label();
            this.labAlreadySelectCount = new System.Windows.Forms.Label();
            this.labAlreadySelectBillValue = new System.Windows.Forms.Label();
            this.labAlreadySelectBill = new System.Windows.Forms.Label();
            this.dgvDeliveryBill = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.labDeliveryQtyValue = new System.Windows.Forms.Label();
            this.labBuySellValue = new System.Windows.Forms.Label();
            this.labBuySell = new System.Windows.Forms.Label();
            this.labCommodityNameValue = new System.Windows.Forms.Label();
            this.labCommodityName = new System.Windows.Forms.Label();
            this.labDeliveryQty = new System.Windows.Forms.Label();
            this.labHoldIDValue = new System.Windows.Forms.Label();
            this.labHoldID = new System.Windows.Forms.Label();
            this.labDeliveryApply = new System.Windows.Forms.Label();
            this.btnApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnClose = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panDeliveryApply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryBill)).BeginInit();
            this.SuspendLayout();
            // 
            // panDeliveryApply
            // 
            this.panDeliveryApply.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDeliveryApply.Controls.Add(this.labHoldCountValue);
            this.panDeliveryApply.Controls.Add(this.labHoldCount);
            this.panDeliveryApply.Controls.Add(this.labUnitValue);
            this.panDeliveryApply.Controls.Add(this.labUnit);
            this.panDeliveryApply.Controls.Add(this.button2);
            this.panDeliveryApply.Controls.Add(this.button1);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectCountValue);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectCount);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectBillValue);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectBill);
            this.panDeliveryApply.Controls.Add(this.labDeliveryQtyValue);
            this.panDeliveryApply.Controls.Add(this.labBuySellValue);
            this.panDeliveryApply.Controls.Add(this.labBuySell);
            this.panDeliveryApply.Controls.Add(this.labCommodityNameValue);
            this.panDeliveryApply.Controls.Add(this.labCommodityName);
            this.panDeliveryApply.Controls.Add(this.labDeliveryQty);
            this.panDeliveryApply.Controls.Add(this.labHoldIDValue);
            this.panDeliveryApply.Controls.Add(this.labHoldID);
            this.panDeliveryApply.Controls.Add(this.labDeliveryApply);
            this.panDeliveryApply.Controls.Add(this.dgvDeliveryBill);
            this.panDeliveryApply.Controls.Add(this.btnApply);
            this.panDeliveryApply.Controls.Add(this.btnClose);
            this.panDeliveryApply.Location = new System.Drawing.Point(0, 28);
            this.panDeliveryApply.Name = "panDeliveryApply";
            this.panDeliveryApply.Size = new System.Drawing.Size(400, 471);
            this.panDeliveryApply.TabIndex = 10;
            // 
            // labHoldCountValue
            // 
            this.labHoldCountValue.AutoSize = true;
            this.labHoldCountValue.Location = new System.Drawing.Point(300, 106);
            this.labHoldCountValue.Name = "labHoldCountValue";
            this.labHoldCountValue.Size = new System.Drawing.Size(11, 12);
            this.labHoldCountValue.TabIndex = 155;
            this.labHoldCountValue.Text = "0";
            // 
            // labHoldCount
            // 
            this.labHoldCount.AutoSize = true;
            this.labHoldCount.Location = new System.Drawing.Point(212, 106);
            this.labHoldCount.Name = "labHoldCount";
            this.labHoldCount.Size = new System.Drawing.Size(65, 12);
            this.labHoldCount.TabIndex = 154;
            this.labHoldCount.Text = "持仓数量：";
            // 
            // labUnitValue
            // 
            this.labUnitValue.AutoSize = true;
            this.labUnitValue.Location = new System.Drawing.Point(98, 165);
            this.labUnitValue.Name = "labUnitValue";
            this.labUnitValue.Size = new System.Drawing.Size(11, 12);
            this.labUnitValue.TabIndex = 153;
            this.labUnitValue.Text = "0";
            // 
            // labUnit
            // 
            this.labUnit.AutoSize = true;
            this.labUnit.Location = new System.Drawing.Point(31, 165);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(65, 12);
            this.labUnit.TabIndex = 152;
            this.labUnit.Text = "交易单位：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(267, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 149;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(172, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 148;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labAlreadySelectCountValue
            // 
            this.labAlreadySelectCountValue.AutoSize = true;
            this.labAlreadySelectCountValue.Location = new System.Drawing.Point(300, 139);
            this.labAlreadySelectCountValue.Name = "labAlreadySelectCountValue";
            this.labAlreadySelectCountValue.Size = new System.Drawing.Size(11, 12);
            this.labAlreadySelectCountValue.TabIndex = 147;
            this.labAlreadySelectCountValue.Text = "0";
            // 
            // labAlreadySelectCount
            // 
            this.labAlreadySelectCount.AutoSize = true;
            this.labAlreadySelectCount.Location = new System.Drawing.Point(211, 140);
            this.labAlreadySelectCount.Name = "labAlreadySelectCount";
            this.labAlreadySelectCount.Size = new System.Drawing.Size(65, 12);
            this.labAlreadySelectCount.TabIndex = 146;
            this.labAlreadySelectCount.Text = "已选数量：";
            // 
            // labAlreadySelectBillValue
            // 
            this.labAlreadySelectBillValue.AutoSize = true;
            this.labAlreadySelectBillValue.Location = new System.Drawing.Point(103, 137);
            this.labAlreadySelectBillValue.Name = "labAlreadySelectBillValue";
            this.labAlreadySelectBillValue.Size = new System.Drawing.Size(11, 12);
            this.labAlreadySelectBillValue.TabIndex = 145;
            this.labAlreadySelectBillValue.Text = "0";
            // 
            // labAlreadySelectBill
            // 
            this.labAlreadySelectBill.AutoSize = true;
            this.labAlreadySelectBill.Location = new System.Drawing.Point(28, 137);
            this.labAlreadySelectBill.Name = "labAlreadySelectBill";
            this.labAlreadySelectBill.Size = new System.Drawing.Size(65, 12);
            this.labAlreadySelectBill.TabIndex = 144;
            this.labAlreadySelectBill.Text = "已选仓单：";
            // 
            // dgvDeliveryBill
            // 
            this.dgvDeliveryBill.AllowUserToAddRows = false;
            this.dgvDeliveryBill.AllowUserToDeleteRows = false;
            this.dgvDeliveryBill.AllowUserToOrderColumns = true;
            this.dgvDeliveryBill.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDeliveryBill.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDeliveryBill.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDeliveryBill.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDeliveryBill.ColumnBorderColor = System.Drawing.Color.White;
            this.dgvDeliveryBill.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeliveryBill.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDeliveryBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeliveryBill.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDeliveryBill.EnableHeadersVisualStyles = false;
            this.dgvDeliveryBill.IsScrollHVisible = true;
            this.dgvDeliveryBill.Location = new System.Drawing.Point(12, 201);
            this.dgvDeliveryBill.MultiSelect = false;
            this.dgvDeliveryBill.Name = "dgvDeliveryBill";
            this.dgvDeliveryBill.ReadOnly = true;
            this.dgvDeliveryBill.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDeliveryBill.RowHeadersVisible = false;
            this.dgvDeliveryBill.RowHeadersWidth = 23;
            this.dgvDeliveryBill.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDeliveryBill.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDeliveryBill.RowTemplate.Height = 23;
            this.dgvDeliveryBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeliveryBill.Size = new System.Drawing.Size(376, 198);
            this.dgvDeliveryBill.TabIndex = 98;
            this.dgvDeliveryBill.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryBill_CellMouseDown);
            this.dgvDeliveryBill.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryBill_CellMouseUp);
            // 
            // labDeliveryQtyValue
            // 
            this.labDeliveryQtyValue.AutoSize = true;
            this.labDeliveryQtyValue.Location = new System.Drawing.Point(301, 165);
            this.labDeliveryQtyValue.Name = "labDeliveryQtyValue";
            this.labDeliveryQtyValue.Size = new System.Drawing.Size(11, 12);
            this.labDeliveryQtyValue.TabIndex = 143;
            this.labDeliveryQtyValue.Text = "0";
            // 
            // labBuySellValue
            // 
            this.labBuySellValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labBuySellValue.AutoSize = true;
            this.labBuySellValue.Location = new System.Drawing.Point(97, 106);
            this.labBuySellValue.Name = "labBuySellValue";
            this.labBuySellValue.Size = new System.Drawing.Size(29, 12);
            this.labBuySellValue.TabIndex = 142;
            this.labBuySellValue.Text = "买入";
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Location = new System.Drawing.Point(28, 106);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(47, 12);
            this.labBuySell.TabIndex = 141;
            this.labBuySell.Text = "买/卖：";
            // 
            // labCommodityNameValue
            // 
            this.labCommodityNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labCommodityNameValue.AutoSize = true;
            this.labCommodityNameValue.Location = new System.Drawing.Point(313, 68);
            this.labCommodityNameValue.Name = "labCommodityNameValue";
            this.labCommodityNameValue.Size = new System.Drawing.Size(29, 12);
            this.labCommodityNameValue.TabIndex = 140;
            this.labCommodityNameValue.Text = "商品";
            // 
            // labCommodityName
            // 
            this.labCommodityName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labCommodityName.AutoSize = true;
            this.labCommodityName.Location = new System.Drawing.Point(212, 68);
            this.labCommodityName.Name = "labCommodityName";
            this.labCommodityName.Size = new System.Drawing.Size(65, 12);
            this.labCommodityName.TabIndex = 139;
            this.labCommodityName.Text = "商品名称：";
            // 
            // labDeliveryQty
            // 
            this.labDeliveryQty.AutoSize = true;
            this.labDeliveryQty.Location = new System.Drawing.Point(212, 165);
            this.labDeliveryQty.Name = "labDeliveryQty";
            this.labDeliveryQty.Size = new System.Drawing.Size(65, 12);
            this.labDeliveryQty.TabIndex = 138;
            this.labDeliveryQty.Text = "交收数量：";
            // 
            // labHoldIDValue
            // 
            this.labHoldIDValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labHoldIDValue.Location = new System.Drawing.Point(103, 67);
            this.labHoldIDValue.Name = "labHoldIDValue";
            this.labHoldIDValue.Size = new System.Drawing.Size(56, 0);
            this.labHoldIDValue.TabIndex = 137;
            this.labHoldIDValue.Text = "172";
            // 
            // labHoldID
            // 
            this.labHoldID.AutoSize = true;
            this.labHoldID.Location = new System.Drawing.Point(28, 67);
            this.labHoldID.Name = "labHoldID";
            this.labHoldID.Size = new System.Drawing.Size(65, 12);
            this.labHoldID.TabIndex = 136;
            this.labHoldID.Text = "持仓单号：";
            // 
            // labDeliveryApply
            // 
            this.labDeliveryApply.AutoSize = true;
            this.labDeliveryApply.Location = new System.Drawing.Point(62, 31);
            this.labDeliveryApply.Name = "labDeliveryApply";
            this.labDeliveryApply.Size = new System.Drawing.Size(53, 12);
            this.labDeliveryApply.TabIndex = 135;
            this.labDeliveryApply.Text = "交收信息";
            // 
            // btnApply
            // 
            this.btnApply.Angle = 0;
            this.btnApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnApply.BrushColorTop = System.Drawing.Color.Blue;
            this.btnApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnApply.FilletRadius = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.IsSpecialBackColor = false;
            this.btnApply.Location = new System.Drawing.Point(64, 405);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.Style = OwnDrawControl.ControlStyleEnum.Orange;
            this.btnApply.TabIndex = 94;
            this.btnApply.Text = "确定";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Angle = 0;
            this.btnClose.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnClose.BrushColorTop = System.Drawing.Color.Blue;
            this.btnClose.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FilletRadius = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.IsSpecialBackColor = false;
            this.btnClose.Location = new System.Drawing.Point(201, 405);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = OwnDrawControl.ControlStyleEnum.Orange;
            this.btnClose.TabIndex = 95;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DeliveryApplyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderSize = 2;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.panDeliveryApply);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryApplyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeliveryApply";
            this.Load += new System.EventHandler(this.DeliveryApply_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeliveryApplyForm_KeyDown);
            this.Controls.SetChildIndex(this.panDeliveryApply, 0);
            this.panDeliveryApply.ResumeLayout(false);
            this.panDeliveryApply.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryBill)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays false unless DeliveryApplyResult receives a success code. Esc sets it back to
        /// false, and the close button leaves it unchanged.
        /// </summary>
        private bool isButtonOKOrCancel;

        //交收申请查询
        private DeliveryBillQueryService deliveryBillQueryService = new DeliveryBillQueryService();
        //交收申请ini文件对象
        private IniFile deliveryBillIniFile = null;
        //交收申请列信息
        private Dictionary<string, ColItemInfoVO> dictDeliveryBillColumnInfo = new Dictionary<string, ColItemInfoVO>();
        //交收申请DataSet
        private DataSet deliveryBillDataSet = null;
        //交收申请实体
        private DeliveryApplyService deliveryApplyService = new DeliveryApplyService();
        /// <summary>
        /// Holds the checked receipt IDs joined by ";", built by GetBillInfo. For buy positions it
        /// is never filled and is sent empty.
        /// </summary>
        private string strBillID = string.Empty;

        #endregion
        #region 属性
        /// <summary>
        /// 持仓ID
        /// </summary>
        private long holdID;
        /// <summary>
        /// 买卖方向
        /// </summary>
        private long buySell;
        /// <summary>
        /// 商品名称
        /// </summary>
        private string commodityName;
        /// <summary>
        /// 持仓数量
        /// </summary>
        private long holdQty;
        /// <summary>
        /// 商品ID
        /// </summary>
        private string commodityID;
        /// <summary>
        /// 交易单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 持仓ID
        /// </summary>
        public long HoldID
        {
            get { return holdID; }
            set { holdID = value; }
        }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public long BuySell
        {
            // Load acts only on 1 (buy) and 2 (sell). Any other value keeps the full-size layout
            // and never queries receipts.
            get { return buySell; }
            set { buySell = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }
        /// <summary>
        /// 持仓数量
        /// </summary>
        public long HoldQty
        {
            // Used three ways: shown in labHoldCountValue, multiplied by the trading unit for the
            // delivery quantity, and sent (via that label) with the query and the application.
            get { return holdQty; }
            set { holdQty = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            // Key into the commodity collection for the trading unit, and the commodity filter of
            // the receipt query.
            get { return commodityID; }
            set { commodityID = value; }
        }
        /// <summary>
        /// 交易单位
        /// </summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 判断是否点击OK或Cancel按钮
        /// </summary>
        public bool IsButtonOkOrCancel
        {
            // Read by whoever opened the dialog, once it closes, to tell a completed application
            // from a cancel.
            get { return isButtonOKOrCancel; }
            set { isButtonOKOrCancel = value; }
        }

        #endregion
        /// <summary>
        /// 交收申请Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryApply_Load(object sender, EventArgs e)
        {
            // Styles the grid before InitDeliveryBillColumnInfo adds columns on the sell path.
            DataGridViewHandle.SetDgvStyle(dgvDeliveryBill);
            SetControlText();
            SetColor();
            SetFont();
            // Resets the form to its scaled base size and applies the layout map. It must run
            // before the two button positions are captured.
            SetLocation();
            // The button positions are captured after SetLocation has applied any configured
            // layout. The Y value is taken from btnClose for both buttons, so they share one row.
            pointApply = new Point(btnApply.Location.X, btnClose.Location.Y);
            pointClose = new Point(btnClose.Location.X, btnClose.Location.Y);
            // Fills the value labels from the properties. The sell branch below and the later
            // requests read some of these labels back.
            SetLabTex();


            // Buy positions (BuySell 1) have no receipts to pick. The grid and the selection and
            // quantity labels are hidden, and the form and panel shrink by the same scaled 300
            // pixels. The buttons are then pinned 80 pixels above the new bottom edge (they sit in the
            // panel, so the panel's top is taken off).
            if (BuySell == 1)
            {
                dgvDeliveryBill.Visible = false;
                labAlreadySelectBill.Visible = false;
                labAlreadySelectBillValue.Visible = false;
                labAlreadySelectCount.Visible = false;
                labAlreadySelectCountValue.Visible = false;
                labUnit.Visible = false;
                labUnitValue.Visible = false;
                labDeliveryQty.Visible = false;
                labDeliveryQtyValue.Visible = false;
                this.Height -= ControlLayout.ResizelHeight(AutoScaleHeight(300));
                panDeliveryApply.Height = panDeliveryApply.Height - ControlLayout.ResizelHeight(AutoScaleHeight(300));
                // The original X positions are kept while Y moves, so the horizontal button
                // placement from the configuration survives the shrink.
                btnApply.Location = new Point(pointApply.X, this.Height - AutoScaleHeight(80) - panDeliveryApply.Top);
                btnClose.Location = new Point(pointClose.X, this.Height - AutoScaleHeight(80) - panDeliveryApply.Top);
            }
            // A separate if, not an else. Only value 2 reaches the unit lookup and the receipt
            // query.
            if (BuySell == 2)
            {
                // The collection handle returns an untyped value, which is cast to the
                // commodity-ID-keyed dictionary.
                Dictionary<string, CommodityCollectionVO> dictCommodityCollectionVO
                    = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                //获取交易单位
                if (dictCommodityCollectionVO != null && dictCommodityCollectionVO.ContainsKey(commodityID))
                {
                    // The unit label is set only when the commodity is found. Otherwise it keeps
                    // its designer text.
                    labUnitValue.Text = dictCommodityCollectionVO[commodityID].Unit.ToString();
                }
                //填充交收数量
                labDeliveryQtyValue.Text = (HoldQty * dictCommodityCollectionVO[commodityID].Unit).ToString();
                //初始化仓单列信息
                InitDeliveryBillColumnInfo();
                //查询仓单
                QueyDeliveryBill();
            }
        }

        /// <summary>
        /// 设置所有控件的字体
        /// </summary>
        private void SetFont()
        {
            // Only the panel's direct children receive the font. The form's own title bar text is
            // not affected.
            foreach (Control control in panDeliveryApply.Controls)
            {
                // Every direct child gets the same font object, including the grid and both
                // buttons.
                control.Font = QuoteFont.SixTeenFont;
            }
        }

        #region 加载交收任务窗体配置文件

        /// <summary>
        /// 加载交收任务配置文件
        /// </summary>
        /// <param name="control"></param>
        private void SetControl(Control control)
        {
            // A control keeps its designer position and size unless the main form's layout map has
            // a "DeliveryApply" entry keyed by that control's Name.
            if (mainForm.ControlsRectangle.ContainsKey("DeliveryApply") && mainForm.ControlsRectangle["DeliveryApply"].ContainsKey(control.Name))
            {
                // The map stores plain pixel rectangles. Unlike the form size in SetLocation, they
                // are applied without AutoScale or ControlLayout adjustment.
                control.Location = new Point(mainForm.ControlsRectangle["DeliveryApply"][control.Name].X, mainForm.ControlsRectangle["DeliveryApply"][control.Name].Y);
                control.Size = new Size(mainForm.ControlsRectangle["DeliveryApply"][control.Name].Width, mainForm.ControlsRectangle["DeliveryApply"][control.Name].Height);
            }
        }

        /// <summary>
        /// 设置窗体大小及位置
        /// </summary>
        private void SetLocation()
        {
            // The form size is reset first and then each control is moved, so re-running this
            // method (button2) reapplies the whole layout from the map.
            this.Width = ControlLayout.ResizeWidth(AutoScaleWidth(468));
            // Overrides the designer's 400 by 500 client size with a scaled 468 by 549 outer size.
            this.Height = ControlLayout.ResizelHeight(AutoScaleHeight(549));

            // The panel is placed first. Its children's coordinates in the map are relative to the
            // panel.
            SetControl(panDeliveryApply);

            // Only the panel's direct children are looked up. Controls nested deeper keep their
            // designer layout.
            foreach (Control control in panDeliveryApply.Controls)
            {
                SetControl(control);
            }
        }

        #endregion

        /// <summary>
        /// 初始化交收申请DataTable的列
        /// </summary>
        public void InitDeliveryBillColumnInfo()
        {
            // Built from the application base directory, so the ini is found regardless of the
            // current working directory.
            deliveryBillIniFile = new IniFile((AppDomain.CurrentDomain.BaseDirectory + @"QuoteModule/Config/QuoteItems/")
                                                   + "DeliveryBill.ini");

            // Every key in the DeliveryBill section becomes one column. Its value describes the
            // column's display settings and data type.
            Dictionary<string, string> dictKeyValJy = deliveryBillIniFile.GetAllKeyValue("DeliveryBill");

            //保存仓单的列信息
            dictDeliveryBillColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dictKeyValJy);

            // Grid columns and the DataTable built later come from this same dictionary, so both
            // carry the same keys.
            DataGridViewHandle.InitDataGridViewColumn(dgvDeliveryBill, dictDeliveryBillColumnInfo);
        }

        /// <summary>
        /// 给label赋值
        /// </summary>
        private void SetLabTex()
        {
            labHoldIDValue.Text = HoldID.ToString();
            // The resource key is built from the direction number. For example, BuySell 2 looks up
            // "BUYSELL2".
            labBuySellValue.Text = ReaderResourceObject.GetResourceString("BUYSELL" + BuySell);
            labCommodityNameValue.Text = CommodityName;
            labHoldCountValue.Text = HoldQty.ToString();
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        private void SetControlText()
        {
            // The same icon is passed to every MyMessageBox this form shows.
            Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            labDeliveryApply.Text = ReaderResourceObject.GetResourceString("labDeliveryApply");
            labCommodityName.Text = ReaderResourceObject.GetResourceString("labCommodityName");
            labBuySell.Text = ReaderResourceObject.GetResourceString("labBuySellDirection");
            labHoldID.Text = ReaderResourceObject.GetResourceString("labHoldID");
            labDeliveryQty.Text = ReaderResourceObject.GetResourceString("labDeliveryQty");
            labAlreadySelectBill.Text = ReaderResourceObject.GetResourceString("labAlreadySelectBill");
            labAlreadySelectCount.Text = ReaderResourceObject.GetResourceString("labAlreadySelectCount");
            btnApply.Text = ReaderResourceObject.GetResourceString("MakeSure");
            // The close button is labelled from the "CANCEL" resource. It only closes the form and
            // sends nothing.
            btnClose.Text = ReaderResourceObject.GetResourceString("CANCEL");
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.ShowDialogTopColor;
            this.ForeColor = SysColors.ForeColor;
            TitleFontColor = SysColors.FormTopForColor;

            panDeliveryApply.BackColor = SysColors.ShowDialogContentColor;

            dgvDeliveryBill.BackgroundColor = SysColors.BackColor;

            // Hover and pressed states share one colour, so the confirm button shows no separate
            // pressed shade. The close button below does the same.
            btnApply.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnApply.FlatAppearance.MouseDownBackColor = SysColors.SureButtonMouseMoveColor;
            btnApply.BackColor = SysColors.SureButtonBackColor;
            btnApply.ForeColor = SysColors.ButtonForeColor;

            btnClose.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            btnClose.FlatAppearance.MouseDownBackColor = SysColors.CancelButtonMouseMoveColor;
            btnClose.BackColor = SysColors.CancelButtonBackColor;
            btnClose.ForeColor = SysColors.ButtonForeColor;
        }

        #region 交收申请仓单查询
        /// <summary>
        /// 请求仓单查询
        /// </summary>
        private void QueyDeliveryBill()
        {
            // Runs on the service's thread, not the UI thread, which is why it only forwards to
            // the synchronization context.
            WaitCallback callBack = new WaitCallback(DeliveryBillCallBack);
            DeliveryBillQueryConditionVO deliveryBillQuery = new DeliveryBillQueryConditionVO();
            deliveryBillQuery.CommodityID = CommodityID;
            // The query's quantity is parsed back from the label that SetLabTex filled with
            // HoldQty, so SetLabTex must run before this in Load.
            deliveryBillQuery.DeliveryQty = ConvertType.StrToLong(labHoldCountValue.Text.Trim());
            // The field starts non-null from its initializer. This guard recreates it only if it
            // has been cleared.
            if (null == deliveryBillQueryService)
            {
                deliveryBillQueryService = new DeliveryBillQueryService();
            }
            try
            {
                // Only exceptions thrown while starting the request are caught here. Results and
                // later failures arrive through the callback.
                deliveryBillQueryService.QueryDeliveryBillByAsync(deliveryBillQuery, callBack);
            }
            catch (Exception exception)
            {
                // The failure is only logged. The user sees no message and the grid stays empty,
                // so clicking confirm then reports empty receipts.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询仓单出错，错误原因为：" + exception.Message);
            }
        }

        /// <summary>
        /// 交收申请之仓单查询回调函数
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryBillCallBack(object o)
        {
            // DeliveryBillResult touches controls, so it must run on the UI thread.
            SendOrPostCallback call = DeliveryBillResult;
            // The service calls back on a worker thread. Send marshals the result onto the main
            // form's UI thread and blocks the worker until the grid has been bound.
            mainForm.synchronizationContest.Send(call, o);
        }

        /// <summary>
        /// 交收申请之仓单查询
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryBillResult(object o)
        {
            try
            {
                // A null or wrongly typed result throws here. The catch below logs it and leaves
                // the grid unbound.
                List<DeliveryBillCollectionVO> deliveryBillList = (List<DeliveryBillCollectionVO>)o;
                // Returns null if building the table failed. That case is checked before binding.
                deliveryBillDataSet = GetDeliveryBill(deliveryBillList);
                if (deliveryBillDataSet != null)
                {
                    // The table name must match the one created in GetDeliveryBill, otherwise the
                    // DataView is built over a missing table.
                    DataView tDataView = new DataView(deliveryBillDataSet.Tables["DeliveryBillTable"]);
                    // CellMouseUp reads DataSource back as a DataView, so the binding must stay a
                    // DataView for the selection totals to update.
                    dgvDeliveryBill.DataSource = tDataView;
                }
            }
            catch (Exception exception)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充仓单查询datagridview出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 整理仓单明细DataTable结构
        /// </summary>
        /// <param name="deliveryBillList"></param>
        /// <returns></returns>
        private DataSet GetDeliveryBill(List<DeliveryBillCollectionVO> deliveryBillList)
        {
            DataSet dsDeliveryBill = new DataSet();
            // A fresh table on every call, so a repeated query replaces the rows rather than
            // adding to them.
            DataTable dtDeliveryBill = new DataTable("DeliveryBillTable");

            try
            {
                // The columns come from the DeliveryBill section of the ini file, in its order.
                // Only the BillID and BillQty columns are filled from the response, and any other
                // configured column stays DBNull.
                foreach (KeyValuePair<string, ColItemInfoVO> keyPair in dictDeliveryBillColumnInfo)
                {
                    // Maps the configured data type text to a .NET column type. Assigning a
                    // response value that cannot convert to it throws and ends in the catch below.
                    Type type = DataGridViewHandle.GetColumnType(keyPair.Value.DataType);

                    DataColumn dc = new DataColumn(keyPair.Key, type);

                    dtDeliveryBill.Columns.Add(dc);
                }

                dsDeliveryBill.Tables.Add(dtDeliveryBill);

                // An empty list yields a table with columns and no rows. btnApply_Click then stops
                // with the empty-receipts message.
                for (int i = 0; i < deliveryBillList.Count; i++)
                {
                    DeliveryBillCollectionVO deliveryBillCollectionVO = deliveryBillList[i];
                    DataRow dr = dtDeliveryBill.NewRow();
                    if (dtDeliveryBill.Columns.Contains("BillID"))
                    {
                        dr["BillID"] = deliveryBillCollectionVO.BillID;
                    }
                    if (dtDeliveryBill.Columns.Contains("BillQty"))
                    {
                        dr["BillQty"] = deliveryBillCollectionVO.BillQty;
                    }

                    // Rows keep the order of the response list.
                    dtDeliveryBill.Rows.Add(dr);
                }
                return dsDeliveryBill;

            }
            catch (Exception exception)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("整理仓单DataSet出错：" + exception.Message);
                // On failure the caller receives null and skips binding, so the grid keeps
                // whatever it showed before.
                return null;
            }
        }
        #endregion 交收申请仓单查询

        #region 交收申请
        /// <summary>
        /// 交收申请
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Receipt checks apply only to sell positions (BuySell 2). Buy positions go straight
            // to confirmation with no receipts selected.
            if (BuySell == 2)
            {
                // Stops early when the query returned no receipts or has not returned yet, so the
                // selection loops below never run on an empty grid.
                if (dgvDeliveryBill.Rows.Count == 0)
                {
                    // Shown with the Stop icon, and the form stays open so the user can close it.
                    MyMessageBox.Show("仓单信息为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop, Icon);
                    return;
                }

                bool isSelect = false;
                // Column 0 is read as a bool, so the first configured column must be the checkbox
                // column.
                for (int i = 0; i < dgvDeliveryBill.Rows.Count; i++)
                {
                    // Reads EditedFormattedValue rather than Value so that a checkbox the user has
                    // just clicked counts even before its edit is committed.
                    if ((bool)dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
                    {
                        isSelect = true;
                        break;
                    }
                }
                if (!isSelect)
                {
                    MyMessageBox.Show("请选择仓单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop, Icon);
                    return;
                }

                // GetBillInfo also fills strBillID, which DeliveryApply reads. Because of that,
                // this call must stay before the confirmation prompt.
                if (!GetBillInfo())
                {
                    MyMessageBox.Show("请确定选中仓单数量与交收数量一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop, Icon);
                    return;
                }
            }
            // Cancel leaves the form open with nothing sent, and the user can change the selection
            // and try again.
            if (MyMessageBox.Show("您确定交收申请吗", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, Icon) == DialogResult.OK)
            {
                // Asynchronous. The form stays open until DeliveryApplyResult handles the
                // response.
                DeliveryApply();
            }
        }

        /// <summary>
        /// Recomputes both selection labels from scratch after each left-click on the checkbox
        /// column. Header clicks (row -1) and other buttons are ignored.
        /// </summary>
        private void dgvDeliveryBill_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            //如果单击的是第一列或者说该单元格的行索引为正
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Left)
            {
                DataView dv = dgvDeliveryBill.DataSource as DataView;
                // Nothing is bound until the asynchronous receipt query returns, so clicks before
                // then are ignored.
                if (dv == null || dv.Count == 0)
                {
                    return;
                }
                // Start at zero on every click, so unchecking a receipt lowers the totals
                // correctly.
                int billCount = 0;
                double countDouble = 0;

                for (int i = 0; i < dv.Count; i++)
                {
                    // This loop counts by the DataView's row count but indexes the grid's Rows, so
                    // it relies on the two staying the same length.
                    if ((bool)dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
                    {
                        billCount++;
                        // The running total is kept as a double because BillQty is parsed from the
                        // cell text. It is shown as "already selected quantity" so the user can
                        // match it against the delivery quantity before confirming.
                        countDouble += ConvertType.StrToDouble(dgvDeliveryBill.Rows[i].Cells["BillQty"].Value.ToString());
                    }
                }
                // For example, checking receipts of 20 and 10 shows 2 receipts and a quantity of
                // 30.
                labAlreadySelectBillValue.Text = billCount.ToString();
                labAlreadySelectCountValue.Text = countDouble.ToString();
            }

        }

        /// <summary>
        /// Wired in the designer, so removing this method also means removing that subscription.
        /// </summary>
        private void dgvDeliveryBill_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        /// <summary>
        /// 获取申请单编号
        /// </summary>
        private bool GetBillInfo()
        {
            // Returns whether the checked receipts total the delivery quantity. It also rebuilds
            // strBillID as a side effect.
            bool bContinue = true;
            // Cleared first so IDs from an earlier confirm attempt are not carried over.
            strBillID = string.Empty;
            double billCountDouble = 0;
            for (int i = 0; i < dgvDeliveryBill.Rows.Count; i++)
            {
                if ((bool)dgvDeliveryBill.Rows[i].Cells[0].EditedFormattedValue)
                {
                    // Each checked row appends its BillID plus a ";" separator, so two receipts A
                    // and B build "A;B;" before the trailing separator is trimmed.
                    strBillID = strBillID + dgvDeliveryBill.Rows[i].Cells["BillID"].Value.ToString() + ";";
                    // Quantities are parsed from cell text, the same way CellMouseUp sums them for
                    // display.
                    billCountDouble += ConvertType.StrToDouble(dgvDeliveryBill.Rows[i].Cells["BillQty"].Value.ToString());
                }
            }
            // Drops the trailing ";" left by the loop. btnApply_Click calls this only after
            // confirming at least one row is checked, so the string is never empty here.
            strBillID = strBillID.Remove(strBillID.Length - 1);
            // The checked receipt quantities must sum exactly to the delivery quantity shown,
            // which is the held quantity times the trading unit. For example, 3 held lots with a
            // unit of 10 require checked receipts totalling 30, such as 20 + 10.
            if (billCountDouble != ConvertType.StrToDouble(labDeliveryQtyValue.Text.Trim()))
            {
                bContinue = false;
            }
            return bContinue;
        }
        /// <summary>
        /// 交收申请
        /// </summary>
        private void DeliveryApply()
        {
            WaitCallback callBack = new WaitCallback(DeliveryApplyCallBack);
            DeliveryApplyConditionVO deliveryApplyQuery = new DeliveryApplyConditionVO();
            deliveryApplyQuery.HoldID = HoldID;
            deliveryApplyQuery.BillID = strBillID;
            // The request sends the held quantity from the label, not the derived delivery
            // quantity. For buy positions strBillID stays empty because GetBillInfo is only called
            // on the sell path.
            deliveryApplyQuery.DeliveryQty = ConvertType.StrToLong(labHoldCountValue.Text.Trim());
            if (null == deliveryApplyService)
            {
                deliveryApplyService = new DeliveryApplyService();
            }
            try
            {
                // Returns at once. The outcome is handled in DeliveryApplyResult on the UI thread.
                deliveryApplyService.DeliveryApplyByAsync(deliveryApplyQuery, callBack);
            }
            catch (Exception exception)
            {
                // Only logged, with no message to the user, and the form stays open.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请出错，错误原因为：" + exception.Message);
            }
        }

        /// <summary>
        /// 交收申请回调函数
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryApplyCallBack(object o)
        {
            // Same marshalling as DeliveryBillCallBack, so the message box and Close run on the UI
            // thread.
            SendOrPostCallback call = DeliveryApplyResult;
            mainForm.synchronizationContest.Send(call, o);
        }

        /// <summary>
        /// 交收申请结果
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryApplyResult(object o)
        {
            try
            {
                // A response of another type throws here and is only logged.
                DeliveryApplyResponseVO deliveryApplyResponseVO = (DeliveryApplyResponseVO)o;
                // A RetCode of zero or more counts as success. Success sets the OK flag before
                // closing, so whoever opened the dialog can tell a completed request from a
                // cancel.
                if (deliveryApplyResponseVO != null && deliveryApplyResponseVO.Result.RetCode >= 0)
                {
                    MyMessageBox.Show("交收申请成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, Icon);
                    isButtonOKOrCancel = true;
                    // Closed only after the user dismisses the success message, with the flag
                    // already set.
                    Close();
                }
                else
                {
                    // This branch is also reached when the response is null. The exception that
                    // follows is caught and logged below, and no message is shown.
                    MyMessageBox.Show(deliveryApplyResponseVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop, Icon);
                }
            }
            catch (Exception exception)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请错误：" + exception.Message);
            }
        }
        #endregion 交收申请

        /// <summary>
        /// 关闭交收申请窗体
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Leaves isButtonOKOrCancel as it is. Because a success closes the form itself, the
            // flag is still false when this runs.
            Close();
        }

        /// <summary>
        /// 交收申请Esc退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryApplyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled. Other keys pass through unchanged.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        // Esc and the close button both close the form without marking it
                        // confirmed.
                        isButtonOKOrCancel = false;
                        Close();
                        break;
                    }
            }
        }

        #region 调试窗体大小

        /// <summary>
        /// 调试窗体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Each click flips the timer, so a first click starts the 300 ms layout reload and a
            // second stops it.
            timer1.Enabled = !timer1.Enabled;
        }

        /// <summary>
        /// 调试窗体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // This reloads the layout file and re-applies it, so control positions can be adjusted
            // while the form is open. The timer repeats this every 300 ms while it is enabled.
            mainForm.ControlsRectangle = ControlsConfig.GetControlInfo(@"QuoteModule/Config/QuoteTrade.xml");
            // SetLocation resets the form to its full base size. For buy positions the shrink done
            // in Load is not repeated here.
            SetLocation();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // button2_Click ignores its arguments, so passing nulls is enough to trigger a reload.
            button2_Click(null, null);
        }

        #endregion
    }
}
