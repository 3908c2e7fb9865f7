using System;
using System.Windows.Forms;

using CommunicateHttpXML.Communicate;

using CommunicateInterface.Zenvovel.Interface;

using IssueService;

using IssueTradeView.Library;

using UtilLog.Enum;

using SYSCommon.VO.ProtocolVO.CommonRequestVO;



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
            string upperCommunicateUrl = System.Configuration.ConfigurationManager.AppSettings["CommunicateUrl"];
            string upperPublishCommunicateUrl = System.Configuration.ConfigurationManager.AppSettings["CommunicateUrl"];

            // The communicator is stored in the shared instance before the main window is created,
            // so it is already set when IssueTrade is constructed and run.
            IssueMemoryData.GetInstance().IssueCommunicate = new HTTPCommunicate(upperCommunicateUrl, upperPublishCommunicateUrl, ELogIdentify.IssueTrade);

            LogonRequestVO logonRequestVO = new LogonRequestVO();

            Application.Run(new IssueTrade());
        }
    }
}
