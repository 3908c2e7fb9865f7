using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.Interface;
using PluginInterface;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using SYSCommon.VO.ProtocolVO.CommonRequestVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;

namespace Launcher
{
    /// <summary>
    /// Does the shell program's part, which is not in this repository, and no more:
    /// Launcher.exe &lt;PluginClass&gt; &lt;user&gt; &lt;password&gt; creates the named plug-in, initializes it,
    /// logs on through its communicator, stores the user in CommonMemoryData and runs its form.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Launcher.exe <PluginClass> <user> <password>");
                return 2;
            }
            // The modules read their files by paths relative to the program folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Plugin plugin = CreatePlugin(args[0]);
            if (plugin == null)
            {
                Console.Error.WriteLine("no plug-in class named " + args[0]);
                return 2;
            }
            plugin.Initialize();
            string message = Logon(plugin.HttpCommunicate, args[1], args[2]);
            if (message != null)
            {
                Console.Error.WriteLine(message);
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(plugin.GetForm(true));
            // Some services keep listening threads running: the shell ends the process with its window.
            Environment.Exit(0);
            return 0;
        }

        /// <summary>
        /// Finds the plug-in class by its simple name among the assemblies beside the program.
        /// </summary>
        public static Plugin CreatePlugin(string className)
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (type.Name == className && typeof(Plugin).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        return (Plugin)Activator.CreateInstance(type);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Logs on and stores the user as the current one; returns null, or the reason it failed.
        /// </summary>
        public static string Logon(ICommunicate communicate, string userID, string password)
        {
            LogonRequestVO request = new LogonRequestVO();
            request.UserID = userID;
            request.Password = password;
            LogonResponseVO response = communicate == null ? null : (LogonResponseVO)communicate.GetRepsonseVOByRequestVO(request);
            if (response == null || response.Result == null)
            {
                return "logon failed: no reply from the server";
            }
            if (response.Result.RetCode < 0)
            {
                return SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
            }
            UserInfoVO userInfo = new UserInfoVO();
            userInfo.UserID = userID;
            userInfo.IdentityType = response.Result.IdentityType;
            userInfo.UserLogoedInfo = new UserLogoedInfoVO();
            userInfo.UserLogoedInfo.SessionID = response.Result.SessionID;
            userInfo.UserLogoedInfo.SysNOList = new System.Collections.Generic.List<string>((response.Result.SysNO ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            CommonMemoryData.GetInstance().HtUserInfo[userID] = userInfo;
            CommonMemoryData.GetInstance().CurUserID = userID;
            return null;
        }
    }
}
