using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultVO
{
    /// <summary>
    /// 预售申请查询 结果VO
    /// </summary>
    public class PresaleQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            strRev.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strRev.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return strRev.ToString();
        }
        #endregion
    }
}
