/*
 * Holds one key/value pair serialized under the XML type name INFO. Both values come from the
 * private fields K and V, which nothing in this class assigns, and both are exposed read-only.
 */
using System;
using Crypt.Util;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 结果列表
    /// </summary>
    [XmlType("INFO")]
    public class InfoVO
    {
        #region 属性
        private String K;
        private String V;
        #endregion

        #region 类方法

        /// <summary>
        /// 结果名称
        /// </summary>
        public String Key
        {
            get
            {
                return K;
            }
        }

        public String Value
        {
            get
            {
                return V;
            }
        }

        #endregion
    }
}
