/*
 * Shared constants: the retry count and delay in milliseconds that HoldDetailQueryService uses
 * when polling hold details, plus configuration and buffer file names and two count limits.
 */
using System;

namespace ReactService
{
    public class Constans
    {
        public const int MuchQueryCount = 4;                                // 持仓明细查询次数,查到数据，或查询出错跳出
        public const int DelayTime = 1000;                                  // 持仓明细查询时每次查询间隔时间.1秒

        public const String ErrorCONFIGPATH = "ReactModule/Config/";        //系统公用配置文件路径

        public const String ReactCONFIGNAME = "React.xml";                  //系统公用的配置文件

        /// <summary>
        /// Same file name as ReactCONFIGNAME.
        /// </summary>
        public const String DeliveryCONFIGNAME = "React.xml";

        public const string TRADEBUFFER = "trade.buf";

        public const string ORDERBUFFER = "reactOrder.buf";

        public const string ORDERTIMEBUFFER = "reactOrdertime.buf";

        public const int MAX_TRADECOUNT = 500;

        public const int MAX_ORDERCOUNT = 500;
    }
}
