/*
 * Wraps the reply to set_primary_bankid around one SetPrimaryBankResultVO, exposed read-only. It
 * sets the same protocol name as SetPrimaryBankRequestVO and has no ToString override of its own.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    [XmlRoot("root")]
    public class SetPrimaryBankResponseVO : ResponseVO
    {
        #region 属性

        private SetPrimaryBankResultVO RESULT;
        /// <summary>
        /// 返回VO
        /// </summary>
        public SetPrimaryBankResultVO Result 
        { 
            get { return RESULT; }
        }

        #endregion
        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.set_primary_bankid.ToString();
        }
        #endregion
    }
}
