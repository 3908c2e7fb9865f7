/*
 * Adds a total record count, held as raw text in TC, to the inherited return code and message.
 * TotalRecord converts it to a number on each read, and ToString prints the raw text.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO
{
    #region   续获品种信息
    public class CommodityQueryResultVO : ResultVO
    {
        /// <summary>
        /// Raw count text; it has no initializer, so it stays null until assigned.
        /// </summary>
        private string TC;


        /// <summary>
        /// 查询到数据的总记录数
        /// </summary>
        public long TotalRecord
        {
            get { return UtilCommon.ConvertType.StrToLong(TC); }
        }

        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strReturn.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            // The count tag comes last here, after RETCODE and MESSAGE; a null TC prints as
            // "<TC></TC>".
            strReturn.Append("<TC>" + TC + "</TC>");
            return strReturn.ToString();
        }
    }
    #endregion
}
