/*
 * Windows form that, when it loads, makes sure the current user has an entry in SaleMemoryData's
 * user table, then binds the commodity query result to the grid.
 */
using System;
using CydeMex;
using SaleService;
using SaleService.Service;
using SaleService.VO;
using SYSCommon;

namespace SaleTradeView
{
    /// <summary>
    /// 直供交易窗体：加载时查询直供商品，并把商品显示在表格中。
    /// </summary>
    public partial class SaleTrade : MyForm
    {
        public SaleTrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 先为当前用户建立内存数据（委托、仓库查询要用），再查询全部商品（条件中商品代码为空）；
        /// 查询失败时服务返回 null 或空表，表格为空。
        /// </summary>
        private void SaleTrade_Load(object sender, EventArgs e)
        {
            // The ContainsKey check keeps Hashtable.Add from throwing on a duplicate key when the
            // form loads again for the same user.
            if (!SaleMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                SaleMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, new UserDataVO());
            }
            this.dgvCommodity.DataSource = new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO());
        }
    }
}
