/*
 * Builds a delivery management window with three tabs for applying, handling and viewing
 * deliveries, each holding data grids placed by docking. The constructor creates the controls. The
 * Load event then replaces the designer captions with resource strings and prepares the delivery
 * detail grid, which is the only grid set up in code. That setup reads column entries from an INI
 * file into deliveryDetailItemList and binds the horizontal and vertical scrollbars to
 * dgvDeliveryDetail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using QuoteTradeView.Library;
using System.ComponentModel;
using UtilFile.INI;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace QuoteTradeView.Delivery
{
    /// <summary>
    /// 交收窗体
    /// </summary>
    public class DeliveryForm : Form
    {
        #region 定义变量

        /// <summary>
        /// 交收详情列配置文件
        /// </summary>
        private IniFile deliveryDetailIniFile = null;

        /// <summary>
        /// 交收详情列表
        /// </summary>
        private List<string> deliveryDetailItemList = new List<string>();

        /// <summary>
        /// 交收详情横向滚动条
        /// </summary>
        private MyScrollH deliveryDetailScrollH = new MyScrollH();

        /// <summary>
        /// 交收详情纵向滚动条
        /// </summary>
        private MyScrollV deliveryDetailScrollV = new MyScrollV();

        #endregion

        #region 交收详情列表初始化

        /// <summary>
        /// Loads the DeliveryDetail section of the INI file and flattens each key/value pair into
        /// deliveryDetailItemList as two consecutive entries, so keys sit at even indexes and
        /// values at odd ones: pairs A=x and B=y give [A, x, B, y], in the dictionary's enumeration
        /// order. The list is only appended to, so each call adds the pairs again. It then styles
        /// the detail grid header and both scrollbars and binds the scrollbars to that grid.
        /// </summary>
        private void InitDeliveryDetailColumnInfo()
        {
            // The base directory normally ends with a separator, so with base C:\App\ the path
            // becomes C:\App\QuoteModule/Config/QuoteItems/DeliveryDetail.ini; Windows accepts the
            // mixed slashes.
            deliveryDetailIniFile = new IniFile(string.Format("{0}{1}{2}",
                AppDomain.CurrentDomain.BaseDirectory, "QuoteModule/Config/QuoteItems/",
                "DeliveryDetail.ini"));

            Dictionary<string, string> deliveryDetailItemDic =
                               deliveryDetailIniFile.GetAllKeyValue("DeliveryDetail");

            foreach (var item in deliveryDetailItemDic)
            {
                deliveryDetailItemList.Add(item.Key);
                deliveryDetailItemList.Add(item.Value);
            }

            // Only dgvDeliveryDetail gets column titles, scrollbar styling and binding here; the
            // other three grids keep their designer settings.
            DataGridViewHandle.InitColumnTitle(dgvDeliveryDetail);
            ScrollHandle.SetScrollHStyle(deliveryDetailScrollH);
            ScrollHandle.SetScrollVStyle(deliveryDetailScrollV);
            deliveryDetailScrollH.Binding(dgvDeliveryDetail);
            deliveryDetailScrollV.Binding(dgvDeliveryDetail);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components only when disposing is true, as when called from
        /// Dispose(); on the finalizer path only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private TabControlEx tabControlEx1;
        private TabPage tabDeliveryApply;
        private TabPage tabDeliveryHandle;
        private TabPage tabDeliveryCheck;
        private Panel pnlDeliveryApply;
        private GroupBox grpDeliveryApply;
        private GnntButton btnReSet;
        private GnntButton btnQuery;
        private ComboBoxEx cmbBuySellDirection;
        private Label labBuySellDirection;
        private ComboBoxEx cmbCommodity;
        private Label labCommodity;
        /// <summary>
        /// The holding grid panel fills what is left of the apply tab below the 60-pixel query
        /// strip docked at the top.
        /// </summary>
        private Panel pnlHoldingDetail;
        private GroupBox grpHoldingDetail;
        private DataGridView dgvHoldingDetail;
        private GnntButton btnDeliveryApply;
        private GroupBox grpDeliveryList;
        private DataGridView dgvDeliveryList;
        private Panel pnlDeliveryInfoList;
        private GroupBox grpDeliveryInfoList;
        private DataGridView dgvDeliveryInfoList;
        /// <summary>
        /// The detail panel docks to the bottom of the view tab at 200 pixels high, and the info
        /// list panel fills the remaining 308.
        /// </summary>
        private Panel pnlDeliveryDetail;
        private GroupBox grpDeliveryDetail;
        private DataGridView dgvDeliveryDetail;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlEx1 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabDeliveryApply = new System.Windows.Forms.TabPage();
            this.pnlHoldingDetail = new System.Windows.Forms.Panel();
            this.grpHoldingDetail = new System.Windows.Forms.GroupBox();
            this.dgvHoldingDetail = new System.Windows.Forms.DataGridView();
            this.pnlDeliveryApply = new System.Windows.Forms.Panel();
            this.grpDeliveryApply = new System.Windows.Forms.GroupBox();
            this.btnDeliveryApply = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnReSet = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnQuery = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.cmbBuySellDirection = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labBuySellDirection = new System.Windows.Forms.Label();
            this.cmbCommodity = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labCommodity = new System.Windows.Forms.Label();
            this.tabDeliveryHandle = new System.Windows.Forms.TabPage();
            this.grpDeliveryList = new System.Windows.Forms.GroupBox();
            this.dgvDeliveryList = new System.Windows.Forms.DataGridView();
            this.tabDeliveryCheck = new System.Windows.Forms.TabPage();
            this.pnlDeliveryInfoList = new System.Windows.Forms.Panel();
            this.grpDeliveryInfoList = new System.Windows.Forms.GroupBox();
            this.dgvDeliveryInfoList = new System.Windows.Forms.DataGridView();
            this.pnlDeliveryDetail = new System.Windows.Forms.Panel();
            this.grpDeliveryDetail = new System.Windows.Forms.GroupBox();
            this.dgvDeliveryDetail = new System.Windows.Forms.DataGridView();
            this.tabControlEx1.SuspendLayout();
            this.tabDeliveryApply.SuspendLayout();
            this.pnlHoldingDetail.SuspendLayout();
            this.grpHoldingDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldingDetail)).BeginInit();
            this.pnlDeliveryApply.SuspendLayout();
            this.grpDeliveryApply.SuspendLayout();
            this.tabDeliveryHandle.SuspendLayout();
            this.grpDeliveryList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryList)).BeginInit();
            this.tabDeliveryCheck.SuspendLayout();
            this.pnlDeliveryInfoList.SuspendLayout();
            this.grpDeliveryInfoList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryInfoList)).BeginInit();
            this.pnlDeliveryDetail.SuspendLayout();
            this.grpDeliveryDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.tabControlEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabControlEx1.Controls.Add(this.tabDeliveryApply);
            this.tabControlEx1.Controls.Add(this.tabDeliveryHandle);
            this.tabControlEx1.Controls.Add(this.tabDeliveryCheck);
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.HeaderBackGroundImage = null;
            this.tabControlEx1.IsRender = false;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.SelectImage = null;
            this.tabControlEx1.Size = new System.Drawing.Size(773, 538);
            this.tabControlEx1.SlopeDis = ((short)(20));
            this.tabControlEx1.Style = OwnDrawControl.Zenvovel.Control.MyTabControl.StyleEnum.MyTabControl;
            this.tabControlEx1.TabHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tabControlEx1.TabHeaderForeColor = System.Drawing.Color.Black;
            this.tabControlEx1.TabHeaderSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabControlEx1.TabHeaderSelectedForeColor = System.Drawing.Color.Red;
            this.tabControlEx1.TabIndex = 0;
            this.tabControlEx1.SelectedIndexChanged += new System.EventHandler(this.tabControlEx1_SelectedIndexChanged);
            // 
            // tabDeliveryApply
            // 
            this.tabDeliveryApply.Controls.Add(this.pnlHoldingDetail);
            this.tabDeliveryApply.Controls.Add(this.pnlDeliveryApply);
            this.tabDeliveryApply.Location = new System.Drawing.Point(4, 26);
            this.tabDeliveryApply.Name = "tabDeliveryApply";
            this.tabDeliveryApply.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeliveryApply.Size = new System.Drawing.Size(765, 508);
            this.tabDeliveryApply.TabIndex = 0;
            this.tabDeliveryApply.Text = "交收申请";
            this.tabDeliveryApply.UseVisualStyleBackColor = true;
            // 
            // pnlHoldingDetail
            // 
            this.pnlHoldingDetail.Controls.Add(this.grpHoldingDetail);
            this.pnlHoldingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHoldingDetail.Location = new System.Drawing.Point(3, 63);
            this.pnlHoldingDetail.Name = "pnlHoldingDetail";
            this.pnlHoldingDetail.Size = new System.Drawing.Size(759, 442);
            this.pnlHoldingDetail.TabIndex = 1;
            // 
            // grpHoldingDetail
            // 
            this.grpHoldingDetail.BackColor = System.Drawing.SystemColors.Control;
            this.grpHoldingDetail.Controls.Add(this.dgvHoldingDetail);
            this.grpHoldingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpHoldingDetail.ForeColor = System.Drawing.Color.White;
            this.grpHoldingDetail.Location = new System.Drawing.Point(0, 0);
            this.grpHoldingDetail.Name = "grpHoldingDetail";
            this.grpHoldingDetail.Size = new System.Drawing.Size(759, 442);
            this.grpHoldingDetail.TabIndex = 0;
            this.grpHoldingDetail.TabStop = false;
            this.grpHoldingDetail.Text = "持仓详情";
            // 
            // dgvHoldingDetail
            // 
            this.dgvHoldingDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvHoldingDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHoldingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldingDetail.Location = new System.Drawing.Point(3, 17);
            this.dgvHoldingDetail.Name = "dgvHoldingDetail";
            this.dgvHoldingDetail.RowTemplate.Height = 23;
            this.dgvHoldingDetail.Size = new System.Drawing.Size(753, 422);
            this.dgvHoldingDetail.TabIndex = 0;
            // 
            // pnlDeliveryApply
            // 
            this.pnlDeliveryApply.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDeliveryApply.Controls.Add(this.grpDeliveryApply);
            this.pnlDeliveryApply.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDeliveryApply.Location = new System.Drawing.Point(3, 3);
            this.pnlDeliveryApply.Name = "pnlDeliveryApply";
            this.pnlDeliveryApply.Size = new System.Drawing.Size(759, 60);
            this.pnlDeliveryApply.TabIndex = 0;
            // 
            // grpDeliveryApply
            // 
            this.grpDeliveryApply.Controls.Add(this.btnDeliveryApply);
            this.grpDeliveryApply.Controls.Add(this.btnReSet);
            this.grpDeliveryApply.Controls.Add(this.btnQuery);
            this.grpDeliveryApply.Controls.Add(this.cmbBuySellDirection);
            this.grpDeliveryApply.Controls.Add(this.labBuySellDirection);
            this.grpDeliveryApply.Controls.Add(this.cmbCommodity);
            this.grpDeliveryApply.Controls.Add(this.labCommodity);
            this.grpDeliveryApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeliveryApply.ForeColor = System.Drawing.Color.White;
            this.grpDeliveryApply.Location = new System.Drawing.Point(0, 0);
            this.grpDeliveryApply.Name = "grpDeliveryApply";
            this.grpDeliveryApply.Size = new System.Drawing.Size(759, 60);
            this.grpDeliveryApply.TabIndex = 0;
            this.grpDeliveryApply.TabStop = false;
            this.grpDeliveryApply.Text = "交收申请";
            // 
            // btnDeliveryApply
            // 
            this.btnDeliveryApply.Angle = 0;
            this.btnDeliveryApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnDeliveryApply.BrushColorTop = System.Drawing.Color.Blue;
            this.btnDeliveryApply.FilletRadius = 5;
            this.btnDeliveryApply.Location = new System.Drawing.Point(642, 21);
            this.btnDeliveryApply.Name = "btnDeliveryApply";
            this.btnDeliveryApply.Size = new System.Drawing.Size(75, 23);
            this.btnDeliveryApply.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.btnDeliveryApply.TabIndex = 6;
            this.btnDeliveryApply.Text = "交收申请";
            this.btnDeliveryApply.UseVisualStyleBackColor = true;
            // 
            // btnReSet
            // 
            this.btnReSet.Angle = 0;
            this.btnReSet.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReSet.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReSet.FilletRadius = 5;
            this.btnReSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReSet.Location = new System.Drawing.Point(536, 23);
            this.btnReSet.Name = "btnReSet";
            this.btnReSet.Size = new System.Drawing.Size(75, 23);
            this.btnReSet.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.btnReSet.TabIndex = 5;
            this.btnReSet.Text = "重置";
            this.btnReSet.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Angle = 0;
            this.btnQuery.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnQuery.BrushColorTop = System.Drawing.Color.Blue;
            this.btnQuery.FilletRadius = 5;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Location = new System.Drawing.Point(438, 23);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            // 
            // cmbBuySellDirection
            // 
            this.cmbBuySellDirection.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cmbBuySellDirection.FormattingEnabled = true;
            this.cmbBuySellDirection.Location = new System.Drawing.Point(294, 23);
            this.cmbBuySellDirection.Name = "cmbBuySellDirection";
            this.cmbBuySellDirection.Size = new System.Drawing.Size(121, 20);
            this.cmbBuySellDirection.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.cmbBuySellDirection.TabIndex = 3;
            // 
            // labBuySellDirection
            // 
            this.labBuySellDirection.AutoSize = true;
            this.labBuySellDirection.Location = new System.Drawing.Point(223, 27);
            this.labBuySellDirection.Name = "labBuySellDirection";
            this.labBuySellDirection.Size = new System.Drawing.Size(65, 12);
            this.labBuySellDirection.TabIndex = 2;
            this.labBuySellDirection.Text = "买卖方向：";
            // 
            // cmbCommodity
            // 
            this.cmbCommodity.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cmbCommodity.FormattingEnabled = true;
            this.cmbCommodity.Location = new System.Drawing.Point(62, 24);
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.Size = new System.Drawing.Size(121, 20);
            this.cmbCommodity.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.cmbCommodity.TabIndex = 1;
            // 
            // labCommodity
            // 
            this.labCommodity.AutoSize = true;
            this.labCommodity.Location = new System.Drawing.Point(15, 27);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new System.Drawing.Size(41, 12);
            this.labCommodity.TabIndex = 0;
            this.labCommodity.Text = "商品：";
            // 
            // tabDeliveryHandle
            // 
            this.tabDeliveryHandle.Controls.Add(this.grpDeliveryList);
            this.tabDeliveryHandle.Location = new System.Drawing.Point(4, 26);
            this.tabDeliveryHandle.Name = "tabDeliveryHandle";
            this.tabDeliveryHandle.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeliveryHandle.Size = new System.Drawing.Size(765, 508);
            this.tabDeliveryHandle.TabIndex = 1;
            this.tabDeliveryHandle.Text = "交收处理";
            this.tabDeliveryHandle.UseVisualStyleBackColor = true;
            // 
            // grpDeliveryList
            // 
            this.grpDeliveryList.BackColor = System.Drawing.SystemColors.Control;
            this.grpDeliveryList.Controls.Add(this.dgvDeliveryList);
            this.grpDeliveryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeliveryList.ForeColor = System.Drawing.Color.White;
            this.grpDeliveryList.Location = new System.Drawing.Point(3, 3);
            this.grpDeliveryList.Name = "grpDeliveryList";
            this.grpDeliveryList.Size = new System.Drawing.Size(759, 502);
            this.grpDeliveryList.TabIndex = 0;
            this.grpDeliveryList.TabStop = false;
            this.grpDeliveryList.Text = "交收列表";
            // 
            // dgvDeliveryList
            // 
            this.dgvDeliveryList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDeliveryList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeliveryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryList.Location = new System.Drawing.Point(3, 17);
            this.dgvDeliveryList.Name = "dgvDeliveryList";
            this.dgvDeliveryList.RowTemplate.Height = 23;
            this.dgvDeliveryList.Size = new System.Drawing.Size(753, 482);
            this.dgvDeliveryList.TabIndex = 0;
            // 
            // tabDeliveryCheck
            // 
            this.tabDeliveryCheck.Controls.Add(this.pnlDeliveryInfoList);
            this.tabDeliveryCheck.Controls.Add(this.pnlDeliveryDetail);
            this.tabDeliveryCheck.Location = new System.Drawing.Point(4, 26);
            this.tabDeliveryCheck.Name = "tabDeliveryCheck";
            this.tabDeliveryCheck.Size = new System.Drawing.Size(765, 508);
            this.tabDeliveryCheck.TabIndex = 2;
            this.tabDeliveryCheck.Text = "交收查看";
            this.tabDeliveryCheck.UseVisualStyleBackColor = true;
            // 
            // pnlDeliveryInfoList
            // 
            this.pnlDeliveryInfoList.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDeliveryInfoList.Controls.Add(this.grpDeliveryInfoList);
            this.pnlDeliveryInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryInfoList.Location = new System.Drawing.Point(0, 0);
            this.pnlDeliveryInfoList.Name = "pnlDeliveryInfoList";
            this.pnlDeliveryInfoList.Size = new System.Drawing.Size(765, 308);
            this.pnlDeliveryInfoList.TabIndex = 1;
            // 
            // grpDeliveryInfoList
            // 
            this.grpDeliveryInfoList.Controls.Add(this.dgvDeliveryInfoList);
            this.grpDeliveryInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeliveryInfoList.ForeColor = System.Drawing.Color.White;
            this.grpDeliveryInfoList.Location = new System.Drawing.Point(0, 0);
            this.grpDeliveryInfoList.Name = "grpDeliveryInfoList";
            this.grpDeliveryInfoList.Size = new System.Drawing.Size(765, 308);
            this.grpDeliveryInfoList.TabIndex = 0;
            this.grpDeliveryInfoList.TabStop = false;
            this.grpDeliveryInfoList.Text = "交收信息列表";
            // 
            // dgvDeliveryInfoList
            // 
            this.dgvDeliveryInfoList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDeliveryInfoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeliveryInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryInfoList.Location = new System.Drawing.Point(3, 17);
            this.dgvDeliveryInfoList.Name = "dgvDeliveryInfoList";
            this.dgvDeliveryInfoList.RowTemplate.Height = 23;
            this.dgvDeliveryInfoList.Size = new System.Drawing.Size(759, 288);
            this.dgvDeliveryInfoList.TabIndex = 0;
            // 
            // pnlDeliveryDetail
            // 
            this.pnlDeliveryDetail.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDeliveryDetail.Controls.Add(this.grpDeliveryDetail);
            this.pnlDeliveryDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDeliveryDetail.Location = new System.Drawing.Point(0, 308);
            this.pnlDeliveryDetail.Name = "pnlDeliveryDetail";
            this.pnlDeliveryDetail.Size = new System.Drawing.Size(765, 200);
            this.pnlDeliveryDetail.TabIndex = 0;
            // 
            // grpDeliveryDetail
            // 
            this.grpDeliveryDetail.Controls.Add(this.dgvDeliveryDetail);
            this.grpDeliveryDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeliveryDetail.ForeColor = System.Drawing.Color.White;
            this.grpDeliveryDetail.Location = new System.Drawing.Point(0, 0);
            this.grpDeliveryDetail.Name = "grpDeliveryDetail";
            this.grpDeliveryDetail.Size = new System.Drawing.Size(765, 200);
            this.grpDeliveryDetail.TabIndex = 0;
            this.grpDeliveryDetail.TabStop = false;
            this.grpDeliveryDetail.Text = "交收详情";
            // 
            // dgvDeliveryDetail
            // 
            this.dgvDeliveryDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDeliveryDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeliveryDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryDetail.Location = new System.Drawing.Point(3, 17);
            this.dgvDeliveryDetail.Name = "dgvDeliveryDetail";
            this.dgvDeliveryDetail.RowTemplate.Height = 23;
            this.dgvDeliveryDetail.Size = new System.Drawing.Size(759, 180);
            this.dgvDeliveryDetail.TabIndex = 0;
            // 
            // DeliveryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 538);
            this.Controls.Add(this.tabControlEx1);
            this.Name = "DeliveryForm";
            this.Text = "交收管理";
            this.Load += new System.EventHandler(this.DeliveryForm_Load);
            this.tabControlEx1.ResumeLayout(false);
            this.tabDeliveryApply.ResumeLayout(false);
            this.pnlHoldingDetail.ResumeLayout(false);
            this.grpHoldingDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldingDetail)).EndInit();
            this.pnlDeliveryApply.ResumeLayout(false);
            this.grpDeliveryApply.ResumeLayout(false);
            this.grpDeliveryApply.PerformLayout();
            this.tabDeliveryHandle.ResumeLayout(false);
            this.grpDeliveryList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryList)).EndInit();
            this.tabDeliveryCheck.ResumeLayout(false);
            this.pnlDeliveryInfoList.ResumeLayout(false);
            this.grpDeliveryInfoList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryInfoList)).EndInit();
            this.pnlDeliveryDetail.ResumeLayout(false);
            this.grpDeliveryDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 主窗口
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// The controls exist only once InitializeComponent has run; the main window reference is
        /// kept in a field.
        /// </summary>
        public DeliveryForm(MainForm mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;
        }
        #endregion

        #region 交收窗口加载

        /// <summary>
        /// Runs when the form is first shown, after construction, so the designer captions already
        /// exist and are then overwritten by SetControlText.
        /// </summary>
        private void DeliveryForm_Load(object sender, EventArgs e)
        {
            SetColor();
            SetControlText();
            // Column and scrollbar setup waits until Load, so constructing the form alone reads no
            // INI file.
            InitDataGridViewInfo();
        }

        #endregion

        #region 初始化表格

        /// <summary>
        /// 初始化DataGridView信息
        /// </summary>
        private void InitDataGridViewInfo()
        {
            SetDgvStyle();
            InitDgvColumn();
        }

        #endregion

        #region 设置DataGridView样式

        /// <summary>
        /// 设置DataGridView样式
        /// </summary>
        private void SetDgvStyle()
        {
        }

        #endregion

        #region 初始化DataGridView列信息

        private void InitDgvColumn()
        {
            InitDeliveryDetailColumnInfo();
        }
        #endregion

        #region 设置界面颜色

        /// <summary>
        /// 设置界面颜色
        /// </summary>
        private void SetColor()
        {
        }
        #endregion
        #region 设置窗体文本

        /// <summary>
        /// 设置窗体文本
        /// </summary>
        private void SetControlText()
        {
            // Each caption comes from ReaderResourceObject by key and replaces the Chinese text
            // set in InitializeComponent.
            this.Text = ReaderResourceObject.GetResourceString("DeliveryManager");
            btnDeliveryApply.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            btnQuery.Text = ReaderResourceObject.GetResourceString("Query");
            btnReSet.Text = ReaderResourceObject.GetResourceString("Reset");
            grpDeliveryApply.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            grpDeliveryDetail.Text = ReaderResourceObject.GetResourceString("DeliveryDetail");
            grpDeliveryInfoList.Text = ReaderResourceObject.GetResourceString("DeliveryInfoList");
            grpDeliveryList.Text = ReaderResourceObject.GetResourceString("DeliveryList");
            grpHoldingDetail.Text = ReaderResourceObject.GetResourceString("HoldingDetail");
            labBuySellDirection.Text = ReaderResourceObject.GetResourceString("labBuySellDirection");
            labCommodity.Text = ReaderResourceObject.GetResourceString("labCommodity");
            // The apply tab, its group box and its button all use the key DeliveryApply, so they
            // always show the same text.
            tabDeliveryApply.Text = ReaderResourceObject.GetResourceString("DeliveryApply");
            tabDeliveryCheck.Text = ReaderResourceObject.GetResourceString("DeliveryCheck");
            tabDeliveryHandle.Text = ReaderResourceObject.GetResourceString("DeliveryHandle");
        }
        #endregion

        /// <summary>
        /// tab选项卡切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// tab选择方法
        /// </summary>
        /// <param name="o"></param>
        private void TabSelect(object o)
        {
        }
    }
}
