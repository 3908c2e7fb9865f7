/*
 * Carries a return code and message. RetCode converts between long and the stored text, so 0 is
 * stored as "0" and reads back as 0, the success value.
 */
using UtilCommon;
namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    public class CommDataQueryResultVO
    {
        private string RETCODE;//返回码(0:代表成功，其他值请查看错误码)
        private string MESSAGE;//描述（一般出错时为出错原因）

        public long RetCode
        {
            get { return ConvertType.StrToLong(RETCODE); }
            set { RETCODE = value.ToString(); }
        }

        public string RetMessage
        {
            get { return MESSAGE; }
            set { MESSAGE = value; }
        }
    }
}
