using System;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService;
using BankService.Service;
using BankService.VO;
using CydeMex;
using SYSCommon;

namespace BankView
{
    /// <summary>
    /// 银行接口窗体：载入时查询出入金记录的第一页，显示在表格中
    /// </summary>
    public partial class BankForm : MyForm
    {
        /// <summary>
        /// 出入金记录查询服务
        /// </summary>
        private InoutFundsflowQueryService inoutFundsflowQueryService = new InoutFundsflowQueryService();

        public BankForm()
        {
            this.InitializeComponent();
        }

        private void BankForm_Load(object sender, EventArgs e)
        {
            // 出入金记录查询要求内存中已有当前用户的数据
            if (!BankMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                BankMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, new UserDataVO());
            }
            this.QueryFundsRecords();
        }

        /// <summary>
        /// 查询出入金记录的第一页并填充表格；没有应答或返回码小于0时表格不变
        /// </summary>
        private void QueryFundsRecords()
        {
            InoutFundsflowQueryConditionVO conditionVO = new InoutFundsflowQueryConditionVO();
            conditionVO.CurPageNumber = "1";
            conditionVO.RowsOfPage = Constant.PerPageNumber.ToString();
            InoutFundsflowQueryResponseVO responseVO = this.inoutFundsflowQueryService.QueryFundsRecordsBySync(conditionVO);
            if (responseVO != null && responseVO.Result != null && responseVO.Result.RetCode >= 0 && responseVO.ResultList != null)
            {
                this.dgvFundsRecords.DataSource = responseVO.ResultList.InoutFundsflowList;
            }
        }
    }
}
