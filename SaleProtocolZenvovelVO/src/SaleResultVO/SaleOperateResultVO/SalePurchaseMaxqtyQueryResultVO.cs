/*
 * Extends the common result with MAQ, which starts as String.Empty and is returned as raw text by
 * MaxApplyQty without numeric parsing. ToString writes MAQ after RETCODE and MESSAGE, so an unset
 * MAQ yields <MAQ></MAQ>.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SalePurchaseMaxqtyQueryResultVO : ResultVO
    {
        //Attribute.
        private String MAQ = String.Empty;

        //Attribute_GET.
        public String MaxApplyQty
        {
            get { return MAQ; }
        }

        /// <summary>
        /// 转换[RETCODE]、[MESSAGE]、[MAQ]字段为Xml格式字符串。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            st.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            st.Append("<MAQ>" + MAQ + "</MAQ>");

            return st.ToString();
        }
    }
}
