#region
using System.Text;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    /**
	 DN:	Del iver yNo_	long(1 0)
	  COI:	Comm odityI D	varchar 2(30)
	  BS:	Buy Sell_	tinyint(4)
	  HN:	Ho ld_No _	long(2 0)
	  DPM:	D eliverMargi n	number (18,4)
	  DM:	Deliver yMargi n	number (18,4)
	  DP:	D eliverPrice	number (18,4)
	  DF:	D eliverFe e	number (18,4)
	  DTA:	Deliver yTaxSum 	number (18,4)
	  DQ:	Deliver yQty	number (10,3)
	  ON:	Member_No_	number (8,0)
	  AT:	Appl yTime	datetime
	  DT:	Del iver yType	tinyint (3)
	  BN:	Broker	number (8,0)
	  BR:	F eeBrok er number	number (8,0)
	  #F:	F ee Ratio	number (18,4)
	  #TA:	Ta xBa se	number (18,4)
	 */
    public class DeliveryApplyCollectionVO
    {
        /// <summary>
        /// Fields keep the received text, and getters convert on every access. Nothing in this
        /// class assigns them.
        /// </summary>
        private string DN;
        private string COI;
        private string BS;
        private string HN;
        private string DPM;
        private string DM;
        private string DP;
        private string DF;
        private string DTA;
        private string BR;
        private string DQ;
        private string ON;
        private string AT;
        private string DT;
        private string BN;
        /// <summary>
        /// BIS is the only nested object; the dump walks its list and BISList returns it without
        /// conversion.
        /// </summary>
        private BISlistVO BIS;

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            // The dump starts with COI ahead of DN, unlike the declaration order. The scalar tags
            // run together on one line.
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<DN>" + DN + "</DN>");
            stb.Append("<BS>" + BS + "</BS>");
            stb.Append("<HN>" + HN + "</HN>");
            stb.Append("<DPM>" + DPM + "</DPM>");
            stb.Append("<DM>" + DM + "</DM>");
            stb.Append("<DP>" + DP + "</DP>");
            stb.Append("<DF>" + DF + "</DF>");
            stb.Append("<DTA>" + DTA + "</DTA>");
            stb.Append("<DQ>" + DQ + "</DQ>");
            stb.Append("<ON>" + ON + "</ON>");
            stb.Append("<AT>" + AT + "</AT>");
            stb.Append("<DT>" + DT + "</DT>");
            stb.Append("<BN>" + BN + "</BN>");
            stb.Append("<BR>" + BR + "</BR>");
            // Each BIS entry goes on its own line; a null BIS or a null inner list prints a marker
            // instead.
            if (BIS != null)
            {
                if (BIS.BIInfoList != null)
                {
                    for (int i = 0; i < BIS.BIInfoList.Count; i++)
                    {
                        stb.Append(BIS.BIInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    stb.Append("BIS.BIInfoList为null");
                }
            }
            else
            {
                stb.Append("BIS为null");
            }
            return stb.ToString();
        }

        /// <summary>
        /// 编号
        /// </summary>
        public long ApplyID
        {
            get { return ConvertType.StrToLong(DN); }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 买卖标志
        /// </summary>
        public short BuySell
        {
            // The buy/sell flag and DT both parse as short.
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 延期交收建仓编号
        /// </summary>
        public long HoldID
        {
            get { return ConvertType.StrToLong(HN); }
        }

        /// <summary>
        /// 贴水
        /// </summary>
        public double Loan
        {
            get { return ConvertType.StrToDouble(DPM); }
        }

        /// <summary>
        /// 交收价格
        /// </summary>
        public double DeliveryPrice
        {
            get { return ConvertType.StrToDouble(DP); }
        }

        /// <summary>
        /// 交收手续费
        /// </summary>
        public double Fee
        {
            get { return ConvertType.StrToDouble(DF); }
        }

        /// <summary>
        /// 滞纳手续费
        /// </summary>
        public double LateFee
        {
            // LateFee reads BR. It is the only getter here that passes a second argument to the
            // converter.
            get { return ConvertType.StrToDouble(BR, 0); }
        }

        /// <summary>
        /// 交收印花税
        /// </summary>
        public double Tax
        {
            get { return ConvertType.StrToDouble(DTA); }
        }

        /// <summary>
        /// 交收量
        /// </summary>
        public long DeliveryQty
        {
            get { return ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// 保证金
        /// </summary>
        public double DeliveryMargin
        {
            get { return ConvertType.StrToDouble(DM); }
        }

        /// <summary>
        /// 交易商账号
        /// </summary>
        public string TradeMemberID
        {
            // TradeMemberID and ApplyTime return the raw text with no conversion.
            get { return ON; }
        }

        /// <summary>
        /// 申请时间
        /// </summary>
        public string ApplyTime
        {
            get { return AT; }
        }

        /// <summary>
        /// 交收类型
        /// </summary>
        public short DeliveryState
        {
            get { return ConvertType.StrToShort(DT); }
        }

        /// <summary>
        /// 经纪商账号
        /// </summary>
        public long BrokerID
        {
            get
            {
                return ConvertType.StrToLong(BN);
            }
        }

        /// <summary>
        /// 交收库存 - 延期交收建仓编号列表
        /// </summary>
        public BISlistVO BISList
        {
            get
            {
                // Returns BIS as stored, which may be null.
                return BIS;
            }
        }
    }
}
