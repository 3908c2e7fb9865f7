/*
 * On load the form prepares per-user cached data and the trading day, then fills the commodity
 * grid. All three steps run synchronously on the UI thread.
 */
using System;
using CydeMex;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService;
using ReactService.Service;
using ReactService.VO;
using SYSCommon;

namespace ReactTradeView
{
    /// <summary>
    /// 现货应价交易窗体：加载时查询商品，并把商品显示在表格中。
    /// </summary>
    public partial class MainForm : MyForm
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 先为当前用户建立内存数据（持仓、委托、成交等查询要用），从系统时间得到交易日（成交、委托缓存文件以它命名），
        /// 再查询全部商品（条件中商品代码为空）；
        /// 查询失败时服务返回空表，表格为空。
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            string userID = CommonMemoryData.GetInstance().CurUserID;
            // A UserDataVO already stored for this user is kept, not replaced.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                UserDataVO userData = new UserDataVO();
                userData.UserID = userID;
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(userID, userData);
            }
            SysTimeQueryResponseVO sysTime = new SysTimeQueryService().QuerySysTimeBySync();
            // TradeDay keeps its previous value when the query fails or returns no Result.
            if (sysTime != null && sysTime.Result != null && sysTime.RetCode >= 0)
            {
                ReactMemoryData.GetInstance().TradeDay = sysTime.Result.TradeDay;
            }
            this.dgvCommodity.DataSource = new CommodityInfoQueryService().QueryCommodityBySync(new CommodityInfoQueryConditionVO());
        }
    }
}
