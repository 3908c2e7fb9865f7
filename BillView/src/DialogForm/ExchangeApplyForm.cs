/*
 * Shows the commodity, receipt number, receipt quantity and owner location passed in through
 * properties, loads exchange destinations into the address box, then checks the entered amounts
 * and submits an exchange application. Load first captures the UI thread's SynchronizationContext,
 * then reads the properties into labels and starts the area query. Both service calls return at
 * once and report through a WaitCallback. ExchangeState and ExchangeAreaState marshal the response
 * back with Send, so the Callback methods run on the UI thread and may touch controls. A
 * successful application closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using CydeMex;
using System.Threading;
using BillService.Service;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using BillProtocol.Zenvovel.VO.SaleResultCollectionVO;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox;

namespace BillView.DialogForm
{
    /// <summary>
    /// 申请换货
    /// </summary>
    public partial class ExchangeApplyForm : MyForm
    {
        public ExchangeApplyForm()
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
        }

        #region 字段属性
        /// <summary>
        /// These properties are plain fields read only once, in SerControlValue during Load, so
        /// callers must set them before showing the dialog; later changes do not reach the labels.
        /// </summary>
        private string commodityID;//商品ID
        public string CommodityID
        {
            get{return commodityID;}
            set{commodityID = value;}
        }

        private string commodityName;//商品名称
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }

        private string virtualBillID;//仓单编号
        public string VirtualBillID
        {
            get{return virtualBillID;}
            set{virtualBillID = value;}
        }        

        private string goodsOwner;//所属地
        public string GoodsOwner
        {
            get { return goodsOwner; }
            set { goodsOwner = value; }
        }
        /// <summary>
        /// Shown in lbBillQty, and btnApply_Click parses that label's text, not this field, as the
        /// upper bound for the exchange amount.
        /// </summary>
        private string billQty;//仓单数量
        public string BillQty
        {
            get
            {
                return billQty;
            }
            set
            {
                billQty = value;
            }
        }
        /// <summary>
        /// 异步调用的上下文
        /// </summary>
        private SynchronizationContext synchronizationContest;
        #endregion

        #region 事件
        private void ExchangeApplyForm_Load(object sender, EventArgs e)
        {
            // Must run before SerControlValue, because GetExchangeArea starts a query whose
            // callback uses this context to return to the UI thread; Load runs on that thread, so
            // Current is the form's context here.
            this.synchronizationContest = SynchronizationContext.Current;

            this.SetColor();

            this.SetControlText();

            // Also starts the exchange-area query, so it stays last in Load.
            this.SerControlValue();   
        }
        #endregion   
   
       
        #region 自定义函数

        /// <summary>
        /// 设置控件颜色
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.MouseEnterBoxBackColor = SYSCommon.Library.SysColors.ScrollBarColor;

            this.panelMain.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.panelMain.ForeColor = SYSCommon.Library.SysColors.ForeColor;
           
            //Button
            this.btnApply.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.btnApply.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.btnApply.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
        }
      

        /// <summary>
        /// 设置控件文本
        /// </summary>
        private void SetControlText()
        {
            this.Text = "换货申请";
          
        }
        /// <summary>
        /// 设置控件值
        /// </summary>
        private void SerControlValue()
        {        
            // Combines name and ID, e.g. name "Copper" and ID "CU01" give "Copper(CU01)"; a null
            // property formats as empty text.
            this.lblCommodityID.Text = string.Format("{0}({1})",CommodityName,CommodityID);
           
            this.lblBillID.Text = VirtualBillID;

            this.lblLocation.Text=GoodsOwner;
            this.lbBillQty.Text = BillQty;
            // Returns at once; the address box stays empty until ExchangeAreaCallback fills it.
            this.GetExchangeArea();//换货地址
        }
        #region 事件

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure: both fields filled, amount within
            // the receipt quantity, then amount above the minimum remaining.
            if (string.IsNullOrEmpty(this.txtExchangeAmount.Text.Trim()))
            {
                MyMessageBox.MyMessageBox.Show("请输入换货数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(this.txtMinLastAmount.Text.Trim()))
            {
                MyMessageBox.MyMessageBox.Show("请输入最小换货数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // E.g. receipt quantity 100 and amount 120 is rejected, while 100 passes because only
            // strictly greater is refused.
            if (UtilCommon.ConvertType.StrToDouble(txtExchangeAmount.Text) > UtilCommon.ConvertType.StrToDouble(lbBillQty.Text))
            {
                MyMessageBox.MyMessageBox.Show("换货数量应小于等于仓单数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtExchangeAmount.Focus();
                return;
            }
            // The amount must be strictly greater than the minimum remaining: amount 50 with
            // minimum 50 is rejected, with minimum 10 it passes.
            if (UtilCommon.ConvertType.StrToDouble(txtExchangeAmount.Text) <= UtilCommon.ConvertType.StrToDouble(txtMinLastAmount.Text))
            {
                MyMessageBox.MyMessageBox.Show("最小剩余数量应小于换货数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtMinLastAmount.Focus();
                return;
            }
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // With no current user the click does nothing and shows no message.
            if (userInfo == null)
            {
                return;
            }

            SaleExchangeManageRequestVO exchangeApply = new SaleExchangeManageRequestVO();
            exchangeApply.UserID =userInfo.UserID;
            exchangeApply.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // Left empty when applying.
            exchangeApply.ApplyID = "";//申请ID
            exchangeApply.CommodityID = this.CommodityID;//商品ID
            exchangeApply.BillVirtualID = this.VirtualBillID;//虚拟仓单号            
            // Takes the displayed GoodsOwner text from the label rather than the property.
            exchangeApply.ServiceProvider = this.lblLocation.Text;//服务提供者
            // The address box is a DropDownList, so Text is the selected area name, or empty if
            // the area list never loaded.
            exchangeApply.Destination = this.cbExchangeAddr.Text;//服务目的地
            exchangeApply.Quantity = this.txtExchangeAmount.Text.Trim();//数量
            exchangeApply.LastMinQuantity = this.txtMinLastAmount.Text.Trim();             

            WaitCallback waitCallback = new WaitCallback(ExchangeState);
            IssueExchangeApplyService exchangeApplyService = new IssueExchangeApplyService();
            // Returns at once; the outcome reaches ExchangeCallback through ExchangeState.
            exchangeApplyService.QueryServiceByAsync(exchangeApply, waitCallback);
        }
      
        #region 异步回调
        private void ExchangeState(object state)
        {
            SendOrPostCallback callBack = new SendOrPostCallback(ExchangeCallback);
            // Send blocks the calling thread until ExchangeCallback finishes on the UI thread,
            // including while its message box is open.
            this.synchronizationContest.Send(callBack, state);
        }

        private void ExchangeCallback(object state)
        {
            // A null response is reported as a failure without detail; the cast throws if the
            // state is some other non-null type.
            SaleExchangeManageResponseVO exchangeApply = (SaleExchangeManageResponseVO)state;
            if (exchangeApply == null)
            {
                MyMessageBox.MyMessageBox.Show("申请换货失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (exchangeApply.Result.RetCode >= 0)
            {
                // Any RetCode of zero or above counts as success here, while the area query
                // accepts only exactly zero.
                MyMessageBox.MyMessageBox.Show("申请换货成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult before Close lets the code that called ShowDialog see OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                // A negative RetCode shows the service's RetMessage after the failure text.
                MyMessageBox.MyMessageBox.Show("申请换货失败！" + exchangeApply.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion


        /// <summary>
        /// 换货地址
        /// </summary>
        private void GetExchangeArea()
        {
            // Without a current user no query is sent and the address box stays empty.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                return;
            }

            SaleExchangeAreaQueryRequestVO exchangeApplyQuery = new SaleExchangeAreaQueryRequestVO();
            exchangeApplyQuery.UserID = userInfo.UserID;
            exchangeApplyQuery.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            exchangeApplyQuery.CommodityID = this.CommodityID;//商品ID     

            WaitCallback waitCallback = new WaitCallback(ExchangeAreaState);
            IssueExchangeAreaQueryService exchangeApplyQueryService = new IssueExchangeAreaQueryService();
            exchangeApplyQueryService.QueryServiceByAsync(exchangeApplyQuery, waitCallback);
        }

        #region 异步回调
        private void ExchangeAreaState(object state)
        {
            SendOrPostCallback callBack = new SendOrPostCallback(ExchangeAreaCallback);
            // Same marshalling as ExchangeState: the area callback runs on the UI thread and the
            // worker waits for it.
            this.synchronizationContest.Send(callBack, state);
        }

        private void ExchangeAreaCallback(object state)
        {
            SaleExchangeAreaQueryResponseVO exchangeApplyQuery = (SaleExchangeAreaQueryResponseVO)state;
            if (exchangeApplyQuery == null)
            {
                return;
            }
            // Any other RetCode, a null response or an empty result list leaves the address box as
            // it was, with no message.
            if (exchangeApplyQuery.Result.RetCode == 0)
            {
                List<SaleExchangeAreaQueryResultCollectionVO> exchangeArea = exchangeApplyQuery.ResultList.ResultCollection;
                if (exchangeArea == null || exchangeArea.Count == 0)
                {
                    return;
                }
                // Clearing first means a repeated query replaces the list instead of adding
                // duplicates.
                if (this.cbExchangeAddr.Items.Count > 0)
                {
                    this.cbExchangeAddr.Items.Clear();
                }
                foreach (SaleExchangeAreaQueryResultCollectionVO item in exchangeArea)
                {
                    this.cbExchangeAddr.Items.Add(item.AreaName);
                }
                if (this.cbExchangeAddr.Items.Count > 0)
                {
                    // Selects the first area so Destination in the application is not empty by
                    // default.
                    this.cbExchangeAddr.SelectedIndex = 0;
                }
            }
        }

        #endregion
        #endregion
         /// <summary>
        /// 换货数量必须输入浮点型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExchangeAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            //必须输入浮点型
            if (e.KeyChar < Convert.ToInt16('0') || e.KeyChar > Convert.ToInt16('9'))
            {
                // Outside digits, only character code 8 (backspace) and the decimal point get
                // through; every other key is swallowed by Handled.
                if ((int)e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            //一个小数点    
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                // A second decimal point is refused when the box's text already holds one.
                e.Handled = true;
            }
            // A decimal point is also refused as the first character of an empty box, so input
            // like ".5" can't be typed from empty.
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                e.Handled = true;
            }
        }
        #endregion      
    }
}
