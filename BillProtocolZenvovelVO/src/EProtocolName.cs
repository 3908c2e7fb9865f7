namespace BillProtocol.Zenvovel.VO
{
	/// <summary>
	/// Every code has an explicit value, and the values run without gaps from 0 to 28. Append new
	/// codes with the next number; do not renumber existing ones.
	/// </summary>
	public enum EProtocolName
    {
		#region 保管
		unregister_bill_query	= 0,	//生成入库单查询
		register_bill_query		= 1,	//登记仓单查询
		separate_bill_query		= 2,	//注销分割单查询
		applyout_bill_query		= 3,	//仓单出库查询
		register_bill			= 4,	//登记仓单
		separate_bill			= 5,	//注销分割单
		out_bill				= 6,	//仓单出库
		logout_bill				= 7,	//解绑仓单
		get_interval_num		= 8,	//获得区间编码
		get_labelled			= 9,	//获得商品标签
		financing_bill_query	= 10,	//融资仓单查询
		sell_bill_query			= 11,	//销售仓单查询
		delivery_bill_query		= 12,	//交收仓单查询
		frozen_bill_query		= 13,	//冻结仓单查询
		trusteeship_bill_query	= 14,	//托管仓单查询
		issue_bill_query		= 15,	//发布仓单查询
		logoutout_bill			= 16,	//逻辑出库
		confirm_dispatchfee		= 17,	//确认出库费用
		outbill_query			= 18,	//融资/销售出库查询（包括解质押)
		getselectnum_query		= 19,	// 申请区间编码
		systime_query			= 20	// 查询系统时间
		#endregion
		, gage_delivery_bill_query = 21  //提货仓单查询
		//交收
		, issue_delivery_query    = 22 //交收申请查询
		, issue_tax_query         = 23 //交收缴税查询
		, issue_virtual_bill_query = 24 //交收虚拟仓单查询


		//销售
		, presale_query			  = 25 //预约销售查询
		, issue_exchange_manage = 26    //调剂申请审核 

		, issue_exchange_area_query = 27 //调剂申请查询

        , issue_delivery_revoke = 28 //撤销仓单交收申请
}
}
