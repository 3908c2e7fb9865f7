using System;

namespace BankService.Enum
{
    /// <summary>
    /// 银行服务中传输的数据类型
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 出入金记录
        /// </summary>
        FundsRecords = 0,        

        /// <summary>
        /// 签约解约记录
        /// </summary>
        RegestRecords = 1,

        /// <summary>
        /// 银行信息
        /// </summary>
        BankInfo = 2,

        /// <summary>
        /// 资金池信息
        /// </summary>
        FundspoolInfo = 3,

        /// <summary>
        /// 账户签约信息
        /// </summary>
        RegestInfo = 4,

        /// <summary>
        /// 证件类型信息
        /// </summary>
        CardTypeInfo = 5,

        /// <summary>
        /// 账户信息
        /// </summary>
        AccountInfo = 6,

        /// <summary>
        /// 资金池资金信息
        /// </summary>
        FundspoolfundInfo = 7,

        /// <summary>
        /// 资源信息
        /// </summary>
        Resource = 8,

        /// <summary>
        /// 银行支行信息
        /// </summary>
        SubBankInfo = 9,

        /// <summary>
        /// 交易商代码信息
        /// </summary>
        BelongerInfo = 10,

        /// <summary>
        /// 特殊银行信息
        /// </summary>
        SpecialBankInfo = 11,

        /// <summary>
        /// 普通银行信息
        /// </summary>
        NormalBankInfo = 12,                

        /// <summary>
        /// 特殊客户端URL
        /// </summary>
        SpecialBanksUrl = 13
            
    }
}
