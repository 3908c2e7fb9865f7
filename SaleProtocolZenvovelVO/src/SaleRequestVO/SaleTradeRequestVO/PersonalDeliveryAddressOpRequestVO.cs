/*
 * Builds the request that operates on a personal delivery address. It carries the user, session,
 * operation type, address ID, recipient, phone, province, city, county, city name, detail address
 * and a default flag. Every property stores its value in a string field, and only SessionID
 * converts from a long. ToString writes the protocolName header and then all twelve tags in a
 * fixed order. GetResponseVO supplies PersonalDeliveryAddressOpResponseVO to read the reply.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
	 * 操作个人交收地址信息所用的请求包
	*/
    public class PersonalDeliveryAddressOpRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO	//操作个人交收地址
    {
        /// <summary>
        /// All twelve fields are null until set. ToString still emits every tag, empty for unset
        /// fields, so the tag layout is the same whatever the operation.
        /// </summary>
        private string U;
        private string SI;
        private string OP;
        private string ID;
        private string DP;
        private string TP;
        private string PRO;
        private string CIT;
        private string COU;
        private string CIN;
        private string AD;
        private string S;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleTradeResponseVO.PersonalDeliveryAddressOpResponseVO();
        }
        /** 
        *判断是否为安全通道的请求地址
        **/
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_delivery_address_operate.ToString();
        }

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// Setting 2024 stores "2024", and the getter parses it back with StrToLong.
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }

        /// <summary>
        /// OperateType, like IsDefault, is a free string sent as given, and no value is checked
        /// here.
        /// </summary>
        public string OperateType
        {
            set { OP = value; }
            get { return OP; }
        }

        public string AddressID
        {
            set { ID = value; }
            get { return ID; }
        }

        public string DeliveryPerson
        {
            set { DP = value; }
            get { return DP; }
        }

        public string Telephone
        {
            set { TP = value; }
            get { return TP; }
        }

        public string ProvinceID
        {
            set { PRO = value; }
            get { return PRO; }
        }

        public string CityID
        {
            set { CIT = value; }
            get { return CIT; }
        }

        public string CountryID
        {
            set { COU = value; }
            get { return COU; }
        }

        public string CityName
        {
            set { CIN = value; }
            get { return CIN; }
        }

        public string DetailAddress
        {
            set { AD = value; }
            get { return AD; }
        }

        /// <summary>
        /// IsDefault is a string rather than a bool, so the caller chooses the exact text that is
        /// sent in the S tag.
        /// </summary>
        public string IsDefault
        {
            set { S = value; }
            get { return S; }
        }

        public override string ToString()
        {
            // The order is U, SI, OP, ID, DP, TP, PRO, CIT, COU, CIN, AD, S. This differs from the
            // property order only in that SI follows U directly.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");  //用户ID
            sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
            sb.Append("<OP>" + this.OP + "</OP>");	//操作类型
            sb.Append("<ID>" + this.ID + "</ID>");	//地址 ID
            sb.Append("<DP>" + this.DP + "</DP>");	//送货人
            sb.Append("<TP>" + this.TP + "</TP>");	//联系电话
            sb.Append("<PRO>" + this.PRO + "</PRO>");	//省份 ID
            sb.Append("<CIT>" + this.CIT + "</CIT>");	//城市
            sb.Append("<COU>" + this.COU + "</COU>");	//区县
            sb.Append("<CIN>" + this.CIN + "</CIN>");	//送货地 ID
            sb.Append("<AD>" + this.AD + "</AD>");   //详细地址信息
            sb.Append("<S>" + this.S + "</S>");   //是否默认地址
            return sb.ToString();
        }
    }
}
