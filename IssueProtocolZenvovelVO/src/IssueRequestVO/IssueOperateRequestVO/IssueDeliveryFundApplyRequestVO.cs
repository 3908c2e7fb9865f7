/*
 * Describes a delivery fund application: user, commodity, warehouse, delivery quantity, delivery
 * date and session. All six are strings that start empty, so unset fields render as empty tags.
 * The quantity and the date are not converted or checked here; callers pass the text as it should
 * appear. GetResponseVO pairs the request with IssueDeliveryFundApplyResponseVO, whose result
 * carries the frozen-fee amounts. SetProtocolName stores issue_delivery_fund_apply, the same name
 * that response type sets.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueDeliveryFundApplyRequestVO : RequestVO
    {
        #region FIELD

        private string U = string.Empty;
        private string COI = string.Empty;
        private string WI = string.Empty;
        /// <summary>
        /// The quantity is kept as text, so a value such as "10" is stored and emitted unchanged;
        /// this class does no numeric parsing.
        /// </summary>
        private string DQ = string.Empty;
        private string DD = string.Empty;
        private string SI = string.Empty;

        #endregion

        /// <summary>
        /// 消息UserID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 仓库编号
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 提货量
        /// </summary>
        public string DeliveryQty
        {
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// 提货日期
        /// </summary>
        public string DeliveryDate
        {
            get { return DD; }
            set { DD = value; }
        }

        /// <summary>
        /// 消息SessionID
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliveryFundApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_delivery_fund_apply.ToString();
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            // After the ##########name########## header and CRLF, the tags follow the field
            // declaration order: U, COI, WI, DQ, DD, SI.
            Message.Append("##########" + protocolName + "##########\r\n");
            Message.Append("<U>" + U + "</U>");
            Message.Append("<COI>" + COI + "</COI>");
            Message.Append("<WI>" + WI + "</WI>");
            Message.Append("<DQ>" + DQ + "</DQ>");
            Message.Append("<DD>" + DD + "</DD>");
            Message.Append("<SI>" + SI + "</SI>");
            return Message.ToString();
        }

        #endregion
    }
}
