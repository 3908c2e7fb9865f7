/*
 * Decodes the binary reply to a commodity data member query into a list of per-commodity price
 * rows. SetFieldValue reads from an InputStreamConvert: it first builds a new result list, then
 * reads a row count, then reads one fixed-layout record per row and appends it to
 * CommDataMemberList. ResultList exposes that list. ToString prints the return code, the message
 * and each row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using UtilCommon.IO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class CommDataMemberQueryResponseVO : BinaryResponseVO
    {
        /// <summary>
        /// Stays null until SetFieldValue runs; ToString prints a placeholder text for that case.
        /// </summary>
        private CommDataMemberQueryResultListVO RESULTLIST = null;

        public CommDataMemberQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetFieldValue(InputStreamConvert inputReader)
        {
            // The list is created before any read, so a zero-row reply still leaves ResultList
            // holding an empty, non-null CommDataMemberList.
            RESULTLIST = new CommDataMemberQueryResultListVO();
            RESULTLIST.CommDataMemberList = new List<CommDataMemberCollectionVO>();
            // The row count comes from a single byte read, which is turned into text and parsed
            // back with ConvertType.StrToInt, so a reply can carry at most as many rows as that
            // byte can express.
            String rowCount = inputReader.ReadJavaByte().ToString();
            int count = ConvertType.StrToInt(rowCount);
            if (count != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    CommDataMemberCollectionVO memberVO = new CommDataMemberCollectionVO();
                    // Each record is read strictly in stream order: one UTF string, then eight
                    // doubles (high, low, current, base, then four buy/sell point differences),
                    // then a UTF time string. Changing the order or count of these reads would
                    // shift every later read.
                    memberVO.CommodityID = inputReader.ReadJavaUTF();
                    memberVO.HighPrice = inputReader.ReadJavaDouble();
                    memberVO.LowPrice = inputReader.ReadJavaDouble();
                    memberVO.CurPrice = inputReader.ReadJavaDouble();
                    memberVO.BasePrice = inputReader.ReadJavaDouble();
                    memberVO.MemberBuyPriceDotDiff = inputReader.ReadJavaDouble();
                    memberVO.MemberSellPriceDotDiff = inputReader.ReadJavaDouble();
                    memberVO.SMemberBuyPriceDotDiff = inputReader.ReadJavaDouble();
                    memberVO.SMemberSellPriceDotDiff = inputReader.ReadJavaDouble();
                    memberVO.Time = inputReader.ReadJavaUTF();
                    RESULTLIST.CommDataMemberList.Add(memberVO);
                }
            }
        }

        public override String ToString()
        {
            StringBuilder strVar = new StringBuilder();
            // The header uses the c_d_q_m binary name rather than a protocolName field, followed
            // by the inherited RetCode and RetMessage.
            strVar.Append("##########" + EBinaryName.c_d_q_m.ToString() + "##########\r\n");
            strVar.Append("<RetCode>" + RetCode + "</RetCode>");
            strVar.Append("<RetMessage>" + RetMessage + "</RetMessage>");
            strVar.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CommDataMemberList != null)
                {
                    for (int i = 0; i < RESULTLIST.CommDataMemberList.Count; i++)
                    {
                        strVar.Append(RESULTLIST.CommDataMemberList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    strVar.Append("RESULTLIST.CommDataMemberList为null");
                }
            }
            else
            {
                strVar.Append("RESULTLIST为null");
            }

            return strVar.ToString();
        }
    }
}
