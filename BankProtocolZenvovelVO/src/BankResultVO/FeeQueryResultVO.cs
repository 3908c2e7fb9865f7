/*
 * Exposes a fee parsed from the string FEE, and reports 0 for a value equal to -1.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    [XmlRoot("root")]
    public class FeeQueryResultVO : ResultVO
    {
        #region 属性
        private String FEE;
        #endregion

        #region 类方法
        /// <summary>
        /// 手续费
        /// </summary>
        public Double Fee
        {
            get
            {
                Double fee = ConvertType.StrToDouble(FEE);
                // This is a tolerance comparison: any value within 0.000001 of -1 becomes 0. So
                // "-1" gives 0 and "-0.9999995" gives 0, while "-1.5" stays -1.5.
                if (Math.Abs(fee-(-1.0))<0.000001)
                {
                    fee = 0;
                }
                return fee; 
            }
        }
        #endregion
    }
}
