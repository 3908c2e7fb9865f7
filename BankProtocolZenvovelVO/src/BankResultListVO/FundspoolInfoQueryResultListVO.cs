/*
 * Holds a list of FundspoolInfoVO records in the private field REC, exposed read-only as
 * FundspoolInfoList. The list stays null unless REC is filled, because nothing in this class
 * assigns it.
 */
using System.Collections.Generic;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    /// <summary>
    /// 资金池查询返回VO
    /// </summary>
    public class FundspoolInfoQueryResultListVO
    {
        #region 属性
        private List<FundspoolInfoVO> REC;
        #endregion

        #region 类方法
        /// <summary>
        /// 资金池集合
        /// </summary>
        public List<FundspoolInfoVO> FundspoolInfoList
        {
            get { return REC; }
        } 
        #endregion
    }
}
