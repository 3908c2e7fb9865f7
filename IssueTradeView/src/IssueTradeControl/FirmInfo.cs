/*
 * Shows a trading account's fund figures in a read-only grid where each row holds three
 * title/value pairs. When the control is built, it reads an ordered list of item keys from an INI
 * file and looks up each key's display text in the shared resource manager. It also adds six fixed
 * columns whose DataPropertyName values match the table built later. FillData turns a query result
 * into a DataSet, laying the keys out three per row and taking each value from the result through
 * GetFirmFund, then binds the table through a DataView. DataQuery and the grid's Refresh context
 * menu both ask the main form's queryData to run the account query. A separate panel-and-label
 * layout path (AddFirmControl, SetSplit, SetLabelPosition) spreads label pairs across the
 * control's width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using System.Drawing;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using SYSCommon.Library;
using IssueTradeView.VO;

using UtilCommon;

using IssueProtocol.Zenvovel.VO.IssueResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

namespace IssueTradeView.IssueTradeControl
{
    /*
     * 001.FirmInfo账号信息
    */
    public class FirmInfo : DataQueryAbstract
    {
        #region 变量声明
        /// <summary>
        /// Container that owns the context menu created in InitializeComponent, so Dispose releases
        /// it with this control.
        /// </summary>
        private IContainer components = null;
        private MyPanel pnlFirmInfo;
        private MyDataGridView myDgFirmInfo;
        /// <summary>
        /// Number of title/value pairs per grid row; GetFirmInfoDataSet uses it for both row count
        /// and indexing, so it must stay in step with the three column pairs added in
        /// SetFIF7DataGridColText.
        /// </summary>
        private int firmInfoColumnCount = 3;
        /// <summary>
        /// 存储账号信息的Key
        /// </summary>
        private List<string> firmInfoItemList = new List<string>();
        /// <summary>
        /// Display texts, filled in the same loop as firmInfoItemList so that index i of each list
        /// refers to the same item.
        /// </summary>
        private List<string> firmInfoTextList = new List<string>();
        /// <summary>
        /// Holds labels in pairs, key title at 2*i and value at 2*i+1, for the panel at pnlList[i];
        /// AddFirmControl relies on this pairing.
        /// </summary>
        private List<Label> columnLabelList = new List<Label>();
        /// <summary>
        /// Panels positioned by AddFirmControl, one per label pair in columnLabelList.
        /// </summary>
        private List<Panel> pnlList = new List<Panel>();
        /// <summary>
        /// 账户信息返回值
        /// </summary>
        private FirmInfoVO firmInfoVO = new FirmInfoVO();
        
        /// <summary>
        /// Context menu attached to the grid; its single Refresh item re-runs the account query.
        /// </summary>
        private ContextMenuStrip CMSRefresh;
        private ToolStripMenuItem toolStripMenuItemRefresh;
        #endregion

        #region Dispose方法
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes the container; a finalizer call (disposing false)
            // skips it and goes straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pnlFirmInfo = new MyPanel();
            this.myDgFirmInfo = new MyDataGridView();
            this.CMSRefresh = new ContextMenuStrip(this.components);
            this.toolStripMenuItemRefresh = new ToolStripMenuItem();
            this.pnlFirmInfo.SuspendLayout();
            ((ISupportInitialize)(this.myDgFirmInfo)).BeginInit();
            this.CMSRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFirmInfo
            // 
            this.pnlFirmInfo.Alpha = 255;
            this.pnlFirmInfo.AutoScroll = true;
            this.pnlFirmInfo.BorderColor = Color.Empty;
            this.pnlFirmInfo.Controls.Add(this.myDgFirmInfo);
            this.pnlFirmInfo.Dock = DockStyle.Fill;
            this.pnlFirmInfo.Location = new Point(0, 0);
            this.pnlFirmInfo.MouseMoveColor = Color.Empty;
            this.pnlFirmInfo.Name = "pnlFirmInfo";
            this.pnlFirmInfo.Size = new Size(889, 555);
            this.pnlFirmInfo.TabIndex = 0;
            // 
            // myDgFirmInfo
            // 
            this.myDgFirmInfo.AllowUserToAddRows = false;
            this.myDgFirmInfo.AllowUserToDeleteRows = false;
            this.myDgFirmInfo.AllowUserToOrderColumns = true;
            this.myDgFirmInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.myDgFirmInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.myDgFirmInfo.BackgroundColor = SystemColors.Control;
            this.myDgFirmInfo.ColumnBorderColor = Color.FromArgb(77, 77, 77);
            this.myDgFirmInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(25, 111, 166);
            dataGridViewCellStyle2.Font = new Font("宋体", 9.5F);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.myDgFirmInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.myDgFirmInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.myDgFirmInfo.ContextMenuStrip = this.CMSRefresh;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.myDgFirmInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.myDgFirmInfo.Dock = DockStyle.Fill;
            this.myDgFirmInfo.EnableHeadersVisualStyles = false;
            this.myDgFirmInfo.IsScrollHVisible = true;
            this.myDgFirmInfo.Location = new Point(0, 0);
            this.myDgFirmInfo.MultiSelect = false;
            this.myDgFirmInfo.Name = "myDgFirmInfo";
            this.myDgFirmInfo.ReadOnly = true;
            this.myDgFirmInfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.myDgFirmInfo.RowHeadersVisible = false;
            this.myDgFirmInfo.RowHeadersWidth = 23;
            this.myDgFirmInfo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(209, 226, 236);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            this.myDgFirmInfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.myDgFirmInfo.RowTemplate.Height = 23;
            this.myDgFirmInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.myDgFirmInfo.Size = new Size(889, 555);
            this.myDgFirmInfo.TabIndex = 0;
            // 
            // CMSRefresh
            // 
            this.CMSRefresh.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemRefresh});
            this.CMSRefresh.Name = "CMSRefresh";
            this.CMSRefresh.Size = new Size(153, 48);
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            this.toolStripMenuItemRefresh.Size = new Size(152, 22);
            this.toolStripMenuItemRefresh.Text = "刷新";
            this.toolStripMenuItemRefresh.Click += new EventHandler(this.toolStripMenuItemRefresh_Click);
            // 
            // FirmInfo
            // 
            this.Controls.Add(this.pnlFirmInfo);
            this.Name = "FirmInfo";
            this.Size = new Size(889, 555);
            this.Resize += new EventHandler(this.FirmInfo_Resize);
            this.pnlFirmInfo.ResumeLayout(false);
            ((ISupportInitialize)(this.myDgFirmInfo)).EndInit();
            this.CMSRefresh.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public FirmInfo(IssueTrade mainForm)
        {
            // Must run first: it creates myDgFirmInfo and pnlFirmInfo, which every following call
            // uses.
            InitializeComponent();
            // Stored before anything else so DataQuery and the Refresh menu can reach the main
            // form's queryData.
            issueTrade = mainForm;
            InitForm(myDgFirmInfo);
            // Keys and texts are loaded before any data arrives, because GetFirmInfoDataSet sizes
            // its rows from firmInfoItemList.
            InitFirmInfoColumnInfo();
            SetFIF7DataGridColText();
            // Headers are hidden because each row mixes titles and values, so the fixed header
            // texts would not describe the cells below them.
            this.myDgFirmInfo.ColumnHeadersVisible = false;       //设置datagridview的列头不可见
            DataGridViewCommon.SetScrollHStyle(pnlFirmInfo);
            DataGridViewCommon.SetScrollVStyle(pnlFirmInfo);
        }
        #endregion

        #region InitForm初始化
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public override void InitFilter()
        {
        }

        /// <summary>
        /// 查询样式
        /// </summary>
        protected override void SetControlStyle()
        {
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        protected override void SetColor()
        {
            // Takes the grid background color from the shared SysColors palette so the control
            // blends with the grid.
            this.BackColor = SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
        }
        #endregion

        #region InitFirmInfoColumnInfo 初始化列信息
        /// <summary>
        /// 初始化列信息
        /// </summary>
        internal void InitFirmInfoColumnInfo()
        {
            // The INI file sits under the ISSUEModule/Config/ISSUEItems folder resolved by
            // EnvironmentUtil; its key order decides where each item appears in the grid.
            iniFile = new UtilFile.INI.IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ISSUEModule/Config/ISSUEItems/"), "IssueFirmInfo.ini"));
            // The FirmInfo entry is a semicolon-separated key list; e.g. "VirtualFunds;TradeFee"
            // gives two keys. An empty value or a trailing semicolon still yields an empty key,
            // because Split returns an empty element.
            string[] arr = iniFile.IniReadValue("FirmInfo", "FirmInfo").Split(';');

            // Each call appends to the lists, so calling this again without clearing them would
            // duplicate every item.
            foreach (string item in arr)
            {
                firmInfoItemList.Add(item);
                // Display text comes from the resource manager using the same key, so the INI keys
                // double as resource names.
                firmInfoTextList.Add(IssueMemoryData.GetInstance().IssueResourceManager.GetString(item));
            }
        }

        /// <summary>
        /// 动态添加控件
        /// </summary>
        /// <param name="pnl">Panel控件</param>
        /// <param name="name">Label名称</param>
        /// <param name="text">Label显示文本</param>
        private Label AddLabel(Panel pnl, string name, string text)
        {
            // Sets the panel color first so the new label can copy it and look transparent against
            // the panel.
            pnl.BackColor = SysColors.TabHeaderBackColor;
            Label lbl = new Label();
            lbl.Name = name;
            // AutoSize lets the label's size follow its text, which SetLabelPosition measures
            // separately to center it.
            lbl.AutoSize = true;
            lbl.Text = text;
            lbl.BackColor = pnl.BackColor;
            lbl.ForeColor = this.ForeColor;
            pnl.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// 动态添加账户信息控件
        /// </summary>
        private void AddFirmControl()
        {
            // Nothing to lay out until label pairs exist; this also protects the 2*i indexing
            // below.
            if (columnLabelList == null || columnLabelList.Count <= 0)
            {
                return;
            }
            // startX and x both begin at the configured margin from FormStyleConfig for this
            // control's name; SetSplit then tunes them. Afterwards startX is the left margin and x
            // the gap between panels.
            int startX = FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Margin"].X;//起始位置
            int x = FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Margin"].X;
            int y = FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Margin"].Y;
            // Every panel uses the same configured size, so one width and height drive the whole
            // layout.
            int labelWidth = FormStyleConfig.controlStyleDic[this.Name][this.Name].Width;
            int labelHeight = FormStyleConfig.controlStyleDic[this.Name][this.Name].Height;
            int tempWidth = this.Width;
            // When the panel's vertical scrollbar shows, 17 pixels are reserved so the spacing is
            // computed for the visible width only.
            if (this.pnlFirmInfo.scrollV.Visible)
            {
                tempWidth = this.Width - 17;
            }
            // Asks for six panels per row; SetSplit drops that count until they fit at half-margin
            // spacing, then adjusts the gap and margin.
            SetSplit(6, ref startX, ref x, labelWidth, tempWidth);//计算出合适的间隔
            // The computed gap is kept apart because x is reused below as the running horizontal
            // position.
            int splitX = x;
            for (int i = 0; i < pnlList.Count; i++)
            {
                // Wraps to a new row once the next panel would reach the control's right edge; the
                // new row starts at the adjusted left margin and moves down one panel height plus
                // the vertical margin.
                if (x + labelWidth >= this.Width)
                {
                    x = startX;
                    y += labelHeight + FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Margin"].Y;
                }
                pnlList[i].Location = new Point(x, y);
                // Panel i takes the labels at 2*i and 2*i+1; the gap value is also reused as the
                // vertical space between title and value.
                SetLabelPosition(pnlList[i], columnLabelList[2 * i], columnLabelList[2 * i + 1], splitX);
                x += labelWidth + splitX;
            }
        }

        /// <summary>
        /// 获取label间隔
        /// </summary>
        /// <param name="count">循环次数</param>
        /// <param name="startX">起始x轴坐标</param>
        /// <param name="x">每个控件start的值</param>
        /// <param name="width">此窗体的宽度</param>
        private void SetSplit(int count, ref int startX, ref int x, int labelWidth, int width)
        {
            // With one item or fewer there is no gap to size, so startX and x stay unchanged.
            if (count <= 1)
            {
                return;
            }
            // Half the configured horizontal margin is the smallest gap and margin the loops below
            // will shrink to.
            int split = FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Margin"].X / 2;
            // If count panels with minimum spacing on both sides and between them are wider than
            // the target width, the fit is retried with one panel fewer.
            if (split * (count + 1) + labelWidth * count > width)
            {
                SetSplit(--count, ref startX, ref x, labelWidth, width);
                return;
            }
            // Row width is x*(count-1)+labelWidth*count+startX*2. E.g. margin 20 (split 10),
            // labelWidth 100, width 700, count 6: the total starts at 740, and each pass cuts gap
            // and margin together by 7 (count+1), giving 733, 726, 719, 712, 705 with x=15 and
            // startX=15.
            while ((x * (count - 1) + labelWidth * count + startX * 2 >= width + count + 1) && x > split && startX > split)
            {
                startX--;
                x--;
            }
            // Finer step: shrinking only the gap removes count-1 from the total; in the example
            // 705 becomes 700 with x=14.
            while ((x * (count - 1) + labelWidth * count + startX * 2 < width + count + 1) && (x * (count - 1) + labelWidth * count + startX * 2 >= width + (count - 1)) && x > split)
            {
                x--;
            }
            // Smallest shrink step: one less margin removes 2; in the example 700 becomes 698 with
            // startX=14.
            while (x * (count - 1) + labelWidth * count + startX * 2 < width + (count - 1) && (x * (count - 1) + labelWidth * count + startX * 2 >= width) && startX > split)
            {
                startX--;
            }
            // Growing steps mirror the shrinking ones: both gap and margin grow while the row is
            // clearly narrower than the width.
            while (x * (count - 1) + labelWidth * count + startX * 2 <= width - count - 1)
            {
                x++;
                startX++;
            }
            // Then only the gap grows while the total is within count-1 of the width.
            while ((x * (count - 1) + labelWidth * count + startX * 2 > width - count - 1) && (x * (count - 1) + labelWidth * count + startX * 2 <= width - (count - 1)))
            {
                x++;
            }
            // Finally the margin grows by 2 per step until the total reaches the width; in the
            // example 698 becomes 700 with startX=15, x=14, giving an exact fit.
            while (x * (count - 1) + labelWidth * count + startX * 2 > width - (count - 1) && (x * (count - 1) + labelWidth * count + startX * 2 < width))
            {
                startX++;
            }
        }

        /// <summary>
        /// 设置Label的位置
        /// </summary>
        /// <param name="pnl">控件Panel</param>
        /// <param name="key">控件Label标题</param>
        /// <param name="value">控件Label值</param>
        /// <param name="splitX">标题之间的间距</param>
        private void SetLabelPosition(Panel pnl, Label key, Label value, int splitX)
        {
            Graphics g = this.CreateGraphics();
            // Both texts are measured with the query font so the centering matches how the text is
            // drawn.
            SizeF keySize = g.MeasureString(key.Text, FormStyleConfig.QueryFont);
            SizeF valueSize = g.MeasureString(value.Text, FormStyleConfig.QueryFont);
            int splitY = splitX;
            // The title and value stack as one block, title height plus gap plus value height,
            // centered on the panel's middle. E.g. panel height 60, both heights 14, gap 14: the
            // title goes at y = 30 - 42/2 = 9.
            key.Location = new Point((int)(pnl.Width - keySize.Width) / 2, (int)((pnl.Height / 2) - (keySize.Height + splitY + valueSize.Height) / (float)2));
            // The value starts half a gap below the panel's middle, so in the example it sits at y
            // = 30 + 7 = 37, 14 pixels under the title's bottom edge.
            value.Location = new Point((int)(pnl.Width / 2 - valueSize.Width / (float)2), (pnl.Height / 2) + (splitY / 2));
        }
        #endregion

        #region FillData填充账户信息
        /// <summary>
        /// 填充账户信息
        /// </summary>
        /// <param name="o"></param>
        internal override void FillData(object o)
        {
            // Any object other than a FirmInfoResultVO becomes null here; rows are still built,
            // with every value shown as "0.00" by GetFirmFund.
            FirmInfoResultVO firmInfoResultVO = o as FirmInfoResultVO;
            DataSet firmInfoSet = GetFirmInfoDataSet(firmInfoResultVO);
            if (firmInfoSet != null)
            {
                // The table name must match the one created in GetFirmInfoDataSet, or the view
                // would get no table.
                DataView firmInfoView = new DataView(firmInfoSet.Tables["tFirmInfo"]);
                myDgFirmInfo.DataSource = firmInfoView;
            }
        }
        #endregion
        #region 设置账户信息datagridview表格的列名
        /// <summary>
        /// 设置账户信息datagridview表格的列名
        /// </summary>
        private void SetFIF7DataGridColText()
        {
            // Turned off so only the six columns below appear and bind by DataPropertyName rather
            // than one column per table field.
            this.myDgFirmInfo.AutoGenerateColumns = false;
            try
            {
                // Left pair: the first item of each row; its DataPropertyName matches the ProjectL
                // table column.
                DataGridViewColumn ProjectL = new DataGridViewTextBoxColumn();
                ProjectL.Name = "ProjectL";
                ProjectL.HeaderText = "项目";
                ProjectL.SortMode = DataGridViewColumnSortMode.NotSortable;
                ProjectL.Width = 140;
                ProjectL.DataPropertyName = "ProjectL";
                ProjectL.ReadOnly = true;//设置列是否只读

                DataGridViewColumn ProjectValL = new DataGridViewTextBoxColumn();
                ProjectValL.Name = "ProjectValL";
                ProjectValL.HeaderText = "项目值";
                ProjectValL.SortMode = DataGridViewColumnSortMode.NotSortable;
                ProjectValL.Width = 140;
                ProjectValL.DataPropertyName = "ProjectValL";
                // Value columns are right-aligned so numbers line up, while title columns stay
                // left-aligned.
                ProjectValL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                ProjectValL.ReadOnly = true;//设置列是否只读

                // Middle pair: the second item of each row.
                DataGridViewColumn ProjectR = new DataGridViewTextBoxColumn();
                ProjectR.Name = "ProjectR";
                ProjectR.HeaderText = "项目";
                ProjectR.SortMode = DataGridViewColumnSortMode.NotSortable;
                ProjectR.Width = 140;
                ProjectR.DataPropertyName = "ProjectR";
                ProjectR.ReadOnly = true;//设置列是否只读

                DataGridViewColumn ProjectValR = new DataGridViewTextBoxColumn();
                ProjectValR.Name = "ProjectValR";
                ProjectValR.HeaderText = "项目值";
                ProjectValR.SortMode = DataGridViewColumnSortMode.NotSortable;
                ProjectValR.Width = 140;
                ProjectValR.DataPropertyName = "ProjectValR";
                ProjectValR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                ProjectValR.ReadOnly = true;//设置列是否只读

                // Right pair: the third item of each row.
                DataGridViewColumn ProjectT = new DataGridViewTextBoxColumn();
                ProjectT.Name = "ProjectT";
                ProjectT.HeaderText = "项目";
                ProjectT.SortMode = DataGridViewColumnSortMode.NotSortable;
                ProjectT.Width = 140;
                ProjectT.DataPropertyName = "ProjectT";
                ProjectT.ReadOnly = true;//设置列是否只读

                DataGridViewColumn ProjectValT = new DataGridViewTextBoxColumn();
                ProjectValT.Name = "ProjectValT";
                ProjectValT.HeaderText = "项目值";
                ProjectValT.SortMode = DataGridViewColumnSortMode.NotSortable;
                ProjectValT.Width = 140;
                ProjectValT.DataPropertyName = "ProjectValT";
                ProjectValT.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                ProjectValT.ReadOnly = true;//设置列是否只读

                // The order added here is the order shown, so it follows item order across each
                // row.
                this.myDgFirmInfo.Columns.Add(ProjectL);
                this.myDgFirmInfo.Columns.Add(ProjectValL);
                this.myDgFirmInfo.Columns.Add(ProjectR);
                this.myDgFirmInfo.Columns.Add(ProjectValR);
                this.myDgFirmInfo.Columns.Add(ProjectT);
                this.myDgFirmInfo.Columns.Add(ProjectValT);
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 资金dataview
        /// <summary>
        /// 账户信息dataset
        /// </summary>
        /// <returns>账户信息dataset</returns>
        private DataSet GetFirmInfoDataSet(FirmInfoResultVO firmInfo)
        {

            //账户信息
            DataSet dsFirmInfo = new DataSet("FirmInfoDataSet");

            // Six string columns named to match the grid columns' DataPropertyName values.
            DataTable dtFirmInfo;//账户信息

            dtFirmInfo = new DataTable("tFirmInfo");

            DataColumn dcProjectL = new DataColumn("ProjectL");
            DataColumn dcProjectValL = new DataColumn("ProjectValL");
            DataColumn dcProjectR = new DataColumn("ProjectR");
            DataColumn dcProjectValR = new DataColumn("ProjectValR");
            DataColumn dcProjectT = new DataColumn("ProjectT");
            DataColumn dcProjectValT = new DataColumn("ProjectValT");

            dtFirmInfo.Columns.Add(dcProjectL);
            dtFirmInfo.Columns.Add(dcProjectValL);
            dtFirmInfo.Columns.Add(dcProjectR);
            dtFirmInfo.Columns.Add(dcProjectValR);
            dtFirmInfo.Columns.Add(dcProjectT);
            dtFirmInfo.Columns.Add(dcProjectValT);

            dsFirmInfo.Tables.Add(dtFirmInfo);
            try
            {
                int rowCount = 0;
                if (firmInfoItemList != null && firmInfoItemList.Count > 0)
                {
                    // Ceiling division: e.g. 7 keys with 3 per row give 7/3 = 2, plus one for the
                    // remainder, so 3 rows. An empty or null list gives zero rows and an empty
                    // table.
                    rowCount = firmInfoItemList.Count / firmInfoColumnCount;
                    if (firmInfoItemList.Count % firmInfoColumnCount != 0)
                    {
                        rowCount++;
                    }
                }
                for (int i = 0; i < rowCount; i++)
                {
                    DataRow Fund = dtFirmInfo.NewRow();
                    // Item k sits at row k/3 and slot k%3; a slot past the end of the list is left
                    // blank. In the 7-key example, row 2 fills its left pair from index 6 and
                    // blanks the middle and right pairs.
                    if (i * firmInfoColumnCount >= firmInfoTextList.Count)
                    {
                        Fund["ProjectL"] = "";
                    }
                    else
                    {
                        Fund["ProjectL"] = firmInfoTextList[i * firmInfoColumnCount].ToString();
                    }
                    if (i * firmInfoColumnCount >= firmInfoItemList.Count)
                    {
                        Fund["ProjectValL"] = "";
                    }
                    else
                    {
                        // The title comes from the text list, but the value is looked up by the
                        // raw key in the result object.
                        Fund["ProjectValL"] = GetFirmFund(firmInfoItemList[i * firmInfoColumnCount], firmInfo);
                    }
                    if (i * firmInfoColumnCount + 1 >= firmInfoTextList.Count)
                    {
                        Fund["ProjectR"] = "";
                    }
                    else
                    {
                        Fund["ProjectR"] = firmInfoTextList[i * firmInfoColumnCount + 1].ToString();
                    }
                    if (i * firmInfoColumnCount + 1 >= firmInfoItemList.Count)
                    {
                        Fund["ProjectValR"] = "";
                    }
                    else
                    {
                        Fund["ProjectValR"] = GetFirmFund(firmInfoItemList[i * firmInfoColumnCount + 1], firmInfo);
                    }
                    if (i * firmInfoColumnCount + 2 >= firmInfoTextList.Count)
                    {
                        Fund["ProjectT"] = "";
                    }
                    else
                    {
                        Fund["ProjectT"] = firmInfoTextList[i * firmInfoColumnCount + 2].ToString();
                    }
                    if (i * firmInfoColumnCount + 2 >= firmInfoItemList.Count)
                    {
                        Fund["ProjectValT"] = "";
                    }
                    else
                    {
                        Fund["ProjectValT"] = GetFirmFund(firmInfoItemList[i * firmInfoColumnCount + 2], firmInfo);
                    }
                    // Rows added before an exception stay in the table, because the error is only
                    // logged and the data set is still returned.
                    dtFirmInfo.Rows.Add(Fund);
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged with message and stack trace rather than thrown, so FillData
                // always gets a data set to bind.
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("加载账号信息datagridview出错，错误原因：" + ex.Message + ex.StackTrace);
            }
            return dsFirmInfo;
        }

        /// <summary>
        /// 返回账号信息值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private string GetFirmFund(string key, FirmInfoResultVO firmInfo)
        {
            // With no result or a negative return code, every item shows "0.00" instead of real
            // figures.
            if (firmInfo == null || firmInfo.RetCode < 0)
            {
                return "0.00";
            }
            string returnStr = string.Empty;
            // Keys must match one of these case names exactly; any other key, including an empty
            // one from the INI list, produces an empty cell.
            switch (key)
            {
                case "VirtualFunds":
                    // Each value is shown with its own ToString(), with no extra formatting here.
                    returnStr = firmInfo.VirtualFunds.ToString();
                    break;
                case "OrderFrozenFunds":
                    returnStr = firmInfo.OrderFrozenFunds.ToString();
                    break;
                case "PurchaseFrozenPayment":
                    returnStr = firmInfo.PurchaseFrozenPayment.ToString();
                    break;
                case "PurchaseFrozenFee":
                    returnStr = firmInfo.PurchaseFrozenFee.ToString();
                    break;
                case "AddedFrozenPayment":
                    returnStr = firmInfo.AddedFrozenPayment.ToString();
                    break;
                case "AddedFrozenFee":
                    returnStr = firmInfo.AddedFrozenFee.ToString();
                    break;
                case "DeliveryFrozenFee":
                    returnStr = firmInfo.DeliveryFrozenFee.ToString();
                    break;
                case "DlvrFronzeFunds":
                    returnStr = firmInfo.DlvrFronzeFunds.ToString();
                    break;
                case "TradePayment_S":
                    returnStr = firmInfo.TradePayment_S.ToString();
                    break;
                case "TradePayment_B":
                    returnStr = firmInfo.TradePayment_B.ToString();
                    break;
                case "AddedTax":
                    returnStr = firmInfo.AddedTax.ToString();
                    break;
                case "TradeFee":
                    returnStr = firmInfo.TradeFee.ToString();
                    break;
                case "PurchasePayment":
                    returnStr = firmInfo.PurchasePayment.ToString();
                    break;
                case "PurchaseFee":
                    returnStr = firmInfo.PurchaseFee.ToString();
                    break;
                case "AddedPayment":
                    returnStr = firmInfo.AddedPayment.ToString();
                    break;
                case "AddedFee":
                    returnStr = firmInfo.AddedFee.ToString();
                    break;
                case "DeliveryFee":
                    returnStr = firmInfo.DeliveryFee.ToString();
                    break;
                case "HoldFee":
                    returnStr = firmInfo.HoldFee.ToString();
                    break;
            }
            return returnStr;
        }
        #endregion
        #region 查询
        /// <summary>
        /// 账户信息
        /// </summary>
        internal override void DataQuery()
        {
            // Sends the account query through the main form's queryData; the Refresh menu item
            // makes the same call.
            issueTrade.queryData.FirmInfoQuery();
        }
        #endregion

        private void FirmInfo_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 刷新菜单方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            // The same query call as DataQuery, available from the grid's right-click menu.
            issueTrade.queryData.FirmInfoQuery();
        }
    }
}
