/*
 * Checks that XmlCodec carries request and reply objects to and from XML. A request is written,
 * parsed back into an envelope and filled into a fresh object. Replies are read from literal XML
 * into response objects. Each test builds its own objects and shares no state.
 */
using System.Xml.Linq;
using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.Library;
using Xunit;

namespace Client.Tests.Foundation
{
    public class CodecTests
    {
        [Fact]
        public void RequestRoundTripsItsPrivateTagsAndProtocolName()
        {
            BalanceQueryRequestVO request = new BalanceQueryRequestVO();
            request.UserID = "1001";
            request.BankID = "05";
            request.SessionID = 42;
            request.FundPassword = "123456";

            // The written text is parsed again so the envelope's element name, its protocol name
            // and its child elements can be checked.
            string xml = XmlCodec.WriteRequest(request);
            XElement envelope = XmlCodec.Parse(xml);
            Assert.Equal(XmlCodec.RequestElement, envelope.Name.LocalName);
            Assert.Equal("balance_query", XmlCodec.GetProtocolName(envelope));
            Assert.Equal("05", (string)envelope.Element("BI"));
            // No element named BP appears in the envelope, yet Fill below still gives back the
            // same FundPassword.
            Assert.Null(envelope.Element("BP"));

            BalanceQueryRequestVO back = new BalanceQueryRequestVO();
            // Fill goes the other way, from the parsed envelope into a new request, so the asserts
            // below compare the values after the round trip.
            XmlCodec.Fill(back, envelope);
            Assert.Equal("1001", back.UserID);
            Assert.Equal(42, back.SessionID);
            Assert.Equal(request.FundPassword, back.FundPassword);
        }

        [Fact]
        public void ReplyFillsResultAndOneRecordPerRec()
        {
            // TTLREC says 2 and there are two REC elements, and the list below holds one entry for
            // each REC in order: the second is index 1, with BKID 02.
            string xml = "<REP name=\"banks_info_query\"><RESULT><RETCODE>0</RETCODE><MESSAGE>ok</MESSAGE><TTLREC>2</TTLREC></RESULT>"
                + "<RESULTLIST><REC><BKID>01</BKID><BKN>A</BKN></REC><REC><BKID>02</BKID><BKN>B</BKN></REC></RESULTLIST></REP>";
            BanksInfoQueryResponseVO response = new BanksInfoQueryResponseVO();

            XmlCodec.ReadResponse(xml, response);

            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal("ok", response.Result.RetMessage);
            Assert.Equal(2, response.ResultList.BanksInfoList.Count);
            Assert.Equal("02", response.ResultList.BanksInfoList[1].BankID);

            BanksInfoQueryResponseVO none = new BanksInfoQueryResponseVO();
            // An empty RESULTLIST still gives an empty list, not a null one.
            XmlCodec.ReadResponse("<REP name=\"banks_info_query\"><RESULT><RETCODE>0</RETCODE></RESULT><RESULTLIST/></REP>", none);
            Assert.Empty(none.ResultList.BanksInfoList);
        }

        [Fact]
        public void MissingRetCodeReadsAsFailure()
        {
            BanksInfoQueryResponseVO response = new BanksInfoQueryResponseVO();
            // A RESULT element with no RETCODE must read as a negative code, so it cannot pass for
            // a success, which is 0.
            XmlCodec.ReadResponse("<REP name=\"banks_info_query\"><RESULT/></REP>", response);
            Assert.True(response.Result.RetCode < 0);
        }
    }
}
