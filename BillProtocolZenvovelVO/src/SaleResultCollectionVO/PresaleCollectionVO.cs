/*
 * One row of a presale query reply: four text fields read through getters, one of them turned into
 * a 16-bit number, plus a ToString that writes three of the fields as tags.
 */
using System;
using System.Text;

namespace BillProtocol.Zenvovel.VO.SaleResultCollectionVO
{
    /// <summary>
    /// 预售申请查询 Collection-VO
    /// </summary>
    public class PresaleCollectionVO
    {
        #region  属性

        /// <summary>
        /// Unlike the other row classes, these fields have no initializer and start as null. String
        /// concatenation in ToString prints null as empty.
        /// </summary>
        private string COI;
        private string CON;
        private string ST;
        private string STU;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get
            {
                return CON;
            }
        }

        /// <summary>
        /// 是否预售
        /// </summary>
        public Int16 IsPreSale
        {
            get
            {
                // Convert.ToInt16 returns 0 for a null ST and 1 for "1". It throws FormatException
                // for "" or "yes", and OverflowException for "40000".
                return Convert.ToInt16(ST);
            }
        }
        /// <summary>
        /// 商品状态
        /// </summary>
        public string CommodityStatus
        {
            get
            {
                return STU;
            }
        }

        #endregion 属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();

            // Writes COI, CON and ST in that order, back to back with no separator.
            strRev.Append("<I>" + COI + "</I>");
            strRev.Append("<SYI>" + CON + "</SYI>");
            strRev.Append("<ST>" + ST + "</ST>");
            return strRev.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}
