/*
 * Checks that the two reply formats the Quote protocol reads fill its real response classes. An
 * XML reply goes through XmlCodec.ReadResponse; a binary one goes through the class's own
 * ReadResponse over an InputStreamConvert. The XML test covers a nested list that one record has
 * and the other lacks. The binary test builds its bytes with OutputStreamConvert, so it shows that
 * reading follows the field order the writer used.
 */
using System.IO;
using CommunicateInterface.Zenvovel.Library;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using UtilCommon.IO;
using Xunit;

namespace Client.Tests.Quote
{
    /// <summary>
    /// The two wire formats read into the Quote protocol's real reply classes.
    /// </summary>
    public class QuoteCodecTests
    {
        [Fact]
        public void XmlReplyFillsResultRecordsAndTheNestedYanQiList()
        {
            // Two records: AU carries a YARS list with two YAS steps and AG carries none, so the
            // nested list is both filled and left out.
            string xml = "<REP name=\"commodity_query\"><RESULT><RETCODE>0</RETCODE><MESSAGE/></RESULT><RESULTLIST>"
                + "<REC><COI>AU</COI><CON>黄金</CON><YARS><YAS><SL>1</SL><SV>5</SV><YV>0.0002</YV></YAS><YAS><SL>6</SL><SV>0</SV><YV>0.0003</YV></YAS></YARS></REC>"
                + "<REC><COI>AG</COI><CON>白银</CON></REC></RESULTLIST></REP>";
            CommodityQueryResponseVO response = new CommodityQueryResponseVO();

            XmlCodec.ReadResponse(xml, response);

            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal(2, response.ResultList.CommodityList.Count);
            Assert.Equal("黄金", response.ResultList.CommodityList[0].CommodityName);
            Assert.Equal(2, response.ResultList.CommodityList[0].YanQiList.YanQiList.Count);
            Assert.Equal(6, response.ResultList.CommodityList[0].YanQiList.YanQiList[1].StepLow);
            Assert.Equal(0.0003, response.ResultList.CommodityList[0].YanQiList.YanQiList[1].YanValue);
            // A missing YARS element leaves the property null rather than an empty list.
            Assert.Null(response.ResultList.CommodityList[1].YanQiList);
        }

        [Fact]
        public void BinaryReplyReadsBackTheMemberRowsOutputStreamConvertWrote()
        {
            MemoryStream bytes = new MemoryStream();
            OutputStreamConvert writer = new OutputStreamConvert(bytes);
            // Written in the order the reply reads them: return code 0, an empty message, a
            // one-byte row count of 1, then the row.
            writer.WriteJavaLong(0);
            writer.WriteJavaUTF(string.Empty);
            writer.WriteJavaByte(1);
            writer.WriteJavaUTF("AU");
            // Eight prices follow the ID. By the assertions below, the third is CurPrice (380.6),
            // the sixth MemberSellPriceDotDiff (0.3) and the eighth SMemberSellPriceDotDiff (0.4).
            foreach (double value in new[] { 382.5, 378.2, 380.6, 380.0, 0.2, 0.3, 0.1, 0.4 })
            {
                writer.WriteJavaDouble(value);
            }
            writer.WriteJavaUTF("10:00:00");
            CommDataMemberQueryResponseVO response = new CommDataMemberQueryResponseVO();

            // The bytes are copied into a new stream so that reading starts at position 0.
            response.ReadResponse(new InputStreamConvert(new MemoryStream(bytes.ToArray())));

            Assert.Equal(0, response.RetCode);
            Assert.Single(response.ResultList.CommDataMemberList);
            Assert.Equal("AU", response.ResultList.CommDataMemberList[0].CommodityID);
            Assert.Equal(380.6, response.ResultList.CommDataMemberList[0].CurPrice);
            Assert.Equal(0.3, response.ResultList.CommDataMemberList[0].MemberSellPriceDotDiff);
            Assert.Equal(0.4, response.ResultList.CommDataMemberList[0].SMemberSellPriceDotDiff);
            Assert.Equal("10:00:00", response.ResultList.CommDataMemberList[0].Time);
        }
    }
}
