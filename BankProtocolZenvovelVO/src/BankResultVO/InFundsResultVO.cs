/*
 * Result for an incoming funds operation holding an encrypted bank URL and an InfoResultListVO,
 * both read-only.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    public class InFundsResultVO : ResultVO
    {
        private string BANKURL;
        private InfoResultListVO INFOLIST;

        public InfoResultListVO InfoResultList
        {
            get
            {
                return INFOLIST;
            }
        }

        public string BankUrl
        {
            // The URL is stored encrypted and decrypted with DESCrypt on each read of BankUrl.
            get { return DESCrypt.Decrypt(BANKURL); }
        }

        /// <summary>
        /// 测试出参
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Neither BANKURL nor INFOLIST is printed; only RETCODE and MESSAGE are.
            StringBuilder buffer = new StringBuilder();
            buffer.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            buffer.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return buffer.ToString();
        }
    }
}
