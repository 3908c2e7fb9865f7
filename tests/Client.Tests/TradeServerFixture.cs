using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using CommunicateHttpXML.Communicate;
using CommunicateInterface.Zenvovel.Interface;
using UtilLog.Enum;
using Xunit;

// Windows Forms under Mono (and fontconfig under it) must not be driven from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// One trade server stand-in for all tests, on the port the plug-in configs name; tests that
    /// use it share the "TradeServer" collection and so run one after another.
    /// </summary>
    public class TradeServerFixture : IDisposable
    {
        public const int Port = 16876;

        public TradeServerFixture()
        {
            // The program's base directory ends with a separator, and the views append relative paths
            // to it; Mono's test host leaves it off.
            if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith("/"))
            {
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory + "/";
            }
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Server = new TradeServer.TradeServer(Port, TradeServer.TradeServer.DefaultDataPath());
            // Another run on this machine may hold the port for a while: wait for it.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    Server.Start();
                    break;
                }
                catch (Exception) when (attempt < 600)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        public TradeServer.TradeServer Server { get; private set; }

        /// <summary>A communicator for one module's URL, as a plug-in config would build it.</summary>
        public ICommunicate Communicate(string module)
        {
            string url = "http://127.0.0.1:" + Port + "/" + module + "/";
            return new HTTPCommunicate(url, url, ELogIdentify.SysFrame);
        }

        /// <summary>Reloads the seed data and logs the user on through the Launcher's logon.</summary>
        public void LogOn(string module, string user = "1001", string password = "111111")
        {
            Server.Reset();
            Assert.Null(Launcher.Program.Logon(Communicate(module), user, password));
        }

        /// <summary>Adds records to a table the stand-in holds, as the exchange would hold them (until the next LogOn).</summary>
        public void Hold(string module, string table, IEnumerable<XElement> records)
        {
            object data = ((IDictionary)FormTestHelpers.Field(Server, "modules"))[module];
            ((List<XElement>)FormTestHelpers.Call(data, "Table", table)).AddRange(records);
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("TradeServer")]
    public class TradeServerCollection : ICollectionFixture<TradeServerFixture>
    {
    }
}
