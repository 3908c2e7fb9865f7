/*
 * Response for card_type_query pairing a CardTypeQueryResultVO with a list of card type entries.
 * ToString prints the result, a line break, then one line per entry, falling back to a marker text
 * wherever the result, the wrapper or its inner list is null.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class CardTypeQueryResponseVO : ResponseVO
    {
        private CardTypeQueryResultVO RESULT;
        /// <summary>
        /// List wrapper whose CardTypeInfoList holds the entries; ToString treats the wrapper and
        /// its inner list as separately nullable.
        /// </summary>
        private CardTypeQueryResultListVO RESULTLIST;

        public CardTypeQueryResultVO Result
        {
            get { return RESULT; }
        }

        public CardTypeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.card_type_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                buffer.Append(this.RESULT.ToString());
            }
            else
            {
                buffer.Append("RESULT为null");
            }
            buffer.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                // A present wrapper with a null list gives "RESULTLIST.CardTypeInfoList为null",
                // which tells it apart from a missing wrapper.
                if (this.RESULTLIST.CardTypeInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.CardTypeInfoList.Count; i++)
                    {
                        buffer.Append(this.RESULTLIST.CardTypeInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    buffer.Append("RESULTLIST.CardTypeInfoList为null");
                }
            }
            else
            {
                buffer.Append("RESULTLIST为null");
            }
            return buffer.ToString();
        }
    }
}
