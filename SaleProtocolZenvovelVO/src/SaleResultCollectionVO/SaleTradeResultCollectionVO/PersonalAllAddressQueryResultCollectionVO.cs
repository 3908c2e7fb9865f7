/*
 * Holds an area record of ID, name and parent ID as empty-initialised text that read-only
 * properties return unchanged; ToString writes all three as tag pairs.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class PersonalAllAddressQueryResultCollectionVO
    {
        private string AI = string.Empty;
        private string AN = string.Empty;
        private string AP = string.Empty;

        /// <summary>
        /// 地区ID
        /// </summary>
        public string AreaID
        {
            get { return AI; }
        }

        /// <summary>
        /// 地区名称
        /// </summary>
        public string AreaName
        {
            get { return AN; }
        }

        /// <summary>
        /// Returns the parent area ID as stored text; the class does not look up the area record it
        /// refers to.
        /// </summary>
        public string AreaParentID
        {
            get { return AP; }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<AN>" + AN + "</AN>");
            sb.Append("<AP>" + AP + "</AP>");
            return sb.ToString();
        }
    }
}
