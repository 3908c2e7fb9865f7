/*
 * Runs a delivery screen with two halves: a form that files a new delivery application, and a grid
 * of existing applications with per-row confirm, revoke and number-selection actions. FillData2
 * fills the form's commodity list, warehouses load asynchronously for each chosen commodity, and
 * the piece count is checked against a maximum built from warehouse stock and deliverable
 * quantity. Filing takes two round trips: a fee quote is requested and shown for confirmation,
 * then the application is sent. Every service call is asynchronous, and its callback moves the
 * response onto the UI thread through issueTrade.synchronizationContest.Send before any control is
 * touched. A successful action ends in DataQuery, which reloads both lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using IssueTradeView.OperateDialogForm;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using IssueService.Service.IssueOperateService;
using IssueService.VO.IssueOperateVO;
using IssueService;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueTradeView.Library;
using IssueTradeView.Handle;
using SYSCommon.Library;
using UtilCommon;
using SYSCommon;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueTradeView.IssueOperateControl
{
	/// <summary>
	/// 申请
	/// </summary>

	public partial class IssueDeliveryQuery : IssueDataQueryAbstract
	{
		#region declaration
		/// <summary>
		/// 交收确认
		/// </summary>
		private IssueDeliverySureService issueDeliverySureService;
		/// <summary>
		/// 撤销交收
		/// </summary>
		private IssueDeliveryRevokeService issueDeliveryRevokeService;
		/// <summary>
		/// 交收仓库查询服务
		/// </summary>
		private IssueWarehouseService issueWarehouseService;
		/// <summary>
		/// 交收费用计算服务
		/// </summary>
		private IssueDeliveryFundApplyService issueDeliveryFundApplyService;
		/// <summary>
		/// 交收申请服务
		/// </summary>
		private IssueDeliveryApplyService issueDeliveryApplyService;
		/// <summary>
		/// 交收选号信息查询
		/// </summary>
		private IssueGetSelectnumService issueGetSelectnumService;

		/// <summary>
		/// Holds the grid row whose selected numbers were requested by double-click, so that
		/// IssueGetSelectnumInfo can pass it to the dialog once the asynchronous reply arrives;
		/// each later request overwrites it.
		/// </summary>
		DataRow dataRow;

		/// <summary>
		/// 交货仓库列表
		/// </summary>
		private List<IssueWarehouseQueryResultCollectionVO> warehouseList = new List<IssueWarehouseQueryResultCollectionVO>();
		/// <summary>
		/// 商品可交收数量
		/// </summary>
		private Dictionary<string, long> dicDeliveryQty = new Dictionary<string, long>();

		/// <summary>
		/// Maps a warehouse name shown in cboWarehouse to its WarehouseID, because requests must
		/// carry the ID while the combo only holds names; FillWarehouse rebuilds it for each
		/// commodity.
		/// </summary>
		private Dictionary<string, string> warehouseIDName = new Dictionary<string, string>();
		#endregion
		#region constructor
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="mainForm"></param>
		public IssueDeliveryQuery(IssueTrade mainForm)
		{
			// Must run first, because every later step writes to controls that InitializeComponent
			// creates.
			InitializeComponent();
			this.issueTrade = mainForm;
			// Registers the grid and node name with the base class before InitColumnInfo and the
			// style calls that follow.
			currentDgv = this.dgvDeliveryQuery;
			nodeName = "IssueDeliveryQuery";
			pnlDeliveryApply.BackgroundImage = ResourceFields.OrderRim;
			this.SetFont();//设置字体
			this.SetColor();//设置颜色
			this.InitColumnInfo("IssueDeliveryQuery.ini", "IssueDeliveryQuery");//列定义，头文件 
			DataGridViewCommon.SetDgvStyle(this.dgvDeliveryQuery);
			this.SetControlStyle();//设置控件样式
			// Stops the picker from offering dates before today; btnReset_Click restores exactly
			// this minimum.
			dtpDate.MinDate = DateTime.Today;
			// Runs last so the resource strings replace the texts set in the designer.
			this.SetTextInfo();
		}
		#endregion
		#region method
		/// <summary>
		/// 设置字体样式
		/// </summary>
		private void SetFont()
		{
			// The heading and the three combos use FirmFont, and the rest of the control inherits
			// QueryFont.
			this.lbBillLoadingRegister.Font = FormStyleConfig.FirmFont;
			this.Font = FormStyleConfig.QueryFont;
			// A chained assignment, so all three combos share one font.
			this.cboCommodityId.Font = this.cboCommodityNameValue.Font = this.cboWarehouse.Font = FormStyleConfig.FirmFont;
		}
		/// <summary>
		/// 设置颜色
		/// </summary>
		protected override void SetColor()
		{
			//公共
			this.BackColor = SysColors.IssueDgvBackColor;
			// Theme colours from SysColors replace the designer's fixed colours, so the designer
			// values only show before this runs.
			this.ForeColor = SysColors.ForeColor;
			lbBillLoadingRegister.BackColor = SysColors.TabHeaderBackColor;
			lbBillLoadingRegister.ForeColor = SysColors.TabHeaderForeColor;
			// The gap label between the form panel and the grid takes the plain background colour
			// and acts as a separator.
			this.lbSplit.BackColor = SysColors.BackColor;

			//交易窗体
			ControlColorSet.SetColor(cboCommodityId);
			// Each input goes through ControlColorSet, so inputs get their theme colours from one
			// place.
			ControlColorSet.SetColor(cboCommodityNameValue);
			ControlColorSet.SetColor(cboWarehouse);
			ControlColorSet.SetColor(tbDeliveryCount);
			ControlColorSet.SetDateTimePicker(dtpDate);
			// The red asterisks that mark the required fields (commodity, name, warehouse, piece
			// count, date) all take RequiredColor.
			lbCommodityTip.ForeColor = SysColors.RequiredColor;
			lbCommodityNameTip.ForeColor = SysColors.RequiredColor;
			lbDeliveryDateTip.ForeColor = SysColors.RequiredColor;
			lbDeliveryQuantityTip.ForeColor = SysColors.RequiredColor;
			lbWareHouseTip.ForeColor = SysColors.RequiredColor;
			// Register and Search share the select-button colours, while both reset buttons use
			// the refresh-button colours.
			btnRegister.ForeColor = SysColors.ButtonForeColor;
			btnRegister.BackColor = SysColors.SelectButtonBackColor;
			btnRegister.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
			btnRegister.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
			btnReset.ForeColor = SysColors.ButtonForeColor;
			btnReset.BackColor = SysColors.RefreshButtonBackColor;
			btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
			btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

			// The filter text box above the grid is themed like the form inputs.
			ControlColorSet.SetColor(tbDeliveryApplyID);
			btnSearch.ForeColor = SysColors.ButtonForeColor;
			btnSearch.BackColor = SysColors.SelectButtonBackColor;
			btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
			btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
			// btnQueryReset keeps the designer's white text, since only its background colours are
			// themed here.
			btnQueryReset.BackColor = SysColors.RefreshButtonBackColor;
			btnQueryReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
			btnQueryReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
		}
		/// <summary>
		/// Replaces the label and button texts with strings from the shared resource manager, keyed
		/// by name.
		/// </summary>
		private void SetTextInfo()
		{
			this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
			this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
			this.lbWareHouse.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbWareHouse");
			this.lbDeliveryQuantity.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbDeliveryQuantity");
			this.lbDeliveryQty.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbDeliveryQty");
			this.lbMaxCount.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbMaxCount");
			this.lbDeliveryID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbDeliveryID");
			this.lbBillLoadingRegister.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbBillLoadingRegister");
			this.lbDeliveryDate.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbDeliveryDate");
			this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
			this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
			// Both reset buttons read the same BtnReset string.
			this.btnQueryReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
			this.btnRegister.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRegister");
		}
		/// <summary>
		/// 设置控件样式
		/// </summary>
		protected override void SetControlStyle()
		{
			//控件大小位置
			lbSplit.Width = FormStyleConfig.controlStyleDic[this.Name]["lbSplit"].Width;
			// Resizes the child controls from the style entry stored under this control's Name,
			// scaled by queryFontScaleX.
			FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);

			#region 计算纵坐标
			// Each tip and input keeps its X and takes a Y from CalculateY, based on the label of
			// its row and its own height, so the rows stay aligned after resizing.
			lbCommodityTip.Location = new Point(lbCommodityTip.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityTip.Height));
			cboCommodityId.Location = new Point(cboCommodityId.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityId.Height));

			lbCommodityNameTip.Location = new Point(lbCommodityNameTip.Location.X, FormStyleConfig.CalculateY(lbCommodityName, lbCommodityNameTip.Height));
			cboCommodityNameValue.Location = new Point(cboCommodityNameValue.Location.X, FormStyleConfig.CalculateY(lbCommodityName, cboCommodityNameValue.Height));


			// The piece-count box lines up with lbDeliveryQuantity.
			lbDeliveryQuantityTip.Location = new Point(lbDeliveryQuantityTip.Location.X, FormStyleConfig.CalculateY(lbDeliveryQuantity, lbDeliveryQuantityTip.Height));
			tbDeliveryCount.Location = new Point(tbDeliveryCount.Location.X, FormStyleConfig.CalculateY(lbDeliveryQuantity, tbDeliveryCount.Height));

			lbWareHouseTip.Location = new Point(lbWareHouseTip.Location.X, FormStyleConfig.CalculateY(lbWareHouse, lbWareHouseTip.Height));
			cboWarehouse.Location = new Point(cboWarehouse.Location.X, FormStyleConfig.CalculateY(lbWareHouse, cboWarehouse.Height));

			// The date row has no separate tip adjustment; only the picker moves to match
			// lbDeliveryDate.
			dtpDate.Location = new Point(dtpDate.Location.X, FormStyleConfig.CalculateY(lbDeliveryDate, dtpDate.Height));

			// Centres the filter label in pnlFilter with integer division; with a 40-pixel panel
			// and a 17-pixel label, Y = 20 - 8 = 12.
			lbDeliveryID.Location = new Point(lbDeliveryID.Location.X, pnlFilter.Height / 2 - lbDeliveryID.Height / 2);
			tbDeliveryApplyID.Location = new Point(tbDeliveryApplyID.Location.X, FormStyleConfig.CalculateY(lbDeliveryID, tbDeliveryApplyID.Height));
			btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(lbDeliveryID, btnSearch.Height));
			// The query reset button lines up with btnSearch rather than with the label, so it
			// follows the search button's new Y.
			btnQueryReset.Location = new Point(btnQueryReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnQueryReset.Height));
			#endregion
		}
		/// <summary>
		/// 填充数据
		/// </summary>
		/// <param name="o">实体</param>
		internal override void FillData2(object o)
		{
			// Both combos are rebuilt together with the placeholder at index 0, so index i names
			// the same commodity in each; the two SelectedIndexChanged handlers depend on this.
			this.cboCommodityId.Items.Clear();
			this.cboCommodityId.Items.Add("请选择");
			this.cboCommodityNameValue.Items.Clear();
			this.cboCommodityNameValue.Items.Add("请选择");
			// Clearing here keeps the counts in step with the rebuilt lists, since Add below
			// throws on a CommodityID already present.
			dicDeliveryQty.Clear();
			List<IssueEnableDeliveryQueryResultCollectionVO> resultList = o as List<IssueEnableDeliveryQueryResultCollectionVO>;
			// With no data, only the placeholders remain, and selecting index 0 runs the reset
			// branch of the commodity handler.
			if (resultList == null || resultList.Count == 0)
			{
				this.cboCommodityId.SelectedIndex = 0;
				this.cboCommodityNameValue.SelectedIndex = 0;
				return;
			}
			// Orders the entries by CommodityID with string comparison, so the drop-down lists
			// commodities in sorted order.
			resultList.Sort(
				delegate(IssueEnableDeliveryQueryResultCollectionVO DESC, IssueEnableDeliveryQueryResultCollectionVO ESC)
				{
					return DESC.CommodityID.CompareTo(ESC.CommodityID);
				});
			long conversionQty;
			foreach (IssueEnableDeliveryQueryResultCollectionVO result in resultList)
			{
				if (result != null)
				{
					this.cboCommodityId.Items.Add(result.CommodityID);
					if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(result.CommodityID.ToString()))
					{
						// DeliveryQty arrives in base units and is turned into whole pieces by
						// integer division; for example 1005 / 10 = 100 pieces.
						conversionQty = CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID.ToString()].ConversionQty;
						dicDeliveryQty.Add(result.CommodityID, result.DeliveryQty / conversionQty);
						this.cboCommodityNameValue.Items.Add(CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID.ToString()].CommodityName);
					}
					else
					{
						// An unknown commodity still gets a row in both combos, with a blank name
						// and zero pieces, so the parallel indexes stay aligned.
						dicDeliveryQty.Add(result.CommodityID, 0);
						this.cboCommodityNameValue.Items.Add("");
					}

				}
			}
			// Selecting index 0 after filling raises the change handlers and clears the warehouse,
			// count and quantity fields.
			this.cboCommodityId.SelectedIndex = 0;
			this.cboCommodityNameValue.SelectedIndex = 0;
		}

		/// <summary>
		/// 商品代码变化时发生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboBillLoadingID_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The warehouse list always restarts with just the placeholder, so warehouses from an
			// earlier commodity never stay in the list.
			this.cboWarehouse.Items.Clear();
			this.cboWarehouse.Items.Add("请选择");
			if (this.cboCommodityId.SelectedIndex > 0)
			{
				// Mirrors the selection into the name combo at the same index; that combo's
				// handler writes back the index this combo already holds.
				this.cboCommodityNameValue.SelectedIndex = this.cboCommodityId.SelectedIndex;
				issueWarehouseService = new IssueWarehouseService();
				IssueWarehouseQueryConditionVO issueWarehouseQueryConditionVO = new IssueWarehouseQueryConditionVO();
				issueWarehouseQueryConditionVO.CommodityID = this.cboCommodityId.SelectedItem.ToString();
				WaitCallback callBack = new WaitCallback(IssueWarehouseQueryCallback);
				// The reply comes back on a worker thread through IssueWarehouseQueryCallback, so
				// cboWarehouse stays on the placeholder until FillWarehouse runs.
				issueWarehouseService.QueryWarehouseByAsync(issueWarehouseQueryConditionVO, callBack);
			}
			else
			{
				// The placeholder branch clears every derived field: name, warehouse, maximum
				// count, piece count and quantity.
				this.cboCommodityNameValue.SelectedIndex = 0;
				this.cboWarehouse.SelectedIndex = 0;
				this.lbMaxCountValue.Text = "0";
				this.tbDeliveryCount.Text = string.Empty;
				this.lbDeliveryQtyValue.Text = "0";
			}

		}
		/// <summary>
		/// Keeps the commodity code combo on the same index as the name combo, which works because
		/// FillData2 adds to both in the same order.
		/// </summary>
		private void cboCommodityNameValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cboCommodityNameValue.SelectedIndex > 0)
			{
				this.cboCommodityId.SelectedIndex = this.cboCommodityNameValue.SelectedIndex;
			}
			else
			{
				this.cboCommodityId.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 交收仓库查询回调函数
		/// </summary>
		/// <param name="o"></param>
		private void IssueWarehouseQueryCallback(object o)
		{
			// Send runs FillWarehouse on the UI thread and waits for it, so an exception it raises
			// is logged here and never reaches the worker thread.
			try
			{
				SendOrPostCallback issueWarehouseCallbackDelegate = new SendOrPostCallback(FillWarehouse);
				issueTrade.synchronizationContest.Send(issueWarehouseCallbackDelegate, o);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("获取交收仓库的回调出错： " + ex.Message);
			}
		}

		/// <summary>
		/// 填充仓库
		/// </summary>
		/// <param name="o"></param>
		private void FillWarehouse(object o)
		{
			// An empty or failed reply leaves warehouseList from the last fill untouched, and
			// selecting the placeholder clears the count fields.
			List<IssueWarehouseQueryResultCollectionVO> resultList = o as List<IssueWarehouseQueryResultCollectionVO>;
			if (resultList == null || resultList.Count == 0)
			{
				this.cboWarehouse.SelectedIndex = 0;
				return;
			}
			// warehouseList is read by combo position minus one, because index 0 of cboWarehouse
			// is the placeholder.
			warehouseList = resultList;
			this.warehouseIDName.Clear();
			foreach (IssueWarehouseQueryResultCollectionVO result in resultList)
			{
				if (result != null)
				{
					this.cboWarehouse.Items.Add(result.WarehouseName);
					// Add throws if two warehouses share a name, since names are the keys.
					this.warehouseIDName.Add(result.WarehouseName, result.WarehouseID);
				}
			}
			// Resets to the placeholder after filling, so the user must pick a warehouse before a
			// maximum is shown.
			this.cboWarehouse.SelectedIndex = 0;
		}

		/// <summary>
		/// 仓库变化时触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboWarehouse_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The placeholder resets the maximum, the count and the quantity, and stops there.
			if (this.cboWarehouse.SelectedIndex == 0)
			{
				this.lbMaxCountValue.Text = "0";
				this.tbDeliveryCount.Text = string.Empty;
				this.lbDeliveryQtyValue.Text = "0";
				return;
			}
			if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(this.cboCommodityId.Text.ToString()))
			{
				long conversionQty = CommodityCollectionHandle.GetCommodityCollection()[this.cboCommodityId.Text.ToString()].ConversionQty;
				// The maximum is the smaller of the warehouse stock in pieces and the commodity's
				// deliverable pieces; for example min(500 / 10 = 50, 30) = 30.
				this.lbMaxCountValue.Text = Math.Min(warehouseList[this.cboWarehouse.SelectedIndex - 1].Quantity / conversionQty, dicDeliveryQty[this.cboCommodityId.Text]).ToString();
			}
			else
			{
				// Without commodity data the maximum is 0, so ValidateData then rejects any
				// positive count.
				this.lbMaxCountValue.Text = "0";
			}
		}

		/// <summary>
		/// 注册按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRegister_Click(object sender, EventArgs e)
		{
			// Nothing is sent unless every check in ValidateData passes; the first step only asks
			// for a fee quote.
			if (ValidateData())
			{
				issueDeliveryFundApplyService = new IssueDeliveryFundApplyService();
				IssueDeliveryFundApplyConditionVO issueDeliveryFundApplyConditionVO = new IssueDeliveryFundApplyConditionVO();
				issueDeliveryFundApplyConditionVO.CommodityID = this.cboCommodityId.SelectedItem.ToString();
				// The picker's Text follows the yyyy-MM-dd custom format set on it, so the date
				// goes out as that string.
				issueDeliveryFundApplyConditionVO.DeliveryDate = this.dtpDate.Text;
				issueDeliveryFundApplyConditionVO.DeliveryQty = this.tbDeliveryCount.Text;
				// Turns the shown warehouse name back into its ID through warehouseIDName.
				issueDeliveryFundApplyConditionVO.WarehouseID = warehouseIDName[this.cboWarehouse.SelectedItem.ToString()];
				WaitCallback callBack = new WaitCallback(IssueDeliveryFundApplyCallback);
				issueDeliveryFundApplyService.IssueDeliveryFundApplyByAsync(issueDeliveryFundApplyConditionVO, callBack);
			}
		}

		/// <summary>
		/// 注册回调函数
		/// </summary>
		/// <param name="o"></param>
		private void IssueDeliveryFundApplyCallback(object o)
		{
			// Moves the fee quote onto the UI thread; errors raised while showing it are logged.
			try
			{
				SendOrPostCallback issueDeliveryFundApplyCallbackDelegate = new SendOrPostCallback(GetIssueDeliveryFundApply);
				issueTrade.synchronizationContest.Send(issueDeliveryFundApplyCallbackDelegate, o);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("交收资金信息的回调出错： " + ex.Message);
			}
		}

		/// <summary>
		/// 取得交收资金费用信息
		/// </summary>
		/// <param name="o"></param>
		private void GetIssueDeliveryFundApply(object o)
		{

			// A missing reply or missing Result is shown as a failure to obtain fee information,
			// and nothing is filed.
			IssueDeliveryFundApplyResponseVO result = o as IssueDeliveryFundApplyResponseVO;
			if (result == null || result.Result == null)
			{
				MyMessageBox.Show("注册单提交失败,无法获取资金信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}
			// A negative RetCode shows the server's message; zero or more goes on to confirmation.
			if (result.Result.RetCode < 0)
			{
				MyMessageBox.Show(result.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
			}
			else
			{
				// The confirmation lists the commodity, the warehouse, the quantity from
				// lbDeliveryQtyValue (pieces times the conversion quantity) and the four frozen
				// fees from the quote.
				string confirmInfo = string.Format("商品代码：{0}\r\n交收仓库：{1}\r\n交收数量：{2}\r\n交收费用：{3}\r\n保险费：{4}\r\n仓储费：{5}\r\n托管费：{6}\r\n您确定要提交吗？", this.cboCommodityId.Text, this.cboWarehouse.Text, this.lbDeliveryQtyValue.Text, result.Result.FrozenDeliveryFee, result.Result.FrozenInsuranceFee, result.Result.FrozenStorageFee, result.Result.FrozenTrusteeFee);
				// The application is sent only when the user presses OK; Cancel leaves the form as
				// it is.
				if (System.Windows.Forms.DialogResult.OK == MyMessageBox.Show(confirmInfo, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, ResourceFields.IconLabel))
				{
					issueDeliveryApplyService = new IssueDeliveryApplyService();
					IssueDeliveryApplyConditionVO issueDeliveryApplyConditionVO = new IssueDeliveryApplyConditionVO();
					// The second request reads the controls again at the moment of confirmation,
					// using Text where the first used SelectedItem.
					issueDeliveryApplyConditionVO.CommodityID = this.cboCommodityId.Text.ToString();
					issueDeliveryApplyConditionVO.DeliveryQty = this.tbDeliveryCount.Text;
					issueDeliveryApplyConditionVO.DeliveryDate = this.dtpDate.Text.ToString();
					issueDeliveryApplyConditionVO.WarehouseID = warehouseIDName[this.cboWarehouse.Text.ToString()];
					WaitCallback callBack = new WaitCallback(IssueDeliveryApplyCallback);
					issueDeliveryApplyService.IssueDeliveryApplyByAsync(issueDeliveryApplyConditionVO, callBack);
				}
			}
		}

		/// <summary>
		/// 交收申请回调函数
		/// </summary>
		/// <param name="o"></param>
		private void IssueDeliveryApplyCallback(object o)
		{
			try
			{
				SendOrPostCallback issueDeliveryApplyCallbackDelegate = new SendOrPostCallback(GetIssueDeliveryApply);
				issueTrade.synchronizationContest.Send(issueDeliveryApplyCallbackDelegate, o);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("注册提货单失败： " + ex.Message);
			}
		}

		/// <summary>
		/// 取得交收申请结果
		/// </summary>
		/// <param name="o"></param>
		private void GetIssueDeliveryApply(object o)
		{
			// A missing reply or missing Result is reported as a network timeout.
			IssueDeliveryApplyResponseVO issueDeliveryApplyRSP = o as IssueDeliveryApplyResponseVO;
			if (issueDeliveryApplyRSP == null || issueDeliveryApplyRSP.Result == null)
			{
				MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}

			if (issueDeliveryApplyRSP.Result.RetCode < 0)
			{
				MyMessageBox.Show(issueDeliveryApplyRSP.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
			}
			else
			{
				MyMessageBox.Show("交收申请成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
				// On success the form is cleared back to the placeholder before the lists are
				// reloaded.
				cboCommodityId.SelectedIndex = 0;
				cboWarehouse.Text = string.Empty;
				this.tbDeliveryCount.Text = this.cboCommodityNameValue.Text = string.Empty;
				lbMaxCountValue.Text = "0";
				this.lbDeliveryQtyValue.Text = "0";
				// Flags the hold summary and hold detail windows for querying and sets the
				// FirmInfo window's LastFreshTime to DateTime.MinValue, then DataQuery reloads
				// both lists of this control.
				issueTrade.dataOrderQueryWindows["HoldSum"].isTryDataQuery = true;
				issueTrade.dataOrderQueryWindows["HoldDetail"].isTryDataQuery = true;
				issueTrade.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
				DataQuery();
			}
		}

		/// <summary>
		/// 下单数据验证
		/// </summary>
		/// <returns></returns>
		private bool ValidateData()
		{
			// Checks run in form order and stop at the first failure, each with its own message:
			// commodity, warehouse, empty count, count of zero or less, count above the maximum.
			if (string.IsNullOrEmpty(this.cboCommodityId.Text) || this.cboCommodityId.SelectedIndex == 0)
			{
				MyMessageBox.Show("商品代码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return false;
			}
			if (string.IsNullOrEmpty(this.cboWarehouse.Text) || this.cboWarehouse.SelectedIndex == 0)
			{
				MyMessageBox.Show("交货仓库不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return false;
			}
			if (string.IsNullOrEmpty(this.tbDeliveryCount.Text))
			{
				MyMessageBox.Show("交收件数不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return false;
			}
			if (ConvertType.StrToLong(this.tbDeliveryCount.Text) <= 0)
			{
				MyMessageBox.Show("交收件数必须大于0", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return false;
			}
			// Compares against the shown maximum; for example a count of 40 with a maximum of 30
			// is rejected.
			if (ConvertType.StrToLong(this.tbDeliveryCount.Text) > ConvertType.StrToLong(lbMaxCountValue.Text))
			{
				MyMessageBox.Show("交收件数不能大于最大交收件数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 交收件数变化时计算交收数量
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbDeliveryCount_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// An empty count resets the quantity to 0.
				if (string.IsNullOrEmpty(tbDeliveryCount.Text))
				{
					this.lbDeliveryQtyValue.Text = "0";
					return;
				}
				if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(this.cboCommodityId.SelectedItem.ToString()))
				{
					long conversionQty = CommodityCollectionHandle.GetCommodityCollection()[this.cboCommodityId.SelectedItem.ToString()].ConversionQty;
					// Quantity equals the conversion quantity times the piece count; for example
					// 10 × 3 = 30. For a commodity missing from the collection, the label keeps
					// its last value.
					this.lbDeliveryQtyValue.Text = (conversionQty * ConvertType.StrToLong(tbDeliveryCount.Text)).ToString();
				}

			}
			catch (Exception)
			{
				// Any exception, such as having no selected commodity, sets the quantity to 0 and
				// logs an error.
				this.lbDeliveryQtyValue.Text = "0";
				IssueMemoryData.GetInstance().IssueLogger.Error("交收件数转换交收数量出错！");
			}
		}
		/// <summary>
		/// 重置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReset_Click(object sender, EventArgs e)
		{
			// Selecting the placeholder runs the commodity handler's reset branch; the fields are
			// then cleared again explicitly.
			this.cboCommodityId.SelectedIndex = 0;
			this.cboCommodityNameValue.Text = string.Empty;
			this.cboWarehouse.SelectedIndex = 0;
			this.lbMaxCountValue.Text = "0";
			this.tbDeliveryCount.Text = string.Empty;
			this.lbDeliveryQtyValue.Text = "0";
			// Resets the date to today, the picker's minimum.
			dtpDate.Value = DateTime.Today;
		}
		/// <summary>
		/// 填充数据
		/// </summary>
		/// <param name="o">实体</param>
		internal override void FillData(object o)
		{
			// Builds the filter string from the current filter box before the table is rebuilt and
			// bound by DeliveryApplyID.
			List<IssueDeliveryQueryResultCollectionVO> resultList = o as List<IssueDeliveryQueryResultCollectionVO>;
			CreateSql();
			dataTable = GetIssueDeliveryData(resultList);
			this.BindingData("DeliveryApplyID");
		}

		/// <summary>
		/// 查询结果
		/// </summary>
		/// <param name="resultList"></param>
		private DataTable GetIssueDeliveryData(List<IssueDeliveryQueryResultCollectionVO> resultList)
		{
			// CreateDataTable sets up the columns; an empty result yields a table with columns but
			// no rows.
			DataTable dataTable = new DataTable("Delivery");
			try
			{
				CreateDataTable(dataTable);
				if (resultList == null || resultList.Count == 0)
				{
					return dataTable;
				}
				DataRow row;
				foreach (IssueDeliveryQueryResultCollectionVO result in resultList)
				{
					row = dataTable.NewRow();
					// Each field is written only if the configured table has that column, so
					// columns left out of the configuration are skipped.
					if (dataTable.Columns.Contains("DeliveryApplyID"))
					{
						row["DeliveryApplyID"] = result.DeliveryApplyID;
					}
					if (dataTable.Columns.Contains("CommodityID"))
					{
						row["CommodityID"] = result.CommodityID;
					}
					if (dataTable.Columns.Contains("CommodityName"))
					{
						if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(result.CommodityID))
						{
							row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID].CommodityName;
						}
						else
						{
							// Shows "--" when the commodity is not in the shared commodity
							// collection.
							row["CommodityName"] = "--";
						}
					}
					if (dataTable.Columns.Contains("WarehouseID"))
					{
						row["WarehouseID"] = result.WarehouseID;
					}
					if (dataTable.Columns.Contains("WarehouseName"))
					{
						row["WarehouseName"] = result.WarehouseName;
					}
					if (dataTable.Columns.Contains("DeliveryQty"))
					{
						row["DeliveryQty"] = result.DeliveryQty;
					}
					if (dataTable.Columns.Contains("DeliveryQuantity"))
					{
						row["DeliveryQuantity"] = result.ApplyQty;
					}
					if (dataTable.Columns.Contains("Unit"))
					{
						row["Unit"] = result.Unit;
					}
					if (dataTable.Columns.Contains("DeliveryDate"))
					{
						row["DeliveryDate"] = result.DeliveryDate;
					}
					if (dataTable.Columns.Contains("Status"))
					{
						// The numeric status is used as an index into
						// ResourceFields.DeliveryStatus to get its display text.
						row["Status"] = ResourceFields.DeliveryStatus[result.Status];
					}
					if (dataTable.Columns.Contains("IsChooseNo"))
					{
						if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(result.CommodityID))
						{
							// For commodities with IsLabelled equal to 1, the reply's IsChooseNo
							// picks the text; for other known commodities, entry 2 is used;
							// unknown commodities leave the cell unset.
							if (CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID].IsLabelled == 1)
							{
								row["IsChooseNo"] = ResourceFields.DeliveryIsSelectNo[result.IsChooseNo];
							}
							else
							{
								row["IsChooseNo"] = ResourceFields.DeliveryIsSelectNo[2];
							}
						}
					}
					if (dataTable.Columns.Contains("FrozenDeliveryFee"))
					{
						row["FrozenDeliveryFee"] = result.FrozenDeliveryFee;
					}
					if (dataTable.Columns.Contains("FrozenInsuranceFee"))
					{
						row["FrozenInsuranceFee"] = result.FrozenInsuranceFee;
					}
					if (dataTable.Columns.Contains("FrozenStorageFee"))
					{
						row["FrozenStorageFee"] = result.FrozenStorageFee;
					}
					if (dataTable.Columns.Contains("FrozenTrusteeFee"))
					{
						row["FrozenTrusteeFee"] = result.FrozenTrusteeFee;
					}
					if (dataTable.Columns.Contains("DeliveryFee"))
					{
						row["DeliveryFee"] = result.DeliveryFee;
					}
					if (dataTable.Columns.Contains("InsuranceFee"))
					{
						row["InsuranceFee"] = result.InsuranceFee;
					}
					if (dataTable.Columns.Contains("StorageFee"))
					{
						row["StorageFee"] = result.StorageFee;
					}
					if (dataTable.Columns.Contains("TrusteeFee"))
					{
						row["TrusteeFee"] = result.TrusteeFee;
					}
					if (dataTable.Columns.Contains("CreateTime"))
					{
						row["CreateTime"] = result.CreateTime;
					}
					if (dataTable.Columns.Contains("UpdateTime"))
					{
						row["UpdateTime"] = result.UpdateTime;
					}
					if (dataTable.Columns.Contains("Operate"))
					{
						// Runs after IsChooseNo is set, because the choice of operation image
						// depends on it.
						SetOperatorIamge(row, result.Status, row["IsChooseNo"].ToString());
					}
					if (dataTable.Columns.Contains("OperateNo"))
					{
						if (row["IsChooseNo"] == ResourceFields.DeliveryIsSelectNo[0])
						{
							row["OperateNo"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/SelectNo.png"));
						}
						else
						{
							row["OperateNo"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png"));
						}
					}
					// A row is added only after all its columns are filled.
					dataTable.Rows.Add(row);
				}
			}
			catch (Exception ex)
			{
				// On an exception, the rows added so far stay and the partial table is returned.
				IssueMemoryData.GetInstance().IssueLogger.Error("申购记录的数据表生成datatable出错： " + ex.Message);
			}
			return dataTable;
		}
		/// <summary>
		/// 设置操作状态
		/// </summary>
		/// <param name="row"></param>
		/// <param name="status"></param>
		private void SetOperatorIamge(DataRow row, short status, string isChooseNo)
		{
			// Only status 0 gets action images; for other statuses OperateIndex is left unset, so
			// clicks and cursor changes ignore the row.
			if (status != 0)
			{
				row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png"));
			}
			else
			{
				// Rows showing IsChooseNo entry 2 or entry 0 get confirm and revoke (OperateIndex
				// "1"); other rows get select-number and revoke (OperateIndex "2").
				if (isChooseNo == ResourceFields.DeliveryIsSelectNo[2] || isChooseNo == ResourceFields.DeliveryIsSelectNo[0])
				{
					row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/SureRevoke.png"));
					row["OperateIndex"] = "1";
				}
				else
				{
					row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/SelectNoRevoke.png"));
					row["OperateIndex"] = "2";
				}
			}
		}
		/// <summary>
		/// 数据查询
		/// </summary>
		internal override void DataQuery()
		{
			// Requests both the deliverable-commodity list and the application list.
			issueTrade.queryData.IssueEnableDeliveryQuery();
			issueTrade.queryData.IssueDeliveryQuery();
		}
		/// <summary>
		/// 确认、撤销、选号操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvDeliveryQuery_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The column second from the right holds the two-part operation image; a click in its
			// left half (e.X no more than half the column width, such as 40 of 80) picks the first
			// action, a click in the right half picks revoke.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvDeliveryQuery.Columns.Count - 2)
			{
				DataView dv = dgvDeliveryQuery.DataSource as DataView;
				DataRow dr = dv[e.RowIndex].Row;
				// Builds the shared summary of commodity, warehouse ID and delivery quantity that
				// both confirmation prompts use.
				string tishi = string.Format("交收商品编号：{0}\r\n仓库编号：{1}\r\n交收数量：{2}", dv[e.RowIndex].Row["CommodityID"].ToString(), dv[e.RowIndex].Row["WarehouseID"].ToString(), dv[e.RowIndex].Row["DeliveryQty"].ToString());
				if (dv[e.RowIndex].Row["OperateIndex"].ToString() == "1")
				{
					if (e.X <= dgvDeliveryQuery.Columns[e.ColumnIndex].Width / 2)
					{
						if (MyMessageBox.Show(string.Format("{0}\r\n您确定交收吗？", tishi), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, ResourceFields.IconLabel) != DialogResult.OK)
						{
							return;
						}
						issueDeliverySureService = new IssueDeliverySureService();
						IssueDeliverySureConditionVO issueDeliverySureConditionVO = new IssueDeliverySureConditionVO();
						issueDeliverySureConditionVO.DeliveryApplyID = dv[e.RowIndex].Row["DeliveryApplyID"].ToString();
						WaitCallback callBack = new WaitCallback(IssueDeliverySureCallback);
						// The confirm request goes out only after the user presses OK; its reply
						// comes back through IssueDeliverySureCallback.
						issueDeliverySureService.IssueDeliverySureByAsync(issueDeliverySureConditionVO, callBack);
					}
					else
					{
						if (MyMessageBox.Show(string.Format("{0}\r\n您确定撤销吗？", tishi), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, ResourceFields.IconLabel) != DialogResult.OK)
						{
							return;
						}
						issueDeliveryRevokeService = new IssueDeliveryRevokeService();
						IssueDeliveryRevokeConditionVO issueDeliveryRevokeConditionVO = new IssueDeliveryRevokeConditionVO();
						issueDeliveryRevokeConditionVO.DeliveryApplyID = dv[e.RowIndex].Row["DeliveryApplyID"].ToString();
						WaitCallback callBack = new WaitCallback(IssueDeliveryRevokeCallback);
						issueDeliveryRevokeService.IssueDeliveryRevokeByAsync(issueDeliveryRevokeConditionVO, callBack);
					}
				}
				else if (dv[e.RowIndex].Row["OperateIndex"].ToString() == "2")
				{
					if (e.X <= dgvDeliveryQuery.Columns[e.ColumnIndex].Width / 2)
					{
						// For OperateIndex "2", the left half opens the number-selection dialog on
						// this row, and the lists reload only when the dialog returns OK.
						IssueSelectNo issueSelectNo = new IssueSelectNo(dr, issueTrade);
						DialogResult result = issueSelectNo.ShowDialog();
						if (result == DialogResult.OK)
						{
							DataQuery();
						}
					}
					else
					{
						if (MyMessageBox.Show(string.Format("{0}\r\n您确定撤销吗？", tishi), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, ResourceFields.IconLabel) != DialogResult.OK)
						{
							return;
						}
						issueDeliveryRevokeService = new IssueDeliveryRevokeService();
						IssueDeliveryRevokeConditionVO issueDeliveryRevokeConditionVO = new IssueDeliveryRevokeConditionVO();
						issueDeliveryRevokeConditionVO.DeliveryApplyID = dv[e.RowIndex].Row["DeliveryApplyID"].ToString();
						WaitCallback callBack = new WaitCallback(IssueDeliveryRevokeCallback);
						issueDeliveryRevokeService.IssueDeliveryRevokeByAsync(issueDeliveryRevokeConditionVO, callBack);
					}

				}

			}
			else if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvDeliveryQuery.Columns.Count - 1)
			{
				// In the last column, a single click on a row whose IsChooseNo matches entry 0
				// reuses the double-click path to show the selected numbers.
				DataView dv = dgvDeliveryQuery.DataSource as DataView;
				DataRow dr = dv[e.RowIndex].Row;
				if (dr["IsChooseNo"].ToString() == ResourceFields.DeliveryIsSelectNo[0])
				{
					dgvDeliveryQuery_CellMouseDoubleClick(null, e);
				}
			}

		}
		/// <summary>
		/// 交收撤销回调函数
		/// </summary>
		/// <param name="o"></param>
		private void IssueDeliveryRevokeCallback(object o)
		{
			// Moves the revoke reply onto the UI thread; exceptions raised while handling it are
			// logged.
			try
			{
				SendOrPostCallback issueDeliveryRevokeCallbackDelegate = new SendOrPostCallback(GetIssueDeliveryRevoke);
				issueTrade.synchronizationContest.Send(issueDeliveryRevokeCallbackDelegate, o);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("撤销交收回调出错： " + ex.Message);
			}
		}
		/// <summary>
		/// 取得交收撤销结果
		/// </summary>
		/// <param name="o"></param>
		private void GetIssueDeliveryRevoke(object o)
		{
			IssueDeliveryRevokeResponseVO issueDeliveryRevokeRSP = o as IssueDeliveryRevokeResponseVO;
			// A missing RetMessage is also treated as a timeout, not only a missing reply or
			// Result.
			if (issueDeliveryRevokeRSP == null || issueDeliveryRevokeRSP.Result == null || issueDeliveryRevokeRSP.Result.RetMessage == null)
			{
				MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}
			if (issueDeliveryRevokeRSP.Result.RetCode < 0)
			{
				MyMessageBox.Show("交收撤销失败:" + issueDeliveryRevokeRSP.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}
			MyMessageBox.Show("交收撤销成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
			// After a successful revoke, sets LastFreshTime to DateTime.MinValue on the transfer,
			// hold summary and FirmInfo windows, then reloads this control's lists.
			issueTrade.dataOperatorQueryWindows["IssueTransferQuery"].LastFreshTime = DateTime.MinValue;
			issueTrade.dataOrderQueryWindows["HoldSum"].LastFreshTime = DateTime.MinValue;
			issueTrade.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
			DataQuery();
		}
		/// <summary>
		/// 交收确认回调函数
		/// </summary>
		/// <param name="o"></param>
		private void IssueDeliverySureCallback(object o)
		{
			try
			{
				SendOrPostCallback issueDeliverySureCallbackDelegate = new SendOrPostCallback(GetIssueDeliverySure);
				issueTrade.synchronizationContest.Send(issueDeliverySureCallbackDelegate, o);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("交收确认回调出错： " + ex.Message);
			}
		}
		/// <summary>
		/// 取得交收结果
		/// </summary>
		/// <param name="o"></param>
		private void GetIssueDeliverySure(object o)
		{
			// Handles the confirm reply the same way as revoke: a missing reply means timeout, a
			// negative RetCode means failure with the server message.
			IssueDeliverySureResponseVO issueDeliverySureRSP = o as IssueDeliverySureResponseVO;
			if (issueDeliverySureRSP == null || issueDeliverySureRSP.Result == null)
			{
				MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}
			if (issueDeliverySureRSP.Result.RetCode < 0)
			{
				MyMessageBox.Show("交收确认失败:" + issueDeliverySureRSP.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}
			MyMessageBox.Show("交收确认成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
			// After a successful confirm, sets LastFreshTime to DateTime.MinValue on the hold
			// summary and FirmInfo windows only.
			issueTrade.dataOrderQueryWindows["HoldSum"].LastFreshTime = DateTime.MinValue;
			issueTrade.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
			DataQuery();
		}
		/// <summary>
		/// 鼠标移动到提示区域改变鼠标形状
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvDeliveryQuery_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Shows a hand cursor over the operation column on rows with OperateIndex "1" or "2",
			// and an arrow on other rows.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvDeliveryQuery.Columns.Count - 2)
			{
				DataView dv = dgvDeliveryQuery.DataSource as DataView;
				DataRow dr = dv[e.RowIndex].Row;
				if (dr["OperateIndex"].ToString() == "1")
				{
					this.Cursor = Cursors.Hand;
				}
				else if (dr["OperateIndex"].ToString() == "2")
				{
					this.Cursor = Cursors.Hand;
				}
				else
				{
					this.Cursor = Cursors.Arrow;
				}
			}
			else if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvDeliveryQuery.Columns.Count - 1)
			{
				DataView dv = dgvDeliveryQuery.DataSource as DataView;
				DataRow dr = dv[e.RowIndex].Row;
				// Over the last column, the hand appears only where a click would open the
				// selected numbers.
				if (dr["IsChooseNo"].ToString() == ResourceFields.DeliveryIsSelectNo[0])
				{
					this.Cursor = Cursors.Hand;
				}
				else
				{
					this.Cursor = Cursors.Arrow;
				}
			}
			else
			{
				this.Cursor = Cursors.Arrow;
			}
		}

		private void dgvDeliveryQuery_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Reuses the enter logic on every mouse move, so the cursor also updates while moving
			// within and between cells.
			DataGridViewCellEventArgs a = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
			dgvDeliveryQuery_CellMouseEnter(null, a);
		}

		/// <summary>
		/// 鼠标移开提示区域时恢复鼠标形状
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvDeliveryQuery_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// Restores the arrow only when the mouse leaves the last column.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvDeliveryQuery.Columns.Count - 1)
			{
				this.Cursor = Cursors.Arrow;
			}
		}
		/// <summary>
		/// 点击查询按钮触发数据查询
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			// Rebuilds the filter from the ID box before asking the base class to refresh, passing
			// Config.ButtonRefreshTime.
			CreateSql();
			ButtonRefreshData(Config.ButtonRefreshTime);
		}
		/// <summary>
		/// 创建数据查询条件sql  
		/// </summary>
		private void CreateSql()
		{
			// "1=1" is a condition that is always true, so with an empty ID box no rows are
			// filtered out.
			sql = "1=1";
			if (!string.IsNullOrEmpty(tbDeliveryApplyID.Text))
			{
				// A single quote in the ID is doubled so it stays inside the quoted literal.
				sql += string.Format(" and DeliveryApplyID='{0}'", tbDeliveryApplyID.Text.Replace("'", "''"));
			}
		}

		internal override void MemoryDataQuery()
		{
			// Rebinds without CreateSql or a new request.
			this.BindingData("DeliveryApplyID");
		}

		private void btnQueryReset_Click(object sender, EventArgs e)
		{
			// Clears the ID box and sets the filter back to match all rows before refreshing.
			tbDeliveryApplyID.Text = string.Empty;
			sql = "1=1";
			ButtonRefreshData(Config.ButtonRefreshTime);
		}

		private void dgvDeliveryQuery_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only left double-clicks on a data row whose IsChooseNo cell reads "已选号" request the
			// selected numbers.
			if (dgvDeliveryQuery.Rows.Count == 0)
			{
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				if (e.RowIndex >= 0 && dgvDeliveryQuery.Rows[e.RowIndex].Cells["IsChooseNo"].Value.ToString() == "已选号")
				{
					DataView dv = dgvDeliveryQuery.DataSource as DataView;
					// Stores the row for the dialog that opens once the asynchronous reply
					// arrives.
					dataRow = dv[e.RowIndex].Row;
					string deliveryID = dgvDeliveryQuery.Rows[e.RowIndex].Cells["DeliveryApplyID"].Value.ToString();
					IssueGetSelectnum(deliveryID);
				}
			}
		}
		private void IssueGetSelectnum(string deliveryID)
		{
			// Sends the selected-number request for one application ID; the reply comes back
			// through IssueGetSelectnumCallback.
			issueGetSelectnumService = new IssueGetSelectnumService();
			IssueGetSelectnumConditionVO issueGetSelectnumConditionVO = new IssueGetSelectnumConditionVO();
			issueGetSelectnumConditionVO.DeliveryApplyID = deliveryID;
			WaitCallback callBack = new WaitCallback(IssueGetSelectnumCallback);
			issueGetSelectnumService.IssueGetSelectnumByAsync(issueGetSelectnumConditionVO, callBack);
		}
		/// <summary>
		/// 获取交收所选号回调函数
		/// </summary>
		/// <param name="o"></param>
		private void IssueGetSelectnumCallback(object o)
		{
			try
			{
				// Moves the selected-number reply onto the UI thread and logs any exception raised
				// there.
				SendOrPostCallback issueDeliverySureCallbackDelegate = new SendOrPostCallback(IssueGetSelectnumInfo);
				issueTrade.synchronizationContest.Send(issueDeliverySureCallbackDelegate, o);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("交收确认回调出错： " + ex.Message);
			}
		}
		/// <summary>
		/// 显示交收所选号
		/// </summary>
		/// <param name="o"></param>
		private void IssueGetSelectnumInfo(object o)
		{
			// A missing reply means timeout, and a negative RetCode shows the server message;
			// otherwise a dialog opens with the stored row and the returned numbers.
			IssueGetSelectnumResponseVO issueGetSelectnumRSP = o as IssueGetSelectnumResponseVO;
			if (issueGetSelectnumRSP == null || issueGetSelectnumRSP.Result == null)
			{
				MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}
			if (issueGetSelectnumRSP.Result.RetCode < 0)
			{
				MyMessageBox.Show("获取交收所选号失败:" + issueGetSelectnumRSP.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
				return;
			}

			// Uses dataRow from the last double-click, which may be a different row if another
			// request was made before this reply.
			IssueSelectnumMessage issueSelectnumMessage = new IssueSelectnumMessage(dataRow, issueGetSelectnumRSP.Result.SelectNumber);
			issueSelectnumMessage.ShowDialog();
		}
		/// <summary>
		/// Tab键和下方向键切换焦点
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Tab and Down are consumed and move focus through the form; other keys return false
			// without calling the base implementation. Shift+Tab is a different keyData and does
			// not match.
			switch (keyData)
			{
				case Keys.Tab:
				case Keys.Down:
					KeyDown(keyData);
					return true;
				default:
					return false;
			}
		}
		private void KeyDown(Keys keyData)
		{
			// Focus cycles commodity, name, warehouse, count, date, register, reset and back to
			// commodity; if focus is on any other control, the key does nothing.
			if (cboCommodityId.Focused)
			{
				cboCommodityNameValue.Focus();
			}
			else if (cboCommodityNameValue.Focused)
			{
				cboWarehouse.Focus();
			}
			else if (cboWarehouse.Focused)
			{
				tbDeliveryCount.Focus();
			}
			else if (tbDeliveryCount.Focused)
			{
				dtpDate.Focus();
			}
			else if (dtpDate.Focused)
			{
				btnRegister.Focus();
			}
			else if (btnRegister.Focused)
			{
				btnReset.Focus();
			}
			else if (btnReset.Focused)
			{
				cboCommodityId.Focus();
			}
		}
		#endregion


	}
}
