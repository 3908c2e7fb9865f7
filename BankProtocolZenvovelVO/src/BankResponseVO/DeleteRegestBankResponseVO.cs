/*
 * Wraps the reply to the delete_regest_bank protocol around one DeleteRegestBankResultVO, exposed
 * read-only through Result. ToString prints a protocol-name header followed by the result's own
 * text, or a fixed note when RESULT is null, so printing an empty reply does not throw.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// Mod_DeleteregestBank模块响应VO
    /// </summary>
    [XmlRoot("root")]
    public class DeleteRegestBankResponseVO : ResponseVO
    {
        #region 属性

        /// <summary>
        /// RESULT is assigned nowhere in this class; Result only reads it.
        /// </summary>
        private DeleteRegestBankResultVO RESULT;
        /// <summary>
        /// 返回VO
        /// </summary>
        public DeleteRegestBankResultVO Result
        {
            get { return RESULT; }
        } 
        #endregion
        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delete_regest_bank.ToString();
        }

        /// <summary>
        /// The result's text carries only RETCODE and MESSAGE, because
        /// DeleteRegestBankResultVO.ToString leaves out the bank URL and the info list.
        /// </summary>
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
