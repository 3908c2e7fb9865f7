/*
 * Tests the user info window that UserInfoPlugin builds, and the address list and editor dialogs
 * reached from it, by calling their private event handlers through reflection against the shared
 * trade server. Each test instance logs on afresh, initializes the plugin and takes its form, and
 * Dispose closes that form again. Dialog tests open the address list, act on any dialog from a
 * Windows Forms timer so that modal loops still progress, and pump messages until the grid or a
 * captured text reaches the expected state. They then check both the controls and the records the
 * server holds. Other tests call the services directly to check session, device and no-user
 * replies.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SaleService;
using SaleService.Service.SaleTradeService;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO;
using UserInfoService.Service;
using UserInfoView;
using Xunit;
using static Client.Tests.FormTestHelpers;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox;

namespace Client.Tests.UserInfo
{
    /// <summary>
    /// The user info window as UserInfoPlugin opens it, and the address dialogs it leads to, driven
    /// through their own handlers (private members by reflection) against the stand-in.
    /// </summary>
    [Collection("TradeServer")]
    public class UserInfoTests : IDisposable
    {
        /// <summary>
        /// Injected by xUnit because the class is in the TradeServer collection, so every test gets
        /// the same fixture instance.
        /// </summary>
        private readonly TradeServerFixture fixture;
        private readonly UserInfoForm form;

        public UserInfoTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            // LogOn resets the server's data before the plugin is created, so addresses or devices
            // changed by one test do not reach the next.
            fixture.LogOn("UserInfo");
            OwnSynchronizationContext();
            UserInfoPlugin.UserInfoPlugin plugin = new UserInfoPlugin.UserInfoPlugin();
            plugin.Initialize();
            form = (UserInfoForm)plugin.GetForm(true);
            // The address dialogs work on the server's Sale module data; this checks that the
            // plugin's communicators are the very object held in SaleMemoryData's
            // SaleCommunicates.
            Assert.Same(plugin.HttpCommunicates, SaleMemoryData.GetInstance().SaleCommunicates);
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void PluginWindowShowsTheTradersDetailsAndDefaultAddress()
        {
            form.Show();
            // The details arrive after Show, so the checks wait until both the address box and the
            // user ID label have text.
            Pump(() => Text(form, "tbAddressValue") != string.Empty && Text(form, "labUserIDValue") != string.Empty);
            Assert.Equal("1001", Text(form, "labUserIDValue"));
            Assert.Equal("张三", Text(form, "labUserNameValue"));
            Assert.Equal("zhangsan", Text(form, "labUserUseNameValue"));
            // Sent DES-encrypted, shown decrypted; the state is a resource text.
            Assert.Equal("13800000001", Text(form, "labUserMobileValue"));
            Assert.Equal("活跃", Text(form, "labCurStateValue"));
            Assert.Equal("交易员代码：", Text(form, "labUserID"));
            // Only the address marked default ("1") is shown.
            Assert.Equal("张三 13800000001 北京朝阳区建国路1号", Text(form, "tbAddressValue"));
        }

        [Fact]
        public void AddressAddedInTheEditorIsListedAfterTheRequery()
        {
            PickupSelectAddress select = OpenAddresses();
            // The timer starts before the click because the editor may be opened modally and the
            // click would not return until it closes; the timer's tick fills in the fields and
            // saves.
            using (Timer timer = OnDialog<PickupEditAddress>(editor =>
            {
                editor.Controls.Find("txtDeliveryPerson", true)[0].Text = "王五";
                editor.Controls.Find("txtTelephone", true)[0].Text = "13700000003";
                editor.Controls.Find("txtCityName", true)[0].Text = "上海";
                editor.Controls.Find("txtDetailAddress", true)[0].Text = "南京路5号";
                Call(editor, "btnSave_Click", null, EventArgs.Empty);
            }))
            {
                Call(select, "lblAddAddress_Click", null, EventArgs.Empty);
            }
            // The seed data gives user 1001 two addresses (OpenAddresses waits for two rows), so
            // three rows means the list was queried again after the save.
            Pump(() => Grid(select).Rows.Count == 3);
            XElement added = Addresses().Single(r => (string)r.Attribute("DP") == "王五");
            Assert.Equal("南京路5号", (string)added.Attribute("AD"));
            // S holds the default flag, and a new address is stored as not the default.
            Assert.Equal("0", (string)added.Attribute("S"));
            Assert.Contains(Grid(select).Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["DetailAddress"].Value == "南京路5号");
            select.Close();
        }

        [Fact]
        public void EditColumnChangesTheAddressOfItsRow()
        {
            PickupSelectAddress select = OpenAddresses();
            // The row index is looked up by ReceiveID rather than fixed, so the test does not
            // depend on the grid's order.
            int row = RowOf(select, "3002");
            using (Timer timer = OnDialog<PickupEditAddress>(editor =>
            {
                Assert.Equal("南岗区西大直街2号", editor.Controls.Find("txtDetailAddress", true)[0].Text);
                editor.Controls.Find("txtTelephone", true)[0].Text = "13600000006";
                Call(editor, "btnSave_Click", null, EventArgs.Empty);
            }))
            {
                // Column 10 is the edit column; the editor must first show the row's current
                // detail address.
                Click(select, 10, row);
            }
            // The row is looked up again because the grid is refilled after the save.
            Pump(() => (string)Grid(select).Rows[RowOf(select, "3002")].Cells["Telephone"].Value == "13600000006");
            XElement changed = Addresses().Single(r => (string)r.Attribute("ID") == "3002");
            Assert.Equal("13600000006", (string)changed.Attribute("TP"));
            // COU is not touched in the editor, so this shows that the save keeps the row's other
            // fields.
            Assert.Equal("230103", (string)changed.Attribute("COU"));
            select.Close();
        }

        [Fact]
        public void DeleteColumnRemovesAnAddressButNotTheDefaultOne()
        {
            PickupSelectAddress select = OpenAddresses();
            // Column 11 is the delete column; on the default address 3001 it leaves both records
            // in place.
            Click(select, 11, RowOf(select, "3001"));
            Assert.Equal(2, Addresses().Count);

            string shown = null;
            // The result box is modal, so the timer records its text and closes it with its OK
            // button; otherwise the delete click would not return.
            using (Timer timer = OnDialog<MyMessageBox.MyMessageBox>(box => { shown = AllText(box); Button(box, DialogResult.OK).PerformClick(); }))
            {
                Click(select, 11, RowOf(select, "3002"));
                Pump(() => Grid(select).Rows.Count == 1);
            }
            Assert.Contains("操作成功！", shown);
            // Only the default address 3001 remains for the user.
            Assert.Equal("3001", (string)Assert.Single(Addresses()).Attribute("ID"));
            select.Close();
        }

        [Fact]
        public void FailedSaveShowsTheErrorTextAndKeepsTheEditorOpen()
        {
            PickupSelectAddress select = OpenAddresses();
            // Takes the DataRow behind the grid row for 3002 from the bound DataView's table, to
            // build an update-mode ("U") editor from it as the list would.
            DataRow row = ((DataView)Grid(select).DataSource).Table.Rows[RowOf(select, "3002")];
            // Deleted meanwhile (as the list's delete column does), so the change finds no record.
            new PersonalDeliveryAddressOpService().QueryServiceBySync(new PersonalDeliveryAddressOpConditionVO { OperateType = "D", AddressID = "3002" });
            using (PickupEditAddress editor = new PickupEditAddress(row, "U"))
            {
                editor.Show();
                string shown = null;
                using (Timer timer = OnDialog<MyMessageBox.MyMessageBox>(box => { shown = AllText(box); Button(box, DialogResult.OK).PerformClick(); }))
                {
                    // After the error box is closed, the editor must stay visible with no
                    // DialogResult set, so the user can correct the input and save again.
                    Call(editor, "btnSave_Click", null, EventArgs.Empty);
                    Pump(() => shown != null);
                }
                // The stand-in's -5 comes back as SysErrorCode's text, not the reply's MESSAGE.
                Assert.Contains("记录不存在", shown);
                Assert.DoesNotContain("error", shown);
                Assert.True(editor.Visible);
                Assert.Equal(DialogResult.None, editor.DialogResult);
            }
            select.Close();
        }

        [Fact]
        public void RejectedQueriesShowTheErrorText()
        {
            // Adding one to the stored session ID makes the server reject every later request for
            // this user with RetCode -3.
            CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SessionID += 1;
            UserInfoQueryResponseVO info = new UserInfoQueryService().QueryUserInfoBySync();
            Assert.Equal(-3, info.Result.RetCode);
            Assert.Equal("会话已失效，请重新登录", info.Result.RetMessage);

            form.Show();
            // A fresh address list opened under the broken session shows the rejection in lbTip
            // and leaves the grid empty.
            PickupSelectAddress select = new PickupSelectAddress(form);
            select.Show();
            Label tip = (Label)select.Controls.Find("lbTip", true)[0];
            Pump(() => tip.Text.StartsWith("可用收货地址不存在"));
            Assert.Equal("可用收货地址不存在: 会话已失效，请重新登录", tip.Text);
            Assert.True(tip.Visible);
            Assert.Equal(0, Grid(select).Rows.Count);
            select.Close();
        }

        [Fact]
        public void BoundDeviceIsListedAndDeleted()
        {
            // The seed data binds two devices to user 1001, returned in this order.
            UserdeviceQueryResponseVO devices = new UserdeviceQueryService().UserdeviceQueryBySync();
            Assert.Equal(new[] { "00:1A:2B:3C:4D:5E", "00:1A:2B:3C:4D:5F" }, devices.ResultList.UserdeviceQueryInfoList.Select(d => d.DeviceID));

            // The machine's own device (its MAC from WMI) is the one the window will not delete;
            // Mono has no WMI, so GetMacAddress gives null and every row is deletable.
            using (CommonEquipmentQueryFrm equipment = new CommonEquipmentQueryFrm(form))
            {
                Assert.Null(equipment.GetMacAddress());
            }

            UserdeviceDeleteResponseVO deleted = new UserdeviceDeleteService().UserdeviceDeleteBySync(new UserdeviceDeleteRequestVO { DeviceID = "00:1A:2B:3C:4D:5F" });
            Assert.Equal(0, deleted.Result.RetCode);
            Assert.Equal("00:1A:2B:3C:4D:5E", Assert.Single(new UserdeviceQueryService().UserdeviceQueryBySync().ResultList.UserdeviceQueryInfoList).DeviceID);
            // The Devices table still counts two records even though the query now lists only one.
            Assert.Equal(2, fixture.Server.Records("UserInfo", "Devices").Count);
        }

        [Fact]
        public void DeviceDeleteWithNoUserLoggedOnGivesNull()
        {
            // With no current user ID, the delete service returns null instead of a reply object.
            CommonMemoryData.GetInstance().CurUserID = null;
            Assert.Null(new UserdeviceDeleteService().UserdeviceDeleteBySync(new UserdeviceDeleteRequestVO { DeviceID = "00:1A:2B:3C:4D:5F" }));
        }


        /// <summary>The address list as the user info window's button opens it, once the window has loaded.</summary>
        private PickupSelectAddress OpenAddresses()
        {
            // The list is built with the main form, so the form is shown first; two rows means the
            // seeded addresses have been loaded into the grid.
            form.Show();
            PickupSelectAddress select = new PickupSelectAddress(form);
            select.Show();
            Pump(() => Grid(select).Rows.Count == 2);
            return select;
        }

        private System.Collections.Generic.List<XElement> Addresses()
        {
            // Reads the server's Sale Addresses table directly, keeping rows whose U is 1001, so
            // tests check what was stored and not only what the grid shows.
            return fixture.Server.Records("Sale", "Addresses").Where(r => (string)r.Attribute("U") == "1001").ToList();
        }

        private static DataGridView Grid(Form select)
        {
            return (DataGridView)select.Controls.Find("dgvAddressInfo", true)[0];
        }

        private static int RowOf(Form select, string addressID)
        {
            // Single throws if the ID is missing or appears twice, so a test fails at once when an
            // expected row is gone.
            return Grid(select).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ReceiveID"].Value == addressID).Index;
        }

        /// <summary>A left click on a grid cell, as the grid reports it to PickupSelectAddress.</summary>
        private static void Click(Form select, int column, int row)
        {
            // Calls the grid's CellMouseUp handler directly with a single left-button click;
            // column and row are grid indices.
            Call(select, "dgvAddressInfo_CellMouseUp", Grid(select), new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        private static string Text(Control parent, string name)
        {
            // Find with true also searches nested controls; index 0 throws when no control has
            // that name.
            return parent.Controls.Find(name, true)[0].Text;
        }

        private static string AllText(Control parent)
        {
            // Joins the control's text with that of all its descendants, depth first and separated
            // by '|', so a message box's text can be searched whichever label holds it.
            return parent.Text + "|" + string.Join("|", parent.Controls.Cast<Control>().Select(AllText));
        }

        private static Button Button(Control parent, DialogResult result)
        {
            // First throws if no button under the parent carries that DialogResult.
            return All<Button>(parent).First(b => b.DialogResult == result);
        }

        /// <summary>
        /// Acts once on the first visible form of type T, from a timer that also ticks inside modal
        /// loops (ShowDialog, MyMessageBox.Show).
        /// </summary>
        private static Timer OnDialog<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only visible forms count, so a form of type T that is not shown yet, or is
                // already hidden, is passed over.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // The timer stops before act runs, because act may open a modal loop in which
                    // a further tick would find the same dialog and act on it a second time.
                    timer.Stop();
                    act(dialog);
                }
            };
            timer.Start();
            // The caller disposes the timer, usually with a using block; if no such form appears,
            // it keeps ticking until then.
            return timer;
        }
    }
}
