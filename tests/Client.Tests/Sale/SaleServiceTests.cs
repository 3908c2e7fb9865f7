/*
 * Runs the sale trade, purchase and delivery services against the Sale part of the shared trade
 * server fixture and checks both their answers and what the server then holds. Before every test,
 * the constructor logs on, rebuilds the user's data by loading the trade window, and points all
 * three sale communicator keys at the fixture. Held reads a server table back as XML records, so a
 * test can see what an order, withdrawal or address change did. NoReplyGivesAnEmptyListOrNull
 * repoints the communicators at an address with no reply; the next test starts from the fixture
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Interface;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService;
using SaleService.Enum;
using SaleService.Service;
using SaleService.Service.SaleOperateService;
using SaleService.Service.SaleTradeService;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SaleService.VO.SaleTradeVO;
using SYSCommon;
using SYSCommon.Library;
using Xunit;

namespace Client.Tests.Sale
{
    [Collection("TradeServer")]
    public class SaleServiceTests
    {
        private readonly TradeServerFixture fixture;

        public SaleServiceTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Sale");
            // The trade window's load creates the user's data that orders and the warehouse query keep.
            SaleMemoryData.GetInstance().HtUserDataInfo.Clear();
            SaleTradePlugin.SaleTradePlugin plugin = new SaleTradePlugin.SaleTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                form.Show();
            }
            // This runs after the form is shown and disposed, so the communicators the plugin
            // stored are replaced by ones for the fixture's Sale path.
            UseServer("http://127.0.0.1:" + TradeServerFixture.Port + "/Sale/");
        }

        private static void UseServer(string url)
        {
            // One communicator instance serves the trade, purchase and delivery keys, so every
            // sale service reaches the same URL.
            ICommunicate communicate = new CommunicateHttpXML.Communicate.HTTPCommunicate(url, url, UtilLog.Enum.ELogIdentify.SaleTrade);
            SaleMemoryData.GetInstance().SaleCommunicates = new Dictionary<string, ICommunicate> { { "SaleTrader", communicate }, { "SalePurchase", communicate }, { "SaleDelivery", communicate } };
        }

        private List<XElement> Held(string table)
        {
            // Returns the fixture server's current records for the named Sale table, as XML
            // elements whose attributes the tests read.
            return fixture.Server.Records("Sale", table);
        }

        [Fact]
        public void TradeQueriesReturnWhatIsHeld()
        {
            // Three commodities are held, S002's first price level sells at 88.20, and two presale
            // entries exist.
            Assert.Equal(new[] { "S001", "S002", "S003" }, new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO()).Select(c => c.CommodityID));
            CommDataResultCollectionVO data = Assert.Single(new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO { CommodityID = "S002" }));
            Assert.Equal(88.20, data.BSPQ.BuySellPriceQtyVOList[0].SellPrice);
            Assert.Equal(2, new PresaleQueryService().QueryPresaleInfoBySync().Count);
        }

        [Fact]
        public void OrderIsAddedAndWithdrawalRemovesIt()
        {
            OrderResponseVO order = new OrderService().OrderBySync(new OrderConditionVO { CommodityID = "S003", BuySell = 1, Price = 36.4, Quantity = 5, OrderType = 1 });
            Assert.Equal(0, order.Result.RetCode);
            // The server record carries the returned order number in ON and the commodity in COI.
            Assert.Contains(Held("Orders"), r => (string)r.Attribute("ON") == order.Result.OrderNO && (string)r.Attribute("COI") == "S003");
            // The accepted order is also kept in the user's data under the OrderData name, with
            // its whole quantity of 5 still open.
            List<OrderResultCollectionVO> kept = (List<OrderResultCollectionVO>)SaleMemoryData.GetInstance().GetUserDataInfo().HtDataInfo[EUserDataName.OrderData.ToString()];
            Assert.Equal(5, Assert.Single(kept).BalanceQty);

            // Withdrawing by the returned order number removes its server record.
            Assert.Equal(0, new OrderWithDrawService().OrderWithDrawBySync(new OrderWithDrawConditionVO { OrderNo = order.Result.OrderNO }).Result.RetCode);
            Assert.DoesNotContain(Held("Orders"), r => (string)r.Attribute("ON") == order.Result.OrderNO);
        }

        [Fact]
        public void OrderAcceptedWithoutUserDataIsAnswered()
        {
            // With no user data kept, the order must still be accepted and stored on the server.
            SaleMemoryData.GetInstance().HtUserDataInfo.Clear();
            OrderResponseVO order = new OrderService().OrderBySync(new OrderConditionVO { CommodityID = "S003", BuySell = 1, Price = 36.4, Quantity = 5, OrderType = 1 });
            Assert.Equal(0, order.Result.RetCode);
            Assert.Contains(Held("Orders"), r => (string)r.Attribute("ON") == order.Result.OrderNO);
        }

        [Fact]
        public void HoldToScoreApplicationIsAddedAndItsFeesAnswered()
        {
            // The fee query for hold 7001 answers 1.50 before the application is made.
            Assert.Equal(1.50, new HoldtoScoreFeeQueryService().HoldtoScoreFeeQueryBySync(new HoldtoScoreFeeQueryConditionVO { HoldNum = "7001" }).Result.FInsuranceFee);
            Assert.Equal(0, new HoldtoScoreApplyService().HoldtoScoreApplyBySync(new HoldtoScoreApplyConditionVO { HoldNum = "7001" }).Result.RetCode);
            List<HoldtoScoreQueryResultCollectionVO> applies = new HoldtoScoreQueryService().QueryHoldtoScoreBySync();
            // After applying, 7001 is listed after the already held 7002.
            Assert.Equal(new long[] { 7002, 7001 }, applies.Select(h => h.HoldNo));
            // Concatenating the double 1.50 gives 1.5, so this one string checks commodity S001,
            // quantity 20 and the fee.
            Assert.Equal("S001 20 1.5", applies[1].CommodityID + " " + applies[1].HoldQty + " " + applies[1].FInsuranceFee);
        }

        [Fact]
        public void PurchaseQueriesAndSpecassignConfirm()
        {
            // Plan 9001 allows at most 300, one resale trade of 30 exists, and S002 is stored in
            // warehouse W02.
            Assert.Equal(300, new ResalePurchaseMaxqtyQueryService().QueryResalePurchaseMaxqtyBySync(new ResalePurchaseMaxqtyQueryConditionVO { SalePlanID = "9001" }).Result.MaxQty);
            Assert.Equal(30, Assert.Single(new ResaleTradeQueryService().QueryResaleTradeBySync()).TradeQuantity);
            Assert.Equal("W02", Assert.Single(new WarehouseQueryService().QueryWarehouseBySync(new WarehouseQueryConditionVO { CommodityID = "S002" })).WarehouseID);

            // The single upload is unconfirmed (status 0) until confirming upload 6001 sets it to
            // 1.
            Assert.Equal(0, Assert.Single(new SalesPecassignConfirmQueryServicecs().QuerySaleSpecassignConfirmBySync()).status);
            Assert.Equal(0, new SaleSpecassignConfirmService().SpecassignConfirmBySync(new SpecassignConfirmConditionVO { UploadID = "6001" }).Result.RetCode);
            Assert.Equal(1, Assert.Single(new SalesPecassignConfirmQueryServicecs().QuerySaleSpecassignConfirmBySync()).status);
        }

        [Fact]
        public void AreasAndTheUsersAddressesAreListed()
        {
            // The all-address query answers four entries for user 1001, and the personal address
            // query answers two.
            Assert.Equal(4, new PersonalAllAddressQueryService().QueryServiceBySync(new PersonalAllAddressQueryRequestVO { UserID = "1001", SessionID = SessionID }).ResultList.ResultCollection.Count);
            Assert.Equal(2, QueryAddresses().Count);
            AreaQueryRequestVO area = new AreaQueryRequestVO { UserID = "1001", SessionID = SessionID, AreaID = "230103" };
            Assert.Equal("南岗区", Assert.Single(new AreaQueryService().QueryServiceBySync(area).ResultList.ResultCollection).AreaName);
        }

        [Fact]
        public void AddressIsAddedChangedAndDeleted()
        {
            PersonalDeliveryAddressOpService op = new PersonalDeliveryAddressOpService();
            // OperateType C adds an address, and its new ReceiveID is then found by its unique
            // delivery person.
            Assert.Equal(0, op.QueryServiceBySync(new PersonalDeliveryAddressOpConditionVO { OperateType = "C", DeliveryPerson = "王五", Telephone = "13700000003", DetailAddress = "一号", IsDefault = "0" }).Result.RetCode);
            PersonalDeliveryAddressQueryResultlistCollectionVO added = QueryAddresses().Single(a => a.DeliveryPerson == "王五");

            // U rewrites the detail address of the entry with that ReceiveID.
            op.QueryServiceBySync(new PersonalDeliveryAddressOpConditionVO { OperateType = "U", AddressID = added.ReceiveID, DeliveryPerson = "王五", Telephone = "13700000003", DetailAddress = "二号", IsDefault = "0" });
            Assert.Equal("二号", QueryAddresses().Single(a => a.ReceiveID == added.ReceiveID).DetailAddress);

            // D deletes it, so the count is back to the two addresses held before.
            op.QueryServiceBySync(new PersonalDeliveryAddressOpConditionVO { OperateType = "D", AddressID = added.ReceiveID });
            Assert.Equal(2, QueryAddresses().Count);
        }

        [Fact]
        public void NegativeRetCodeTakesTheLocalText()
        {
            // An unknown commodity gives return code -5, whose local text replaces the message,
            // and no order record is written.
            OrderResponseVO order = new OrderService().OrderBySync(new OrderConditionVO { CommodityID = "NONE", Quantity = 1 });
            Assert.Equal(-5, order.Result.RetCode);
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-5"), order.Result.RetMessage);
            Assert.DoesNotContain(Held("Orders"), r => (string)r.Attribute("COI") == "NONE");

            // Deleting address 3003 fails with the same code's local text.
            PersonalDeliveryAddressOpResponseVO delete = new PersonalDeliveryAddressOpService().QueryServiceBySync(new PersonalDeliveryAddressOpConditionVO { OperateType = "D", AddressID = "3003" });
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-5"), delete.Result.RetMessage);
        }

        [Fact]
        public void NoReplyGivesAnEmptyListOrNull()
        {
            // With no reply, list queries give an empty list, while the order service gives null.
            UseServer("http://127.0.0.1:1/");
            Assert.Empty(new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO()));
            Assert.Null(new OrderService().OrderBySync(new OrderConditionVO { CommodityID = "S001", Quantity = 1 }));
        }

        /// <summary>
        /// Session of the current logged-on user, sent with the address and area requests.
        /// </summary>
        private static long SessionID
        {
            get { return CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SessionID; }
        }

        /// <summary>
        /// Lists the delivery addresses held for user 1001.
        /// </summary>
        private static List<PersonalDeliveryAddressQueryResultlistCollectionVO> QueryAddresses()
        {
            return new PersonalDeliveryAddressQueryService().QueryServiceBySync(new PersonalDeliveryAddressQueryRequestVO { UserID = "1001", SessionID = SessionID }).ResultList.ResultCollection;
        }
    }
}
