/*
 * Builds a delivery application and is answered by a DeliveryApplyResponseVO. The request names a
 * holding number, a quantity to deliver, a warehouse receipt number, the user and the session, and
 * is sent under delivery_apply. Every field is held as a string: HoldID, DeliveryQty and SessionID
 * convert to and from long on each access, while UserID and BillID pass their text through
 * unchanged.
 */
#region

using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    /// <summary>
    /// 交收申请请求
    /// </summary>
    public class DeliveryApplyRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易员账号
        /// </summary>
        private String U;

        /// <summary>
        /// 持仓单号
        /// </summary>
        private String HN;

        /// <summary>
        /// 交收数量
        /// </summary>
        private String DQ;

        /// <summary>
        /// 仓单号
        /// </summary>
        private String BII;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        public override ResponseVO GetResponseVO()
        {
            return new DeliveryApplyResponseVO();
        }

        #endregion

        #region 是否需要安全通讯

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        #endregion

        #region 属性与赋值函数

        /// <summary>
        /// 交易员账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldID
        {
            // Setting HoldID = 1001 stores "1001" in HN; reading converts it back with
            // ConvertType.StrToLong.
            get { return ConvertType.StrToLong(HN); }
            set { HN = value.ToString(); }
        }

        /// <summary>
        /// 交收数量
        /// </summary>
        public long DeliveryQty
        {
            // No range check is made here, so a zero or negative quantity is stored and rendered
            // as its text, such as "-5".
            get { return ConvertType.StrToLong(DQ); }
            set { DQ = value.ToString(); }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public String BillID
        {
            get { return BII; }
            set { BII = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        #endregion

        #region 设置协议名

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_apply.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            // Tags come out in U, HN, DQ, BII, SI order. For HoldID 1001 and DeliveryQty 5, the
            // middle reads <HN>1001</HN><DQ>5</DQ>.
            stb.Append("##########" + this.protocolName + "##########\r\n");
            stb.Append("<U>" + U + "</U>");
            stb.Append("<HN>" + HN + "</HN>");
            stb.Append("<DQ>" + DQ + "</DQ>");
            stb.Append("<BII>" + BII + "</BII>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}
