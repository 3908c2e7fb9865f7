using System.Collections.Generic;

namespace BillView.VO
{
    /// <summary>
    /// 仓单属性 (the JSON a virtual bill carries in BillPropertyJson): {"props":[{"PID":..,"PN":..,"PIS":{"PI":[{"PIN":..,"PIV":..}]}}]}
    /// </summary>
    public class BillPropertyObject
    {
        public List<BillPropertyVO> props;
    }

    /// <summary>
    /// 一组属性：编号、名称、属性项
    /// </summary>
    public class BillPropertyVO
    {
        public string PID;
        public string PN;
        public BillPropertyKeyValue PIS;
    }

    /// <summary>
    /// 属性项列表
    /// </summary>
    public class BillPropertyKeyValue
    {
        public List<BillPropertyKV> PI;
    }

    /// <summary>
    /// 属性项：名称、值
    /// </summary>
    public class BillPropertyKV
    {
        public string PIN;
        public string PIV;
    }
}
