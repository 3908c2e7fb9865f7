/*
 * Starts the issue trading client. It reads the server URL and logon details from app settings,
 * builds one HTTP channel, shares it under three channel names and logs on. Only after a
 * successful logon does it store the session for the user and open the main IssueTrade form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommunicateHttpXML.Communicate;

using CommunicateInterface.Zenvovel.Interface;

using IssueService;

using IssueTradeView.Library;

using UtilLog.Enum;

using SYSCommon;

using SYSCommon.Library;

using SYSCommon.VO.CommonVO;

using SYSCommon.VO.ProtocolVO.CommonRequestVO;

using SYSCommon.VO.ProtocolVO.CommonResponseVO;



namespace IssueTradeView
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both URL arguments below are read from the same CommunicateUrl setting.
            string upperCommunicateUrl = System.Configuration.ConfigurationManager.AppSettings["CommunicateUrl"];
            string upperPublishCommunicateUrl = System.Configuration.ConfigurationManager.AppSettings["CommunicateUrl"];

            IssueMemoryData.GetInstance().IssueCommunicate = new HTTPCommunicate(upperCommunicateUrl, upperPublishCommunicateUrl, ELogIdentify.IssueTrade);
            // The trade, purchase and delivery channels that the plug-in's config names all use this server.
            IssueMemoryData.GetInstance().IssueCommunicates = new Dictionary<string, ICommunicate>();
            foreach (string name in new string[] { "IssueTrader", "IssuePurchase", "IssueDelivery" })
            {
                // Every name maps to the same channel object.
                IssueMemoryData.GetInstance().IssueCommunicates[name] = IssueMemoryData.GetInstance().IssueCommunicate;
            }

            LogonRequestVO logonRequestVO = new LogonRequestVO();
            logonRequestVO.UserID = System.Configuration.ConfigurationManager.AppSettings["UserID"];
            logonRequestVO.Password = System.Configuration.ConfigurationManager.AppSettings["Password"];
            // The reply is cast straight to LogonResponseVO. A null reply is reported below as a
            // network timeout.
            LogonResponseVO logonResponseVO = (LogonResponseVO)IssueMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(logonRequestVO);
            // A refused logon shows the server's code as text and ends the program.
            if (logonResponseVO == null || logonResponseVO.Result.RetCode < 0)
            {
                MessageBox.Show(logonResponseVO == null ? "网络连接超时" : SysErrorCode.GetErrorMessageByErrorCode(logonResponseVO.Result.RetCode.ToString()), "提示");
                return;
            }
            UserInfoVO userInfo = new UserInfoVO();
            userInfo.UserID = logonRequestVO.UserID;
            userInfo.UserLogoedInfo = new UserLogoedInfoVO();
            userInfo.UserLogoedInfo.SessionID = logonResponseVO.Result.SessionID;
            // The session ID is kept on the user's entry in HtUserInfo, and CurUserID names that
            // entry.
            CommonMemoryData.GetInstance().HtUserInfo[userInfo.UserID] = userInfo;
            CommonMemoryData.GetInstance().CurUserID = userInfo.UserID;

            // The main form runs only after the session has been stored.
            Application.Run(new IssueTrade());
        }
    }
}
