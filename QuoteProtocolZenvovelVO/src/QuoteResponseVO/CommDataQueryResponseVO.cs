/*
 * Decodes the binary commodity quote reply. SetFieldValue reads a row count, then that many
 * fixed-layout quote records from a Java-style input stream, into a new result list. ToString
 * renders the return code, the message and each record for logging. Fields are read by position,
 * so the read order must match the sender's layout exactly.
 */
using System;
using System.Collections.Generic;
using System.Text;

using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteProtocol.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using UtilCommon.IO;
using UtilCommon;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
	/// <summary>
	/// 商品行情查询应答类
	/// </summary>
	public class CommDataQueryResponseVO : BinaryResponseVO
	{
		/// <summary>
		/// 行情查询结果列表
		/// </summary>
		private CommDataQueryResultListVO RESULTLIST;
        
        /// <summary>
        /// 行情查询结果列表
        /// </summary>
        public CommDataQueryResultListVO ResultList
        {
            get
            {
                return this.RESULTLIST;
            }
        }
		
		protected override void SetFieldValue(InputStreamConvert inputReader)
		{
            // A fresh list is built on every call, so decoding twice replaces the earlier results
            // rather than appending to them.
            RESULTLIST = new CommDataQueryResultListVO();
            RESULTLIST.CommDataList = new List<CommDataCollectionVO>();
            // The count is a single byte, which is turned into text and parsed back to an int; a
            // zero count leaves an empty but non-null list.
            String test = inputReader.ReadJavaByte().ToString();
			int rowCount = ConvertType.StrToInt(test);
			if (rowCount != 0)
			{
				for (int i = 0; i < rowCount; i++)
				{
					CommDataCollectionVO commQueryRVO = new CommDataCollectionVO();
					// Each record is read as the commodity ID (UTF), then the high, low, current,
					// buy and sell prices (doubles), then the time (UTF); swapping any two reads
					// misaligns every later record.
					commQueryRVO.CommodityID = inputReader.ReadJavaUTF();
					commQueryRVO.HighPrice = inputReader.ReadJavaDouble();
					commQueryRVO.LowPrice = inputReader.ReadJavaDouble();
					commQueryRVO.CurPrice = inputReader.ReadJavaDouble();
					commQueryRVO.BuyPrice = inputReader.ReadJavaDouble();
					commQueryRVO.SellPrice = inputReader.ReadJavaDouble();
					commQueryRVO.Time = inputReader.ReadJavaUTF();
					this.RESULTLIST.CommDataList.Add(commQueryRVO);
				}
			}
		}
		
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("##########" + EBinaryName.c_d_q.ToString() + "##########" + "\r\n");
			stringBuilder.Append("<RetCode>" + this.RetCode + "</RetCode>");
			stringBuilder.Append("<RetMessage>" + this.RetMessage + "</RetMessage>");
			stringBuilder.Append("\r\n");
			if (this.RESULTLIST != null)
			{
			    if (this.RESULTLIST.CommDataList != null)
			    {
			        for (int i = 0; i < this.RESULTLIST.CommDataList.Count; i++)
			        {
			            stringBuilder.Append(this.RESULTLIST.CommDataList[i].ToString() + "\r\n");
			        }
			    }
				else 
				{
					stringBuilder.Append("RESULTLIST.CommDataList为null");
				}
			}
			else 
			{
				// Before SetFieldValue runs, RESULTLIST is null and this marker is printed instead
				// of the records.
				stringBuilder.Append("RESULTLIST为null");
			}
			return stringBuilder.ToString();
		}
	}
}
