/*
 * Windows form that, when loaded, makes sure the current user has a data entry in
 * DirectsellMemoryData. It then records the trading day from a synchronous system time query and
 * binds the trade detail query result to the grid.
 */
using System;
using CydeMex;
using DirectsellService;
using DirectsellService.Service.DirectsellTradeService;
using DirectsellService.VO;
using DirectsellService.VO.DirectsellTradeVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;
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
        /// 先为当前用户建立内存数据（成交查询要用），从系统时间得到交易日（成交缓存文件以它命名），
        /// 再查询全部成交；查询失败时服务返回 null，表格为空。
        /// </summary>
        private void DirectsellTrade_Load(object sender, EventArgs e)
        {
            string userID = CommonMemoryData.GetInstance().CurUserID;
            // Checked first because Hashtable.Add throws on a duplicate key, so loading the form a
            // second time for the same user would otherwise fail.
            if (!DirectsellMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                UserDataVO userData = new UserDataVO();
                userData.UserID = userID;
                DirectsellMemoryData.GetInstance().HtUserDataInfo.Add(userID, userData);
            }
            SysTimeQueryResponseVO sysTime = new SysTimeQueryService().QuerySysTimeBySync();
            // On a null reply or a negative RetCode, TradeDay keeps its previous value.
            if (sysTime != null && sysTime.Result != null && sysTime.Result.RetCode >= 0)
            {
                DirectsellMemoryData.GetInstance().TradeDay = sysTime.Result.TradeDate;
            }
            this.dgvTradeDetail.DataSource = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO());
        }
    }
}
