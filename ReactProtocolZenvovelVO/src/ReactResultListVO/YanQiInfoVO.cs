/*
 * Keeps one step of a delay fee rate ladder as the raw strings SL, SV, YV and DFA, and turns each
 * into a number only when its property is read. ToString writes the raw strings back out as tags
 * in field order.
 */
#region

using System;
using System.Text;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 延期交收费率阶梯（CommodityCollectionVO.YARS 中的一项）
    /// </summary>
    public class YanQiInfoVO
    {
        private string SL;//延期计算周期（起始天数）
        private string SV;//延期计算加权天数（截止天数）
        private string YV;//延期费率
        private string DFA;//延期费算法

        /// <summary>
        /// Writes the raw strings, not the converted numbers: for example SL "1" with a null YV
        /// gives &lt;SL&gt;1&lt;/SL&gt; and &lt;YV&gt;&lt;/YV&gt;, since a null string concatenates
        /// as empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<SL>" + SL + "</SL>");
            stb.Append("<SV>" + SV + "</SV>");
            stb.Append("<YV>" + YV + "</YV>");
            stb.Append("<DFA>" + DFA + "</DFA>");
            return stb.ToString();
        }

        /// <summary>
        /// 延期计算周期（起始天数）
        /// </summary>
        public long StepLow
        {
            // Conversion runs on every read and nothing is cached, so the four properties always
            // reflect the current field text.
            get { return ConvertType.StrToLong(SL); }
        }

        /// <summary>
        /// 延期计算加权天数（截止天数）
        /// </summary>
        public long StepValue
        {
            get { return ConvertType.StrToLong(SV); }
        }

        /// <summary>
        /// 延期费率
        /// </summary>
        public double YanValue
        {
            get { return ConvertType.StrToDouble(YV); }
        }

        /// <summary>
        /// 延期费算法
        /// </summary>
        public short DelayFeeAlgr
        {
            get { return ConvertType.StrToShort(DFA); }
        }
    }
}
