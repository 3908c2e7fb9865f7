/*
 * Describes one commodity (品种). Every value is kept as the raw string it was given, plus one
 * nested list of delay-fee definitions. The get-only properties convert the strings on every read,
 * with nothing cached: numbers go through the ConvertType helpers, and permission flags go through
 * Convert.ToInt32 and then Convert.ToBoolean. ToString dumps each raw field as a tag pair and
 * appends the delay-fee entries, so the text shows the stored strings before any conversion.
 */
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// Every property is get-only, so callers cannot change an instance through its public members.
    /// They can only read the stored values or their converted forms.
    /// </summary>
    public class CommodityCollectionVO
    {
        private string MA_I;//市场编号
        private string COI;//品种编号
        private string DD;//交收日期（延期交收品种即为最后交收日期）
        private string CON;//品种名称
        private string CS;//品种状态（0:交易中，1:暂停交易，2:关闭）
        private string CTS;//计价基准
        private string MPM;//品种最少变动量
        private string BMA;//品种买保证金
        private string SMA;//品种卖保证金
        private string SDF;//品种卖交收保证金
        private string BDF;//品种买交收保证金
        private string MAA;//保证金算法 1：按实际价格  2:按入金价格
        /// <summary>
        /// This is the only field that is not a string. YanQiList hands out this same object, so
        /// callers share it instead of receiving a copy.
        /// </summary>
        private YanQiListVO YARS;//延时费标记定义列表
        private string MAV;//保证金系数
        private string DFA;//默认延时费算法
        private string DFV;//默认延时费
        private string PRC;//前结算价
        private string FEA;//交易手续费算法
        private string SFEA;//交收手续费算法
        private string TMSET;//交易买手续费
        private string STMSET;//交易卖手续费
        private string BRDID;//品种分类ID
        private string FEEV;//手续费系数
        private string FEET;//收取方式
        private string PMINH;//单笔最小持仓
        private string PMH;//单笔最大持仓
        private string MH;//品种最大持仓
        private string MED;//持仓最远有效交收日期
        private string WDTP;//取消委托权限
        private string WDSLP;//取消止损追加委托权限
        private string WDSPP;//取消止盈追加委托权限
        private string BOP;//买开仓委托权限
        private string BLP;//买平仓委托权限
        private string BXOP;//限价买开仓委托权限
        private string BSL;//买开仓追加止损权限
        private string BSP;//买开仓追加止盈权限
        private string SOP;//卖开仓委托权限
        private string SLP;//卖平仓委托权限
        private string SXOP;//限价卖开仓委托权限
        private string SSL;//卖开仓追加止损权限
        private string SSP;//卖开仓追加止盈权限
        private string BPDD;//买报价点差
        private string SPDD;//卖报价点差
        private string XOBDD;//限价开仓买点差
        private string XOSDD;//限价开仓卖点差
        private string UODDMIN;//报价最小点差
        private string UODDMAX;//报价最大点差
        private string UODDDF;//报价默认点差
        private string ORDERNUM;//品种排序
        private string BJH;//询盘频率
        private string CONU;//品种单位
        private string STOPLP;//默认止损点差
        private string STOPPP;//默认止盈点差

        /// <summary>
        /// The output is one run of &lt;TAG&gt;value&lt;/TAG&gt; pairs with no separators. A null
        /// string field appears as an empty pair, for example &lt;DD&gt;&lt;/DD&gt;, because string
        /// concatenation treats null as empty.
        /// </summary>
        override public string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            // Tags follow declaration order with two exceptions. DFA and DFV are written last
            // among the scalars, after STOPPP, and the YARS entries come at the very end, which
            // matters when comparing dumps.
            builder.Append("<MA_I>" + MA_I + "</MA_I>");
            builder.Append("<COI>" + COI + "</COI>");
            builder.Append("<DD>" + DD + "</DD>");
            builder.Append("<CON>" + CON + "</CON>");
            builder.Append("<CS>" + CS + "</CS>");
            builder.Append("<CTS>" + CTS + "</CTS>");
            builder.Append("<MPM>" + MPM + "</MPM>");
            builder.Append("<BMA>" + BMA + "</BMA>");
            builder.Append("<SMA>" + SMA + "</SMA>");
            builder.Append("<SDF>" + SDF + "</SDF>");
            builder.Append("<BDF>" + BDF + "</BDF>");
            builder.Append("<MAA>" + MAA + "</MAA>");
            builder.Append("<MAV>" + MAV + "</MAV>");
            builder.Append("<PRC>" + PRC + "</PRC>");
            builder.Append("<FEA>" + FEA + "</FEA>");
            builder.Append("<SFEA>" + SFEA + "</SFEA>");
            builder.Append("<TMSET>" + TMSET + "</TMSET>");
            builder.Append("<STMSET>" + STMSET + "</STMSET>");
            builder.Append("<BRDID>" + BRDID + "</BRDID>");
            builder.Append("<FEEV>" + FEEV + "</FEEV>");
            builder.Append("<FEET>" + FEET + "</FEET>");
            builder.Append("<PMINH>" + PMINH + "</PMINH>");
            builder.Append("<PMH>" + PMH + "</PMH>");
            builder.Append("<MH>" + MH + "</MH>");
            builder.Append("<MED>" + MED + "</MED>");
            builder.Append("<WDTP>" + WDTP + "</WDTP>");
            builder.Append("<WDSLP>" + WDSLP + "</WDSLP>");
            builder.Append("<WDSPP>" + WDSPP + "</WDSPP>");
            builder.Append("<BOP>" + BOP + "</BOP>");
            builder.Append("<BLP>" + BLP + "</BLP>");
            builder.Append("<BXOP>" + BXOP + "</BXOP>");
            builder.Append("<BSL>" + BSL + "</BSL>");
            builder.Append("<BSP>" + BSP + "</BSP>");
            builder.Append("<SOP>" + SOP + "</SOP>");
            builder.Append("<SLP>" + SLP + "</SLP>");
            builder.Append("<SXOP>" + SXOP + "</SXOP>");
            builder.Append("<SSL>" + SSL + "</SSL>");
            builder.Append("<SSP>" + SSP + "</SSP>");
            builder.Append("<BPDD>" + BPDD + "</BPDD>");
            builder.Append("<SPDD>" + SPDD + "</SPDD>");
            builder.Append("<XOBDD>" + XOBDD + "</XOBDD>");
            builder.Append("<XOSDD>" + XOSDD + "</XOSDD>");
            builder.Append("<UODDMIN>" + UODDMIN + "</UODDMIN>");
            builder.Append("<UODDMAX>" + UODDMAX + "</UODDMAX>");
            builder.Append("<UODDDF>" + UODDDF + "</UODDDF>");
            builder.Append("<ORDERNUM>" + ORDERNUM + "</ORDERNUM>");
            builder.Append("<BJH>" + BJH + "</BJH>");
            builder.Append("<CONU>" + CONU + "</CONU>");
            builder.Append("<STOPLP>" + STOPLP + "</STOPLP>");
            builder.Append("<STOPPP>" + STOPPP + "</STOPPP>");
            builder.Append("<DFA>" + DFA + "</DFA>");
            builder.Append("<DFV>" + DFV + "</DFV>");
            // There are three possible outcomes: the YARS placeholder, the inner-list placeholder,
            // or one CRLF-terminated line per delay-fee entry. An empty list writes nothing here.
            if (YARS != null)
            {
                if (YARS.YanQiList != null)
                {
                    for (int i = 0; i < YARS.YanQiList.Count; i++)
                    {
                        // Only the delay-fee entries go on separate lines. All the scalar tags
                        // before them share a single line.
                        builder.Append(YARS.YanQiList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    builder.Append("YARS.YanQiList为null");
                }
            }
            else
            {
                builder.Append("YARS为null");
            }

            return builder.ToString();
        }


        /// <summary>
        /// 市场编号
        /// </summary>
        public string MarketID
        {
            // MarketID, CommodityID, CommodityName and DeliveryDate return the raw strings without
            // conversion, so a null field stays null for the caller.
            get { return MA_I; }
        }

        /// <summary>
        /// 品种编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 品种名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        public string DeliveryDate
        {
            get { return DD; }
        }



        #region 减仓接口

        /// <summary>
        /// 功能描述：持仓的最远有效交收日期（是某一天交收日期，如果大于或等于这一交收日期，
        /// 则该交易日批量清理所有该会员该品种该交收日期以后的持仓）
        /// </summary> 
        public long MaxValidDays
        {
            // MED is described as a date, but it is returned through StrToLong as a long. A date
            // written as digits therefore comes back as that integer.
            get { return ConvertType.StrToLong(MED); }
        }


        #endregion

        #region 交易接口

        #region 品种类
        /// <summary>
        /// 功能描述：品种状态（0:交易中，1:暂停交易，2:关闭）
        /// </summary> 
        public short CommodityStatus
        {
            // CS is narrowed to a short through StrToShort. Per the field comment, 0 means
            // trading, 1 suspended and 2 closed; no range check is applied here, so other codes
            // pass through.
            get { return ConvertType.StrToShort(CS); }
        }

        /// <summary>
        /// 功能描述：品种买保证金（不能小于0）
        /// </summary> 
        public double BuyMargin
        {
            // The 不能小于0 rule in the summary is not enforced here. BuyMargin and SellMargin return
            // whatever StrToDouble yields from BMA and SMA.
            get { return ConvertType.StrToDouble(BMA); }
        }

        /// <summary>
        /// 功能描述：品种卖保证金（不能小于0）
        /// </summary> 
        public double SellMargin
        {
            get { return ConvertType.StrToDouble(SMA); }
        }

        /// <summary>
        /// 功能描述：计价基准
        /// </summary> 
        public double Unit
        {
            get { return ConvertType.StrToDouble(CTS); }
        }




        #endregion

        #region 会员类
        /// <summary>
        /// 功能描述：手续费系数
        /// </summary> 
        public double FeeCoefficient
        {
            get { return ConvertType.StrToDouble(FEEV); }
        }

        /// <summary>
        /// 功能描述：手续费收取方式（0:按金额收取,1:按数量收取）
        /// </summary> 
        public short TakeMode
        {
            // Per the summary, 0 means charged by amount and 1 by quantity. Any other short
            // converted from FEET is returned unchanged.
            get { return ConvertType.StrToShort(FEET); }
        }

        /// <summary>
        /// 功能描述：止盈追加委托点差
        /// </summary> 
        public double StopProfitOrderDotDiff
        {
            // The default stop-profit and stop-loss spreads come from STOPPP and STOPLP, which
            // ToString writes just before DFA and DFV.
            get { return ConvertType.StrToDouble(STOPPP); }
        }

        /// <summary>
        /// 功能描述：止损追加委托点差
        /// </summary> 
        public double StopLossOrderDotDiff
        {
            get { return ConvertType.StrToDouble(STOPLP); }
        }

        /// <summary>
        /// 功能描述：单笔最小持仓（不能小于0）
        /// </summary> 
        public long SingleMinHoldQty
        {
            // PMINH, PMH and MH are converted separately. Nothing here checks that
            // SingleMinHoldQty is at most SingleMaxHoldQty, or that either is at most MaxHoldQty.
            get { return ConvertType.StrToLong(PMINH); }
        }

        /// <summary>
        /// 功能描述：单笔最大持仓（不能小于0）
        /// </summary> 
        public long SingleMaxHoldQty
        {
            get { return ConvertType.StrToLong(PMH); }
        }

        /// <summary>
        /// 功能描述：品种最大持仓（不能小于0） 
        /// </summary> 
        public long MaxHoldQty
        {
            get { return ConvertType.StrToLong(MH); }
        }

        /// <summary>
        /// 功能描述：取消委托权限
        /// </summary> 
        public bool WithDrawLimitAuth
        {
            // The string is converted to an int and then to a bool. "1" becomes true, "0" false,
            // and any other nonzero integer such as "2" is also true. A null string converts to 0
            // and so reads as false, while text that is not an integer throws FormatException each
            // time the property is read.
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(WDTP)); }
        }

        /// <summary>
        /// 功能描述：取消止损追加委托权限
        /// </summary> 
        public bool WithDrawStopLossAuth
        {
            // Same string-to-int-to-bool conversion as WithDrawLimitAuth, applied to WDSLP.
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(WDSLP)); }
        }

        /// <summary>
        /// 功能描述：取消止盈追加委托权限
        /// </summary> 
        public bool WithDrawStopProfitAuth
        {
            // Same conversion again, applied to WDSPP. Each of the three withdrawal flags reads
            // its own field independently.
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(WDSPP)); }
        }



        /// <summary>
        /// 功能描述：买开仓委托权限
        /// </summary> 
        public bool BuyBuildAuth
        {
            // This flag and the nine after it use the WithDrawLimitAuth conversion, each on its
            // own field: BOP, BLP, BXOP, BSL and BSP on the buy side.
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(BOP)); }
        }

        /// <summary>
        /// 功能描述：买平仓委托权限
        /// </summary> 
        public bool BuyDispelAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(BLP)); }
        }

        /// <summary>
        /// 功能描述：限价买开仓委托权限
        /// </summary> 
        public bool BuyLimitAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(BXOP)); }
        }

        /// <summary>
        /// 功能描述：买开仓追加止损权限
        /// </summary> 
        public bool BuyStopLossAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(BSL)); }
        }

        /// <summary>
        /// 功能描述：买开仓追加止盈权限
        /// </summary> 
        public bool BuyStopProfitAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(BSP)); }
        }



        /// <summary>
        /// 功能描述：卖开仓委托权限
        /// </summary> 
        public bool SellBuildAuth
        {
            // The sell-side flags mirror the buy side field for field: SOP, SLP, SXOP, SSL and SSP
            // pair with BOP, BLP, BXOP, BSL and BSP.
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(SOP)); }
        }

        /// <summary>
        /// 功能描述：卖平仓委托权限
        /// </summary> 
        public bool SellDispelAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(SLP)); }
        }

        /// <summary>
        /// 功能描述：限价卖开仓委托权限
        /// </summary> 
        public bool SellLimitAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(SXOP)); }
        }

        /// <summary>
        /// 功能描述：卖开仓追加止损权限 
        /// </summary> 
        public bool SellStopLossAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(SSL)); }
        }

        /// <summary>
        /// 功能描述：卖开仓追加止盈权限
        /// </summary> 
        public bool SellStopProfitAuth
        {
            get { return System.Convert.ToBoolean(System.Convert.ToInt32(SSP)); }
        }

        /// <summary>
        /// 功能描述：买报价点差
        /// </summary> 
        public double BuyPriceDotDiff
        {
            // BuyPriceDotDiff and SellPriceDotDiff come from separate fields, BPDD and SPDD, so
            // the buy and sell spreads can differ.
            get { return ConvertType.StrToDouble(BPDD); }
        }

        /// <summary>
        /// 功能描述：卖报价点差
        /// </summary> 
        public double SellPriceDotDiff
        {
            get { return ConvertType.StrToDouble(SPDD); }
        }

        /// <summary>
        /// 功能描述：限价开仓买点差
        /// </summary> 
        public double LimitPriceBuildBuyDotDiff
        {
            // The limit-order spreads XOBDD and XOSDD are kept apart from the quote spreads BPDD
            // and SPDD, and each converts independently.
            get { return ConvertType.StrToDouble(XOBDD); }
        }

        /// <summary>
        /// 功能描述：限价开仓卖点差 
        /// </summary> 
        public double LimitPriceBuildSellDotDiff
        {
            get { return ConvertType.StrToDouble(XOSDD); }
        }

        /// <summary>
        /// 功能描述：报价最小点差
        /// </summary> 
        public double UserQuoteMinDotDiff
        {
            // The three quote spreads are returned as converted. Nothing here checks that the
            // minimum is at most the default, or that the default is at most the maximum.
            get { return ConvertType.StrToDouble(UODDMIN); }
        }

        /// <summary>
        /// 功能描述：报价最大点差
        /// </summary> 
        public double UserQuoteMaxDotDiff
        {
            get { return ConvertType.StrToDouble(UODDMAX); }
        }

        /// <summary>
        /// 功能描述：报价默认点差
        /// </summary> 
        public double UserQuoteDefaultDotDiff
        {
            get { return ConvertType.StrToDouble(UODDDF); }
        }

        /// <summary>
        /// 功能描述：品种排序（不能小于0）
        /// </summary> 
        public long CommodityOrder
        {
            // ORDERNUM is converted to a long, and the 不能小于0 rule is not checked here.
            get { return ConvertType.StrToLong(ORDERNUM); }
        }

        /// <summary>
        /// 功能描述：询盘频率
        /// </summary>
        public double QuoteRate
        {
            // Unlike the ordering value above it, BJH is converted with StrToDouble rather than
            // StrToLong.
            get { return ConvertType.StrToDouble(BJH); }
        }

        #endregion

        #endregion

        #region 品种公共类
        /// <summary>
        /// 功能描述：品种最少变动量   
        /// </summary> 
        public double PriceMinChange
        {
            // Read from MPM through StrToDouble. The field comment calls it the commodity's
            // smallest change amount.
            get { return ConvertType.StrToDouble(MPM); }
        }

        /// <summary>
        /// 功能描述：买交收保证金
        /// </summary> 
        public double BuyDeliveryMargin
        {
            // BuyDeliveryMargin reads BDF and SellDeliveryMargin reads SDF, even though the field
            // declarations list SDF first.
            get { return ConvertType.StrToDouble(BDF); }
        }


        /// <summary>
        /// 功能描述：卖交收保证金    
        /// </summary> 
        public double SellDeliveryMargin
        {
            get { return ConvertType.StrToDouble(SDF); }
        }

        /// <summary>
        /// 功能描述：默认延时费算法
        /// </summary> 
        public short DefaultDelayFeeAlgr
        {
            // DFA and MAA are algorithm selectors returned as short codes. For MAA, the field
            // comment gives 1 as actual price and 2 as deposit price; other codes pass through
            // unchanged.
            get { return ConvertType.StrToShort(DFA); }
        }

        /// <summary>
        /// 功能描述：保证金算法
        /// </summary> 
        public short MarginAlgr
        {
            get { return ConvertType.StrToShort(MAA); }
        }

        /// <summary>
        /// 功能描述：延时费默认值
        /// </summary> 
        public double DefaultDelayFeeValue
        {
            // DFV pairs with the DFA selector as the default delay fee. The per-entry delay-fee
            // definitions are in YARS instead.
            get { return ConvertType.StrToDouble(DFV); }
        }

        /// <summary>
        /// 功能描述：保证金系数 
        /// </summary> 
        public double MarginCoefficient
        {
            get { return ConvertType.StrToDouble(MAV); }
        }

        /// <summary>
        /// 功能描述：延时费标记定义列表
        /// </summary> 
        public YanQiListVO YanQiList
        {
            // Returns the stored list object itself, which may be null, and its inner YanQiList
            // may also be null. ToString shows how both levels are handled.
            get { return YARS; }
        }

        /// <summary>
        /// 功能描述：前结算价 
        /// </summary> 
        public double PrevClearPrice
        {
            get { return ConvertType.StrToDouble(PRC); }
        }


        /// <summary>
        /// 功能描述：交易手续费算法
        /// </summary> 
        public short TradeFeeAlgr
        {
            // TradeFeeAlgr and DeliveryFeeAlgr are short codes converted from FEA and SFEA. Their
            // meanings are not defined in this class.
            get { return ConvertType.StrToShort(FEA); }
        }

        /// <summary>
        /// 功能描述：交收手续费算法 
        /// </summary> 
        public short DeliveryFeeAlgr
        {
            get { return ConvertType.StrToShort(SFEA); }
        }

        /// <summary>
        /// 功能描述：交易买手续费
        /// </summary> 
        public double DeliveryBuyFee
        {
            // DeliveryBuyFee reads TMSET and DeliverySellFee reads STMSET, the fields the
            // declarations describe as trade buy and sell fees.
            get { return ConvertType.StrToDouble(TMSET); }
        }

        /// <summary>
        /// 功能描述：交易卖手续费 
        /// </summary> 
        public double DeliverySellFee
        {
            get { return ConvertType.StrToDouble(STMSET); }
        }

        /// <summary>
        /// 功能描述：品种分类ID
        /// </summary> 
        public string VarietyID
        {
            // VarietyID and CommodityUnit return BRDID and CONU as raw strings, so no conversion
            // happens and null stays null.
            get { return BRDID; }
        }

        /// <summary>
        /// 功能描述：品种单位
        /// </summary> 
        public string CommodityUnit
        {
            get { return CONU; }
        }
        #endregion

    }
}
