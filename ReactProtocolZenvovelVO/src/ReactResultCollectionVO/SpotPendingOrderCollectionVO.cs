/*
 * Keeps one pending spot order as six raw strings with no getters. ToString, which writes each
 * field as a tagged element in declaration order, is the only member that exposes the values.
 */
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// 现货即期挂单：一条可摘牌的挂单，字段与现货即期交收申请（SpotDeliveryApplyRequestVO）的摘牌条件对应。
    /// 代码中只整体缓存这些挂单，不读取单个字段。
    /// </summary>
    public class SpotPendingOrderCollectionVO
    {
        private string COI;//商品代码
        private string BS;//买卖方向
        /// <summary>
        /// Here BIS is a plain string, unlike the BISlistVO field of the same name in
        /// DeliveryApplyCollectionVO.
        /// </summary>
        private string BIS;//仓单号
        private string DQ;//挂牌数量
        private string DP;//挂牌价格
        private string BI;//挂牌会员

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<BS>" + BS + "</BS>");
            stb.Append("<BIS>" + BIS + "</BIS>");
            stb.Append("<DQ>" + DQ + "</DQ>");
            stb.Append("<DP>" + DP + "</DP>");
            stb.Append("<BI>" + BI + "</BI>");
            return stb.ToString();
        }
    }
}
