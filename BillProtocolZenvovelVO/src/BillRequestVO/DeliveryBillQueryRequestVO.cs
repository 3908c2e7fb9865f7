/*
 * Carries a paged, sorted query under protocol delivery_bill_query: the user and session, the page
 * number and page size, and a sort field with direction. Every value lives in a private string;
 * the long and short properties convert on each get and set. GetResponseVO supplies
 * DeliveryBillQueryResponseVO to receive the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 交收仓单查询 请求VO
    /// </summary>
    public class DeliveryBillQueryRequestVO : RequestVO
    {
        #region 属性
        /// <summary>
        /// All six fields default to empty strings rather than null.
        /// </summary>
        private string U = string.Empty;
        private string PN = string.Empty;
        private string PS = string.Empty;
        private string SF = string.Empty;
        private string ISD = string.Empty;
        private string SI = string.Empty;

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public long CurrentPag
        {
            get { return ConvertType.StrToLong(PN); }
            // Storing page 2 writes "2" to PN; the getter converts it back through
            // ConvertType.StrToLong.
            set { PN = value.ToString(); }
        }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public long PagNum
        {
            get { return ConvertType.StrToLong(PS); }
            // Page size is held the same way, e.g. 20 is kept as "20" in PS.
            set { PS = value.ToString(); }
        }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortFiled
        {
            get { return SF; }
            set { SF = value; }
        }

        /// <summary>
        /// 排序方向(1 降序、0 升序)
        /// </summary>
        public short IsAscDesc
        {
            get { return ConvertType.StrToShort(ISD); }
            // A direction of 0 is kept as "0" in ISD and parsed back with ConvertType.StrToShort.
            set { ISD = value.ToString(); }
        }

        /// <summary>
        /// 用户登录sessionID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        #endregion 属性

        #region 方法
        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new BillResponseVO.DeliveryBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_bill_query.ToString();
        }

        /// <summary>
        /// 是否是安全的通讯地址
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true for this request.
            return true;
        }
        #endregion 方法
    }
}
