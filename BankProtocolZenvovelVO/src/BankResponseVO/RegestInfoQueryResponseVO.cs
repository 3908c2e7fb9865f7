/*
 * Wraps the reply to the regest_info_query protocol: a RegestInfoQueryResultVO with registration
 * details and a list holder of registration records, both read-only. ToString writes the header,
 * then the result text or a null note, then a line break, then each entry of RegestInfoList on its
 * own line. A null list holder and a null inner list each produce their own note, so the text
 * shows which level was missing.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultVO;
using BankProtocol.Zenvovel.VO.BankResultListVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// Mod_BankQuery模块响应VO(RegestInfoQuery协议)
    /// </summary>
    [XmlRoot("root")]
    public class RegestInfoQueryResponseVO : ResponseVO
    {
        #region 属性

        private RegestInfoQueryResultVO RESULT;
        /// <summary>
        /// Both fields default to null, and nothing in this class assigns them.
        /// </summary>
        private RegestInfoQueryResultListVO RESULTLIST; 
        /// <summary>
        /// 返回VO
        /// </summary>
        public RegestInfoQueryResultVO Result 
        { 
            get { return RESULT; }
        }
        /// <summary>
        /// 返回VO
        /// </summary>
        public RegestInfoQueryResultListVO ResultList 
        { 
            get { return RESULTLIST; }
        } 
        #endregion
        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.regest_info_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                // The result's own text leaves out the decrypted card ID, so ID numbers do not
                // appear in this dump.
                str.Append(RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }
            str.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.RegestInfoList!=null)
                {
                    for (int i=0;i<RESULTLIST.RegestInfoList.Count;i++)
                    {
                        str.Append(RESULTLIST.RegestInfoList[i].ToString()+"\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.RegestInfoList为null");
                }
            }
            else
            {
                str.Append("RESULTLIST为null");
            }

            return str.ToString();
        } 
        #endregion
    }
}
