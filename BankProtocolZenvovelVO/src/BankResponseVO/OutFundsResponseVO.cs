/*
 * Wraps the reply to the out_funds protocol around one OutFundsResultVO, exposed read-only through
 * Result. ToString prints a protocol-name header and then the result text, which OutFundsResultVO
 * limits to RETCODE and MESSAGE. If RESULT is null, it writes a fixed note instead.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// Mod_InoutFunds模块出金响应VO
    /// </summary>
    [XmlRoot("root")]
    public class OutFundsResponseVO : ResponseVO
    {
        #region 属性

        /// <summary>
        /// RESULT has no setter and is not assigned here, so Result returns whatever the field
        /// holds, which is null by default.
        /// </summary>
        private OutFundsResultVO RESULT;
        /// <summary>
        /// 返回VO
        /// </summary>
        public OutFundsResultVO Result
        {
            get { return RESULT; }
        } 
        #endregion
        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.out_funds.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                str.Append(RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }

            return str.ToString();
        } 
        #endregion
    }
}
