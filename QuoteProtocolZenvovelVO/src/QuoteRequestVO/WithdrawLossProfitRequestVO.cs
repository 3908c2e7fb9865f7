/*
 * Builds the withdraw_loss_profit request, which cancels a take-profit or stop-loss on one holding
 * for a given user, session, holding number and commodity code. Numeric inputs are kept as decimal
 * strings and parsed back when read. ToString writes a header line and then each field in tag
 * form. GetResponseVO supplies the WithdrawLossProfitResponseVO that pairs with this request.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    /// <summary>
    /// 撤消止损止盈inf请求
    /// </summary>
    public class WithdrawLossProfitRequestVO : RequestVO
    {
        /// <summary>
		/// 用户ID
		/// </summary>
		private string U;
		/// <summary>
		/// 持有编号
		/// </summary>
		private string HN;
		/// <summary>
		/// 撤消类型，0：止盈 1：止损
		/// </summary>
		private string WT;
		/// <summary>
		/// 会话编号
		/// </summary>
		private string SI;
		/// <summary>
		/// 商品代码
		/// </summary>
		private string COI;

        public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The banner uses protocolName as set by SetProtocolName; if it is still null, the
			// banner is just the two runs of hashes.
			stringBuilder.Append("##########" + protocolName + "##########" + "\r\n");
			stringBuilder.Append("<U>" + this.U + "</U>");
			stringBuilder.Append("<SI>" + this.SI + "</SI>");
			stringBuilder.Append("<HN>" + this.HN + "</HN>");
			// Tags print in the order U, SI, HN, WT, COI, which differs from the order the fields
			// are declared in.
			stringBuilder.Append("<WT>" + this.WT + "</WT>");
			stringBuilder.Append("<COI>" + this.COI + "</COI>");
			return stringBuilder.ToString();
		}

        public override ResponseVO GetResponseVO()
		{
			return new WithdrawLossProfitResponseVO();
		}

        /// <summary>
        /// 是否使用安全通道
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.withdraw_loss_profit.ToString();
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// 持有编号
        /// </summary>
        public long HoldID
        {
            // Setting HoldID = 987 stores "987"; reading it back goes through
            // ConvertType.StrToLong.
            set { HN = value.ToString(); }
            get { return ConvertType.StrToLong(HN); }
        }

        /// <summary>
        /// 撤消类型，0：止盈 1：止损
        /// </summary>
        public short WithdrawType
        {
            // The value is stored as text, so WithdrawType = 1 keeps "1" and reads back as 1
            // through ConvertType.StrToShort; values other than 0 or 1 are stored unchanged.
            set { WT = value.ToString(); }
            get { return ConvertType.StrToShort(WT); }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return ConvertType.StrToLong(SI); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
    }
}
