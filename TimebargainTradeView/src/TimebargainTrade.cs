/*
 * Form that, when loaded, prepares per-user memory data and records the trade day from a
 * system-time query. It then fills its read-only grid from a commodity query.
 */
using System;
using CydeMex;
using SYSCommon;
using TimebargainService;
using TimebargainService.Service.TimebargainTradeService;
using TimebargainService.VO;
using TimebargainService.VO.TimebargainTradeVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainTradeView
{
    /// <summary>
    /// 订单交易窗体：加载时查询商品，并把商品显示在表格中。
    /// </summary>
    public partial class TimebargainTrade : MyForm
    {
        /// <summary>
        /// InitializeComponent builds the grid and attaches TimebargainTrade_Load to the Load
        /// event.
        /// </summary>
        public TimebargainTrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 先为当前用户建立内存数据（委托、持仓、成交等查询要用），从系统时间得到交易日（成交缓存文件以它命名），
        /// 再查询全部商品（条件中商品代码为空）；
        /// 查询失败时服务返回 null 或空表，表格为空。
        /// </summary>
        private void TimebargainTrade_Load(object sender, EventArgs e)
        {
            string userID = CommonMemoryData.GetInstance().CurUserID;
            // The ContainsKey check keeps a repeated load for the same user from adding a second
            // entry, and it leaves any existing user data untouched.
            if (!TimebargainMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                UserDataVO userData = new UserDataVO();
                userData.UserID = userID;
                TimebargainMemoryData.GetInstance().HtUserDataInfo.Add(userID, userData);
            }
            SysTimeQueryResponseVO sysTime = new SysTimeQueryService().QuerySysTimeBySync();
            // A null reply, a null result or a negative RetCode leaves TradeDay at whatever value
            // it already held.
            if (sysTime != null && sysTime.Result != null && sysTime.Result.RetCode >= 0)
            {
                TimebargainMemoryData.GetInstance().TradeDay = sysTime.Result.TradeDate;
            }
            this.dgvCommodity.DataSource = new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO());
        }
    }
}
