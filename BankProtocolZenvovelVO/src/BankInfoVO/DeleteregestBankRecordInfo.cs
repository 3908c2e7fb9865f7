/*
 * Holds one bank-registration removal record as eight string fields, each exposed through a
 * read-only property. BankCardNumber, CellPhoneNumber and PhoneNumber pass their stored value
 * through DESCrypt.Decrypt on every read, while the other properties return their field as stored.
 * No code in this class assigns the fields. ToString writes five of the fields as tagged text and
 * leaves out BN, CP and P.
 */
namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    using Crypt.Util;
    using System.Text;

    public class DeleteregestBankRecordInfo
    {
        private string BI;
        private string BN;
        private string CP;
        private string CT;
        private string OTY;
        private string P;
        private string SBI;
        private string SBN;

        public override string ToString()
        {
            // Tags follow the order BI, OTY, CT, SBN, SBI, not the property order. A null field
            // becomes an empty element such as "<CT></CT>", because string concatenation treats
            // null as "".
            return new StringBuilder().Append("<BI>" + this.BI + "</BI>").Append("<OTY>" + this.OTY + "</OTY>").Append("<CT>" + this.CT + "</CT>").Append("<SBN>" + this.SBN + "</SBN>").Append("<SBI>" + this.SBI + "</SBI>").ToString();
        }

        public string BankCardNumber
        {
            get
            {
                // No decrypted value is cached, so each read of the property calls
                // DESCrypt.Decrypt again.
                return DESCrypt.Decrypt(this.BN);
            }
        }

        public string BankID
        {
            get
            {
                return this.BI;
            }
        }

        public string CellPhoneNumber
        {
            get
            {
                return DESCrypt.Decrypt(this.CP);
            }
        }

        public string CreateTime
        {
            get
            {
                return this.CT;
            }
        }

        public string OperationType
        {
            get
            {
                return this.OTY;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return DESCrypt.Decrypt(this.P);
            }
        }

        public string SubBankName
        {
            get
            {
                return this.SBN;
            }
        }

        public string SubBankNumber
        {
            get
            {
                return this.SBI;
            }
        }
    }
}
