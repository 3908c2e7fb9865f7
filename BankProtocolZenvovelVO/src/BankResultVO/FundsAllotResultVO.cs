/*
 * Result of a funds allot call holding only the inherited RETCODE and MESSAGE. ToString writes
 * those two as tag text, and a null MESSAGE shows as an empty tag.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using Crypt.Util;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 银行出金返回VO
    /// </summary>
    [XmlRoot("root")]
    public class FundsAllotResultVO : ResultVO
    {
        #region 类方法
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return str.ToString();
        }
        #endregion
    }
}
