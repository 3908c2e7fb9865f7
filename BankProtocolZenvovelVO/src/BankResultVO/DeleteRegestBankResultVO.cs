/*
 * Result of deleting a bank registration: the inherited return code and message, an info list, and
 * a bank URL held encrypted in BANKURL. BankUrl decrypts BANKURL with DESCrypt on every read, so
 * the plain URL is never stored in the object. ToString prints only RETCODE and MESSAGE.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using Crypt.Util;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 从银行删除返回VO
    /// </summary>
    [XmlRoot("root")]
    public class DeleteRegestBankResultVO : ResultVO
    {
        #region 属性
        private String BANKURL;
        private InfoResultListVO INFOLIST;
        #endregion

        #region 类方法
        /// <summary>
        /// 处理结果
        /// </summary>
        public InfoResultListVO InfoResultList
        {
            get { return INFOLIST; }
        }

        /// <summary>
        /// 银行URL
        /// </summary>
        public string BankUrl
        {
            get { return DESCrypt.Decrypt(BANKURL); }
        }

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
