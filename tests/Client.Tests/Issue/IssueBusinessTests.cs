/*
 * Drives the Issue trade window through its private handlers against the shared TradeServer
 * fixture, and checks both the grids and the server's records. The constructor logs on, takes the
 * synchronization context for this thread, clears cached user data, opens the window and starts
 * the answer timer. It then pumps until the commodities and the date have loaded. A test opens a
 * page with Open, waits for its rows with Pump, registers actions in onDialog by dialog type, and
 * then calls a cell handler through ClickCell. Modal loops run the timer's Answer, which records
 * each message box's text in shown and runs the registered dialog actions. Dispose stops the timer
 * before closing the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using IssueService;
using IssueTradeView;
using IssueTradeView.OperateDialogForm;
using Xunit;
using static Client.Tests.FormTestHelpers;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox;

namespace Client.Tests.Issue
{
    /// <summary>
    /// The business tab (业务) of the Issue trade window as the ISSUETradePlugin opens it: each tree
    /// node opens its page, and the pages' actions and dialogs, driven through their own handlers,
    /// change the stand-in and show it. A timer that also ticks inside modal loops answers every
    /// message box with OK (keeping its text) and does in each dialog what the test gives it.
    /// </summary>
    [Collection("TradeServer")]
    public class IssueBusinessTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the TradeServer collection; it supplies LogOn and the server
        /// whose tables Held reads.
        /// </summary>
        private readonly TradeServerFixture fixture;
        private readonly IssueTrade form;
        /// <summary>
        /// A Windows Forms timer: it ticks from whatever message loop is running, including a
        /// ShowDialog loop, so a modal form opened by a handler called from this thread is still
        /// answered every 50 ms.
        /// </summary>
        private readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// The text of each message box in the order it appeared. Tests compare the whole list, or
        /// its Last, Skip or Take, so one message too many or too few fails a test.
        /// </summary>
        private readonly List<string> shown = new List<string>();
        /// <summary>
        /// Looked up by the dialog's exact runtime type. A modal form with no entry here and not a
        /// message box is left open until Answer closes it after 20 s.
        /// </summary>
        private readonly Dictionary<Type, Action<Form>> onDialog = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// The time each modal form was first seen. It keeps a form from being answered again on
        /// later ticks, and gives the start of its 20 s limit. Entries are never removed.
        /// </summary>
        private readonly Dictionary<Form, DateTime> handled = new Dictionary<Form, DateTime>();

        public IssueBusinessTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            // Logs on to the Issue side before the plug-in is created and its window queries the
            // server.
            fixture.LogOn("Issue");
            // Must come before the window is created, so its replies are posted to a control of
            // this thread, where Pump's DoEvents handles them.
            OwnSynchronizationContext();
            // The singleton outlives each test instance, so user data cached by an earlier test is
            // dropped first.
            IssueMemoryData.GetInstance().HtUserDataInfo.Clear();
            PluginService.ISSUETradePlugin plugin = new PluginService.ISSUETradePlugin();
            plugin.Initialize();
            form = (IssueTrade)plugin.GetForm(true);
            form.Show();
            // Started before the loading Pump below, so any message box shown while the window
            // loads is answered too.
            answer.Tick += delegate { Answer(); };
            answer.Start();
            // Shown loads the commodities (names, units, labels) and the server's date, against
            // which the purchase pages tell whether an order can still be withdrawn.
            Type config = typeof(IssueTrade).Assembly.GetType("IssueTradeView.Config");
            // Waits for all three commodities and for the static realTime field of the internal
            // Config type to equal today. Config is found by name through reflection. After the
            // wait, tab index 1 (the business tab) is selected.
            Pump(() => IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection() != null
                && IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection().Count == 3
                && (DateTime)config.GetField("realTime").GetValue(null) == DateTime.Today);
            ((TabControl)Field(form, "tabControl")).SelectedIndex = 1;
        }

        public void Dispose()
        {
            // The timer is disposed first, so no tick tries to answer forms while the window
            // closes.
            answer.Dispose();
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void EachBusinessNodeOpensItsPageWithTheServersRows()
        {
            // Node name, then the grid on its page, then a column, then a value the server's rows
            // must show in that column. The pages are opened in turn, and each wait names its node
            // if it times out.
            Dictionary<string, string[]> pages = new Dictionary<string, string[]>
            {
                { "IssueTrustplanQuery", new[] { "dgvTrustplan", "TrustPlanID", "301" } },
                { "IssueTrustApplyQuery", new[] { "dgvTrustApplyQuery", "ApplyID", "3101" } },
                { "IssueCommodityQuery", new[] { "dgvIssueCommodityQuery", "TrustPlanID", "302" } },
                { "IssuePurchaseOrderQuery", new[] { "dgvPurchaseOrderQuery", "PurchaseID", "4101" } },
                { "IssuePurchaseTradeQuery", new[] { "dgvPurchaseTradeQuery", "TradeNo", "4201" } },
                { "ReissueCommodityQuery", new[] { "dgvReissueCommodityQuery", "IssuePlanID", "601" } },
                { "ReissueApplyQuery", new[] { "dgvReissueApplyQuery", "PurchaseID", "6101" } },
                { "ReissueTradeQuery", new[] { "dgvReissueTradeQuery", "TradeNo", "6201" } },
                { "IssueRatioAssignQuery", new[] { "dgvIssueRatioAssignQuery", "AssignID", "5101" } },
                { "IssueRatioTradeQuery", new[] { "dgvRatioTradeQuery", "TradeNo", "5201" } },
                { "IssuePecAssignQuery", new[] { "dgvIssueSpecAssignOrderQuery", "AssignID", "5301" } },
                { "IssuePecTradeQuery", new[] { "dgvSpecAssignTradeQuery", "TradeNo", "5401" } },
                { "IssueDeliveryQuery", new[] { "dgvDeliveryQuery", "DeliveryApplyID", "7101" } },
                { "IssueTransferQuery", new[] { "dgvTransferQuery", "TransferApplyID", "7201" } },
            };
            foreach (KeyValuePair<string, string[]> page in pages)
            {
                DataGridView grid = Open(page.Key, page.Value[0]);
                Pump(() => Values(grid, page.Value[1]).Contains(page.Value[2]), page.Key);
            }

            // A click on a closed group opens it and its first page; a second click closes it, and
            // as the tree has then selected the group itself, which has no page, the page stays.
            TreeNode group = Tree.Nodes.Find("RatioAssign", true).Single();
            // Collapse first, so the click below is on a closed group whatever state an earlier
            // test left the tree in.
            group.Collapse();
            ClickNode(group);
            Assert.True(group.IsExpanded);
            // Child index 0 means the group's first page is at the front of its container.
            Assert.Equal(0, Page("IssueRatioAssignQuery").Parent.Controls.GetChildIndex(Page("IssueRatioAssignQuery")));
            // Gives the tree the selection that a real click on the group leaves, which the
            // handler call alone does not set.
            Tree.SelectedNode = group;
            ClickNode(group);
            Assert.False(group.IsExpanded);
            Assert.Equal(0, Page("IssueRatioAssignQuery").Parent.Controls.GetChildIndex(Page("IssueRatioAssignQuery")));
        }

        [Fact]
        public void PurchaseFromTheCommodityListIsListedAndCanBeWithdrawn()
        {
            DataGridView commodities = Open("IssueCommodityQuery", "dgvIssueCommodityQuery");
            Pump(() => Values(commodities, "TrustPlanID").Contains("302"));
            // The purchase dialog gets quantity 20 and OK; its confirmation and the success box
            // are answered by Answer.
            onDialog[typeof(IssurPurchaseApply)] = d => { Enter(d, "tbNumValue", "20"); Click(d, "btnOK"); };
            // Returns when the dialog closes, after its confirmation and the server's reply.
            ClickCell("IssueCommodityQuery", "dgvIssueCommodityQuery_CellMouseClick", commodities, Row(commodities, "TrustPlanID", "302"));
            Assert.Equal("申购成功", shown.Last());
            // TPI matches the plan's TrustPlanID and OQ the quantity entered. PI is taken as the
            // new purchase's id and looked for in the PurchaseID column.
            XElement purchase = Held("PurchaseOrders").Single(r => (string)r.Attribute("TPI") == "302");
            Assert.Equal("20", (string)purchase.Attribute("OQ"));
            string id = (string)purchase.Attribute("PI");

            DataGridView orders = Open("IssuePurchaseOrderQuery", "dgvPurchaseOrderQuery");
            Pump(() => Values(orders, "PurchaseID").Contains(id));
            int row = Row(orders, "PurchaseID", id);
            Assert.Equal(new[] { "野生菌菇", "申购中", "20" }, new[] { Cell(orders, row, "CommodityName"), Cell(orders, row, "Status"), Cell(orders, row, "PurchaseQuantity") });

            // The last column of an order row withdraws it; Answer confirms the question with OK.
            ClickCell("IssuePurchaseOrderQuery", "dgvPurchaseOrderQuery_CellMouseClick", orders, row);
            Pump(() => !Values(orders, "PurchaseID").Contains(id));
            Assert.DoesNotContain(Held("PurchaseOrders"), r => (string)r.Attribute("PI") == id);
            // Skip(2) drops the purchase's two messages, its confirmation and its success, leaving
            // only the withdrawal's question and reply.
            Assert.Equal(new[] { "您确定要撤销此委托吗", "撤销委托成功" }, shown.Skip(2));
        }

        [Fact]
        public void PurchaseFromASortedCommodityListIsForTheClickedRow()
        {
            DataGridView commodities = Open("IssueCommodityQuery", "dgvIssueCommodityQuery");
            Pump(() => Values(commodities, "TrustPlanID").Contains("302"));
            // As a header click does: the grid's view is sorted, its table keeps 301 first.
            commodities.Sort(commodities.Columns["TrustPlanID"], System.ComponentModel.ListSortDirection.Descending);
            onDialog[typeof(IssurPurchaseApply)] = d => { Enter(d, "tbNumValue", "20"); Click(d, "btnOK"); };
            ClickCell("IssueCommodityQuery", "dgvIssueCommodityQuery_CellMouseClick", commodities, Row(commodities, "TrustPlanID", "302"));
            Assert.Equal("302", (string)Held("PurchaseOrders").Single(r => (string)r.Attribute("OQ") == "20").Attribute("TPI"));
        }

        [Fact]
        public void PurchaseQuantityMustBeGivenAndWithinTheMaximum()
        {
            DataGridView commodities = Open("IssueCommodityQuery", "dgvIssueCommodityQuery");
            Pump(() => Values(commodities, "TrustPlanID").Contains("302"));
            // Each OK shows a message box and returns only once Answer closes it. The empty box
            // gives the first message, 2010 gives the over-maximum one, and Cancel then closes the
            // dialog without an order.
            onDialog[typeof(IssurPurchaseApply)] = d =>
            {
                Click(d, "btnOK");
                Enter(d, "tbNumValue", "2010");
                Click(d, "btnOK");
                Click(d, "btnCancel");
            };
            ClickCell("IssueCommodityQuery", "dgvIssueCommodityQuery_CellMouseClick", commodities, Row(commodities, "TrustPlanID", "302"));
            Assert.Equal(new[] { "申购数量不能为空", "申购数量不能超过最大可申购量" }, shown);
            // No order was added: the table still holds a single record.
            Assert.Single(Held("PurchaseOrders"));
        }

        [Fact]
        public void TrustApplicationAfterThePromiseIsListedAndCanBeRevoked()
        {
            DataGridView plans = Open("IssueTrustplanQuery", "dgvTrustplan");
            Pump(() => Values(plans, "TrustPlanID").Contains("302"));
            // The promise dialog comes first; OK there goes on to the application dialog.
            onDialog[typeof(IssueTrustplanPromises)] = d => Click(d, "btnOK");
            onDialog[typeof(IssueTrustApply)] = d =>
            {
                Enter(d, "tbWarehouseID", "W01");
                Click(d, "btnOK");
                Enter(d, "tbApplyQty", "30");
                Click(d, "btnOK");
                // 一号仓库 holds no 野生菌菇: the server refuses and the dialog stays open.
                Pump(() => shown.Count == 2);
                Enter(d, "tbWarehouseID", "W02");
                Enter(d, "tbBillID", "B1002");
                Click(d, "btnOK");
            };
            ClickCell("IssueTrustplanQuery", "dgvTrustplan_CellMouseClick", plans, Row(plans, "TrustPlanID", "302"));
            // In order: the empty quantity, the server's -5 refusal for W01, then success with
            // W02.
            Assert.Equal(new[] { "申请数量必须为大于0的整数", SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode("-5"), "托管申请成功" }, shown);
            XElement apply = Held("TrustApplies").Single(r => (string)r.Attribute("TPI") == "302");
            Assert.Equal(new[] { "I003", "W02", "二号仓库", "30", "0" }, new[] { "COI", "WHI", "WHN", "AQ", "AS" }.Select(a => (string)apply.Attribute(a)));
            string id = (string)apply.Attribute("AI");

            DataGridView applies = Open("IssueTrustApplyQuery", "dgvTrustApplyQuery");
            Pump(() => Values(applies, "ApplyID").Contains(id));
            int row = Row(applies, "ApplyID", id);
            Assert.Equal(new[] { "野生菌菇", "待审核" }, new[] { Cell(applies, row, "CommodityName"), Cell(applies, row, "Status") });

            ClickCell("IssueTrustApplyQuery", "dgvTrustApplyQuery_CellMouseClick", applies, row);
            // The same record fetched before the revoke is read again: status 3 goes with the
            // grid's revoked text.
            Pump(() => Cell(applies, Row(applies, "ApplyID", id), "Status") == "已撤销");
            Assert.Equal("3", (string)apply.Attribute("AS"));
            Assert.Equal("撤销托管申请成功", shown.Last());
        }

        [Fact]
        public void RatioAssignmentIsConfirmedUpToTheServersMaximum()
        {
            DataGridView assigns = Open("IssueRatioAssignQuery", "dgvIssueRatioAssignQuery");
            Pump(() => Values(assigns, "AssignID").Contains("5101"));
            onDialog[typeof(IssueRatioAssign)] = d =>
            {
                // The user's maximum from IssueRatioAssignMaxQtyQueryService replaces the planned 30.
                Pump(() => d.Controls.Find("lbMaxQty", true).Single().Text == "25");
                Click(d, "btnOK");
                Enter(d, "tbAssignQty", "26");
                Click(d, "btnOK");
                Enter(d, "tbAssignQty", "25");
                Click(d, "btnOK");
            };
            ClickCell("IssueRatioAssignQuery", "dgvIssueRatioAssignQuery_CellMouseClick", assigns, Row(assigns, "AssignID", "5101"));
            // The empty box, then 26 over the maximum of 25, then 25 accepted.
            Assert.Equal(new[] { "配售数量必须为大于0的整数", "配售数量不能超过最大可配售量", "比例配售成功" }, shown);
            XElement assign = Held("RatioAssigns").Single();
            Assert.Equal(new[] { "1", "25" }, new[] { (string)assign.Attribute("IS"), (string)assign.Attribute("AQ") });
            Pump(() => Cell(assigns, Row(assigns, "AssignID", "5101"), "isAssign") == "已确认");
            Assert.Equal("25", Cell(assigns, Row(assigns, "AssignID", "5101"), "AssignQty"));
        }

        [Fact]
        public void DeliveryIsAppliedWithinTheDeliverableQuantityAndRevoked()
        {
            DataGridView deliveries = Open("IssueDeliveryQuery", "dgvDeliveryQuery");
            Control page = Page("IssueDeliveryQuery");
            ComboBox commodity = Find<ComboBox>(page, "cboCommodityId");
            ComboBox warehouse = Find<ComboBox>(page, "cboWarehouse");
            Pump(() => commodity.Items.Contains("I003"));
            commodity.SelectedIndex = commodity.Items.IndexOf("I003");
            // Choosing the commodity fills the warehouse list; index 1 is the warehouse the record
            // below names (W02).
            Pump(() => warehouse.Items.Count == 2);
            warehouse.SelectedIndex = 1;
            // The 100 deliverable, less than what 二号仓库 holds.
            Assert.Equal("100", Find<Control>(page, "lbMaxCountValue").Text);

            // The handler is called three times with a null sender: an empty count, then 101 over
            // the maximum of 100, then 40.
            Call(page, "btnRegister_Click", null, EventArgs.Empty);
            Find<Control>(page, "tbDeliveryCount").Text = "101";
            Call(page, "btnRegister_Click", null, EventArgs.Empty);
            Find<Control>(page, "tbDeliveryCount").Text = "40";
            Call(page, "btnRegister_Click", null, EventArgs.Empty);
            Pump(() => shown.Contains("交收申请成功"));
            Assert.Equal(new[] { "交收件数不能为空", "交收件数不能大于最大交收件数" }, shown.Take(2));
            // The third call shows a fee message (shown[2]) before its success.
            Assert.Contains("交收费用：25", shown[2]);
            // Excludes 7102, the record of I003 already held, to find the one just made.
            XElement delivery = Held("Deliveries").Single(r => (string)r.Attribute("COI") == "I003" && (string)r.Attribute("DAI") != "7102");
            Assert.Equal(new[] { "40", "W02", "二号仓库", "0" }, new[] { "DQ", "WHI", "WHN", "DS" }.Select(a => (string)delivery.Attribute(a)));
            // 100 − 40 = 60 left deliverable; the revoke below gives it back to 100.
            Assert.Equal("60", Deliverable("I003"));
            string id = (string)delivery.Attribute("DAI");
            Pump(() => Values(deliveries, "DeliveryApplyID").Contains(id));
            int row = Row(deliveries, "DeliveryApplyID", id);
            Assert.Equal(new[] { "申请中", "未选号", "千克" }, new[] { Cell(deliveries, row, "Status"), Cell(deliveries, row, "IsChooseNo"), Cell(deliveries, row, "Unit") });

            // Right half of the operate cell: revoke, which gives the quantity back.
            ClickCell("IssueDeliveryQuery", "dgvDeliveryQuery_CellMouseClick", deliveries, row, deliveries.Columns.Count - 2, false);
            Pump(() => Cell(deliveries, Row(deliveries, "DeliveryApplyID", id), "Status") == "已撤销");
            Assert.Equal("2", (string)delivery.Attribute("DS"));
            Assert.Equal("100", Deliverable("I003"));
            Assert.Equal("交收撤销成功", shown.Last());
        }

        [Fact]
        public void LabelledDeliveryGetsItsNumbersShownThenIsConfirmed()
        {
            DataGridView deliveries = Open("IssueDeliveryQuery", "dgvDeliveryQuery");
            Pump(() => Values(deliveries, "DeliveryApplyID").Contains("7102"));
            Assert.Equal("未选号", Cell(deliveries, Row(deliveries, "DeliveryApplyID", "7102"), "IsChooseNo"));
            onDialog[typeof(IssueSelectNo)] = d =>
            {
                // The first OK, with an empty box, must give the empty-number message and leave
                // the dialog open.
                Click(d, "btnOK");
                Enter(d, "tbSelectNo", "0301-0320");
                Click(d, "btnOK");
            };
            // Left half of the operate cell of an unnumbered delivery: choose the numbers.
            ClickCell("IssueDeliveryQuery", "dgvDeliveryQuery_CellMouseClick", deliveries, Row(deliveries, "DeliveryApplyID", "7102"), deliveries.Columns.Count - 2, true);
            Assert.Equal(new[] { "所选号码不能为空", "选号成功" }, shown);
            XElement delivery = Held("Deliveries").Single(r => (string)r.Attribute("DAI") == "7102");
            Assert.Equal("0301-0320", (string)delivery.Attribute("SN"));
            Pump(() => Cell(deliveries, Row(deliveries, "DeliveryApplyID", "7102"), "IsChooseNo") == "已选号");

            // The number column shows them, as IssueGetSelectnumService returns them.
            string numbers = null;
            // The text is read before the dialog is closed; the Pump below waits for it to be set.
            onDialog[typeof(IssueSelectnumMessage)] = d => { numbers = d.Controls.Find("tbSelectNumber", true).Single().Text; Click(d, "btnClose"); };
            ClickCell("IssueDeliveryQuery", "dgvDeliveryQuery_CellMouseClick", deliveries, Row(deliveries, "DeliveryApplyID", "7102"), deliveries.Columns.Count - 1, true);
            Pump(() => numbers != null);
            Assert.Equal("0301-0320", numbers);

            // Numbered, the delivery is now confirmed from the left half.
            ClickCell("IssueDeliveryQuery", "dgvDeliveryQuery_CellMouseClick", deliveries, Row(deliveries, "DeliveryApplyID", "7102"), deliveries.Columns.Count - 2, true);
            Pump(() => Cell(deliveries, Row(deliveries, "DeliveryApplyID", "7102"), "Status") == "已交收");
            Assert.Equal("1", (string)delivery.Attribute("DS"));
            Assert.Equal("交收确认成功", shown.Last());
        }

        [Fact]
        public void TransferToAnExistingUserIsAppliedThenConfirmedWithItsFees()
        {
            DataGridView transfers = Open("IssueTransferQuery", "dgvTransferQuery");
            Control page = Page("IssueTransferQuery");
            ComboBox commodity = Find<ComboBox>(page, "cbCommodityId");
            Pump(() => commodity.Items.Contains("I001"));
            commodity.SelectedIndex = commodity.Items.IndexOf("I001");
            // 150 transferable for I001, so 151 below is over the maximum.
            Assert.Equal("150", Find<Control>(page, "lbMaxTransferValue").Text);

            Find<Control>(page, "tbAcceptID").Text = "1002";
            Find<Control>(page, "tbTransferCount").Text = "151";
            Call(page, "btnRegister_Click", null, EventArgs.Empty);
            Find<Control>(page, "tbTransferCount").Text = "30";
            Find<Control>(page, "tbAcceptID").Text = "1009";
            Call(page, "btnRegister_Click", null, EventArgs.Empty);
            // The unknown user 1009 is refused by the server, so the test waits for the third
            // message (shown[2]) before retrying with 1002.
            Pump(() => shown.Count == 3);
            Find<Control>(page, "tbAcceptID").Text = "1002";
            Call(page, "btnRegister_Click", null, EventArgs.Empty);
            Pump(() => shown.Contains("过户申请成功"));
            // Over the maximum, then no such user (-5 from the server), then confirmed and applied.
            Assert.Equal("过户件数不能大于最大过户件数", shown[0]);
            Assert.Equal(SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode("-5"), shown[2]);
            XElement transfer = Held("Transfers").Single(r => (string)r.Attribute("TAI") != "7201");
            Assert.Equal(new[] { "I001", "30", "1002", "吨", "0" }, new[] { "COI", "TQ", "ABI", "U", "STA" }.Select(a => (string)transfer.Attribute(a)));
            // 150 − 30 = 120 left transferable.
            Assert.Equal("120", Transferable("I001"));
            string id = (string)transfer.Attribute("TAI");
            Pump(() => Values(transfers, "TransferApplyID").Contains(id));
            Assert.Equal("申请中", Cell(transfers, Row(transfers, "TransferApplyID", id), "Status"));

            // Left half: the fees are fetched and shown, then the transfer is confirmed.
            int before = shown.Count;
            // Here the operate cell is the last column, unlike the delivery grid's second-to-last.
            ClickCell("IssueTransferQuery", "dgvTransferQuery_CellMouseClick", transfers, Row(transfers, "TransferApplyID", id), transfers.Columns.Count - 1, true);
            Pump(() => Cell(transfers, Row(transfers, "TransferApplyID", id), "Status") == "已转让");
            Assert.Equal("1", (string)transfer.Attribute("STA"));
            Assert.Contains("过户费：5", shown[before]);
            Assert.Equal("过户确认成功", shown.Last());
        }

        [Fact]
        public void TransferIsRevokedAndItsQuantityGivenBack()
        {
            DataGridView transfers = Open("IssueTransferQuery", "dgvTransferQuery");
            Pump(() => Values(transfers, "TransferApplyID").Contains("7201"));
            // The right half of the last column revokes 7201.
            ClickCell("IssueTransferQuery", "dgvTransferQuery_CellMouseClick", transfers, Row(transfers, "TransferApplyID", "7201"), transfers.Columns.Count - 1, false);
            Pump(() => Cell(transfers, Row(transfers, "TransferApplyID", "7201"), "Status") == "已撤销");
            Assert.Equal("2", (string)Held("Transfers").Single().Attribute("STA"));
            Assert.Equal("170", Transferable("I001"));
            Assert.Equal("过户撤销成功", shown.Last());
        }

        /// <summary>Clicks a node of the business tree; its page comes to the front and queries the server.</summary>
        private DataGridView Open(string node, string grid)
        {
            // Find searches the whole tree and Single demands exactly one node of that name.
            ClickNode(Tree.Nodes.Find(node, true).Single());
            Control page = Page(node);
            // Child index 0 shows that the page was brought to the front.
            Assert.Equal(0, page.Parent.Controls.GetChildIndex(page));
            return Find<DataGridView>(page, grid);
        }

        private TreeView Tree
        {
            get { return (TreeView)Field(form, "trvOperation"); }
        }

        private void ClickNode(TreeNode node)
        {
            // Calls the form's handler directly, as a single left click at 0,0 on the node.
            Call(form, "trvOperation_NodeMouseClick", Tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        private Control Page(string node)
        {
            // The pages are keyed by node name, so a node without a page throws
            // KeyNotFoundException here.
            return ((Dictionary<string, IssueTradeView.IssueOperateControl.IssueDataQueryAbstract>)Field(form, "dataOperatorQueryWindows"))[node];
        }

        /// <summary>Clicks a cell of a row (by default the last column), in its left or right half.</summary>
        private void ClickCell(string node, string handler, DataGridView grid, int row, int column = -1, bool left = true)
        {
            // -1 means the last column. With a width of 100, the left half clicks at x 1 and the
            // right at x 99; y is 5 in both event arguments.
            column = column < 0 ? grid.Columns.Count - 1 : column;
            int x = left ? 1 : grid.Columns[column].Width - 1;
            Call(Page(node), handler, grid, new DataGridViewCellMouseEventArgs(column, row, x, 5, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)));
        }

        /// <summary>
        /// Answers each newly shown modal form: a message box with OK, a dialog with its action.
        /// Both run from the form's own message loop, so a click that opens another modal form
        /// is answered in turn. A dialog still open after 20 s is closed, so a test fails rather
        /// than hangs.
        /// </summary>
        private void Answer()
        {
            // A snapshot of the visible modal forms, since closing or answering them can change
            // OpenForms during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                if (handled.ContainsKey(dialog))
                {
                    // Closing lets the waiting ShowDialog return, so the test's asserts fail
                    // rather than hang.
                    if (DateTime.Now - handled[dialog] > TimeSpan.FromSeconds(20))
                    {
                        dialog.Close();
                    }
                    continue;
                }
                handled[dialog] = DateTime.Now;
                if (dialog is MyMessageBox)
                {
                    shown.Add(dialog.Controls.Find("labText", true).Single().Text);
                    // The first button whose result is OK or Yes, so a question box is answered
                    // with agreement.
                    Button ok = All<Button>(dialog).First(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes);
                    // Posted instead of run in the tick, so the click runs from the box's own loop
                    // after Tick returns.
                    dialog.BeginInvoke((Action)ok.PerformClick);
                }
                else if (onDialog.ContainsKey(dialog.GetType()))
                {
                    Action<Form> act = onDialog[dialog.GetType()];
                    // Posted likewise; any message box the action's clicks open is answered by
                    // later ticks inside that box's loop.
                    dialog.BeginInvoke((Action)(() => act(dialog)));
                }
            }
        }

        private static void Enter(Form dialog, string box, string text)
        {
            // Finds the box at any depth; Single fails if the name is missing or repeated.
            dialog.Controls.Find(box, true).Single().Text = text;
        }

        private static void Click(Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
        }

        private List<XElement> Held(string table)
        {
            // The server's records of the Issue side for the table, read again on each call.
            return fixture.Server.Records("Issue", table);
        }

        private string Deliverable(string commodity)
        {
            // The DQ attribute, as text, of the one EnableDelivery record for the commodity.
            return (string)Held("EnableDelivery").Single(r => (string)r.Attribute("COI") == commodity).Attribute("DQ");
        }

        private string Transferable(string commodity)
        {
            // Likewise, TQ from EnableTransfer.
            return (string)Held("EnableTransfer").Single(r => (string)r.Attribute("COI") == commodity).Attribute("TQ");
        }
    }
}
