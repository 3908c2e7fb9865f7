/*
 * Holds the filter, sort and paging values for a conditional-order query. Each property reads and
 * writes one private upper-case field with no checks, and unset values keep the CLR defaults of
 * null or 0. Some properties are named differently from their fields: OrderType uses SE_F,
 * OrderStatus uses ORDER_S, RecordCount uses RECCNT and UpdateTime uses UT.
 */
using System;

namespace IssueService.VO
{
    /// <summary>
    /// 条件单查询条件VO
    /// </summary>
    public class ConditionOrderQueryConditionVO
    {
        #region 私有成员变量
        /// <summary>
        /// Because the constructor is empty, strings default to null and numbers to 0.
        /// </summary>
        private string CUSTOMER_ID;
        private Int16 BUY_SELL;
        private Int64 ORDER_NO;
        private string COMMODITY_ID;
        /// <summary>
        /// The session id is an Int64 here, while the services above send their session ids as
        /// strings.
        /// </summary>
        private Int64 SESSION_ID;
        private Int32 STARTNUM;
        private Int32 RECCNT;
        private string SORTFLD;
        private Int16 ISDESC;
        private Int64 UT;
        private Int16 SE_F;
        private string ORDER_S;
        private Int16 CONTYPE;
        private Int32 PAGENUM;
        #endregion

        #region 构造函数
        /// <summary>
        /// Nothing is initialised, so each filter that is not set stays at null or 0.
        /// </summary>
        public ConditionOrderQueryConditionVO()
        {
        }
        #endregion

        #region 属性成员

        /// <summary>
        /// 会员编号
        /// </summary>
        public string CustomerID
        {
            get
            {
                return CUSTOMER_ID;
            }
            set
            {
                CUSTOMER_ID = value;
            }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public Int16 BuySell
        {
            get
            {
                return BUY_SELL;
            }
            set
            {
                BUY_SELL = value;
            }
        }

        /// <summary>
        /// 开平方式
        /// </summary>
        public Int16 OrderType
        {
            get
            {
                // OrderType is stored in SE_F here, whereas ConditionOrderConditionVO stores its
                // OrderType in SETTLE_BASIS.
                return SE_F;
            }
            set
            {
                SE_F = value;
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public string OrderStatus
        {
            get
            {
                // The order status is kept as a string, not as a number.
                return ORDER_S;
            }
            set
            {
                ORDER_S = value;
            }
        }

        /// <summary>
        /// 单子类型
        /// </summary>
        public Int16 ConditionType
        {
            get
            {
                return CONTYPE;
            }
            set
            {
                CONTYPE = value;
            }
        }

        /// <summary>
        /// 委托编号
        /// </summary>
        public Int64 OrderNO
        {
            get
            {
                return ORDER_NO;
            }
            set
            {
                ORDER_NO = value;
            }
        }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COMMODITY_ID;
            }
            set
            {
                COMMODITY_ID = value;
            }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        public Int64 SessionID
        {
            get
            {
                return SESSION_ID;
            }
            set
            {
                SESSION_ID = value;
            }
        }

        /// <summary>
        /// 开始行
        /// </summary>
        public Int32 StartNum
        {
            get
            {
                // StartNum, RecordCount and CurPageNumber are stored separately, and nothing keeps
                // them consistent with each other.
                return STARTNUM;
            }
            set
            {
                STARTNUM = value;
            }
        }

        /// <summary>
        /// 行数
        /// </summary>
        public Int32 RecordCount
        {
            get
            {
                return RECCNT;
            }
            set
            {
                RECCNT = value;
            }
        }

        /// <summary>
        /// 排序字段编号
        /// </summary>
        public string SortField
        {
            get
            {
                // The sort field is a string and is not checked against any list of columns.
                return SORTFLD;
            }
            set
            {
                SORTFLD = value;
            }
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        public Int16 IsDesc
        {
            get
            {
                // IsDesc is an Int16 flag, not a bool, so values other than 0 and 1 are accepted.
                return ISDESC;
            }
            set
            {
                ISDESC = value;
            }
        }

        /// <summary>
        /// 更新时间整数表示
        /// </summary>
        public Int64 UpdateTime
        {
            get
            {
                // The update time is stored as an Int64 integer form, not as a DateTime.
                return UT;
            }
            set
            {
                UT = value;
            }
        }

        /// <summary>
        /// 当前页编号
        /// </summary>
        public Int32 CurPageNumber
        {
            get
            {
                return PAGENUM;
            }
            set
            {
                PAGENUM = value;
            }
        }
        #endregion
    }
}
