/*
 * Holds a commodity's ID, name and pre-sale flag, storing the flag as text behind a numeric
 * property.
 */
using System;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 预存商品信息VO类
    /// </summary>
    public class PreSaleCommodityVO
    {
        private string COI; //CommodityID
        private string CON;	//CommodityName
        private string SI;  //IsPreSale

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
            set { CON = value; }
        }

        /// <summary>
        /// 是否预存商品
        /// </summary>
        public Int16 IsPreSale
        {
            // Each read parses the stored text: an unset value gives 0, and text that isn't a
            // 16-bit integer throws.
            get { return Convert.ToInt16(SI); }
            // Setting 1 stores "1", so the next read returns 1 again.
            set { SI = value.ToString(); }
        }
    }
}
