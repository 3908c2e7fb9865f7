/*
 * One device entry from a query reply: the device ID, info and type, all read-only through
 * properties. ToString writes the three fields inside DI, DN and PM tags, and
 * UserdeviceQueryResponseVO.ToString prints these entries one per line.
 */
using System.Text;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResultCollectionVO
{
    public class UserdeviceQueryCollectionVO
    {
        private string DI;
        private string DN;
        private string PM;

        public string DeviceID
        {
            get { return DI; }
        }

        public string DeviceInfo
        {
            get { return DN; }
        }

        public string DeviceType
        {
            get { return PM; }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("<DI>" + DI + "</DI>");
            result.Append("<DN>" + DN + "</DN>");
            result.Append("<PM>" + PM + "</PM>");
            return result.ToString();
        }
    }
}
