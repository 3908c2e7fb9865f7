/*
 * Holds one delivery address record as nine text fields, each exposed through a property that
 * reads and writes its field directly, with no parsing or checks. ToString writes all nine fields
 * in declaration order as tag pairs, so any value set through a property shows up there at once.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class PersonalDeliveryAddressQueryResultlistCollectionVO
    {
        /// <summary>
        /// All fields default to empty strings; a setter given null stores null, and ToString
        /// writes that as an empty pair.
        /// </summary>
        private string ID = string.Empty;
        private string DP = string.Empty;
        private string TP = string.Empty;
        private string PRO = string.Empty;
        private string CIT = string.Empty;
        private string COU = string.Empty;
        private string CIN = string.Empty;
        private string AD = string.Empty;
        private string S = string.Empty;
        /// <summary>
        /// 收货人
        /// </summary>
        public string ReceiveID
        {
            get { return ID; }
            set { ID = value; }
        }
        public string DeliveryPerson
        {
            get { return DP; }
            set { DP = value; }
        }
        public string Telephone
        {
            get { return TP; }
            set { TP = value; }
        }
        /// <summary>
        /// ProvinceID, CityID and CountryID hold text codes, and nothing here checks them against
        /// each other or against CityName.
        /// </summary>
        public string ProvinceID
        {
            get { return PRO; }
            set { PRO = value; }
        }
        public string CityID
        {
            get { return CIT; }
            set { CIT = value; }
        }
        public string CountryID
        {
            get { return COU; }
            set { COU = value; }
        }
        public string CityName
        {
            get { return CIN; }
            set { CIN = value; }
        }
        public string DetailAddress
        {
            get { return AD; }
            set { AD = value; }
        }
        /// <summary>
        /// IsDefault is a string, not a bool, so callers have to compare the stored text
        /// themselves.
        /// </summary>
        public string IsDefault
        {
            get { return S; }
            set { S = value; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ID>" + ID + "</ID>");
            sb.Append("<DP>" + DP + "</DP>");
            sb.Append("<TP>" + TP + "</TP>");
            sb.Append("<PRO>" + PRO + "</PRO>");
            sb.Append("<CIT>" + CIT + "</CIT>");
            sb.Append("<COU>" + COU + "</COU>");
            sb.Append("<CIN>" + CIN + "</CIN>");
            sb.Append("<AD>" + AD + "</AD>");
            sb.Append("<S>" + S + "</S>");
            return sb.ToString();
        }
    }
}
