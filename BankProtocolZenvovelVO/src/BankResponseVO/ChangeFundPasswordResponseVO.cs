/*
 * Wraps the reply to the change_funds_password protocol around one ChangeFundPasswordResultVO. The
 * result is read-only from outside. ToString renders it after a protocol-name header, or writes a
 * fixed null note when it is absent.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    [XmlRoot("root")]
    public class ChangeFundPasswordResponseVO : ResponseVO
    {
        #region 属性

        /// <summary>
        /// Nothing in this class assigns RESULT, and the Result property has no setter.
        /// </summary>
        private ChangeFundPasswordResultVO RESULT;
        /// <summary>
        /// 返回VO
        /// </summary>
        public ChangeFundPasswordResultVO Result 
        { 
            get { return RESULT; }
        }

        #endregion
        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.change_funds_password.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            // The null check keeps ToString usable on a reply that carries no result.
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
