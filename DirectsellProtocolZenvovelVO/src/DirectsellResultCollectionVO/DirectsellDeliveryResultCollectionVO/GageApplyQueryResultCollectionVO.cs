using System;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// Read-only view of a pledge application reply; this class has no ToString override, so
    /// logging it gives the default type name.
    /// </summary>
    public class GageApplyQueryResultCollectionVO
    {
        /// <summary>
        /// 申请ID
        /// </summary>
        public long ApplicationID
        {
            // The ID is stored as text and parsed to long on each read; an empty field goes to
            // StrToLong as is.
            get { return ConvertType.StrToLong(AID); }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public long ApplicationQty
        {
            get { return ConvertType.StrToLong(AQ); }
        }

        /// <summary>
        /// 抵押等级
        /// </summary>
        public string MarginLevel
        {
            get { return MR; }
        }

        /// <summary>
        /// 申请类型
        /// </summary>
        public short Type
        {
            // Type is parsed from TP each time; all backing fields start as empty strings, never
            // null.
            get { return ConvertType.StrToShort(TP); }
        }

        /// <summary>
        /// 申请时间
        /// </summary>
        public string ApplicationTime
        {
            get { return ADT; }
        }

        #region 私有属性 用于被发送文本使用
        /// <summary>
        /// 申请ID
        /// </summary>
        private string AID = string.Empty;

        /// <summary>
        /// 商品编码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CON = string.Empty;

        /// <summary>
        /// 申请数量
        /// </summary>
        private string AQ = string.Empty;

        /// <summary>
        /// 抵押等级 
        /// </summary>
        private string MR = string.Empty;

        /// <summary>
        /// 申请类型
        /// </summary>
        private string TP = string.Empty;

        /// <summary>
        /// 申请时间
        /// </summary>
        private string ADT = string.Empty;

        #endregion
    }
}
