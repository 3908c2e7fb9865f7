// Stand-in for the exchange's trade server, which is not part of this product. It is a small
// HttpListener on 127.0.0.1 that reads and writes the project's own XML and binary formats
// (CommunicateInterface's XmlCodec and UtilCommon.IO) and computes every reply from the request
// and an in-memory state seeded from data/<Module>.xml. Nothing in it is a canned answer: each
// data file holds a table of protocol rows (query / insert / delete / update / logon) and the
// seed records those rows work on. See data/README.md for the row format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Library;

namespace TradeServer
{
    /// <summary>
    /// The listener: the first path segment of the URL names the module (its data file), so the
    /// same protocol name can mean different things in different modules; rows in Common.xml
    /// serve every module.
    /// </summary>
    public class TradeServer
    {
        /// <summary>Return codes the stand-in answers with; texts are in SYSCommon's SysErrorCode.xml.</summary>
        public const long Failed = -1, BadLogon = -2, BadSession = -3, UnknownProtocol = -4, NoRecord = -5, BadPassword = -6, NotEnough = -7, MissingField = -8;

        private readonly int port;
        private readonly string dataPath;
        private readonly object stateLock = new object();
        private HttpListener listener;
        private Dictionary<string, ModuleData> modules;
        private Dictionary<string, long> sessions;
        private long sequence;

        public TradeServer(int port, string dataPath)
        {
            this.port = port;
            this.dataPath = dataPath;
            Reset();
        }

        /// <summary>The data folder copied beside the program.</summary>
        public static string DefaultDataPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServerData");
        }

        public int Port
        {
            get { return port; }
        }

        /// <summary>Reloads every data file, dropping all sessions and changes.</summary>
        public void Reset()
        {
            lock (stateLock)
            {
                modules = new Dictionary<string, ModuleData>(StringComparer.OrdinalIgnoreCase);
                foreach (string file in Directory.GetFiles(dataPath, "*.xml"))
                {
                    modules[Path.GetFileNameWithoutExtension(file)] = new ModuleData(XDocument.Load(file).Root);
                }
                sessions = new Dictionary<string, long>();
                sequence = DateTime.Now.Ticks % 100000000;
            }
        }

        /// <summary>The records a module holds in a table (a copy of the list, for checks).</summary>
        public List<XElement> Records(string module, string table)
        {
            lock (stateLock)
            {
                return new List<XElement>(modules[module].Table(table));
            }
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                byte[] body;
                using (MemoryStream buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                string module = context.Request.Url.AbsolutePath.Trim('/').Split('/')[0];
                bool binary = (context.Request.ContentType ?? string.Empty).StartsWith("application/octet-stream");
                byte[] reply = binary ? HandleBinary(module, body) : Encoding.UTF8.GetBytes(HandleXml(module, Encoding.UTF8.GetString(body)));
                context.Response.ContentType = binary ? "application/octet-stream" : "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        /// <summary>Answers one XML request.</summary>
        public string HandleXml(string module, string xml)
        {
            XElement request = XmlCodec.Parse(xml);
            string name = XmlCodec.GetProtocolName(request);
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (XElement field in request.Elements())
            {
                fields[field.Name.LocalName] = field.Value;
            }
            XElement reply = new XElement(XmlCodec.ResponseElement, new XAttribute(XmlCodec.NameAttribute, name));
            lock (stateLock)
            {
                Protocol protocol = FindProtocol(module, name);
                long retCode;
                if (protocol == null)
                {
                    retCode = UnknownProtocol;
                }
                else if (protocol.Op != "logon" && !SessionValid(fields, "U", "SI"))
                {
                    retCode = BadSession;
                }
                else
                {
                    retCode = protocol.Op == "logon" ? Logon(fields, reply) : protocol.Run(this, fields, reply);
                }
                SetRetCode(reply, retCode);
            }
            return XmlCodec.ToText(reply);
        }

        /// <summary>Answers one binary request: short protocol id, then its body.</summary>
        public byte[] HandleBinary(string module, byte[] body)
        {
            lock (stateLock)
            {
                return BinaryProtocol.Handle(this, module, body);
            }
        }

        internal ModuleData Module(string module)
        {
            ModuleData data;
            return modules.TryGetValue(module ?? string.Empty, out data) ? data : null;
        }

        internal long NextSequence()
        {
            return ++sequence;
        }

        internal Protocol FindProtocol(string module, string name)
        {
            foreach (string candidate in new[] { module, "Common" })
            {
                ModuleData data = Module(candidate);
                if (data != null && data.Protocols.ContainsKey(name))
                {
                    return data.Protocols[name];
                }
            }
            return null;
        }

        /// <summary>
        /// A request that names a user and a session must carry the session that user's logon
        /// opened; requests without a session field are not checked.
        /// </summary>
        internal bool SessionValid(Dictionary<string, string> fields, string userField, string sessionField)
        {
            string user, session;
            if (!fields.TryGetValue(sessionField, out session))
            {
                return true;
            }
            long opened;
            return fields.TryGetValue(userField, out user) && user != null && sessions.TryGetValue(user, out opened)
                && opened.ToString() == session;
        }

        /// <summary>Checks the password against Common.xml's Users table and opens a session.</summary>
        private long Logon(Dictionary<string, string> fields, XElement reply)
        {
            string user = Get(fields, "U");
            string password = Crypt.Util.DESCrypt.Decrypt(Get(fields, "P"));
            foreach (XElement record in Module("Common").Table("Users"))
            {
                if ((string)record.Attribute("U") == user && (string)record.Attribute("P") == password)
                {
                    long session = NextSequence();
                    sessions[user] = session;
                    XElement result = Result(reply);
                    result.Add(new XElement("SI", session), new XElement("IT", (string)record.Attribute("IT")), new XElement("SN", (string)record.Attribute("SN")));
                    return 0;
                }
            }
            return BadLogon;
        }

        internal static string Get(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) ? value : null;
        }

        internal static XElement Result(XElement reply)
        {
            return Child(reply, "RESULT");
        }

        /// <summary>The named child of an element, added when missing.</summary>
        internal static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                parent.Add(child);
            }
            return child;
        }

        /// <summary>A negative code's text from SYSCommon's Config/SysErrorCode.xml, as the client shows it.</summary>
        internal static string Message(long retCode)
        {
            return retCode < 0 ? SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(retCode.ToString()) : string.Empty;
        }

        private static void SetRetCode(XElement reply, long retCode)
        {
            XElement result = Result(reply);
            result.AddFirst(new XElement("RETCODE", retCode), new XElement("MESSAGE", Message(retCode)));
        }
    }
}
