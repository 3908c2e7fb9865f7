/*
 * Carries user ID, BilID and session ID for the getselectnum_query protocol, and expects a
 * GetSelectnumQueryResponsetVO as its reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 申请区间编码 请求VO
    /// </summary>
    public class GetSelectnumQueryRequestVO : RequestVO
    {
        #region 属性
        private string U = string.Empty;
        /// <summary>
        /// Starts empty; BilID stores its long here as text, so 7 becomes "7".
        /// </summary>
        private string BII = string.Empty;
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
        /// 仓单号
        /// </summary>
        public long BilID
        {
            // Reading converts BII back with ConvertType.StrToLong on each access.
            get { return ConvertType.StrToLong(BII); }
            set { BII = value.ToString(); }
        }

        /// <summary>
        /// 用户登录sessionID
        /// </summary>
        public long SessionID
        {
            // SessionID uses the same string-backed pattern in SI.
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
            // Every call yields a new response instance.
            return new BillResponseVO.GetSelectnumQueryResponsetVO();
        }

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member name getselectnum_query is used as the protocol string.
            protocolName = EProtocolName.getselectnum_query.ToString();
        }

        /// <summary>
        /// 是否是安全的通讯地址
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        #endregion 方法
    }
}
