/*
 * Shows the preorders saved in the current user's XML file and lets the user send one as a real
 * order, delete it, or reload the list. PreOrderQuery rebuilds the grid's table from the file on
 * every call, copying only the columns the grid table defines, and updates isMax. Sending and
 * deleting both use the grid's current row index as the row index in dataSet and in the XML file,
 * so the three stay aligned only while the grid shows rows in file order. Order results arrive on
 * another thread and are shown through issueTrade.synchronizationContest.Send.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueService;
using IssueService.Service;
using IssueService.VO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.XML;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 预埋委托：显示本地预埋单（ISSUEModule/Config/&lt;用户&gt;ISSUE_PreDelegate.xml），可下单或删除
    /// </summary>
    public class PreOrder : DataQueryAbstract
    {
        /// <summary>
        /// 预埋单数已达上限 Config.MaxPreCount
        /// </summary>
        internal bool isMax;

        /// <summary>
        /// A single service instance is reused for every order sent from this panel.
        /// </summary>
        private OrderService orderService = new OrderService();

        /// <summary>
        /// issueTrade is assigned before any query, because OrderCallback and GetOrderData use it.
        /// </summary>
        public PreOrder(IssueTrade mainForm)
        {
            InitializeComponent();
            issueTrade = mainForm;
            InitForm(dgvPreOrder);
            nodeName = Constant.PREORDERKEY;
            InitColumnInfo(Constant.PREORDERNAME, Constant.PREORDERKEY);
            InitContextMenuStrip(contextMenuStripPreOrder);
            btnOrder.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnPreOrder");
            btnDelete.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnDelete");
            btnRefresh.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
        }

        protected override void SetColor()
        {
            BackColor = SysColors.IssueDgvBackColor;
            ForeColor = SysColors.ForeColor;
            ControlColorSet.SetColor(btnOrder);
            ControlColorSet.SetColor(btnDelete);
            btnRefresh.ForeColor = SysColors.ButtonForeColor;
            btnRefresh.BackColor = SysColors.SelectButtonBackColor;
            btnRefresh.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnRefresh.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
        }

        /// <summary>
        /// 用户的预埋单文件（由 OrderAbstract.PreOrder 按模板生成）
        /// </summary>
        private string PreOrderPath
        {
            // The path is relative, so it resolves against the process's current directory:
            // "ISSUEModule/Config/" + user ID + file suffix.
            get { return "ISSUEModule/Config/" + CommonMemoryData.GetInstance().CurUserID + Constant.PREDELEGATEXML; }
        }

        /// <summary>
        /// 读取预埋单并显示
        /// </summary>
        internal void PreOrderQuery()
        {
            // The table gets its columns from CreateDataTable. When the file is missing, the grid
            // shows an empty table.
            DataTable dataTable = new DataTable("PreDelegate");
            CreateDataTable(dataTable);
            if (File.Exists(PreOrderPath))
            {
                // Only the first table of the XML data set is read.
                DataTable fileTable = new XmlDataSet(PreOrderPath).GetDataSetByXml().Tables[0];
                foreach (DataRow fileRow in fileTable.Rows)
                {
                    DataRow row = dataTable.NewRow();
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        // Columns that exist only in the file are dropped, and grid columns
                        // missing from the file stay DBNull.
                        if (fileTable.Columns.Contains(column.ColumnName))
                        {
                            row[column.ColumnName] = fileRow[column.ColumnName];
                        }
                    }
                    dataTable.Rows.Add(row);
                }
            }
            // For example, with a limit of 10 and 10 saved rows, isMax becomes true.
            isMax = dataTable.Rows.Count >= Config.MaxPreCount;
            // A fresh dataSet replaces the old one on every reload, and the order and delete
            // handlers read rows from it by grid index.
            dataSet = new DataSet();
            dataSet.Tables.Add(dataTable);
            dgvPreOrder.DataSource = dataTable.DefaultView;
        }

        /// <summary>
        /// A generic refresh request from the base class reloads the file.
        /// </summary>
        internal override void DataQuery()
        {
            PreOrderQuery();
        }

        /// <summary>
        /// 下单：以选中的预埋单委托，成功后删除该预埋单
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            if (dgvPreOrder.CurrentRow == null)
            {
                MyMessageBox.Show("至少选中一条可操作数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                return;
            }
            int index = dgvPreOrder.CurrentRow.Index;
            DataRow row = dataSet.Tables[0].Rows[index];
            OrderConditionVO orderCondition = new OrderConditionVO();
            orderCondition.CommodityID = row["CommodityID"].ToString();
            // Only a BuySellText equal to ResourceFields.BuySell[1] counts as buy (1); any other
            // text, including an empty one, gives sell (2).
            orderCondition.BuySell = (short)(row["BuySellText"].ToString() == ResourceFields.BuySell[1] ? 1 : 2);
            // Unparsable price or quantity text becomes 0.
            orderCondition.Price = ConvertType.StrToDouble(row["OrderPrice"].ToString(), 0);
            orderCondition.Quantity = ConvertType.StrToLong(row["OrderQuantity"].ToString(), 0);
            orderService.OrderByAsync(orderCondition, new WaitCallback(OrderCallback));
            // The row is removed from the file as soon as the order is sent, without waiting for
            // the response, and the list is then reloaded.
            new XmlDataSet(PreOrderPath).DeleteXmlRowByIndex(index);
            PreOrderQuery();
        }

        private void OrderCallback(object o)
        {
            // Send blocks the worker thread until GetOrderData has run on the UI thread, which is
            // needed for the message boxes and state text.
            issueTrade.synchronizationContest.Send(new SendOrPostCallback(GetOrderData), o);
        }

        private void GetOrderData(object o)
        {
            OrderResponseVO orderResult = o as OrderResponseVO;
            // A null response is reported as a network timeout.
            if (orderResult == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            // Only RetCode > 0 counts as success here. It sets isRefreshMemoryData on the
            // unfilled-order and order query windows; any other code shows the server's
            // RetMessage.
            if (orderResult.Result.RetCode > 0)
            {
                issueTrade.SetStateInfo("下单成功", SysColors.ForeColor);
                issueTrade.dataOrderQueryWindows["UnTradeOrderQuery"].isRefreshMemoryData = true;
                issueTrade.dataOrderQueryWindows["OrderQuery"].isRefreshMemoryData = true;
            }
            else
            {
                MyMessageBox.Show(orderResult.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
            }
        }

        /// <summary>
        /// 删除选中的预埋单
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvPreOrder.CurrentRow == null)
            {
                MyMessageBox.Show("至少选中一条可操作数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                return;
            }
            // Deletion is by grid index, with no confirmation, followed by a reload from the file.
            new XmlDataSet(PreOrderPath).DeleteXmlRowByIndex(dgvPreOrder.CurrentRow.Index);
            PreOrderQuery();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            PreOrderQuery();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvPreOrder;
        private Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOrder;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnDelete;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
        private ContextMenuStrip contextMenuStripPreOrder;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, single-select and has no new-row line, so CurrentRow always
        /// points at a row loaded from the file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvPreOrder = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.contextMenuStripPreOrder = new ContextMenuStrip(this.components);
            this.pnlFilter = new Panel();
            this.btnOrder = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnDelete = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreOrder)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPreOrder
            // 
            this.dgvPreOrder.AllowUserToAddRows = false;
            this.dgvPreOrder.ContextMenuStrip = this.contextMenuStripPreOrder;
            this.dgvPreOrder.Dock = DockStyle.Fill;
            this.dgvPreOrder.IsScrollHVisible = true;
            this.dgvPreOrder.MultiSelect = false;
            this.dgvPreOrder.Name = "dgvPreOrder";
            this.dgvPreOrder.ReadOnly = true;
            this.dgvPreOrder.TabIndex = 0;
            // 
            // contextMenuStripPreOrder
            // 
            this.contextMenuStripPreOrder.Name = "contextMenuStripPreOrder";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.btnDelete);
            this.pnlFilter.Controls.Add(this.btnOrder);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(708, 26);
            this.pnlFilter.TabIndex = 1;
            // 
            // btnOrder
            // 
            this.btnOrder.FlatStyle = FlatStyle.Flat;
            this.btnOrder.Location = new Point(5, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(64, 20);
            this.btnOrder.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnOrder.TabIndex = 1;
            this.btnOrder.Text = "下单";
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Location = new Point(75, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(64, 20);
            this.btnDelete.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Location = new Point(145, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(64, 20);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // PreOrder
            // 
            this.Controls.Add(this.dgvPreOrder);
            this.Controls.Add(this.pnlFilter);
            this.Name = "PreOrder";
            this.Size = new Size(708, 213);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreOrder)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
