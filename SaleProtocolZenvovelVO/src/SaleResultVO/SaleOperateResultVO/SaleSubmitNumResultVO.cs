/*
 * Result object for a submit reply carrying one extra text value, L, which DisableNo reads and
 * writes. ToString appends L after the inherited RETCODE and MESSAGE as a third XML-style element.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleSubmitNumResultVO : ResultVO
    {
        //Attribute.
        private String L = String.Empty;

        //Attribute_GET.
        public String DisableNo
        {
            get { return L; }
            // If null is assigned here, ToString renders an empty <L></L> element, because string
            // concatenation treats null as empty.
            set { L = value; }
        }

        /// <summary>
        /// 转换[RETCODE]、[MESSAGE]、[L]字段为Xml格式字符串。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            st.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            st.Append("<L>" + L + "</L>");

            return st.ToString();
        }
    }
}
