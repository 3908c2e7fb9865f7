/*
 * Shows the direct-supply ration success report. On load it builds a condition for page 1 with 20
 * rows, calls the service synchronously and binds the returned rows to the grid.
 */
using System;
using CydeMex;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using ReportService.Service;
using ReportService.VO;

namespace ReportSystem
{
    /// <summary>
    /// 报表窗体：加载时查询直供配售成功报表，并把记录显示在表格中。
    /// </summary>
    public partial class ReportForm : MyForm
    {
        public ReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询第一页（不限日期）；查询失败或无记录时表格为空。
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            SaleRationReportConditionVO condition = new SaleRationReportConditionVO();
            condition.Curpage = 1;
            condition.PageNum = 20;
            SaleRationReportQueryResponseVO responseVO = new SaleRationReportQueryService().QuoteSaleRationReportQuerySycn(condition);
            // Rows are bound only when the reply, its result and its list all exist and the return
            // code is zero or above; otherwise the grid gets no data source.
            if (responseVO != null && responseVO.Result != null && responseVO.Result.RetCode >= 0 && responseVO.ResultList != null)
            {
                this.dgvReport.DataSource = responseVO.ResultList.SaleRationReportQueryQueryList;
            }
        }
    }
}
