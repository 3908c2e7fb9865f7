using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 交易操作方式
    /// </summary>
    public enum ETradeOperateType
    {
        /// <summary>
        /// 用户委托方式 #用户委托方式(0x0001:用户委托)#
        /// </summary>
        UserOrder = 1,
        /// <summary>
        /// 电话委托方式 #自营交易员(0x0002:电话委托)#
        /// </summary>
        TelOrder = 2,
        /// <summary>
        /// 交收委托方式 #交收委托方式(0x0003:交收委托)#
        /// </summary>
        SystemOrder3 = 3,
        /// <summary>
        /// 系统强减委托方式 #系统强减委托方式(0x0004:系统强减委托)#
        /// </summary>
        SystemOrder4 = 4,
        /// <summary>
        /// 合约到期自动平仓 #合约到期自动平仓(0x0005:合约到期自动平仓)#
        /// </summary>
        SystemOrder5 = 5,
        /// <summary>
        /// 系统强平委托(亏损比例)方式 #系统强平委托(亏损比例)方式(0x0006:系统强平委托(亏损比例)方式)(风险控制)#
        /// </summary>
        SystemOrder6 = 6,
        /// <summary>
        /// 电话强平委托(亏损比例)方式 #电话强平委托(亏损比例)方式(0x0007:电话强平委托(亏损比例)方式)(风险控制)#
        /// </summary>
        TelOrder7 = 7
    }
}
