// Stand-in for the exchange's trade server: one module's protocol rows and records.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace TradeServer
{
    /// <summary>
    /// What one data file holds: protocol rows by name, binary rows by id, and tables of records.
    /// A record is an element whose attributes are its fields and whose child elements (nested
    /// lists such as YARS/YAS) are copied into replies as they are.
    /// </summary>
    internal class ModuleData
    {
        public readonly Dictionary<string, Protocol> Protocols = new Dictionary<string, Protocol>();
        public readonly Dictionary<short, XElement> Binaries = new Dictionary<short, XElement>();
        private readonly Dictionary<string, List<XElement>> tables = new Dictionary<string, List<XElement>>(StringComparer.OrdinalIgnoreCase);

        public ModuleData(XElement root)
        {
            foreach (XElement row in root.Elements("Protocol"))
            {
                Protocols[(string)row.Attribute("name")] = new Protocol(row, this);
            }
            foreach (XElement row in root.Elements("Binary"))
            {
                Binaries[short.Parse((string)row.Attribute("id"))] = row;
            }
            foreach (XElement table in root.Elements("Table"))
            {
                List<XElement> records = Table((string)table.Attribute("name"));
                foreach (XElement record in table.Elements())
                {
                    records.Add(new XElement(record));
                }
            }
        }

        public List<XElement> Table(string name)
        {
            List<XElement> records;
            if (!tables.TryGetValue(name, out records))
            {
                records = new List<XElement>();
                tables[name] = records;
            }
            return records;
        }
    }
}
