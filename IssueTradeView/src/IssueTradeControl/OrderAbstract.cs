/*
 * Provides a base input control for placing trade orders. It confirms and submits orders
 * asynchronously, saves pre-orders as rows in a per-user XML file, looks commodities up in a
 * shared dictionary, filters combo box items by typed text, and notifies a market-data window.
 * Order sends through OrderService with OrderCallback as the completion callback. OrderCallback
 * hands the response to GetOrderData on issueTrade's synchronization context, where results are
 * shown and query windows are refreshed. PreOrder loads and updates the per-user file, then hands
 * the row to AddEmbeddedOrder, and GetQty chains GetCommodityInfoByID and GetLargestTradeNum into
 * the overridable SetNum hook. The static XmlPreDelegate and dsPreDelegate fields are shared by
 * every instance, and issueTrade and commodityInfoList must be filled before these paths run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueService.Service;
using IssueService.VO;
using IssueTradeView.Handle;
using IssueTradeView.Library;

using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;

using SYSCommon.Library;
using SYSCommon;

using UtilFile.XML;
using UtilSendMessage.SendMessage;

namespace IssueTradeView.IssueTradeControl
{
    public partial class OrderAbstract : UserControl
    {
        #region
        /// <summary>
        /// 品种人工修改预埋单的值
        /// </summary>
        public static XmlDataSet XmlPreDelegate = null;
        /// <summary>
        /// 品种人工修改预埋单的值
        /// </summary>
        public static DataSet dsPreDelegate = null;     
        /// <summary>
        /// 公共的下单服务
        /// </summary>
        internal OrderService orderService;
        /// <summary>
        /// 公共的行情查询服务
        /// </summary>
        internal CommDataQueryService refreshHQService;
        /// <summary>
        /// 品种可开手数查询服务
        /// </summary>
        internal OrderBuySellQtyQueryService orderBuySellQtyQueryService = new OrderBuySellQtyQueryService();
        /// <summary>
        /// 控件内固定的绘图标签
        /// </summary>
        protected static Dictionary<string, List<Label>> labelDic = new Dictionary<string, List<Label>>();
        /// <summary>
        /// 商品列表
        /// 商品代码   ---->  商品信息
        /// </summary>
        internal Dictionary<string, CommodityResultCollectionVO> commodityInfoList = new Dictionary<string, CommodityResultCollectionVO>();
        /// <summary>
        /// Owning trade view, used here for status text, the UI synchronization context, the
        /// pre-order panel and the query windows; nothing here assigns it, so it must be set before
        /// orders, pre-orders or market requests are made.
        /// </summary>
        internal IssueTrade issueTrade;
        internal UserSet set;
        /// <summary>
        /// Drop-down list built in the constructor; with Height 80 and ItemHeight 20 it shows four
        /// rows at a time.
        /// </summary>
        internal MyListBox lbmain;
        #endregion
        /// <summary>
        /// 最小变动价位
        /// </summary>
        protected string minPriceMove = "1";

        #region 公共方法，属性。
        /// <summary>
        /// InitializeComponent runs first so the designer settings (size, double buffering) are
        /// applied before the list box is built; the list box is not added to Controls here.
        /// </summary>
        public OrderAbstract()
        {
            InitializeComponent();
            #region 控件初始化
            lbmain = new MyListBox();
            lbmain.Height = 80;
            lbmain.ItemHeight = 20;
            lbmain.BorderStyle = BorderStyle.None;
            lbmain.BackColor = SysColors.CboBaseColor;
            lbmain.ForeColor = SysColors.ForeColor;
            lbmain.Font = FormStyleConfig.QueryFont;
            DataGridViewCommon.SetScrollVStyle(lbmain);
            lbmain.Visible = false;
            #endregion
        }
        public void HandleAfterLoad()
        {

        }
        /// <summary>
        /// 委托下单
        /// </summary>
        /// <param name="orderCondition">委托下单条件</param>
        protected void Order(OrderConditionVO orderCondition)
        {
            // An orderShowDialog of 0 asks for confirmation before sending; any other value sends
            // at once, and GetOrderData then reports through the status bar instead of a dialog.
            if (IssueSetInfo.orderShowDialog == 0)
            {
                string strInfo = string.Format("{0} : {1}\r\n{2} : {3}\r\n{4} : {5}\r\n{6} : {7}\r\n您是否确定以上委托单信息？",
                    ResourceFields.CommodityIDLabel, orderCondition.CommodityID,
                    IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("OrderPrice"), orderCondition.Price,
                    IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("OrderQuantity"), orderCondition.Quantity,
                    "买卖方向", ResourceFields.BuySell[orderCondition.BuySell]);
                // Any result other than OK, including closing the box, returns without sending
                // anything.
                if (DialogResult.OK != MyMessageBox.Show(strInfo, "委托单信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, ResourceFields.IconLabel))
                {
                    return;
                }
            }
            
            WaitCallback waitCallBack = new WaitCallback(OrderCallback);
            //进行下单
           if (orderService == null)
            {
                // The order service is created on the first order and reused for later ones.
                orderService = new OrderService();
            }
            // The call returns at once; the service later invokes OrderCallback with its response
            // object.
            orderService.OrderByAsync(orderCondition, waitCallBack);
        }
        /// <summary>
        /// 委托下单回调函数
        /// </summary>
        /// <param name="o"></param>
        private void OrderCallback(object o)
        {
            // OrderCallback runs on the service's thread; Send blocks it until GetOrderData has
            // finished on the UI context, so dialogs and window refreshes happen on the UI thread,
            // and any exception from either is caught and dropped.
            try
            {
                SendOrPostCallback orderResult = new SendOrPostCallback(GetOrderData);
                issueTrade.synchronizationContest.Send(orderResult, o);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 处理委托下单过程
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void GetOrderData(object obj)
        {
            // The as-cast gives null both for a null argument and for an object of another type,
            // and both are reported as a network timeout.
            OrderResponseVO orderResult = obj as OrderResponseVO;
            //下单失败
            if (orderResult == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            // A positive RetCode is success; zero or a negative code takes the failure branch and
            // shows RetMessage.
            if (orderResult.Result.RetCode > 0)
            {
                if (IssueSetInfo.orderShowDialog == 0)
                {
                    MyMessageBox.Show("下单成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ResourceFields.IconLabel);
                }
                else
                {
                    issueTrade.SetStateInfo(string.Format("下单成功"), SysColors.ForeColor);
                }
                //下单成功后，强制当前查询窗口进行刷新
                issueTrade.dataOrderQueryWindows["UnTradeOrderQuery"].isRefreshMemoryData = true;
                // After success the unfilled-order and order lists are flagged to reload from
                // memory, while firm info is refreshed at once with a delay of 0.
                issueTrade.dataOrderQueryWindows["FirmInfo"].RefreshData(0, false);
                issueTrade.dataOrderQueryWindows["OrderQuery"].isRefreshMemoryData = true;
                issueTrade.dataOrderQueryWindows["OrderQuery"].RefreshData(Config.TabpageRefreshTime, false);
                // Both hold windows are only flagged to retry their query; the refresh on the next
                // line then covers whichever tab is current, which may be one of those already
                // handled.
                issueTrade.dataOrderQueryWindows["HoldSum"].isTryDataQuery = true;
                issueTrade.dataOrderQueryWindows["HoldDetail"].isTryDataQuery = true;
                issueTrade.dataOrderQueryWindows[issueTrade.GetCurrentNodeName()].RefreshData(Config.TabpageRefreshTime, false);
            }
            else
            {
                if (IssueSetInfo.orderShowDialog == 0)
                {
                    MyMessageBox.Show(orderResult.Result.RetMessage.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                }
                else
                {
                    issueTrade.SetStateInfo(orderResult.Result.RetMessage.ToString(), SysColors.ErrorColor);
                }
            }
        }

        #region 委托预埋
        /// <summary>
        /// 预埋单
        /// </summary>
        protected void PreOrder(OrderConditionVO orderCondition)
        {
            //控制不能无限的增加
            if (issueTrade.preOrder.isMax)
            {
                // The limit is checked before any file work, so once isMax is set no XML is read
                // or written.
                MyMessageBox.Show(string.Format("预埋单数不能超过{0}条", Config.MaxPreCount), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                return;
            }
            // The template path and a per-user path are passed to WriteNewXml; the per-user name
            // is CurUserID followed by ISSUE_PreDelegate.xml, e.g. user 1001 gives
            // ISSUEModule/Config/1001ISSUE_PreDelegate.xml.
            XmlDataSet xmlPreDelegateModel = new XmlDataSet("ISSUEModule/Config/ISSUE_PreDelegate.xml");
            xmlPreDelegateModel.WriteNewXml("ISSUEModule/Config/ISSUE_PreDelegate.xml", "ISSUEModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ISSUE_PreDelegate.xml");
            string[] Columns ={ "PreDelegateID", "CommodityID", "CommodityName", "BuySellText", "OrderPrice", "OrderQuantity" };
            // The static fields are reassigned from the per-user file on every call, so all
            // instances see the latest load.
            XmlPreDelegate = new XmlDataSet("ISSUEModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ISSUE_PreDelegate.xml");
            //得到预埋单中id的长度
            dsPreDelegate = XmlPreDelegate.GetDataSetByXml();
            //保存的时候要加1
            Int32 preCounter = int.Parse(dsPreDelegate.Tables[1].Rows[0][0].ToString()) + 1;
            // The counter at table 1, row 0, column 0 is incremented and written back before the
            // user confirms, e.g. 7 becomes 8, so a cancelled pre-order still uses up that ID.
            XmlPreDelegate.UpDateXmlCounter(preCounter);

            string preDelegateID = preCounter.ToString();
            string commodityID = orderCondition.CommodityID;
            // The name comes from GetCommodityInfoByID, which only matches commodities whose
            // CommodityStatus is 0.
            string commodityName = GetCommodityInfoByID(commodityID).CommodityName;
            short buySell = orderCondition.BuySell;

            // Values follow the same order as Columns, with price and quantity stored as text.
            string[] ColumnValue = { preDelegateID, commodityID, commodityName, ResourceFields.BuySell[buySell], orderCondition.Price.ToString(), orderCondition.Quantity.ToString() };

            string strInfo =new StringBuilder().
                Append(string.Format("{0}：{1}",ResourceFields.CommodityIDLabel,orderCondition.CommodityID)).Append("\r\n").
                Append(string.Format("{0}：{1}",ResourceFields.CommodityPriceLabel,orderCondition.Price)).Append("\r\n").
                Append(string.Format("{0}：{1}",ResourceFields.CommodityQtyLabel,orderCondition.Quantity)).Append("\r\n").
                Append(string.Format("{0}：{1}",ResourceFields.BuySellLabel,ResourceFields.BuySell[buySell])).Append("\r\n").
                Append("您是否确定以上预埋单信息？").
                ToString();
            if (IssueSetInfo.orderShowDialog == 0)
            {
                MyMessageBox myMessageBox = new MyMessageBox(strInfo, "预埋单信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, ResourceFields.IconLabel);

                if (buySell == 1)
                {
                    myMessageBox.TextColor = Color.Red;
                }
                else
                {
                    myMessageBox.TextColor = Color.Green;
                }

                // Only OK writes the row; cancelling leaves the file with just the updated
                // counter.
                if (DialogResult.OK == MyMessageBox.Show(strInfo, "预埋单信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, ResourceFields.IconLabel))
                {
                    AddEmbeddedOrder(Columns, ColumnValue);
                }
            }
            else
            {
                // When confirmation is turned off, the row is written with no prompt.
                AddEmbeddedOrder(Columns, ColumnValue);
            }
        }
        #endregion
        /// <summary>
        /// 预埋单插入
        /// </summary>
        /// <param name="Columns">"PreDelegateID", "CommodityID", "CommodityName", "BuySellText", "OrderPrice", "OrderQuantity"</param>
        /// <param name="ColumnValue">预埋单号, 商品ID, 商品名称, 买卖方向, 订单价格, 订单数量</param>
        private void AddEmbeddedOrder(string[] Columns, string[] ColumnValue)
        {
            //先写数据,是先写到本地XML       
            string isSuccess = XmlPreDelegate.WriteXmlByDataSet(Columns, ColumnValue);
            // WriteXmlByDataSet reports through a string; only the exact, case-sensitive text
            // "true" counts as success, and any other string takes the failure branch.
            if (isSuccess.Equals("true"))
            {
                // The outcome messages use the separate orderSuccessShowDialog and
                // orderFailureShowDialog settings rather than orderShowDialog, so confirmation and
                // result display can be set apart.
                if (IssueSetInfo.orderSuccessShowDialog == 0)
                {
                    MyMessageBox.Show("添加预埋委托成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ResourceFields.IconLabel);
                }
                else
                {
                    issueTrade.SetStateInfo("添加预埋委托成功！", SysColors.ForeColor);
                }

                // The pre-order view on issueTrade is asked to query again after each successful
                // write.
                issueTrade.preOrder.PreOrderQuery();
            }
            else
            {
                if (IssueSetInfo.orderFailureShowDialog == 0)
                {
                    MyMessageBox.Show("添加预埋委托失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                }
                else
                {
                    // The failure message in the status bar uses the normal ForeColor, not
                    // ErrorColor.
                    issueTrade.SetStateInfo("添加预埋委托失败！", SysColors.ForeColor);
                }
            }
        }
      
     
        #region 商品查询
        /// <summary>
        /// 根据商品代码查询商品信息
        /// </summary>
        /// <param name="commodityID">商品id</param>
        /// <returns>商品信息</returns>
        protected internal CommodityResultCollectionVO GetCommodityInfoByID(string commodityID)
        {
            CommodityResultCollectionVO commodityInfo = null;
            foreach (KeyValuePair<string, CommodityResultCollectionVO> item in commodityInfoList)
            {
                // A linear scan is used because a match also needs CommodityStatus 0; a key
                // present with any other status yields null just like a missing key.
                if (item.Key.Equals(commodityID) && item.Value.CommodityStatus == 0)
                {
                    commodityInfo = item.Value;
                    break;
                }
            }
            return commodityInfo;
        }
        /// <summary>
        /// 根据商品名称查询商品信息
        /// </summary>
        /// <param name="commodityName">商品名称</param>
        /// <returns></returns>
        protected CommodityResultCollectionVO GetCommodityInfoByName(string commodityName)
        {
            CommodityResultCollectionVO commodityInfo = null;
            foreach (KeyValuePair<string, CommodityResultCollectionVO> item in commodityInfoList)
            {
                // Matches on exact name regardless of status; if names repeat, dictionary
                // enumeration order decides which entry is returned.
                if (item.Value.CommodityName.Equals(commodityName))
                {
                    commodityInfo = item.Value;
                    break;
                }
            }
            return commodityInfo;
        }
        #endregion

        #region 获取品种最大成交数量
        /// <summary>
        /// 发送获取品种最大成交数量请求
        /// </summary>
        /// <param name="commodityInfo">请求条件</param>
        /// <param name="condition">委托下单条件，用于回传委托条件中数量</param>
        public OrderBuySellQtyQueryResponseVO GetLargestTradeNum(CommodityResultCollectionVO commodityInfo, OrderConditionVO condition)
        {
            //获取品种开手数
            OrderBuySellQtyQueryConditionVO ordercondition = new OrderBuySellQtyQueryConditionVO();
            // The quantity query is built only from condition's direction, commodity ID and price.
            ordercondition.BuySell = condition.BuySell;
            ordercondition.CommodityID = condition.CommodityID;
            ordercondition.Price = condition.Price;
            // This is a synchronous call, so the calling thread waits for the response.
            OrderBuySellQtyQueryResponseVO orderresult = orderBuySellQtyQueryService.OrderBuySellQtyQuerySync(ordercondition);
            // A null response, a missing Result or a negative RetCode all return null; a RetCode
            // of 0 is passed through as a valid response.
            if (orderresult == null || orderresult.Result == null || orderresult.Result.RetCode < 0)
                return null;
            else
                return orderresult;
        }
        /// <summary>
        /// 获得品种最大成交数量之后进行特殊处理
        /// </summary>
        /// <param name="num"></param>
        protected virtual void SetNum(object num)
        {


        }
        #endregion

        #region 获取商品代码与名称模糊查询列表
        /// <summary>
        /// 获取商品代码与名称模糊查询列表
        /// </summary>
        /// <param name="id">输入的数据</param>
        /// <param name="cbo"></param>
        /// <returns></returns>
        internal List<string> GetFilterList(string id, ComboBox cbo)
        {
            List<string> list = new List<string>();
            // Each item is tested first on its converted form and then on its raw text; the
            // continue statements keep an item from being added twice.
            foreach (string str in cbo.Items)
            {
                string name = GetPinYin(str);
                if (name.Contains(id))
                {
                    list.Add(str);
                    continue;
                }
                if (str.Contains(id))
                {
                    list.Add(str);
                    continue;
                }
            }
            // Results are sorted with the default string comparer, so their order does not follow
            // the order of the combo box items.
            list.Sort();
            return list;
        }
        internal string GetPinYin(string name)
        {
            // Null or empty input gives an empty string, which GetFilterList treats as a
            // non-matching converted form while still testing the raw text.
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            try
            {
                string strChinese;
                strChinese = string.Empty;
                char[] Buff = name.ToCharArray();
                foreach (char writer in Buff)
                {
                    // Characters in 0–255 are kept as they are (the >= 0 test always holds for
                    // char), so an ASCII code like "AB01" converts to itself.
                    if (writer <= 255 && writer >= 0)
                    {
                        strChinese = strChinese + writer;
                    }
                    else
                    {
                        // Every other character is replaced by one char from Convert, which may be
                        // (char)0.
                        strChinese = strChinese + Convert(writer);
                    }
                }
                return strChinese;
            }
            catch (Exception)
            {
                // Any exception during conversion is logged and yields an empty string for the
                // whole name, not a partial result.
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("获取商品名称模糊查询出错");
                return string.Empty;
            }
        }           
        private char Convert(char source)
        {
            //字符转为字节
            Byte[] bytes = Encoding.Unicode.GetBytes(new char[] { source });
            // The char is encoded as UTF-16 and re-encoded to GB2312; the next line joins the
            // first two resulting bytes big-endian, e.g. 0x12 and 0x34 give 0x12 * 256 + 0x34 =
            // 4660.
            Byte[] temp = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding("GB2312"), bytes);
            //合并字节为整数
            int asc = (temp[0] << 8) + temp[1];

            // 将数值和字母对应起来
            if (In(45217, 45252, asc))    //45217, 45252
                return 'a';
            // The ranges are tested in order with inclusive bounds, and the first range containing
            // the code decides the returned letter.
            if (In(45253, 45760, asc))    //45253, 45760
                return 'b';
            if (In(45761, 46317, asc))    //45761, 46317
                return 'c';
            if (In(46318, 46825, asc))    //46318, 46825
                return 'd';
            if (In(46826, 47009, asc))    //46826, 47009
                return 'e';
            if (In(47010, 47296, asc))    //47010, 47296
                return 'f';
            if (In(47297, 47613, asc))    //47297, 47613
                return 'g';
            if (In(47614, 48118, asc))    //47614, 48118
                return 'h';
            if (In(48119, 49061, asc))   //48119, 49061
                return 'j';
            if (In(49062, 49323, asc))    //49062, 49323
                return 'k';
            if (In(49324, 49895, asc))    //49324, 49895
                return 'l';
            if (In(49896, 50370, asc))   //49896, 50370
                return 'm';
            if (In(50371, 50613, asc))   //50371, 50613
                return 'n';
            if (In(50614, 50621, asc))   //50614, 50621
                return 'o';
            if (In(50622, 50905, asc))   //50622, 50905
                return 'p';
            if (In(50906, 51386, asc))    //50906, 51386
                return 'q';
            if (In(51387, 51445, asc))   //51387, 51445
                return 'r';
            if (In(51446, 52208, asc))   //51446, 52208
                return 's';
            if (In(52218, 52697, asc))    //52218, 52697
                return 't';
            if (In(52698, 52979, asc))    //52698, 52979
                return 'w';
            if (In(52980, 53640, asc))   //52980, 53640
                return 'x';
            if (In(53689, 54480, asc))   //53689, 54480
                return 'y';
            if (In(54481, 55289, asc))   //54481, 55289
                return 'z';
            // Codes that fall in no range, including codes between ranges, return (char)0, which
            // GetPinYin appends unchanged.
            return (char)0;
        }
        private bool In(int Lp, int Hp, int Value)
        {
            // Both bounds are inclusive, e.g. In(1, 3, 3) and In(1, 3, 1) are true, In(1, 3, 4) is
            // false.
            return (Value <= Hp && Value >= Lp);
        }
        /// <summary>
        /// 商品代码输入框输入0-9
        /// </summary>
        /// <param name="keyChar">输入框中的等数字符</param>
        /// <returns>数字0-9</returns>
        protected char ChangeKeyChar(char keyChar)
        {
            char charR;
            // Full-width digits are mapped to their ASCII digits, e.g. '５' becomes '5'; every
            // other character is returned as given.
            switch (keyChar)
            {
                case '０': charR = '0'; break;
                case '１': charR = '1'; break;
                case '２': charR = '2'; break;
                case '３': charR = '3'; break;
                case '４': charR = '4'; break;
                case '５': charR = '5'; break;
                case '６': charR = '6'; break;
                case '７': charR = '7'; break;
                case '８': charR = '8'; break;
                case '９': charR = '9'; break;
                default: charR = keyChar; break;
            }
            return charR;
        }
        #endregion

        #region 发送行情请求
        /// <summary>
        /// 发送行情请求
        /// </summary>
        /// <param name="isFirstLink">是否正式行情请求，　false：只是通知行情端，而不是向行情端请求行情数据</param>
        /// <param name="commodityID">行情请求的商品ID</param>
        protected void SendHQRequest(bool isFirstLink, string commodityID)
        {
            // A message is sent only when isFirstLink is false and issueTrade.linkWithHQ is true;
            // a true isFirstLink does nothing here.
            if (!isFirstLink)
            {
                if (issueTrade.linkWithHQ)
                {
                    MessageInfoVO messageInfoVO = new MessageInfoVO();
                    messageInfoVO.SendFormName = UtilSendMessage.Enum.EFormName.ESSISTEMFORM;
                    messageInfoVO.FormName = UtilSendMessage.Enum.EFormName.EHQFormName;
                    messageInfoVO.MessageFormat = UtilSendMessage.Enum.EMessageFormat.STRINGMESSAGE;
                    messageInfoVO.MessageType = 1027;
                    // The content joins MarketID and Config.modlueNO with no separator, then "_"
                    // and the commodity ID, e.g. market "M", module "3" and commodity "A1" give
                    // "M3_A1".
                    messageInfoVO.MessageContent = CommonMemoryData.GetInstance().MarketID + Config.modlueNO + "_" + commodityID;
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageInfoVO);
                }
            }
        }
        #endregion

        #region 获取品种可开手数
        /// <summary>
        /// 获取品种可开手数
        /// </summary>
        /// <param name="o"></param>
        protected void GetQty(object o)
        {
            // The object parameter matches the WaitCallback signature; the argument is expected to
            // be an OrderConditionVO.
            OrderConditionVO orderCondition = o as OrderConditionVO;
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(orderCondition.CommodityID);
            // Whatever GetLargestTradeNum returns, including null on failure, goes to SetNum on
            // the same thread that called GetQty.
            SetNum(GetLargestTradeNum(commodityInfo, orderCondition));
        }
        #endregion

        #endregion
    }
}
