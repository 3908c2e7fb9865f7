/*
 * Request for commodity data carrying a trader ID, a commodity ID and a TopNum count, all held as
 * text. ToString renders them as <TI>, <COI> and <TN> after a protocolName header. GetResponseVO
 * pairs it with CommodityQueryResponseVO, which sets the same commodity_query name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{

    #region   获取品种信息
    public class CommodityQueryRequestVO : RequestVO
    {
        private string TI = string.Empty;
        private string COI = string.Empty;
        private string TN = string.Empty;

        public string TraderID
        {
            set { TI = value; }
            get { return TI; }
        }

        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }


        /// <summary>
        /// 前几条 
        /// </summary>
        public string TopNum
        {
            set { TN = value; }
            get { return TN; }
        }



        public override ResponseVO GetResponseVO()
        {
            return new CommodityQueryResponseVO();
        }
   
        /// <summary>
        /// Returns true regardless of the field values.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }

       public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            strReturn.Append("<TI>" + TI + "</TI>");
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<TN>" + TN + "</TN>");
            return strReturn.ToString();
        }
    }
    #endregion
}
