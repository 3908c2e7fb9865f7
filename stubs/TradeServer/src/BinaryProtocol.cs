// Stand-in for the exchange's trade server: the binary (Java DataOutputStream) protocols.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UtilCommon.IO;

namespace TradeServer
{
    /// <summary>
    /// A binary row: &lt;Binary id="1" request="UTF:USER_ID,LONG:SESSION_ID,UTF:COI"
    /// table="CommData" match="COI=COI" head="..." row="UTF:COI,DOUBLE:H,..."/&gt;.
    /// The request body is read by the request list (types UTF, LONG, DOUBLE, BYTE, SHORT); the
    /// reply is RetCode (long), RetMessage (UTF), then the head fields, then, when a table is
    /// named, a byte count and the row fields of each matching record.
    /// </summary>
    internal static class BinaryProtocol
    {
        public static byte[] Handle(TradeServer server, string module, byte[] body)
        {
            InputStreamConvert input = new InputStreamConvert(new MemoryStream(body));
            short id = input.ReadJavaShort();
            MemoryStream output = new MemoryStream();
            OutputStreamConvert writer = new OutputStreamConvert(output);
            ModuleData data = server.Module(module);
            XElement row;
            if (data == null || !data.Binaries.TryGetValue(id, out row))
            {
                writer.WriteJavaLong(TradeServer.UnknownProtocol);
                writer.WriteJavaUTF(TradeServer.Message(TradeServer.UnknownProtocol));
                return output.ToArray();
            }
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string[] field in Fields((string)row.Attribute("request")))
            {
                fields[field[1]] = Read(input, field[0]);
            }
            if (!server.SessionValid(fields, "USER_ID", "SESSION_ID"))
            {
                writer.WriteJavaLong(TradeServer.BadSession);
                writer.WriteJavaUTF(TradeServer.Message(TradeServer.BadSession));
                return output.ToArray();
            }
            writer.WriteJavaLong(0);
            writer.WriteJavaUTF(string.Empty);
            foreach (string[] field in Fields((string)row.Attribute("head")))
            {
                Write(writer, field[0], Protocol.Value(server, field[1], fields));
            }
            string table = (string)row.Attribute("table");
            if (table != null)
            {
                List<XElement> records = data.Table(table).Where(r => Protocol.Matches(server, r, (string)row.Attribute("match"), fields)).ToList();
                writer.WriteJavaByte((sbyte)records.Count);
                foreach (XElement record in records)
                {
                    foreach (string[] field in Fields((string)row.Attribute("row")))
                    {
                        Write(writer, field[0], (string)record.Attribute(field[1]));
                    }
                }
            }
            return output.ToArray();
        }

        private static IEnumerable<string[]> Fields(string list)
        {
            return Protocol.Split(list, ',').Select(f => f.Split(new[] { ':' }, 2));
        }

        private static string Read(InputStreamConvert input, string type)
        {
            switch (type)
            {
                case "UTF": return input.ReadJavaUTF();
                case "LONG": return input.ReadJavaLong().ToString();
                case "DOUBLE": return input.ReadJavaDouble().ToString(CultureInfo.InvariantCulture);
                case "SHORT": return input.ReadJavaShort().ToString();
                default: return input.ReadJavaByte().ToString();
            }
        }

        private static void Write(OutputStreamConvert writer, string type, string value)
        {
            double number;
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            switch (type)
            {
                case "UTF": writer.WriteJavaUTF(value); break;
                case "LONG": writer.WriteJavaLong((long)number); break;
                case "DOUBLE": writer.WriteJavaDouble(number); break;
                case "SHORT": writer.WriteJavaShort((short)number); break;
                default: writer.WriteJavaByte((sbyte)number); break;
            }
        }
    }
}
