using UtilCommon;

namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// 应答结果的基类（RESULT 节点）
    /// </summary>
    public abstract class ResultVO
    {
        /// <summary>
        /// 返回码，小于0表示失败
        /// </summary>
        protected string RETCODE;

        /// <summary>
        /// 返回信息
        /// </summary>
        protected string MESSAGE;

        /// <summary>
        /// 返回码，没有返回码时为-1
        /// </summary>
        public long RetCode
        {
            get { return ConvertType.StrToLong(RETCODE); }
            set { RETCODE = value.ToString(); }
        }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string RetMessage
        {
            get { return MESSAGE; }
            set { MESSAGE = value; }
        }
    }
}
