using System;
using CydeMex;
using DirectsellService;
using DirectsellService.Service.DirectsellTradeService;
using DirectsellService.VO;
using DirectsellService.VO.DirectsellTradeVO;
using SYSCommon;

namespace DirectsellTradeView
{
    /// <summary>
    /// 现货应价交易窗体：加载时查询当前用户的成交明细，并把成交显示在表格中。
    /// </summary>
    public partial class DirectsellTrade : MyForm
    {
        public DirectsellTrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 先为当前用户建立内存数据（成交查询要用），再查询全部成交；查询失败时服务返回 null，表格为空。
        /// </summary>
        private void DirectsellTrade_Load(object sender, EventArgs e)
        {
            string userID = CommonMemoryData.GetInstance().CurUserID;
            if (!DirectsellMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                UserDataVO userData = new UserDataVO();
                userData.UserID = userID;
                DirectsellMemoryData.GetInstance().HtUserDataInfo.Add(userID, userData);
            }
            this.dgvTradeDetail.DataSource = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO());
        }
    }
}
