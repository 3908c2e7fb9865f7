/*
 * Drives the Quote trade window opened through QuoteTradePlugin against the fixture's Quote
 * server, and checks both its grids and the server's records for user 1001. The constructor
 * deletes the user's alert and settings files, opens the window and starts the answerer timer,
 * which clicks the default button of each new message box and keeps its text. It then waits until
 * quotes, holdings, firm info and the member list are loaded. Drive runs an action that opens
 * modal dialogs, posts each dialog on top to the next step function, and waits on a condition.
 * WaitFor pumps messages until a condition holds or 30 seconds pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using QuoteService;
using QuoteService.VO;
using QuoteTradeView;
using QuoteTradeView.Library;
using SYSCommon.VO.CommonVO;
using Xunit;
using static Client.Tests.FormTestHelpers;

namespace Client.Tests.QuoteView
{
    /// <summary>
    /// The Quote trade window (QuoteTradeView's MainForm through QuoteTradePlugin) against the stand-in's Quote.xml:
    /// user 1001 holds 10 of AU (holding 3001), has limit order 5001, trade 4001 and delivery application 6001.
    /// Each test drives the window's own handlers; modal dialogs are driven by a timer while they are open.
    /// </summary>
    [Collection("TradeServer")]
    public class QuoteViewTests : IDisposable
    {
        private readonly TradeServerFixture fixture;
        private readonly MainForm form;
        /// <summary>
        /// Runs for the whole test, separately from Drive's timer; Drive ignores message boxes and
        /// leaves them to this timer.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 200 };
        /// <summary>
        /// Texts of the answered message boxes; Drive clears the list at its start and returns a
        /// copy.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public QuoteViewTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Quote");
            // With no cached user data the window loads its data again.
            QuoteMemoryData.GetInstance().HtUserDataInfo.Clear();
            // With these files gone, each test starts with no alerts, no alert messages and
            // default settings, so dgvHQ lists both quotes.
            foreach (string file in new[] { "1001alert.xml", "1001alertMessage.xml", "1001QuoteTradeSet.ini" })
            {
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuoteModule", "Config", file));
            }
            OwnSynchronizationContext();
            PluginService.QuoteTradePlugin plugin = new PluginService.QuoteTradePlugin();
            plugin.Initialize();
            form = (MainForm)plugin.GetForm(true);
            form.Show();
            // Every message box the window opens is answered with its default button; its text is kept.
            answerer.Tick += (sender, e) =>
            {
                // The Tag marks a box as answered, so a later tick that comes before the box
                // closes neither clicks it again nor records its text twice.
                foreach (MyMessageBox box in Application.OpenForms.OfType<MyMessageBox>().Where(f => f.Visible && f.Tag == null).ToList())
                {
                    box.Tag = "answered";
                    messages.Add(box.Controls["labText"].Text);
                    // The click is queued on the window's thread so the tick returns first.
                    form.BeginInvoke((Action)(() => ((Button)box.AcceptButton).PerformClick()));
                }
            };
            answerer.Start();
            // The order dialogs need the account too (IdentityStatus; else 账户信息异常), and OpenOrder takes its
            // counterparty from the member list once, on load.
            WaitFor(() => Get<DataGridView>("dgvHQ").Rows.Count == 2 && Get<DataGridView>("dgvHoldDetailF2").Rows.Count > 0
                && QuoteService.Handle.FirmInfoCollectionHandle.GetFirmInfoCollection() != null
                && QuoteService.Handle.EspecialMemberCollectionHandle.GetEspecialMemberCollection() != null);
        }

        public void Dispose()
        {
            // The answerer is disposed before the window, so no tick runs against a disposed form.
            answerer.Dispose();
            form.Dispose();
        }


        [Fact]
        public void EachTabF2ToF10FillsFromTheStandIn()
        {
            // Keys are tab indexes of tabControlEx1; for example index 0 must show holding 3001
            // and order 5001.
            var tabs = new Dictionary<int, Func<bool>>
            {
                { 0, () => Cells("dgvHoldDetailF2", "HoldID").Contains("3001") && Cells("dgvOrderF2", "OrderNo").Contains("5001") },
                { 1, () => Cells("dgvOrderF3", "OrderNo").Contains("5001") },
                { 2, () => Cells("dgvTradeF4", "TradeNO").Contains("4001") },
                { 3, () => Cells("dgvHoldDetailF5", "HoldID").Contains("3001") },
                { 4, () => Cells("dgvHold", "CommodityID").Contains("AU") },
                { 5, () => Get<Label>("labFirmIDFlagValue").Text == "1001" && Get<Label>("CurrentCapitalText").Text != "0.00" },
                { 6, () => Get<Label>("labCommodityFlagIDValue").Text == "AU" },
                { 7, () => Cells("dgvDeliveryApply", "ApplyID").Contains("6001") },
                { 8, () => Get<DataGridView>("dgvAlertInfo").DataSource != null },
            };
            foreach (var tab in tabs)
            {
                // Selecting a tab starts its query, and each tab must fill before the next is
                // selected.
                Get<TabControl>("tabControlEx1").SelectedIndex = tab.Key;
                WaitFor(tab.Value);
            }
        }

        [Fact]
        public void OpenOrderPlacesAMarketAndALimitOrder()
        {
            // Type 1 with 3 lots and no price label; done once a second holding exists besides the
            // seeded 3001.
            Drive(() => Get<Button>("btnOpenWarehouse").PerformClick(), () => Records("Holds").Count == 2, dialog => FillOpenOrder(dialog, "1", 3, null));
            Assert.Contains(Records("Holds"), r => (string)r.Attribute("COI") == "AU" && (string)r.Attribute("BS") == "1" && (string)r.Attribute("HQ") == "3");
            // The seeded trade 4001 plus the trade the first order made.
            Assert.Equal(2, Records("Trades").Count);

            // Type 2 takes its price from labXBuyHQ and stays an order, so done waits for a third
            // order record.
            Drive(() => Get<Button>("btnOpenWarehouse").PerformClick(), () => Records("Orders").Count == 3, dialog => FillOpenOrder(dialog, "2", 2, "labXBuyHQ"));
            Assert.Contains(Records("Orders"), r => (string)r.Attribute("COI") == "AU" && (string)r.Attribute("OQ") == "2" && (string)r.Attribute("OTY") == "2");
        }

        [Fact]
        public void AnEmptyOrZeroQuantityIsRefused()
        {
            // Three steps on the same dialog: quantity 0, then an empty quantity, each refused
            // with a message box the answerer clicks, then Cancel. Done once no OpenOrder is open.
            List<string> shown = Drive(() => Get<Button>("btnOpenWarehouse").PerformClick(), () => !Application.OpenForms.OfType<QuoteTradeView.DialogForm.OpenOrder>().Any(),
                dialog => OrderQuantity(dialog, "0"),
                dialog => OrderQuantity(dialog, ""),
                dialog => { Find<Button>(dialog, "btnCancel").PerformClick(); return true; });
            // Both refusals show the same resource text.
            Assert.Equal(new[] { ReaderResourceObject.GetResourceString("FillRightTradeCount"), ReaderResourceObject.GetResourceString("FillRightTradeCount") }, shown);
            // Nothing reached the server: only the seeded holding and order remain.
            Assert.Single(Records("Holds"));
            Assert.Single(Records("Orders"));
        }

        [Fact]
        public void CloseOrderClosesPartOfTheHoldingAndOpensTheReverse()
        {
            // Row 0 is the seeded holding 3001.
            RightClick("dgvHoldDetailF2", 0);
            Drive(() => Item("tsmSJCloseWarehouseF2").PerformClick(), () => Records("Holds").Count == 2, dialog =>
            {
                if (!(dialog is QuoteTradeView.DialogForm.CloseOrder))
                {
                    return false;
                }
                // 4 of the 10 held are closed and 1 is opened the other way, so 3001 goes from 10
                // to 6 and a sell holding of 1 appears.
                Find<NumericUpDown>(dialog, "nudUpDownQty").Value = 4;
                Find<CheckBox>(dialog, "chkBoxFSJC").Checked = true;
                Find<NumericUpDown>(dialog, "nudUpDownFSJC").Value = 1;
                Find<Button>(dialog, "btnSubmit").PerformClick();
                return true;
            });
            Assert.Equal("6", (string)Records("Holds").Single(r => (string)r.Attribute("HN") == "3001").Attribute("HQ"));
            Assert.Contains(Records("Holds"), r => (string)r.Attribute("COI") == "AU" && (string)r.Attribute("BS") == "2" && (string)r.Attribute("HQ") == "1");
        }

        [Fact]
        public void AWithdrawnOrderLeavesTheCommissionedOrders()
        {
            // RightClick only waits for a row to exist, so the test first waits for order 5001
            // itself.
            WaitFor(() => Cells("dgvOrderF2", "OrderNo").Contains("5001"));
            RightClick("dgvOrderF2", 0);
            // No dialog steps: any confirmation is a message box left to the answerer. Single also
            // requires that 5001 is still the only order.
            Drive(() => Item("tsmWithDrawOrderF2").PerformClick(), () => (string)Records("Orders").Single().Attribute("OS") == "3");
            WaitFor(() => !Cells("dgvOrderF2", "OrderNo").Contains("5001"));

            Get<TabControl>("tabControlEx1").SelectedIndex = 1;
            // F3 now lists just the withdrawn order, with the text of OrderState3.
            WaitFor(() => Cells("dgvOrderF3", "OrderState").SequenceEqual(new[] { ReaderResourceObject.GetResourceString("OrderState3") }));
        }

        [Fact]
        public void StopLossIsSetOnTheHoldingAndWithdrawn()
        {
            RightClick("dgvHoldDetailF2", 0);
            Drive(() => Item("tsmZJCloseWarehouseF2").PerformClick(), () => (string)Hold3001().Attribute("SL") != "0", dialog =>
            {
                // False until txtBoxZS shows its bound, so the timer offers the same dialog again
                // on a later tick.
                if (!(dialog is QuoteTradeView.DialogForm.CloseOrder) || Find<Control>(dialog, "txtBoxZS").Text.Length == 0)
                {
                    return false;
                }
                Find<CheckBox>(dialog, "checkBoxZS").Checked = true;
                decimal bound = decimal.Parse(Find<Control>(dialog, "txtBoxZS").Text);
                // labelZS shows which side of the bound is allowed: under "<" the price goes 5
                // below it, otherwise 5 above, so a bound of 370 gives 365 or 375.
                Find<NumericUpDown>(dialog, "nudUpDownZS").Value = Find<Label>(dialog, "labelZS").Text == "<" ? bound - 5 : bound + 5;
                Find<Button>(dialog, "btnSubmit").PerformClick();
                return true;
            });
            Assert.NotEqual(0, double.Parse((string)Hold3001().Attribute("SL")));

            // The grid must show the stop-loss before the withdraw item is used on that row.
            WaitFor(() => Cells("dgvHoldDetailF2", "StopLossPrice").Any(v => v.Length > 0 && double.Parse(v) != 0));
            RightClick("dgvHoldDetailF2", 0);
            Drive(() => Item("tsmWithdrawLossPriceF2").PerformClick(), () => (string)Hold3001().Attribute("SL") == "0");
        }

        [Fact]
        public void DeliveryApplyFormAppliesForTheHolding()
        {
            RightClick("dgvHoldDetailF2", 0);
            // Done when a second application exists besides the seeded 6001.
            Drive(() => Item("tsmDeliveryApply").PerformClick(), () => Records("DeliveryApplies").Count == 2, dialog =>
            {
                if (!(dialog is QuoteTradeView.Delivery.DeliveryApplyForm))
                {
                    return false;
                }
                Find<Button>(dialog, "btnApply").PerformClick();
                return true;
            });
            // The whole holding of 10 is applied for, which leaves its quantity at 0.
            Assert.Contains(Records("DeliveryApplies"), r => (string)r.Attribute("HN") == "3001" && (string)r.Attribute("DQ") == "10");
            Assert.Equal("0", (string)Hold3001().Attribute("HQ"));

            // F9 lists the new application with the holding's commodity, withdrawable, beside the payable 6001.
            Get<TabControl>("tabControlEx1").SelectedIndex = 7;
            WaitFor(() => Cells("dgvDeliveryApply", "ApplyID").Count == 2);
            // The new application is the one whose ID is not 6001.
            int added = Cells("dgvDeliveryApply", "ApplyID").FindIndex(id => id != "6001");
            Assert.Equal("黄金", Cell(Get<DataGridView>("dgvDeliveryApply"), added, "CommodityName"));
            Assert.Equal(ReaderResourceObject.GetResourceString("DeliveryState0"), Cell(Get<DataGridView>("dgvDeliveryApply"), added, "DeliveryState"));
        }

        [Fact]
        public void APriceAlertSetInAlertSetFiresWhenTheQuoteCrossesIt()
        {
            string alertFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuoteModule", "Config", "1001alert.xml");
            // Done when the alert file exists and the dialog has closed.
            Drive(() => Get<Button>("btnAlert").PerformClick(), () => File.Exists(alertFile) && !Application.OpenForms.OfType<QuoteTradeView.DialogForm.AlertSet>().Any(), dialog =>
            {
                if (!(dialog is QuoteTradeView.DialogForm.AlertSet))
                {
                    return false;
                }
                Find<ComboBox>(dialog, "cboAlertType").SelectedIndex = 0;
                Select(Find<ComboBox>(dialog, "cboAlertItem"), "AU");
                Find<ComboBox>(dialog, "cboAlertCondition").SelectedIndex = 0;
                Find<Control>(dialog, "txtThreshold").Text = "300";
                Find<CheckBox>(dialog, "chkShowForm").Checked = true;
                // The validity window runs from today 00:00:00 to 23:59:59, so the alert is active
                // while the test runs.
                Find<DateTimePicker>(dialog, "dtStartTime").Value = DateTime.Today;
                Find<DateTimePicker>(dialog, "dtEndTime").Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                Find<CheckBox>(dialog, "chkIsValid").Checked = true;
                Find<Button>(dialog, "btnSure").PerformClick();
                return true;
            });
            // The alert list shows the commodity's name, not AU.
            WaitFor(() => Cells("dgvAlertInfo", "AlertOption").Contains("黄金"));

            // The quote refresh (buy price 380.70 > 300) triggers it: the trigger time is written back and
            // the message goes to the alert message list that AlertMessage shows.
            WaitFor(() => Cells("dgvAlertInfo", "TriggedTime").Any(t => t.Length > 0));
            // The private alertMessageForm is read by reflection; it must have been created once
            // the alert fired.
            Assert.NotNull(typeof(MainForm).GetField("alertMessageForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
            // The first saved message's condition must name the threshold 300.
            XElement message = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuoteModule", "Config", "1001alertMessage.xml")).Root.Element("AlertMessage");
            Assert.Contains("300", (string)message.Element("AlertCondition"));
        }

        [Fact]
        public void UserSetSavesTheOwnCommodityListAndReloadsIt()
        {
            Drive(() => Get<Button>("btnConfig").PerformClick(), () => !Application.OpenForms.OfType<QuoteTradeView.DialogForm.UserSet>().Any(), dialog =>
            {
                if (!(dialog is QuoteTradeView.DialogForm.UserSet))
                {
                    return false;
                }
                ListBox commodities = Find<ListBox>(dialog, "lstCommodity");
                // The list shows names; 黄金 is AU's name.
                commodities.SelectedIndex = commodities.Items.IndexOf("黄金");
                Find<Button>(dialog, "btnAdd").PerformClick();
                Find<Button>(dialog, "btnSubmit").PerformClick();
                return true;
            });
            // The static own list now holds only AU, so the quote grid drops from 2 rows to 1.
            Assert.Equal(new[] { "AU" }, QuoteSetInfo.MyCommodityID);
            WaitFor(() => Get<DataGridView>("dgvHQ").Rows.Count == 1);

            List<string> reloaded = null;
            Drive(() => Get<Button>("btnConfig").PerformClick(), () => !Application.OpenForms.OfType<QuoteTradeView.DialogForm.UserSet>().Any(), dialog =>
            {
                if (!(dialog is QuoteTradeView.DialogForm.UserSet))
                {
                    return false;
                }
                // On the second opening the dialog reads the saved list back into lstMyCommodity.
                reloaded = Find<ListBox>(dialog, "lstMyCommodity").Items.Cast<object>().Select(i => i.ToString()).ToList();
                // Closing the dialog ends its modal loop, which satisfies done.
                dialog.Close();
                return true;
            });
            Assert.Equal(new[] { "黄金" }, reloaded);
        }

        [Fact]
        public void LoadingTheAlertListDeletesOnlyTheAlertsOfUntradedCommodities()
        {
            // Two alerts on commodities no longer traded, then one on AU: the load deletes the two and keeps AU.
            string alertFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuoteModule", "Config", "1001alert.xml");
            // The first query runs against the alert file that the constructor deleted.
            form.QueryAlertInfo();
            UtilFile.XML.XmlDataSet alerts = new UtilFile.XML.XmlDataSet(alertFile);
            foreach (string commodity in new[] { "CU", "PT", "AU" })
            {
                // IDs 1, 2 and 3 go to CU, PT and AU, all with threshold 300.
                alerts.WriteXmlByDataSet(new[] { "AlertID", "AlertType", "AlertOption", "AlertCondition", "AlertThreshold" }, new[] { commodity == "AU" ? "3" : commodity == "PT" ? "2" : "1", "0", commodity, "0", "300" });
            }
            // This query finds CU and PT among no traded commodities and deletes their alerts.
            form.QueryAlertInfo();
            Assert.Equal(new[] { "AU" }, XDocument.Load(alertFile).Root.Elements("Alert").Select(a => (string)a.Element("AlertOption")));
        }

        [Fact]
        public void DownInTheEmptiedCommodityListOfUserSetThrowsNothing()
        {
            // Set inside the step and checked after Drive, so no assertion runs inside the posted
            // call.
            Exception thrown = null;
            bool focused = false;
            Drive(() => Get<Button>("btnConfig").PerformClick(), () => !Application.OpenForms.OfType<QuoteTradeView.DialogForm.UserSet>().Any(), dialog =>
            {
                if (!(dialog is QuoteTradeView.DialogForm.UserSet))
                {
                    return false;
                }
                // btnAllAdd empties lstCommodity, which is the case under test.
                Find<Button>(dialog, "btnAllAdd").PerformClick();
                ListBox commodities = Find<ListBox>(dialog, "lstCommodity");
                commodities.Focus();
                focused = commodities.Focused && commodities.Items.Count == 0;
                try
                {
                    // The call goes through reflection, so an exception from ProcessCmdKey arrives
                    // wrapped in TargetInvocationException; the inner exception is kept.
                    Call(dialog, "ProcessCmdKey", new Message(), Keys.Down);
                }
                catch (TargetInvocationException e)
                {
                    thrown = e.InnerException;
                }
                dialog.Close();
                return true;
            });
            Assert.True(focused);
            Assert.Null(thrown);
        }

        /// <summary>Chooses the trade type, AU and the quantity (and, for a limit order, the price shown by the named label), then orders.</summary>
        private static bool FillOpenOrder(Form dialog, string tradeType, int quantity, string priceLabel)
        {
            if (!(dialog is QuoteTradeView.DialogForm.OpenOrder))
            {
                // False lets the timer offer a later dialog instead.
                return false;
            }
            Select(Find<ComboBox>(dialog, "cboTradeType"), tradeType);
            Select(Find<ComboBox>(dialog, "cboCommodity"), "AU");
            // The trader and the price label fill only after AU is chosen. Until both have text,
            // false makes a later tick try again, which repeats both selections.
            if (Find<Control>(dialog, "cboTrader").Text.Length == 0 || Find<Label>(dialog, priceLabel ?? "labSHQ").Text.Length == 0)
            {
                return false;
            }
            Find<NumericUpDown>(dialog, "nudQty").Value = quantity;
            if (priceLabel != null)
            {
                // The limit price is copied from the named quote label.
                Find<NumericUpDown>(dialog, "nudXPrice").Value = decimal.Parse(Find<Label>(dialog, priceLabel).Text);
            }
            Find<Button>(dialog, "btnOrder").PerformClick();
            return true;
        }

        /// <summary>Types the quantity into the open order dialog and clicks its order button.</summary>
        private static bool OrderQuantity(Form dialog, string quantity)
        {
            // False while btnOrder is disabled, so the step waits until the dialog is ready again
            // after the previous refusal.
            if (!(dialog is QuoteTradeView.DialogForm.OpenOrder) || !Find<Button>(dialog, "btnOrder").Enabled)
            {
                return false;
            }
            // Text rather than Value, so that an empty entry can be typed.
            Find<NumericUpDown>(dialog, "nudQty").Text = quantity;
            Find<Button>(dialog, "btnOrder").PerformClick();
            return true;
        }

        private XElement Hold3001()
        {
            return Records("Holds").Single(r => (string)r.Attribute("HN") == "3001");
        }

        /// <summary>A right click on a grid row, through the grid's own CellMouseDown handler (it selects the row and opens the menu).</summary>
        private void RightClick(string grid, int row)
        {
            WaitFor(() => Get<DataGridView>(grid).Rows.Count > row);
            // The handler is private and named after its grid, so it is found by reflection.
            MethodInfo handler = typeof(MainForm).GetMethod(grid + "_CellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // Column 0 of the given row, right button, one click.
            handler.Invoke(form, new object[] { Get<DataGridView>(grid), new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });
            // DoEvents lets the row selection and the menu update before an item is clicked.
            Application.DoEvents();
        }

        private ToolStripMenuItem Item(string name)
        {
            // Menu items are private fields of MainForm, read by reflection.
            return (ToolStripMenuItem)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>User 1001's records in a table of the stand-in.</summary>
        private List<XElement> Records(string table)
        {
            // Only user 1001's records are kept.
            return fixture.Server.Records("Quote", table).Where(r => (string)r.Attribute("U") == "1001").ToList();
        }

        private List<string> Cells(string grid, string column)
        {
            return Values(Get<DataGridView>(grid), column);
        }

        private T Get<T>(string name) where T : Control
        {
            return Find<T>(form, name);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls; First throws if no control has the name.
            return (T)parent.Controls.Find(name, true).First();
        }

        private static void Select(ComboBox box, string key)
        {
            // The items are CBListItemVO and are matched by Key (for example "1" or "AU"), not by
            // their display text.
            box.SelectedItem = box.Items.Cast<CBListItemVO>().First(i => i.Key == key);
        }

        /// <summary>Pumps the window's messages until the condition holds: the services answer on pool threads and post back.</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // After 30 seconds the assertion fails with Diag's list of windows and grid row
            // counts.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Safe(condition))
            {
                Assert.True(DateTime.Now < end, "timed out " + Diag());
                // DoEvents runs the replies that services post back from pool threads.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The open windows and the row counts of their grids, for a timed-out wait.</summary>
        private static string Diag()
        {
            return string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.Name + ":" + string.Join(",", All<DataGridView>(f).Select(g => g.Name + "=" + g.Rows.Count))));
        }

        private static bool Safe(Func<bool> condition)
        {
            // A condition may throw while a grid is rebound or a control is not there yet; that
            // counts as not yet true.
            try
            {
                return condition();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs an action that opens modal dialogs and pumps messages until done holds. Meanwhile a timer
        /// hands each dialog on top (other than a message box) to the next step until that step returns
        /// true. The step is posted, not run inside the tick: Mono does not fire a timer again while its
        /// tick runs, and a step may open message boxes. Returns the texts of the message boxes shown.
        /// </summary>
        private List<string> Drive(Action open, Func<bool> done, params Func<Form, bool>[] steps)
        {
            // Cleared so the returned texts belong to this call only.
            messages.Clear();
            int step = 0;
            // busy stops a second step from being posted while one is still queued or running.
            bool busy = false;
            DateTime end = DateTime.Now.AddSeconds(30);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The last visible form other than the main window is taken as the dialog on
                    // top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != form);
                    if (top == null || top is MyMessageBox)
                    {
                        return;
                    }
                    // After 30 seconds the dialog is closed so its modal loop ends and WaitFor can
                    // report the timeout.
                    if (DateTime.Now > end)
                    {
                        top.Close();
                    }
                    else if (!busy && step < steps.Length)
                    {
                        busy = true;
                        form.BeginInvoke((Action)(() =>
                        {
                            // A step that returns false leaves step unchanged, so the same step
                            // gets the next dialog on top.
                            if (steps[step](top))
                            {
                                step++;
                            }
                            busy = false;
                        }));
                    }
                };
                timer.Start();
                // open may block in a modal dialog; the timer keeps ticking inside that dialog's
                // message loop.
                open();
                WaitFor(done);
            }
            // Every step must have run; a step left over means its dialog never came up.
            Assert.Equal(steps.Length, step);
            return new List<string>(messages);
        }
    }
}
