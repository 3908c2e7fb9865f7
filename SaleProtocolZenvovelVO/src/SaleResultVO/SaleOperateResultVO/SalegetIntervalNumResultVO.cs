/*
 * Result object for an interval reply holding two text values, MN and C. Both start empty and are
 * exposed read-only, without parsing, through MaxNumber and Count. ToString appends them after the
 * inherited RETCODE and MESSAGE; for example, MN "500" and C "20" end the text with
 * <MN>500</MN><C>20</C>.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 获取区间上限结果
    /// </summary>
    public class SalegetIntervalNumResultVO:ResultVO
    {
        #region 标识叶节点
        private string MN = String.Empty;
        private string C= String.Empty;
        #endregion

        #region Get方法
        /// <summary>
        /// 发行最大号
        /// </summary>
        public string MaxNumber
        {
            get { return MN; }
        }
        /// <summary>
        /// 前台选择发行数量
        /// </summary>
        public string Count
        {
            get { return C; }
        }
        #endregion

        public override string ToString()
        {
            // 响应结果文本
            StringBuilder s = new StringBuilder();

            s.Append(@"<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append(@"<MESSAGE>" + MESSAGE + "</MESSAGE>");
            s.Append(@"<MN>" + MN + "</MN>");
            s.Append(@"<C>" + C + "</C>");

            return s.ToString();
        }
    }
}
