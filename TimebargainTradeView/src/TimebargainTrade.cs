using System;
using CydeMex;
using TimebargainService.Service.TimebargainTradeService;
using TimebargainService.VO.TimebargainTradeVO;

namespace TimebargainTradeView
{
    /// <summary>
    /// 订单交易窗体：加载时查询商品，并把商品显示在表格中。
    /// </summary>
    public partial class TimebargainTrade : MyForm
    {
        public TimebargainTrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询全部商品（条件中商品代码为空）；查询失败时服务返回 null 或空表，表格为空。
        /// </summary>
        private void TimebargainTrade_Load(object sender, EventArgs e)
        {
            this.dgvCommodity.DataSource = new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO());
        }
    }
}
