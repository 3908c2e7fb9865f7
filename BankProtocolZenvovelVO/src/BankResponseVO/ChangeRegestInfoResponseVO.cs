/*
 * Reply to the change_regest_info request: ChangeRegestInfoRequestVO.GetResponseVO creates this
 * object, and it exposes a single read-only ChangeRegestInfoResultVO. Its ToString prints that
 * result after the header, or a null marker.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class ChangeRegestInfoResponseVO : ResponseVO
    {
        private ChangeRegestInfoResultVO RESULT;

        public ChangeRegestInfoResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.change_regest_info.ToString();
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            // The result is printed through its own ToString, so which fields appear depends on
            // ChangeRegestInfoResultVO.
            if (this.RESULT != null)
            {
                buffer.Append(this.RESULT.ToString());
            }
            else
            {
                buffer.Append("RESULT为null");
            }
            return buffer.ToString();
        }
    }
}
