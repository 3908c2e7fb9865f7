/*
 * Fills the quote and trade screens of a MainForm with generated sample data, so they can be shown
 * without live data. TestData is the entry point: it registers a user in the shared memory
 * singletons and builds 20 commodities. It then produces quotes, hold details, orders, trades,
 * holdings and member info, in an order where later steps read lists filled by earlier ones, and
 * hands each list to a MainForm fill method. Every value object is filled by reflection, writing
 * its private instance fields by position in the array GetFields returns. Quotes, prices and times
 * are random on each run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using UtilCommon;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using QuoteService;
using QuoteService.VO;
using QuoteService.Handle;

using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

using QuoteTradeView.QuoteEnum;

using UtilSendMessage;
using CommunicateInterface;

namespace QuoteTradeView
{
    public class AddTestData
    {
         /// <summary>
         /// Commodities keyed by CommodityID. This dictionary drives the loops of every generator
         /// below, so its iteration order also sets the order of the quote, hold-detail, order and
         /// trade rows.
         /// </summary>
         public Dictionary<string, CommodityCollectionVO> commodityData = new Dictionary<string, CommodityCollectionVO>();
         /// <summary>
         /// Quote rows keyed by commodity ID, rebuilt from scratch on each AddHQDataTest call.
         /// </summary>
         public Dictionary<string, CommDataCollectionVO> commData = new Dictionary<string, CommDataCollectionVO>();

        /// <summary>
        /// Only non-public instance fields are written, so public or static fields of a VO are not
        /// in the arrays the index positions refer to.
        /// </summary>
        BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

        private MainForm mainForm;

        /// <summary>
        /// Scratch array shared by several methods; each one overwrites it before use, so it
        /// carries no state between calls.
        /// </summary>
        private FieldInfo[] fields;

        /// <summary>
        /// One Random instance serves the whole object, so successive calls keep drawing new
        /// numbers instead of reseeding.
        /// </summary>
        private Random random = new Random();

        /// <summary>
        /// 多空持仓
        /// </summary>
        private List<HoldDetailCollectionVO> holdDetailList = new List<HoldDetailCollectionVO>();

        /// <summary>
        /// 委托列表
        /// </summary>
        private List<OrderInfoCollectionVO> OrderInfoList = new List<OrderInfoCollectionVO>();

        /// <summary>
        /// 成交列表
        /// </summary>
        private List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();

        /// <summary>
        /// 持仓信息
        /// </summary>
        private List<HoldInfoCollectionVO> holdInfoList = new List<HoldInfoCollectionVO>();

        /// <summary>
        /// 会员信息
        /// </summary>
        private FirmInfoQueryResultVO firmInfoList = new FirmInfoQueryResultVO();

        /// <summary>
        /// The same commodities as commodityData, kept as a list for FillCommodityInfo.
        /// </summary>
        private List<CommodityCollectionVO> commodityInfoList = new List<CommodityCollectionVO>();
        /// <summary>
        /// List form of commData, passed to FillHQ.
        /// </summary>
        private List<CommDataCollectionVO> commodityDataList = new List<CommDataCollectionVO>();

        public AddTestData(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        private string userID = "1234567890";

        /// <summary>
        /// 添加测试数据
        /// </summary>
        public void TestData()
        {
            // Any exception, such as a duplicate key or a field index past the end of a VO's field
            // array, ends the run silently and skips all remaining steps.
            try
            {
                // The current user ID is set only when it is empty. The user info below is always
                // added under the fixed key, while the user data is keyed by whatever CurUserID
                // holds.
                if (string.IsNullOrEmpty(CommonMemoryData.GetInstance().CurUserID))
                {
                    CommonMemoryData.GetInstance().CurUserID = "1234567890";
                }
                UserInfoVO userInfo = new UserInfoVO();
                userInfo.IdentityType = "0";
                CommonMemoryData.GetInstance().HtUserInfo.Add("1234567890", userInfo);

                UserDataVO userData = new UserDataVO();
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, userData);

                // Reads the record back through GetUserInfo and sets IdentityType again, so the
                // value is set on the object that the lookup returns for the current user.
                CommonMemoryData.GetInstance().GetUserInfo(CommonMemoryData.GetInstance().CurUserID).IdentityType = "0";

                // Commodities must exist before InitQuoteCard and before any generator below,
                // since all of them iterate commodityData.
                AddInitTestData();

                mainForm.InitQuoteCard();


                // Quotes are generated before the trade control and quote grid are refreshed.
                // Passing null to the two refresh calls leaves the choice of data to MainForm.
                AddHQDataTest();
                mainForm.FillHQ(commodityDataList);
                mainForm.UpDataTradeCtrl(null);
                mainForm.UPDataHQDataGrid(null);

                // Hold details come first because the order step reads holdDetailList by index and
                // the holdings step copies values out of it. The order list must also be filled
                // before AddOrderDataTest hands it to FillOrderF3.
                AddHoldDetailDataTest();
                AddOrderPriceDataTest();
                AddOrderDataTest();
                AddTradeDataTest();
                AddHoldDataTest();
                AddFirmInfoTest();
                AddCommodityInfoTest();
                AddAlertInfoTest();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void AddInitTestData()
        {
            // Builds twenty commodities, with i running from 0 to 19.
            for (int i = 0; i < 20; i++)
            {
                CommodityCollectionVO view = new CommodityCollectionVO();
                // The indices below are positions in this array, so the VO needs at least 49
                // non-public instance fields or SetValue throws on the first index past the end.
                FieldInfo[] field = view.GetType().GetFields(flags);

                field[0].SetValue(view, "100023");//商品组ID
                // Gives "100000" for i = 0 and "1000019" for i = 19. The twenty values are all
                // distinct, which commodityData.Add relies on.
                field[1].SetValue(view, string.Format("10000{0}", i));//商品ID
                field[2].SetValue(view, "0");//品牌
                // The quantity in the name steps by 5: i = 0 gives 5 and i = 19 gives 100.
                field[3].SetValue(view, string.Format("现货白银{0}千克", (i + 1) * 5));//商品简称
                field[4].SetValue(view, "kg");//计价单位
                field[5].SetValue(view, "1");//交易单位
                field[6].SetValue(view, "5000");//订货数量上限
                field[7].SetValue(view, "3000");//保留量
                field[8].SetValue(view, "1");//保留量
                field[10].SetValue(view, "0.1");//价格最小变动量
                field[11].SetValue(view, "4000");//涨跌幅
                field[9].SetValue(view, "1");//最小交收量
                field[13].SetValue(view, "1");//禁买量
                field[14].SetValue(view, "100");//禁卖量
                field[15].SetValue(view, "102");//现货ID
                field[16].SetValue(view, "10023");//合约ID
                field[17].SetValue(view, "0");//商品类型
                field[18].SetValue(view, "1");//战略储备
                field[19].SetValue(view, "0.1");//保证金（*100%）
                field[20].SetValue(view, "1");//手续费
                field[21].SetValue(view, "10");//期望买价
                field[22].SetValue(view, "100");//期望卖价
                field[23].SetValue(view, "10000");//期望成交量

                field[24].SetValue(view, "true");//五档委托
                field[25].SetValue(view, "true");//报价撤单
                field[26].SetValue(view, "true");//即期委托
                field[27].SetValue(view, "true");//止损委托
                field[28].SetValue(view, "true");//掉期委托
                field[29].SetValue(view, "true");//延期委托
                field[30].SetValue(view, "true");//自动延期
                field[31].SetValue(view, "true");//整体委托
                field[32].SetValue(view, "true");//买入持仓
                field[33].SetValue(view, "true");//卖出持仓
                field[34].SetValue(view, "true");//联动交易
                field[35].SetValue(view, "true");//表转价
                field[36].SetValue(view, "true");

                field[37].SetValue(view, "0.1");//买入委托冻保
                field[38].SetValue(view, "0.1");//卖出委托冻保
                field[39].SetValue(view, "0.1");//买入成交冻保
                field[40].SetValue(view, "0.1");//卖出成交冻保
                field[41].SetValue(view, "0.1");//买入持仓冻保
                field[42].SetValue(view, "0.1");//卖出持仓冻保
                field[43].SetValue(view, "0.1");//交收冻保（按商品期限的交收权重计算）

                field[44].SetValue(view, "1");//商品重量的基本单位数量
                field[45].SetValue(view, "0.9");//重量不足单位的交易系数即折合质量系数
                field[46].SetValue(view, "0.1");//交收最小石重
                field[47].SetValue(view, "0.1");//交收最大石重
                field[48].SetValue(view, "1.00kg");//交收标准 1.00kg


                // Each commodity gets its own pair of YanQiInfoVO objects with fixed settings.
                // They are wrapped in a YanQiListVO and stored in field 12 as an object rather
                // than a string.
                YanQiInfoVO yanQiInfo = new YanQiInfoVO();
                FieldInfo[] fieldYanQi = yanQiInfo.GetType().GetFields(flags);
                fieldYanQi[0].SetValue(yanQiInfo, 10.ToString());//延期计算周期
                fieldYanQi[1].SetValue(yanQiInfo, 1.ToString());//延期计算加权天数
                fieldYanQi[2].SetValue(yanQiInfo, 0.002.ToString());//利润分配费率

                YanQiInfoVO yanQiInfo2 = new YanQiInfoVO();
                fieldYanQi = yanQiInfo2.GetType().GetFields(flags);
                fieldYanQi[0].SetValue(yanQiInfo2, 100.ToString());//延期计算周期
                fieldYanQi[1].SetValue(yanQiInfo2, 10.ToString());//延期计算加权天数
                fieldYanQi[2].SetValue(yanQiInfo2, 0.003.ToString());//利润分配费率

                List<YanQiInfoVO> listYanQiCollection = new List<YanQiInfoVO>();
                listYanQiCollection.Add(yanQiInfo);
                listYanQiCollection.Add(yanQiInfo2);

                YanQiListVO yanQiList = new YanQiListVO();
                fieldYanQi = yanQiList.GetType().GetFields(flags);
                fieldYanQi[0].SetValue(yanQiList, listYanQiCollection);

                field[12].SetValue(view, yanQiList);

                commodityInfoList.Add(view);
                // Keyed by the CommodityID read back after the field writes. commodityData is
                // never cleared here, so a second call throws on the duplicate keys.
                commodityData.Add(view.CommodityID, view);
            }

            // Hands the full dictionary to CommodityCollectionHandle once, after all twenty
            // commodities are built.
            CommodityCollectionHandle.CommodityCollectionAdd(commodityData);
        }

        /// <summary>
        /// 行情
        /// </summary>
        public void AddHQDataTest()
        {
            // Both collections are cleared so each call replaces the previous quote set instead of
            // appending to it. This lets the public method be called again for fresh random
            // quotes.
            commData.Clear();
            commodityDataList.Clear();

            foreach (KeyValuePair<string, CommodityCollectionVO> key in commodityData)
            {
                CommDataCollectionVO view = new CommDataCollectionVO();
                fields = view.GetType().GetFields(flags);

                fields[0].SetValue(view, key.Value.CommodityID);
                // NextDouble is in [0, 1), so each price lies in [0, 10000). "n2" formats it with
                // two decimals and group separators for the current culture, e.g. 0.12345 gives
                // "1,234.50".
                fields[1].SetValue(view, (random.NextDouble() * 10000).ToString("n2"));
                fields[2].SetValue(view, (random.NextDouble() * 10000).ToString("n2"));
                fields[3].SetValue(view, (random.NextDouble() * 10000).ToString("n2"));
                // The hour runs from 10 to 17 and the minute and second from 10 to 58, since the
                // upper bound of Next is exclusive. Every part is therefore two digits without
                // padding.
                fields[4].SetValue(view, string.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());
                fields[5].SetValue(view, (random.NextDouble() * 10000).ToString("n2"));
                fields[6].SetValue(view, (random.NextDouble() * 10000).ToString("n2"));

                commodityDataList.Add(view);
                commData.Add(view.CommodityID, view);
            }
            // Registered after the loop, so the handle receives the complete set.
            CommDataCollectionHandle.CommDataCollectionAdd(commData);
        }

        /// <summary>
        /// 持仓明细
        /// </summary>
        public void AddHoldDetailDataTest()
        {
            // holdDetailList is not cleared, so another call to this public method appends a
            // second row per commodity.
            foreach (KeyValuePair<string, CommodityCollectionVO> key in commodityData)
            {
                HoldDetailCollectionVO view = new HoldDetailCollectionVO();
                FieldInfo[] field = view.GetType().GetFields(flags);

                field[0].SetValue(view, random.Next(100, 10000).ToString());//持仓数
                field[1].SetValue(view, random.Next(100, 10000).ToString());
                field[2].SetValue(view, key.Value.CommodityID);
                // Next(1, 2) always returns 1 because the upper bound is exclusive, so every row
                // gets the same direction value. The same holds for the other Next(1, 2) calls
                // below.
                field[3].SetValue(view, random.Next(1, 2).ToString());//买卖方向
                field[4].SetValue(view, random.Next(100, 10000).ToString());
                field[5].SetValue(view, random.Next(100, 10000).ToString());
                field[6].SetValue(view, (random.NextDouble() * 100).ToString("n2"));//持仓均价
                field[7].SetValue(view, (random.NextDouble() * 100).ToString("n2"));
                field[8].SetValue(view, string.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());//开仓时间
                field[9].SetValue(view, (random.NextDouble() * 100).ToString("n2"));
                field[10].SetValue(view, (random.NextDouble() * 100).ToString("n2"));
                field[11].SetValue(view, (random.NextDouble() * 100).ToString("n2"));
                field[12].SetValue(view, string.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());//收市时间
                field[13].SetValue(view, "10002");
                field[14].SetValue(view, "1000023");//合约ID
                holdDetailList.Add(view);
            }

            // The same list goes to two MainForm views.
            mainForm.FillHoldDetailF2(holdDetailList);
            mainForm.FillHoldDetailF5(holdDetailList);
        }
        /// <summary>
        /// 委托信息
        /// </summary>
        private void AddOrderPriceDataTest()
        {
            // index walks holdDetailList in step with the commodity loop, so holdDetailList needs
            // at least as many rows as commodityData has entries. Running AddHoldDetailDataTest
            // first provides them.
            int index = 0;
            foreach (KeyValuePair<string, CommodityCollectionVO> key in commodityData)
            {
                OrderInfoCollectionVO view = new OrderInfoCollectionVO();
                FieldInfo[] field = view.GetType().GetFields(flags);

                // Random order IDs from 100000 to 199999; nothing prevents two rows from drawing
                // the same ID.
                field[0].SetValue(view, random.Next(100000, 200000).ToString());//订单ID
                field[1].SetValue(view, random.Next(100000, 200000).ToString());//上一次的委托号
                // Next(1, 3) yields 1 or 2.
                field[2].SetValue(view, random.Next(1, 3).ToString());//委托来源 1、公价 2、现货
                field[3].SetValue(view, random.Next(1, 2).ToString());//委托类型
                field[4].SetValue(view, random.Next(1, 2).ToString());//开平
                field[5].SetValue(view, random.Next(1, 2).ToString());//买卖
                field[6].SetValue(view, holdDetailList[index].CommodityID);//商品ID
                field[7].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//买入价格
                field[8].SetValue(view, random.Next(10, 100).ToString());//买入数量
                field[9].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//卖出价格
                field[10].SetValue(view, string.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());//时间
                field[11].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//委托价格
                field[12].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//成交均价
                field[13].SetValue(view, random.Next(1, 2).ToString());//委托状态
                field[14].SetValue(view, "9876543210");//报盘子系统
                field[15].SetValue(view, random.Next(10, 100).ToString());//成交数量
                field[16].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//成交均价
                field[17].SetValue(view, (random.NextDouble() * 400).ToString("n2"));//管理费


                OrderInfoList.Add(view);

                index++;
            }

            mainForm.FillOrderF2(OrderInfoList);
        }
        /// <summary>
        /// 委托信息
        /// </summary>
        private void AddOrderDataTest()
        {
            // Reuses the list built by AddOrderPriceDataTest. If that method has not run,
            // FillOrderF3 receives an empty list.
            mainForm.FillOrderF3(OrderInfoList);
        }
        /// <summary>
        /// 成交列表
        /// </summary>
        private void AddTradeDataTest()
        {
            int index = 0;
            foreach (KeyValuePair<string, CommodityCollectionVO> key in commodityData)
            {
                TradeInfoCollectionVO view = new TradeInfoCollectionVO();
                FieldInfo[] field = view.GetType().GetFields(flags);

                // Values from 10000 to 100031.
                field[0].SetValue(view, random.Next(10000, 100032).ToString());//成交号
                field[1].SetValue(view, random.Next(10000, 100032).ToString());//订单ID
                field[14].SetValue(view, random.Next(10000, 100032).ToString());
                field[2].SetValue(view, string.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());//时间
                field[3].SetValue(view, random.Next(1, 3).ToString());//委托来源 1、公价 2、现货
                field[4].SetValue(view, random.Next(1, 3).ToString());//委托类型
                field[5].SetValue(view, key.Value.CommodityID);//商品ID
                field[6].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//成交价格
                field[8].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//成交金额
                field[7].SetValue(view, random.Next(10, 100).ToString());//成交数量
                field[10].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//手续费
                field[11].SetValue(view, (random.NextDouble() * 400).ToString("n2"));//管理费
                field[12].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//体现盈亏
                field[14].SetValue(view, string.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());//委托时间
                // Next(1, 6) gives a value from 1 to 5.
                field[13].SetValue(view, random.Next(1, 6).ToString());//开平
                field[15].SetValue(view, "9876543210");//报盘子系统
                tradeInfoList.Add(view);

                index++;
            }

            mainForm.FillTrade(tradeInfoList);
        }
        /// <summary>
        /// 持仓信息
        /// </summary>
        private void AddHoldDataTest()
        {
            int index = 0;
            // Loops over holdDetailList but reads each row through holdDetailList[index], which
            // points to the same element as the loop variable.
            foreach (HoldDetailCollectionVO key in holdDetailList)
            {
                HoldInfoCollectionVO view = new HoldInfoCollectionVO();
                fields = view.GetType().GetFields(flags);

                fields[1].SetValue(view, holdDetailList[index].CommodityID);//商品ID
                // Copies values from the matching detail row through its properties, so each
                // holding mirrors one detail row. The remaining fields get fresh random values.
                fields[0].SetValue(view, holdDetailList[index].FloatingPL.ToString());//持仓盈亏
                fields[2].SetValue(view, holdDetailList[index].Margin.ToString());//保证金
                fields[3].SetValue(view, holdDetailList[index].BuySell.ToString());//买卖方向
                fields[4].SetValue(view, holdDetailList[index].OpenQuantity.ToString());//开仓数量
                fields[5].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//止损价格
                fields[6].SetValue(view, (random.NextDouble() * 4000).ToString("n2"));//限价盈利参考值
                // A whole number from 10 to 199.
                fields[7].SetValue(view, random.Next(10, 200).ToString());//占用保证金

                holdInfoList.Add(view);

                index++;
            }

            mainForm.FillHold(holdInfoList);
        }

        /// <summary>
        /// 会员信息
        /// </summary>
        private void AddFirmInfoTest()
        {
            FirmInfoQueryResultVO firmInfo = new FirmInfoQueryResultVO();
            fields = firmInfo.GetType().GetFields(flags);

            // Every non-public field first gets a random numeric string, so no field is left
            // unset. A field whose type does not accept a string makes SetValue throw.
            foreach (FieldInfo f in fields)
            {
                f.SetValue(firmInfo, (random.NextDouble() * 10000).ToString());
            }
            // The first, second and twenty-first fields are then overwritten, so the object needs
            // at least 21 such fields.
            fields[0].SetValue(firmInfo, "1234567890");
            fields[1].SetValue(firmInfo, "示例会员");
            // Integer division of 5 by a divisor from 1 to 5 gives 5, 2, 1, 1 or 1, so "1" is the
            // most frequent result.
            fields[20].SetValue(firmInfo, (5 / random.Next(1, 6)).ToString());

            mainForm.FillFirmInfo(firmInfo);
        }


        /// <summary>
        /// 商品信息
        /// </summary>
        private void AddCommodityInfoTest()
        {
            mainForm.FillCommodityInfo(commodityInfoList);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        private void AddAlertInfoTest()
        {
            // No data is generated here; the alert query is left to MainForm.
            mainForm.QueryAlertInfo();
        }
    }
}
