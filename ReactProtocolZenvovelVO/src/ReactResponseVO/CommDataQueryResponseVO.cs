/*
 * Decodes a commodity price-data reply from a binary stream into a list of records. SetFieldValue
 * first reads a record count, then reads the nine values of each record in a fixed order and
 * appends the record to a newly created list. ToString prints the return code, the message and
 * every record, with marker text where a list is null.
 */
using System;
using System.Text;
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using UtilCommon;
using UtilCommon.IO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class CommDataQueryResponseVO : BinaryResponseVO
    {
        private CommDataQueryResultListVO RESULTLIST;

        public CommDataQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }

        protected override void SetFieldValue(InputStreamConvert inputReader)
        {
            // Each call replaces any earlier list, so decoding twice keeps only the last reply's
            // records.
            RESULTLIST = new CommDataQueryResultListVO();
            RESULTLIST.CommDataList = new List<CommDataCollectionVO>();
            // The count comes from ReadJavaByte and passes through its string form to an int; a
            // count of 3 means three records follow.
            String ss = inputReader.ReadJavaByte().ToString();
            int recNO = ConvertType.StrToInt(ss);
            // With a count of zero, or below zero, no record is read and the list stays empty
            // rather than null.
            if (recNO != 0)
            {
                for (int i = 0; i < recNO; i++)
                {
                    CommDataCollectionVO commDataCollectionVO = new CommDataCollectionVO();
                    // These reads must stay in this order: each one consumes the next value from
                    // the stream, so moving or dropping one shifts every later field.
                    commDataCollectionVO.CommodityID = inputReader.ReadJavaUTF();
                    commDataCollectionVO.HighPrice = inputReader.ReadJavaDouble();
                    commDataCollectionVO.LowPrice = inputReader.ReadJavaDouble();
                    commDataCollectionVO.CurPrice = inputReader.ReadJavaDouble();
                    commDataCollectionVO.BuyPrice = inputReader.ReadJavaDouble();
                    commDataCollectionVO.SellPrice = inputReader.ReadJavaDouble();
                    commDataCollectionVO.Time = inputReader.ReadJavaUTF();
                    commDataCollectionVO.BuyGuaPaiQty = inputReader.ReadJavaLong();
                    commDataCollectionVO.SellGuaPaiQty = inputReader.ReadJavaLong();

                    RESULTLIST.CommDataList.Add(commDataCollectionVO);
                }
            }
        }

        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            // The header uses the binary name c_d_q rather than a protocol name.
            sbTmp.Append("##########" + EBinaryName.c_d_q.ToString() + "##########\r\n");
            sbTmp.Append("<RetCode>" + this.RetCode + "</RetCode>");
            sbTmp.Append("<RetMessage>" + this.RetMessage + "</RetMessage>");
            sbTmp.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CommDataList != null)
                {
                    for (int i = 0; i < RESULTLIST.CommDataList.Count; i++)
                    {
                        sbTmp.Append(RESULTLIST.CommDataList[i].ToString() + "\r\n");
                    }
                }
                else
                    sbTmp.Append("RESULTLIST.CommDataList为null");
            }
            else
                sbTmp.Append("RESULTLIST为null");

            return sbTmp.ToString();
        }
    }
}
