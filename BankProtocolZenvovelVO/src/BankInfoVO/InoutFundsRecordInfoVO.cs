/*
 * Holds one in/out funds record as fifteen string fields, each behind a read-only property. Only
 * RecordFlowNumber converts its field, turning IID into a long through ConvertType.StrToLong;
 * every other property returns its field unchanged. No code in this class assigns the fields.
 * ToString emits thirteen of them as tagged elements in field order and leaves out OP and OT.
 */
using System.Text;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 进出账记录VO对象
    /// </summary>
    public class InoutFundsRecordInfoVO
    {
        /// <summary>
        /// IID is kept as text and is parsed only when RecordFlowNumber is read. Any conversion
        /// problem therefore shows up at that read, not when the field is filled.
        /// </summary>
        private string IID;
        private string AID;
        private string TBI;
        private string IOTY;
        /// <summary>
        /// IOM and FEE, like every field here except IID, are handed out as raw strings with no
        /// number format applied. Callers that need arithmetic must parse them themselves.
        /// </summary>
        private string IOM;
        private string FEE;
        private string ST;
        private string FPID;
        private string FB;
        private string TR;
        private string FBT;
        private string IOT;
        private string NOTE;
        private string OP;
        private string OT;

        /// <summary>
        /// 获取记录流水号
        /// </summary>
        public long RecordFlowNumber
        {
            // The conversion runs on every read. For example, IID "1024" gives 1024L.
            get { return UtilCommon.ConvertType.StrToLong(this.IID); }
        }
        /// <summary>
        /// 获取交易商记录流水号
        /// </summary>
        public string MarketFlowNumber
        {
            get { return this.AID; }
        }
        /// <summary>
        /// 获取转账银行
        /// </summary>
        public string TransferBankID
        {
            get { return this.TBI; }
        }
        /// <summary>
        /// 获取进出账类型
        /// </summary>
        public string InoutOpertionType
        {
            get { return this.IOTY; }
        }
        /// <summary>
        /// 获取进出账金额
        /// </summary>
        public string InoutMoney
        {
            get { return this.IOM; }
        }
        /// <summary>
        /// 获取流水费
        /// </summary>
        public string Fee
        {
            get { return this.FEE; }
        }
        /// <summary>
        /// 获取进出账状态
        /// </summary>
        public string State
        {
            get { return this.ST; }
        }
        /// <summary>
        /// 获取资金池编号
        /// </summary>
        public string FundspoolID
        {
            get { return this.FPID; }
        }
        /// <summary>
        /// 获取资金池所有人
        /// </summary>
        public string FundspoolBelongMan
        {
            get { return this.FB; }
        }
        /// <summary>
        /// 获取银行转账返回的结果
        /// 
        /// 0表示转账成功
        /// 1表示转账失败
        /// </summary>
        public string TransferResult
        {
            get { return this.TR; }
        }
        /// <summary>
        /// 获取资金池归属方类型
        /// </summary>
        public string FundspoolBelongManType
        {
            get { return this.FBT; }
        }
        /// <summary>
        /// 获取进出账时间
        /// </summary>
        public string InoutTime
        {
            get { return this.IOT; }
        }
        /// <summary>
        /// 获取备注信息
        /// </summary>
        public string Note
        {
            get { return this.NOTE; }
        }
        /// <summary>
        /// 获取操作人
        /// </summary>
        public string OperationMan
        {
            get { return this.OP; }
        }
        /// <summary>
        /// 获取操作人类型
        /// </summary>
        public string OperationManType
        {
            get { return this.OT; }
        }
        /// <summary>
        /// 获取记录信息的字符串表现形式
        /// </summary>
        /// <returns>记录信息的字符串表现形式</returns>
        public override string ToString()
        {
            // The result is a run of elements with no root element and no line breaks, e.g.
            // "<IID>1</IID><AID>7</AID>...". A null field appears as an empty element.
            StringBuilder xmlString = new StringBuilder();
            xmlString.Append("<IID>" + this.IID + "</IID>");
            xmlString.Append("<AID>" + this.AID + "</AID>");
            xmlString.Append("<TBI>" + this.TBI + "</TBI>");
            xmlString.Append("<IOTY>" + this.IOTY + "</IOTY>");
            xmlString.Append("<IOM>" + this.IOM + "</IOM>");
            xmlString.Append("<FEE>" + this.FEE + "</FEE>");
            xmlString.Append("<ST>" + this.ST + "</ST>");
            xmlString.Append("<FPID>" + this.FPID + "</FPID>");
            xmlString.Append("<FB>" + this.FB + "</FB>");
            xmlString.Append("<TR>" + this.TR + "</TR>");
            xmlString.Append("<FBT>" + this.FBT + "</FBT>");
            xmlString.Append("<IOT>" + this.IOT + "</IOT>");
            // NOTE is the last element written, and OperationMan and OperationManType never appear
            // in this text. Field values go between the tags as they are, with no escaping, so a
            // note containing '<' is carried into the text unchanged.
            xmlString.Append("<NOTE>" + this.NOTE + "</NOTE>");
            return xmlString.ToString();
        }
    }
}
