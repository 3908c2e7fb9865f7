/*
 * Holds one record of a transfer between two fund pools. It carries the record number, the source
 * and target pool IDs and owners, the amount, the status, the time, the operator and the operator
 * type. All ten fields are strings returned unchanged by read-only getters, with no parsing, so
 * the amount and status come back as text. ToString writes all ten as tags in declaration order.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 调拨记录信息
    /// </summary>
    public class TransferFundsRecordInfoVO
    {
        /// <summary>
        /// 记录流水号
        /// </summary>
        private string ION;
        /// <summary>
        /// 转出方资金池识别码
        /// </summary>
        private string FFI;
        /// <summary>
        /// 转出方资金池所属人
        /// </summary>
        private string OB;
        /// <summary>
        /// 转入方资金池识别码
        /// </summary>
        private string TFI;
        /// <summary>
        /// 转入方资金池所属人
        /// </summary>
        private string IB;
        /// <summary>
        /// 调拨金额
        /// </summary>
        private string TM;
        /// <summary>
        /// 0：取得成功
        /// 1：取得失败
        /// </summary>
        private string ST;
        /// <summary>
        /// 调拨时间
        /// </summary>
        private string TT;
        /// <summary>
        /// 操作人
        /// </summary>
        private string OP;
        /// <summary>
        /// 操作人类型
        /// 0：个人
        /// 1：机构
        /// </summary>
        private string OT;

        /// <summary>
        /// 记录流水号
        /// </summary>
        public string RecordFlowNumber
        {
            get
            {
                // ION is returned as text; it is not parsed to a number.
                return ION;
            }
        }

        /// <summary>
        /// 转出方资金池识别码
        /// </summary>
        public string FundspoolNumber
        {
            get
            {
                // FFI identifies the source pool and TFI the target pool; both stay strings here.
                return FFI;
            }
        }

        /// <summary>
        /// 转出方资金池所属人
        /// </summary>
        public string OutBelongMan
        {
            get
            {
                return OB;
            }
        }

        /// <summary>
        /// 转入资金池识别码
        /// </summary>
        public string InFundspoolNumber
        {
            get
            {
                return TFI;
            }
        }

        /// <summary>
        /// 转入方资金池所属人
        /// </summary>
        public string InBelongMan
        {
            get
            {
                return IB;
            }
        }

        /// <summary>
        /// 调拨金额
        /// </summary>
        public string TransferMoney
        {
            get
            {
                // TM is handed back as the stored string; unlike FundsAllotRequestVO.TransferMoney
                // it is not converted to double, so any numeric use needs its own conversion.
                return TM;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            get
            {
                // Returns the raw status code; per the field's doc comment "0" means success and
                // "1" failure, and the value is not checked here.
                return ST;
            }
        }

        /// <summary>
        /// 调拨时间
        /// </summary>
        public string TransferTime
        {
            get
            {
                // TT is returned as stored, with no date parsing.
                return TT;
            }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string OperationMan
        {
            get
            {
                return OP;
            }
        }

        /// <summary>
        /// 操作人类型
        /// </summary>
        public string OperationManType
        {
            get
            {
                // OT comes back as text, "0" for a person or "1" for an institution per the field
                // comment, and is not checked.
                return OT;
            }
        }

        /// <summary>
        /// A null field writes as an empty tag pair, for example &lt;ST&gt;&lt;/ST&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ION>" + ION + "</ION>");
            sb.Append("<FFI>" + FFI + "</FFI>");
            sb.Append("<OB>" + OB + "</OB>");
            sb.Append("<TFI>" + TFI + "</TFI>");
            sb.Append("<IB>" + IB + "</IB>");
            sb.Append("<TM>" + TM + "</TM>");
            sb.Append("<ST>" + ST + "</ST>");
            sb.Append("<TT>" + TT + "</TT>");
            sb.Append("<OP>" + OP + "</OP>");
            sb.Append("<OT>" + OT + "</OT>");
            return sb.ToString();
        }
    }
}
