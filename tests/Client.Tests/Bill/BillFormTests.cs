using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BillService;
using BillService.Service;
using BillService.VO;
using BillView;
using BillView.DialogForm;
using Client.Tests.Controls;
using SaleService;
using SYSCommon;
using Xunit;
using static Client.Tests.FormTestHelpers;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox;

namespace Client.Tests.Bill
{
    /// <summary>
    /// The bill window as BillPlugin opens it, driven through its own handlers (private members by
    /// reflection) against the stand-in; every message box is answered OK and its text kept.
    /// </summary>
    [Collection("TradeServer")]
    public class BillFormTests
    {
        private readonly TradeServerFixture fixture;
        /// <summary>
        /// Filled only by AnswerMessageBoxes, in the order the boxes were answered. xUnit builds a
        /// new instance for each test, so the list starts empty every time, which lets a test
        /// assert the exact set of messages.
        /// </summary>
        private readonly List<string> answered = new List<string>();

        public BillFormTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            // Runs before every test. The tests that log on again as another user rely on this
            // call to put the default user back for the next test.
            fixture.LogOn("Bill");
        }

        /// <summary>
        /// Each row names a tab button field, the page field that tab shows, the grid column
        /// holding the record key, and the keys expected for the logged-on user, sorted and
        /// comma-joined.
        /// </summary>
        [Theory]
        [InlineData("PickupApply", "issueDeliveryQuery", "DeliveryApplyID", "4001,4002")]
        [InlineData("OutBillApply", "outBillQuery", "OutBillID", "3001,3002,3003")]
        [InlineData("AlreadOutBill", "alreadOutBillQuery", "OutBillID", "2901,2903")]
        [InlineData("AlreadOutDBill", "alreadOutDBillQuery", "OutBillID", "2902")]
        [InlineData("TicketInfo", "issueTaxQuery", "DeliveryApplyID", "4001,4002")]
        [InlineData("WarehouseInfo", "issueVirtualBillQuery", "BillID", "6001,6002,6003")]
        public void TabFillsItsGridWithTheUsersRecords(string tab, string page, string column, string expected)
        {
            WithBillForm(form =>
            {
                // With no Sale plug-in loaded, BillPlugin registers its own delivery channel under
                // "SaleDelivery". The check is for that exact object, not an equal one.
                Assert.Same(BillMemoryData.GetInstance().IssueCommunicate, SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"]);
                DataGridView grid = Open(form, tab, page);
                // The keys are sorted with the default string comparison before joining, so each
                // expected value must list its keys in ascending order, as in "4001,4002".
                Pump(() => string.Join(",", Values(grid, column).OrderBy(v => v)) == expected);
            });
        }

        [Fact]
        public void AQueryWithNoBillsLeftEmptiesTheWarehouseGrid()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "WarehouseInfo", "issueVirtualBillQuery");
                Pump(() => Values(grid, "BillID").Count() == 3);
                // User 1002 holds no virtual bills.
                fixture.LogOn("Bill", "1002", "222222");
                Call(Field(form, "issueVirtualBillQuery"), "QueryOutBillApply");
                // Passes only if a reply with no records clears the three rows already shown,
                // rather than leaving them in place.
                Pump(() => grid.Rows.Count == 0, "grid emptied");
            });
        }

        [Fact]
        public void ClickingTheOperationCellRevokesAPendingDeliveryApplication()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "PickupApply", "issueDeliveryQuery");
                Pump(() => Values(grid, "DeliveryApplyID").Contains("4001"));
                // Goes through real mouse messages rather than calling the handler directly, so
                // the grid's own hit testing must find the operation cell.
                MouseClickLastCell(grid, Row(grid, "DeliveryApplyID", "4001"));
                // The server-side delivery record must change its DS attribute to "2", not just
                // the grid.
                Pump(() => Held("Deliveries", "DAI", "4001").Attribute("DS").Value == "2");
                Pump(() => grid.Rows[Row(grid, "DeliveryApplyID", "4001")].Cells["Status"].Value.ToString() == "已撤销");
                Assert.Contains("撤销成功", answered);
            });
        }

        [Fact]
        public void CancellingAnOutBillApplicationRemovesIt()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "OutBillApply", "outBillQuery");
                Pump(() => Values(grid, "OutBillID").Contains("3001"));
                // Invokes the handler directly with x = 0, the left edge of the operation cell.
                // The right half of that cell confirms the fee instead, so this click cancels.
                ClickLastCell(Field(form, "outBillQuery"), "dgvOutBillApply_CellMouseClick", grid, Row(grid, "OutBillID", "3001"), 0);
                Pump(() => !Values(grid, "OutBillID").Contains("3001"));
                Assert.DoesNotContain(fixture.Server.Records("Bill", "OutBillApply"), r => (string)r.Attribute("OBI") == "3001");
                Assert.Contains("撤销出库申请成功", answered);
            });
        }

        [Fact]
        public void ConfirmingTheDispatchFeeMovesTheApplicationOn()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "OutBillApply", "outBillQuery");
                Pump(() => Values(grid, "OutBillID").Contains("3002"));
                // The right half of the operation cell confirms the fee.
                ClickLastCell(Field(form, "outBillQuery"), "dgvOutBillApply_CellMouseClick", grid, Row(grid, "OutBillID", "3002"), grid.Columns[grid.ColumnCount - 1].Width - 1);
                Pump(() => Held("OutBillApply", "OBI", "3002").Attribute("ST").Value == "2");
                Pump(() => grid.Rows[Row(grid, "OutBillID", "3002")].Cells["State"].Value.ToString() == "已确认配送费用");
            });
        }

        [Fact]
        public void ConfirmingTheDispatchFeeWithNoUserLoggedOnGivesNull()
        {
            // Clears the global current user, so the service must return null without a logged-on
            // user. The next test's constructor logs on again.
            CommonMemoryData.GetInstance().CurUserID = null;
            Assert.Null(new ConfirmDispatchFeeService().ConfirmDispatchFeeBySync(new ConfirmDispatchFeeConditionVO { OutBillID = 3002 }));
        }

        [Fact]
        public void ResettingTheDeliveryModeFilterListsEveryApplication()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "OutBillApply", "outBillQuery");
                Control page = (Control)Field(form, "outBillQuery");
                ComboBox mode = Find<ComboBox>(page, "cbOutBillMode");
                // Waits for both the three applications and the three delivery-mode items, because
                // the combo is filled on its own.
                Pump(() => grid.Rows.Count == 3 && mode.Items.Count == 3);
                mode.SelectedIndex = 2;
                Find<Button>(page, "btnQuery").PerformClick();
                // No sorting here, so the grid must show the filtered applications in this exact
                // order.
                Pump(() => string.Join(",", Values(grid, "OutBillID")) == "3003,3002");
                Assert.Equal("配送", mode.Text);
                Find<Button>(page, "btnReset").PerformClick();
                // Reset must bring back all three rows and also return the filter to its first
                // item.
                Pump(() => grid.Rows.Count == 3 && mode.SelectedIndex == 0);
            });
        }

        [Fact]
        public void ApplyingForAnExchangeMarksTheVirtualBill()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "WarehouseInfo", "issueVirtualBillQuery");
                Pump(() => Values(grid, "BillID").Contains("6001"));
                // The exchange cell opens ExchangeApplyForm; once its areas are in, the quantities are entered and applied for.
                bool applied = false;
                // Started before the cell click, so its ticks can run inside the dialog's message
                // loop while the click call is still in progress.
                using (System.Windows.Forms.Timer dialog = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    dialog.Tick += delegate
                    {
                        ExchangeApplyForm apply = Application.OpenForms.OfType<ExchangeApplyForm>().FirstOrDefault(f => f.Visible);
                        // Two items in the address combo show the dialog has finished loading its
                        // areas. Submitting earlier would act on an empty list.
                        if (!applied && apply != null && ((ComboBox)Field(apply, "cbExchangeAddr")).Items.Count == 2)
                        {
                            applied = true;
                            ((Control)Field(apply, "txtExchangeAmount")).Text = "10";
                            ((Control)Field(apply, "txtMinLastAmount")).Text = "1";
                            Call(apply, "btnApply_Click", null, EventArgs.Empty);
                        }
                    };
                    dialog.Start();
                    Call(Field(form, "issueVirtualBillQuery"), "dgvData_CellContentClick", grid,
                        new DataGridViewCellEventArgs(grid.Columns["ExchangeOp"].Index, Row(grid, "BillID", "6001")));
                }
                // Read straight after the click returns, without waiting, because the dialog has
                // closed and the apply has already been answered.
                Assert.Equal("1", Held("VirtualBills", "BID", "6001").Attribute("EXS").Value);
                Assert.Contains("申请换货成功！", answered);
                Pump(() => grid.Rows[Row(grid, "BillID", "6001")].Cells["ExchangeStatus"].Value.ToString() == "换货申请中");
            });
        }

        [Fact]
        public void ExchangeWithoutAQuantityIsRefusedBeforeAnythingIsSent()
        {
            WithBillForm(form =>
            {
                // Built directly with the details the grid would pass in, so the check covers only
                // the dialog's own input validation.
                using (ExchangeApplyForm apply = new ExchangeApplyForm { CommodityID = "S001", CommodityName = "五常大米", VirtualBillID = "6001", GoodsOwner = "北京", BillQty = "100" })
                {
                    apply.Show();
                    Pump(() => ((ComboBox)Field(apply, "cbExchangeAddr")).Items.Count == 2);
                    Call(apply, "btnApply_Click", null, EventArgs.Empty);
                    // Exactly one message is allowed: the quantity prompt. Any server reply would
                    // add a second message.
                    Assert.Equal(new[] { "请输入换货数量" }, answered);
                    Assert.Equal("0", Held("VirtualBills", "BID", "6001").Attribute("EXS").Value);
                }
            });
        }

        [Fact]
        public void PagerMovesTheOutBillApplicationsToTheNextPage()
        {
            WithBillForm(form =>
            {
                DataGridView grid = Open(form, "OutBillApply", "outBillQuery");
                Pump(() => grid.Rows.Count == 3);
                object page = Field(form, "outBillQuery");
                OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage pager =
                    (OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage)Field(page, "dgvOutBillApply");
                // With two records per page, the three applications split into a page of 3003 and
                // 3002 followed by a page holding only 3001.
                pager.NumPerPage = 2;
                Call(page, "QueryOutBillApply");
                Pump(() => string.Join(",", Values(grid, "OutBillID")) == "3003,3002" && pager.PageCount == 2);
                ((Button)pager.Controls.Find("btnNextPage", true).Single()).PerformClick();
                Pump(() => string.Join(",", Values(grid, "OutBillID")) == "3001");
                // The page index counts from 1, so the second page is 2.
                Assert.Equal(2, pager.PageIndex);
            });
        }

        /// <summary>
        /// Opens the window as the plug-in does on its own STA thread, answers every message box OK,
        /// runs the body and closes the window.
        /// </summary>
        private void WithBillForm(Action<BillForm> body)
        {
            // Allows 60 seconds instead of the default 30, because the window setup and several
            // server round trips all happen on this thread.
            UiThread.Run(() =>
            {
                OwnSynchronizationContext();
                // BillForm adds the system names to a static table, which the shell does once per process.
                ((IDictionary)typeof(BillForm).Assembly.GetType("BillView.Config").GetField("SysNameDic").GetValue(null)).Clear();
                // No Sale plug-in here, so BillPlugin hands its own delivery channel to SaleMemoryData.
                Dictionary<string, CommunicateInterface.Zenvovel.Interface.ICommunicate> saleChannels = SaleMemoryData.GetInstance().SaleCommunicates;
                // Kept in saleChannels and put back in the finally block, so later tests still see
                // the channels they registered.
                SaleMemoryData.GetInstance().SaleCommunicates = null;
                BillPlugin.BillPlugin plugin = new BillPlugin.BillPlugin();
                plugin.Initialize();
                BillForm form = (BillForm)plugin.GetForm(true);
                // Ticks every 50 ms on the UI thread, including inside the modal loops message
                // boxes run. A box therefore never blocks the test body.
                using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    answer.Tick += delegate { AnswerMessageBoxes(); };
                    answer.Start();
                    try
                    {
                        form.Show();
                        body(form);
                    }
                    finally
                    {
                        // Runs even when the body throws, so no window or channel change carries
                        // over into the next test.
                        form.Close();
                        form.Dispose();
                        SaleMemoryData.GetInstance().SaleCommunicates = saleChannels;
                    }
                }
            }, 60000);
        }


        private void AnswerMessageBoxes()
        {
            // Copied with ToList first, because clicking a button closes the box and changes
            // Application.OpenForms during the loop.
            foreach (MyMessageBox box in Application.OpenForms.OfType<MyMessageBox>().Where(f => f.Visible).ToList())
            {
                answered.Add(box.Controls["labText"].Text);
                // Picks the first OK or Yes button. First throws if a box has neither, and that
                // failure ends up in the test.
                All<Button>(box).First(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes).PerformClick();
            }
        }

        /// <summary>Clicks a tab button and returns the grid of the page it shows.</summary>
        private static DataGridView Open(BillForm form, string tab, string page)
        {
            Call(form, "BtnBillClick", Field(form, tab), EventArgs.Empty);
            // Single throws if the page holds no grid or more than one, so a change in the page
            // layout fails clearly.
            return All<DataGridView>((Control)Field(form, page)).Single();
        }

        private static void ClickLastCell(object page, string handler, DataGridView grid, int row, int x)
        {
            // Column is the last one and y is fixed at 5 pixels. The same point goes into both
            // event objects, because handlers may read the position from either.
            Call(page, handler, grid, new DataGridViewCellMouseEventArgs(grid.ColumnCount - 1, row, x, 5, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)));
        }

        /// <summary>
        /// Widens the window until the grid shows its last column, as a user does, and clicks that
        /// column's cell in the row with the left button, sent as a mouse click's window messages.
        /// </summary>
        private static void MouseClickLastCell(DataGridView grid, int row)
        {
            // Grows the window by exactly the overflow and never shrinks it. For example, a cell
            // ending at 900 in an 800-pixel-wide grid adds 100.
            grid.FindForm().Width += Math.Max(0, grid.GetCellDisplayRectangle(grid.ColumnCount - 1, row, false).Right - grid.ClientSize.Width);
            Pump(() => grid.GetCellDisplayRectangle(grid.ColumnCount - 1, row, false).Right <= grid.ClientSize.Width, "last column shown");
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.ColumnCount - 1, row, false);
            // Packs the cell centre as y in the high 16 bits and x in the low 16. A cell at X 100,
            // width 40, Y 20, height 22 gives x 120, y 31, so the value is (31 << 16) | 120.
            IntPtr at = (IntPtr)(((cell.Y + cell.Height / 2) << 16) | (cell.X + cell.Width / 2));
            // Left button down, with the left-button flag set, then left button up at the same
            // point: the pair a real click produces.
            Call(grid, "WndProc", Message.Create(grid.Handle, 0x201, (IntPtr)1, at));
            Call(grid, "WndProc", Message.Create(grid.Handle, 0x202, IntPtr.Zero, at));
        }

        private XElement Held(string table, string key, string value)
        {
            // Single fails if the key is missing or appears twice, so a check never passes against
            // the wrong record.
            return fixture.Server.Records("Bill", table).Single(r => (string)r.Attribute(key) == value);
        }
    }
}
