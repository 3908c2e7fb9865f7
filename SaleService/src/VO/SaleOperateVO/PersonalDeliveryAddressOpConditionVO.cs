namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 个人交收地址操作条件（OperateType 指明新增、修改或删除）
    /// </summary>
    public class PersonalDeliveryAddressOpConditionVO
    {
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

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperateType { get { return OP; } set { OP = value; } }
        /// <summary>
        /// 地址编号
        /// </summary>
        public string AddressID { get { return ID; } set { ID = value; } }
        /// <summary>
        /// 收货人
        /// </summary>
        public string DeliveryPerson { get { return DP; } set { DP = value; } }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Telephone { get { return TP; } set { TP = value; } }
        /// <summary>
        /// 省份代码
        /// </summary>
        public string ProvinceID { get { return PRO; } set { PRO = value; } }
        /// <summary>
        /// 城市代码
        /// </summary>
        public string CityID { get { return CIT; } set { CIT = value; } }
        /// <summary>
        /// 区县代码
        /// </summary>
        public string CountryID { get { return COU; } set { COU = value; } }
        /// <summary>
        /// 城市名称
        /// </summary>
        public string CityName { get { return CIN; } set { CIN = value; } }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string DetailAddress { get { return AD; } set { AD = value; } }
        /// <summary>
        /// 是否默认地址
        /// </summary>
        public string IsDefault { get { return S; } set { S = value; } }
    }
}
