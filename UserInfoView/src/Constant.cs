/*
 * Holds string constants: two relative folder paths under UserInfoModule/Config, a resource name,
 * an XML style file name, and an INI file name with its section key.
 */
using System;

namespace UserInfoView
{
    public class Constant
    {
        public const String USERINFOINIPATH = "UserInfoModule/Config/UserInfoItems/";
        public const String CONFIGPATH = "UserInfoModule/Config/";
        public const String RESOURCE_CH_NAME = "UserInfo.ch";
        public const string CONTROLSTYLEXML = "UserInfoView.xml";
        public const string ISSUE_PICKUP_NAME = "SalePickInfo.ini";
        public const string ISSUE_PICKUP_KEY= "SalePickInfo";
    }
}
