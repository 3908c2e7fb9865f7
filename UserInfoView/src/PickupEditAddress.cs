/*
 * Dialog that edits one delivery address. On load it fills four text boxes and a check box from
 * the given row. On save it packs them into a condition object and sends it asynchronously, and
 * the reply callback is marshalled to the UI thread through the SynchronizationContext captured in
 * Load. A missing reply or a negative RetCode keeps the dialog open; any other reply closes it
 * with OK, while Cancel closes it without sending anything.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using CydeMex;
using UserInfoService;
using SaleService.VO.SaleOperateVO;
using SaleService.Service.SaleTradeService;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace UserInfoView
{
    /// <summary>
    /// 新增（"C"）或修改（"U"）一条个人收货地址，经 PersonalDeliveryAddressOpService 保存，成功后以 OK 关闭
    /// </summary>
    public partial class PickupEditAddress : MyForm
    {
        /// <summary>
        /// Null until Load runs; every save callback depends on it to reach the UI thread.
        /// </summary>
        private SynchronizationContext synchronizationContest = null;
        /// <summary>
        /// 修改的地址（PickupSelectAddress 列表的数据行），新增时为 null
        /// </summary>
        private DataRow addressRow;
        /// <summary>
        /// 操作类型："C" 新增，"U" 修改
        /// </summary>
        private string operateType;
        /// <summary>
        /// Replaced by a new instance on each save click.
        /// </summary>
        PersonalDeliveryAddressOpService personalDeliveryAddressOpService;

        /// <summary>
        /// Both arguments are stored as given; the window title follows whether row is null, not
        /// operateType.
        /// </summary>
        public PickupEditAddress(DataRow row, string operateType)
        {
            InitializeComponent();
            addressRow = row;
            this.operateType = operateType;
        }

        #region Loading

        private void PickupEditAddress_Load(object sender, EventArgs e)
        {
            // Captured before any save, so the service callback can marshal back to the UI thread.
            synchronizationContest = SynchronizationContext.Current;
            SetColor();
            if (addressRow != null)
            {
                // Cells are read by column name and turned into text; a DBNull cell becomes an
                // empty string.
                txtDeliveryPerson.Text = addressRow["DeliveryPerson"].ToString();
                txtTelephone.Text = addressRow["Telephone"].ToString();
                txtCityName.Text = addressRow["CityName"].ToString();
                txtDetailAddress.Text = addressRow["DetailAddress"].ToString();
                // Only the exact text "1" checks the box; "0", "true" or an empty cell leave it
                // unchecked, which matches the "1"/"0" written on save.
                chkDefault.Checked = Equals(addressRow["IsDefault"].ToString(), "1");
            }
        }

        /// <summary>
        /// 设置界面风格
        /// </summary>
        private void SetColor()
        {
            this.Text = addressRow == null ? "新增地址" : "修改地址";
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlMain.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlMain.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.btnSave.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnSave.BackColor = SYSCommon.Library.SysColors.SureButtonBackColor;
            this.btnSave.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SureButtonMouseMoveColor;
            this.btnCancel.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnCancel.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnCancel.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnCancel.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }
        #endregion

        #region 保存

        private void btnSave_Click(object sender, EventArgs e)
        {
            PersonalDeliveryAddressOpConditionVO opVo = new PersonalDeliveryAddressOpConditionVO();
            opVo.OperateType = operateType;
            // For a new address, the ID and area fields stay at whatever the condition object
            // holds by default.
            if (addressRow != null)
            {
                // A change keeps the address number and the area codes of the row it edits.
                opVo.AddressID = addressRow["ReceiveID"].ToString();
                opVo.ProvinceID = addressRow["ProvinceID"].ToString();
                opVo.CityID = addressRow["CityID"].ToString();
                opVo.CountryID = addressRow["CountryID"].ToString();
            }
            opVo.DeliveryPerson = txtDeliveryPerson.Text;
            opVo.Telephone = txtTelephone.Text;
            opVo.CityName = txtCityName.Text;
            opVo.DetailAddress = txtDetailAddress.Text;
            opVo.IsDefault = chkDefault.Checked ? "1" : "0";

            personalDeliveryAddressOpService = new PersonalDeliveryAddressOpService();
            WaitCallback callback = new WaitCallback(personalDeliveryAddressOpSureCallback);
            // Returns without waiting; the outcome arrives later in
            // personalDeliveryAddressOpSureCallback, with the reply as its argument.
            personalDeliveryAddressOpService.QueryServiceByAsync(opVo, callback);
        }

        /// <summary>
        /// 收货地址保存回调
        /// </summary>
        private void personalDeliveryAddressOpSureCallback(object o)
        {
            try
            {
                SendOrPostCallback sendAddressOpInfo = new SendOrPostCallback(GetpersonalDeliveryAddressOpInfo);
                // Send blocks the calling thread until GetpersonalDeliveryAddressOpInfo has run on
                // the UI thread; an exception from it, or a null context, is logged below instead
                // of propagating.
                synchronizationContest.Send(sendAddressOpInfo, o);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("回调个人收货地址保存出错，错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// 收货地址保存返回结果处理
        /// </summary>
        private void GetpersonalDeliveryAddressOpInfo(object o)
        {
            // as gives null for a reply of any other type, and that reply is reported the same way
            // as no reply at all.
            PersonalDeliveryAddressOpResponseVO returnVO = o as PersonalDeliveryAddressOpResponseVO;
            if (returnVO == null || returnVO.Result == null)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A failure keeps the dialog open with what was typed.
            if (returnVO.Result.RetCode < 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(returnVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached for RetCode 0 or any positive value; -1 stops at the message above. Setting
            // DialogResult lets a caller using ShowDialog tell a saved address from a cancelled
            // one.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel sends nothing to the service.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
