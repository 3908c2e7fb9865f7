/*
 * Holds the otherfirm_query reply, made of one result object plus a list of member records, read
 * through getters only. ToString writes both for logging. The class and list names differ from the
 * protocol name the class binds to.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    /// <summary>
    /// 特殊会员查询响应
    /// </summary>
    public class EspecialMemberQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 特殊会员查询结果
        /// </summary>
		private EspecialMemberQueryResultVO RESULT;
        
        /// <summary>
        /// 特殊会员查询结果列表
        /// </summary>
		private EspecialMemberQueryResultListVO RESULTLIST;

        /// <summary>
        /// 特殊会员查询结果
        /// </summary>
        public EspecialMemberQueryResultVO Result
		{
			get
			{
                return this.RESULT;
			}
		}
        
        /// <summary>
        /// 特殊会员查询结果列表
        /// </summary>
        public EspecialMemberQueryResultListVO ResultList
        {
            get
            {
                return this.RESULTLIST;
            }
        }

        protected override void SetProtocolName()
        {
            // Binds this response to otherfirm_query, so the banner printed by ToString reads
            // "otherfirm_query" rather than the class name.
            protocolName = EProtocolName.otherfirm_query.ToString();
        }

        public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("##########" + protocolName + "##########" + "\r\n");
			// A null result prints a marker text, so dumping an unfilled response does not throw.
			if (this.RESULT != null)
			{
				stringBuilder.Append(this.RESULT.ToString());
			}
			else 
			{
				stringBuilder.Append("RESULT为null");
			}
			stringBuilder.Append("\r\n");
			if (this.RESULTLIST != null)
			{
			    // Records print one per line, and separate markers tell a null wrapper apart from
			    // a null inner list.
			    if (this.RESULTLIST.EspecialMemberQueryList != null)
			    {
			        for (int i = 0; i < this.RESULTLIST.EspecialMemberQueryList.Count; i++)
			        {
			            stringBuilder.Append(this.RESULTLIST.EspecialMemberQueryList[i].ToString() + "\r\n");
			        }
			    }
				else 
				{
					stringBuilder.Append("RESULTLIST.EspecialMemberQueryList为null");
				}
			}
			else 
			{
				stringBuilder.Append("RESULTLIST为null");
			}
			return stringBuilder.ToString();
		}
    }
}
