/*
 * Defines three data holders for delivery orders: OrderDeliveryConditionVO for an order's inputs,
 * and DeliveryPropertyListVO wrapping a list of DeliveryPropertyVO entries that each describe one
 * delivery property. Numeric values are kept as strings, converted through ConvertType on every
 * get and with ToString on every set. The typed properties are therefore views over text fields.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainService.VO.TimebargainDeliveryVO
{
    /// <summary>
    ///交收委托，保存交收委托条件数据。
    /// </summary>
    public class OrderDeliveryConditionVO
    {
        /// <summary>
        ///买卖标志。
        /// </summary>
        private string buySell = string.Empty;

        /// <summary>
        ///对冲仓数量。
        /// </summary>
        private string didingQty = "0";
        /// <summary>
        ///是否匹配仓(0:否 1:是)。
        /// </summary>
        private string isMatch;
        /// <summary>
        ///交收属性。
        /// </summary>
        private string DPL;

        /// <summary>
        ///商品代码。
        /// </summary>
        private string commodityID = string.Empty;

        /// <summary>
        ///委托数量。
        /// </summary>
        private string applyQuantity = "0";

        /// <summary>
        ///交收价差额。
        /// </summary>
        private string premValue = "0";

        /// <summary>
        ///交收期限。
        /// </summary>
        private string timeConsuming = string.Empty;


        /// <summary>
        ///构造函数
        /// </summary>
        public OrderDeliveryConditionVO()
        {
        }

        /// <summary>
        ///买卖标志。
        /// </summary>
        public short BuySell
        {
            // buySell starts as an empty string, so a read before any set passes "" to StrToShort.
            // Setting 2 stores "2".
            get
            {
                return ConvertType.StrToShort(buySell);
            }
            set
            {
                this.buySell = value.ToString();
            }
        }

        /// <summary>
        ///对冲仓数量。
        /// </summary>
        public long DidingQty
        {
            // didingQty defaults to "0"; setting 30 stores "30", and the getter parses it with
            // StrToLong.
            get
            {
                return ConvertType.StrToLong(didingQty);
            }
            set
            {
                this.didingQty = value.ToString();
            }
        }

        /// <summary>
        ///商品代码。
        /// </summary>
        public string CommodityID
        {
            get
            {
                return commodityID;
            }
            set
            {
                this.commodityID = value;
            }
        }

        /// <summary>
        ///委托数量。
        /// </summary>
        public long ApplyQuantity
        {
            // applyQuantity starts at "0" like didingQty, and each get parses the text again
            // rather than caching it.
            get
            {
                return ConvertType.StrToLong(applyQuantity);
            }
            set
            {
                this.applyQuantity = value.ToString();
            }
        }

        /// <summary>
        ///交收价差额。
        /// </summary>
        public double PremValue
        {
            get
            {
                // premValue defaults to "0" and is parsed with StrToDouble on each read.
                return ConvertType.StrToDouble(premValue);
            }
            set
            {
                // double.ToString() formats with the current thread culture, so the text stored
                // for 1.5 depends on that culture, for example "1.5" or "1,5". The getter then
                // parses that same text.
                this.premValue = value.ToString();
            }
        }

        /// <summary>
        ///是否匹配(0:否 1:是)。
        /// </summary>
        public short IsMatch
        {
            get
            {
                // Unlike the other numeric fields, isMatch has no initializer, so until it is set
                // this getter passes null to StrToShort.
                return ConvertType.StrToShort(isMatch);
            }
            set
            {
                this.isMatch = value.ToString();
            }
        }

        /// <summary>
        ///交收期限。
        /// </summary>
        public string TimeConsuming
        {
            get
            {
                return timeConsuming;
            }
            set
            {
                this.timeConsuming = value;
            }
        }
        /// <summary>
        ///交收属性。
        /// </summary>
        public string DeliveryProperty
        {
            get
            {
                // DPL is returned as stored, with no conversion and no default.
                return this.DPL;
            }
            set
            {
                this.DPL = value;
            }
        }
    }
    /// <summary>
    /// 交收属性列表
    /// </summary>
    public class DeliveryPropertyListVO
    {
        /// <summary>
        /// The list stays null until assigned; the property returns and stores the same list
        /// reference.
        /// </summary>
        private List<DeliveryPropertyVO> DP;
        /// <summary>
        /// 交收属性
        /// </summary>
        public List<DeliveryPropertyVO> DeliveryPropertyVOList
        {
            get
            {
                return DP;
            }
            set
            {
                DP = value;
            }
        }
    }
    /// <summary>
    /// 交收属性
    /// </summary>
    public class DeliveryPropertyVO
    {
        /// <summary>
        /// All six property fields are plain strings that start null, and only IR is exposed with a
        /// numeric type.
        /// </summary>
        private string PI;          //属性编号
        private string PN;          //属性名称
        private string PV;          //属性值
        private string VDN;         //属性值显示的名称
        private string PTI;         //属性分类
        private string IR;          //是否必输(0:非必输交收属性 1:必需输入交收属性)

        /// <summary>
        /// 属性编号
        /// </summary>
        public string PropertyID
        {
            get
            {
                return PI;
            }
            set
            {
                PI = value;
            }
        }
        /// <summary>
        /// 属性名称
        /// </summary>
        public string PropertyName
        {
            get
            {
                return PN;
            }
            set
            {
                PN = value;
            }
        }
        /// <summary>
        /// 属性值
        /// </summary>
        public string PropertyValue
        {
            get
            {
                return PV;
            }
            set
            {
                PV = value;
            }
        }
        /// <summary>
        /// 属性值显示的名称
        /// </summary>
        public string ValueKeyName
        {
            get
            {
                return VDN;
            }
            set
            {
                VDN = value;
            }
        }
        /// <summary>
        /// 属性分类
        /// </summary>
        public string ClassifyPropertyID
        {
            get
            {
                return PTI;
            }
            set
            {
                PTI = value;
            }
        }
        /// <summary>
        /// 是否必输
        /// </summary>
        public short IsMustRead
        {
            get
            {
                // IR is parsed with StrToShort on each read, and setting 1 stores "1". The field
                // comment gives 0 as optional and 1 as required.
                return ConvertType.StrToShort(IR);
            }
            set
            {
                IR = value.ToString();
            }
        }
    }
}
