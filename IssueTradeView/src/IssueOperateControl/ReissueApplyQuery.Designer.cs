using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO;
using IssueProtocol.Zenvovel.VO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService;
using IssueService.Service.IssueOperateService;
using IssueService.VO.IssueOperateVO;
using IssueTradeView.Handle;
using IssueTradeView.IssueOperateControl;
using IssueTradeView.Library;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon;
using SYSCommon.Library;

namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 二次申购申请查询控件
    /// </summary>
    public class ReissueApplyQuery : IssueDataQueryAbstract
    {
        private ReissueDeletepurchaseService reissueDeletepurchaseService;
        private IContainer components;
        private Panel pnlReissueApplyQuery;
        private MyDataGridView dgvReissueApplyQuery;
        private Panel pnlFilter;
        private ZenvovelButton btnSearch;
        private MyTextBox tbCommodityName;
        private MyTextBox tbCommodityID;
        private Label lbCommodityName;
        private Label lbCommodityID;
        private ZenvovelButton btnReset;

        /// <summary>
        /// 二次申购申请查询控件
        /// </summary>
        /// <param name="mainForm">发行定价交易主窗体</param>
        public ReissueApplyQuery(IssueTrade mainForm)
        {
            InitializeComponent();
            issueTrade = mainForm;
            currentDgv = dgvReissueApplyQuery;
            this.nodeName = "ReissueApplyQuery";
            SetColor();
            DataGridViewCommon.SetDgvStyle(dgvReissueApplyQuery);
            InitColumnInfo("ReissueApplyQuery.ini", "ReissueApplyQuery");
            SetControlStyle();
            SetTextInfo();
        }

        /// <summary>
        /// 设置界面颜色
        /// </summary>
        protected override void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
            ControlColorSet.SetColor(tbCommodityID);
            ControlColorSet.SetColor(tbCommodityName);
            btnSearch.ForeColor = SysColors.ButtonForeColor;
            btnSearch.BackColor = SysColors.SelectButtonBackColor;
            btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            btnReset.ForeColor = SysColors.ButtonForeColor;
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }
        /// <summary>
        /// 设置界面文字信息
        /// </summary>
        private void SetTextInfo()
        {
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            FormStyleConfig.SetSubControlSize(this,
                FormStyleConfig.controlStyleDic[this.Name],
                FormStyleConfig.queryFontScaleX);
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            tbCommodityID.Location = new Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            tbCommodityName.Location = new Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));
        }

        internal override void FillData(object o)
        {
            List<ReissueApplyQueryResultCollectionVO> dataList = o as List<ReissueApplyQueryResultCollectionVO>;
            CreateSql();
            this.dataTable = GetReissueApplyData(dataList);
            this.BindingData("PurchaseID");
        }
        /// <summary>
        /// 获取二次申购申请数据集
        /// </summary>
        /// <param name="resultList">二次申购申请结果集</param>
        /// <returns>二次申购申请数据datatable</returns>
        private DataTable GetReissueApplyData(List<ReissueApplyQueryResultCollectionVO> resultList)
        {
            DataTable dt = new DataTable("ReissueApply");
            try
            {
                CreateDataTable(dt);
                if (resultList == null || resultList.Count == 0)
                {
                    return dt;
                }

                foreach (ReissueApplyQueryResultCollectionVO vo in resultList)
                {
                    DataRow row = dt.NewRow();
                    if (dt.Columns.Contains("PurchaseID"))
                    {
                        row["PurchaseID"] = vo.PurchaseID;
                    }
                    if (dt.Columns.Contains("IssuePlanID"))
                    {
                        row["IssuePlanID"] = vo.IssuePlanID;
                    }
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = vo.CommodityID;
                    }
                    if (dt.Columns.Contains("CommodityName"))
                    {
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && 
                            CommodityCollectionHandle.GetCommodityCollection().ContainsKey(vo.CommodityID))
                        {
                            row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[vo.CommodityID].CommodityName;
                        }
                        else
                        {
                            row["CommodityName"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("StartDate"))
                    {
                        row["StartDate"] = vo.StartDate;
                    }
                    if (dt.Columns.Contains("EndDate"))
                    {
                        row["EndDate"] = vo.EndDate;
                    }
                    if (dt.Columns.Contains("Status"))
                    {
                        row["Status"] = ResourceFields.PurchaseStatus[vo.Status];
                    }
                    if (dt.Columns.Contains("PurchasePrice"))
                    {
                        row["PurchasePrice"] = vo.ApplyPrice;
                    }
                    if (dt.Columns.Contains("PurchaseQuantity"))
                    {
                        row["PurchaseQuantity"] = vo.ApplyQty;
                    }
                    if (dt.Columns.Contains("PurchaseTime"))
                    {
                        row["PurchaseTime"] = vo.ApplyTime;
                    }
                    if (dt.Columns.Contains("FrozenReIssuePayment"))
                    {
                        row["FrozenReIssuePayment"] = vo.FrozenReIssuePayment;
                    }
                    if (dt.Columns.Contains("FrozenReIssueFee"))
                    {
                        row["FrozenReIssueFee"] = vo.FrozenReIssueFee;
                    }
                    if (dt.Columns.Contains("WithdrawTime"))
                    {
                        row["WithdrawTime"] = vo.WithdrawTime;
                    }
                    if (dt.Columns.Contains("Operate") && dt.Columns.Contains("IsPurchasing"))
                    {
                        DateTime startDate = DateTime.Parse(vo.StartDate);
                        DateTime endDate = DateTime.Parse(vo.EndDate);
                        if (Config.realTime >= startDate && Config.realTime < endDate.AddDays(1))
                        {
                            row["IsPurchasing"] = 1;
                            SetOperatorIamge(row, vo.Status);
                        }
                        else
                        {
                            row["IsPurchasing"] = 0;
                            SetOperatorIamge(row, 0);
                        }
                    }
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次申购商品数据集生成datatable出错： " + ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// 设置操作列的图片
        /// </summary>
        /// <param name="row">当前行数据</param>
        /// <param name="status">状态（0/null：无效，1：待撤销，2:已撤销）</param>
        private void SetOperatorIamge(DataRow row, short status)
        {
            switch (status)
            {
                case 1:
                    row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL+"Image/Revoke.png"));
                    break;
                default:
                    row["Operate"] = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                    break;
            }
        }

        private void dgvReissueApplyQuery_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvReissueApplyQuery.Columns.Count - 1)
            {
                DataView dv = dgvReissueApplyQuery.DataSource as DataView;
                if (dv[e.RowIndex].Row["Status"].ToString() != ResourceFields.PurchaseStatus[1] ||
                    dv[e.RowIndex].Row["IsPurchasing"].ToString() == "0")
                {
                    return;
                }
                DataRow dr = dv[e.RowIndex].Row;
                if (MyMessageBox.Show("您确定要撤销此委托吗", "提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question, ResourceFields.IconLabel) == DialogResult.OK)
                {
                    reissueDeletepurchaseService = new ReissueDeletepurchaseService();
                    ReissueDeletepurchaseConditionVO condition = new ReissueDeletepurchaseConditionVO();
                    condition.PurchaseID = dr["PurchaseID"].ToString();
                    WaitCallback callBack = new WaitCallback(IssueDeletePurchaseCallback);
                    reissueDeletepurchaseService.ReissueDeletepurchaseByAsync(condition, callBack);
                }
            }
        }

        private void IssueDeletePurchaseCallback(object o)
        {
            try
            {
                SendOrPostCallback callBack = new SendOrPostCallback(FillIssueDeletePurchase);
                issueTrade.synchronizationContest.Send(callBack, o);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次申购删除回调函数失败： " + ex.Message);
            }
        }

        private void FillIssueDeletePurchase(object o)
        {
            ReissueDeletepurchaseResponseVO response = o as ReissueDeletepurchaseResponseVO;
            if (response == null || response.Result == null)
            {
                MyMessageBox.Show("网络连接超时", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            if (response.Result.RetCode < 0)
            {
                MyMessageBox.Show(response.Result.RetMessage, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            MyMessageBox.Show("撤销委托成功", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
            DataQuery();
        }

        private void dgvReissueApplyQuery_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvReissueApplyQuery.Columns.Count - 1)
            {
                DataView dv = dgvReissueApplyQuery.DataSource as DataView;
                if (dv[e.RowIndex].Row["Status"].ToString() == ResourceFields.PurchaseStatus[1])
                {
                    this.Cursor = Cursors.Hand;
                    return;
                }
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        private void dgvReissueApplyQuery_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
            dgvReissueApplyQuery_CellMouseEnter(dgvReissueApplyQuery, args); //鼠标放置在撤销按钮变为手型
        }

        private void dgvReissueApplyQuery_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvReissueApplyQuery.Columns.Count - 1)
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        internal override void DataQuery()
        {
            issueTrade.queryData.ReissueApplyQuery();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            CreateSql();
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        private void CreateSql()
        {
            sql = "1=1";
            if (!string.IsNullOrEmpty(tbCommodityID.Text))
            {
                sql += string.Format(" and CommodityID='{0}'", tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(tbCommodityName.Text))
            {
                sql += string.Format(" and CommodityName='{0}'", tbCommodityName.Text.Replace("'", "''"));
            }
        }

        internal override void MemoryDataQuery()
        {
            BindingData("PurchaseID");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            tbCommodityID.Text = string.Empty;
            tbCommodityName.Text = string.Empty;
            sql = "1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReissueApplyQuery));
            this.pnlReissueApplyQuery = new Panel();
            this.dgvReissueApplyQuery = new MyDataGridView();
            this.pnlFilter = new Panel();
            this.btnReset = new ZenvovelButton();
            this.tbCommodityName = new MyTextBox();
            this.tbCommodityID = new MyTextBox();
            this.lbCommodityName = new Label();
            this.lbCommodityID = new Label();
            this.btnSearch = new ZenvovelButton();
            this.pnlReissueApplyQuery.SuspendLayout();
            ((ISupportInitialize)(this.dgvReissueApplyQuery)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlReissueApplyQuery
            // 
            this.pnlReissueApplyQuery.Controls.Add(this.dgvReissueApplyQuery);
            this.pnlReissueApplyQuery.Controls.Add(this.pnlFilter);
            this.pnlReissueApplyQuery.Dock = DockStyle.Fill;
            this.pnlReissueApplyQuery.Location = new Point(0, 0);
            this.pnlReissueApplyQuery.Name = "pnlReissueApplyQuery";
            this.pnlReissueApplyQuery.Size = new Size(606, 300);
            this.pnlReissueApplyQuery.TabIndex = 0;
            // 
            // dgvReissueApplyQuery
            // 
            this.dgvReissueApplyQuery.AllowUserToAddRows = false;
            this.dgvReissueApplyQuery.AllowUserToDeleteRows = false;
            this.dgvReissueApplyQuery.AllowUserToOrderColumns = true;
            this.dgvReissueApplyQuery.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            alternatingRowsStyle.SelectionBackColor = SystemColors.Highlight;
            alternatingRowsStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dgvReissueApplyQuery.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvReissueApplyQuery.BackgroundColor = SystemColors.Control;
            this.dgvReissueApplyQuery.BorderStyle = BorderStyle.None;
            this.dgvReissueApplyQuery.ColumnBorderColor = Color.FromArgb(77, 77, 77);
            this.dgvReissueApplyQuery.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(25, 111, 166);
            columnHeadersStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvReissueApplyQuery.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvReissueApplyQuery.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReissueApplyQuery.Dock = DockStyle.Fill;
            this.dgvReissueApplyQuery.EnableHeadersVisualStyles = false;
            this.dgvReissueApplyQuery.IsScrollHVisible = true;
            this.dgvReissueApplyQuery.Location = new Point(0, 28);
            this.dgvReissueApplyQuery.MultiSelect = false;
            this.dgvReissueApplyQuery.Name = "dgvReissueApplyQuery";
            this.dgvReissueApplyQuery.ReadOnly = true;
            this.dgvReissueApplyQuery.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvReissueApplyQuery.RowHeadersVisible = false;
            this.dgvReissueApplyQuery.RowHeadersWidth = 23;
            this.dgvReissueApplyQuery.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.BackColor = Color.FromArgb(209, 226, 236);
            rowsStyle.ForeColor = Color.Black;
            rowsStyle.SelectionBackColor = SystemColors.Highlight;
            rowsStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dgvReissueApplyQuery.RowsDefaultCellStyle = rowsStyle;
            this.dgvReissueApplyQuery.RowTemplate.Height = 23;
            this.dgvReissueApplyQuery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReissueApplyQuery.Size = new Size(606, 272);
            this.dgvReissueApplyQuery.TabIndex = 38;
            this.dgvReissueApplyQuery.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvReissueApplyQuery_CellMouseClick);
            this.dgvReissueApplyQuery.CellMouseEnter += new DataGridViewCellEventHandler(this.dgvReissueApplyQuery_CellMouseEnter);
            this.dgvReissueApplyQuery.CellMouseLeave += new DataGridViewCellEventHandler(this.dgvReissueApplyQuery_CellMouseLeave);
            this.dgvReissueApplyQuery.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dgvReissueApplyQuery_CellMouseMove);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.tbCommodityName);
            this.pnlFilter.Controls.Add(this.tbCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Location = new Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(606, 28);
            this.pnlFilter.TabIndex = 37;
            // 
            // btnReset
            // 
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = SystemColors.AppWorkspace;
            this.btnReset.BackgroundImage = ((Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReset.BrushColorBottom = Color.Empty;
            this.btnReset.BrushColorTop = Color.Blue;
            this.btnReset.FilletBackColor = SystemColors.Control;
            this.btnReset.FilletRadius = 2;
            this.btnReset.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            this.btnReset.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.ForeColor = Color.White;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new Point(453, 1);
            this.btnReset.Margin = new Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(58, 23);
            this.btnReset.Style = ControlStyleEnum.Button;
            this.btnReset.TabIndex = 139;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.BorderColor = SystemColors.ActiveBorder;
            this.tbCommodityName.BorderStyle = BorderStyle.FixedSingle;
            this.tbCommodityName.DataType = DataType.Default;
            this.tbCommodityName.Location = new Point(265, 4);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new Size(120, 23);
            this.tbCommodityName.TabIndex = 57;
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.BorderColor = SystemColors.ActiveBorder;
            this.tbCommodityID.BorderStyle = BorderStyle.FixedSingle;
            this.tbCommodityID.DataType = DataType.Default;
            this.tbCommodityID.Location = new Point(71, 4);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new Size(120, 23);
            this.tbCommodityID.TabIndex = 56;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new Point(197, 6);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new Size(56, 17);
            this.lbCommodityName.TabIndex = 54;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new Point(3, 6);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new Size(56, 17);
            this.lbCommodityID.TabIndex = 55;
            this.lbCommodityID.Text = "商品代码";
            // 
            // btnSearch
            // 
            this.btnSearch.Angle = 0;
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearch.BrushColorBottom = Color.Empty;
            this.btnSearch.BrushColorTop = Color.Blue;
            this.btnSearch.FilletBackColor = SystemColors.Control;
            this.btnSearch.FilletRadius = 2;
            this.btnSearch.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.IsSpecialBackColor = false;
            this.btnSearch.Location = new Point(391, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(56, 21);
            this.btnSearch.Style = ControlStyleEnum.Button;
            this.btnSearch.TabIndex = 32;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // ReissueApplyQuery
            // 
            this.Controls.Add(this.pnlReissueApplyQuery);
            this.Name = "ReissueApplyQuery";
            this.pnlReissueApplyQuery.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvReissueApplyQuery)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
