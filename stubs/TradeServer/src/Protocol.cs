// Stand-in for the exchange's trade server: the generic protocol row (see data/README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace TradeServer
{
    /// <summary>
    /// One protocol: a row whose attributes are its first step, plus any Step children.
    /// Steps run in order against the module's tables; the first failing step's code is the reply's.
    /// </summary>
    internal class Protocol
    {
        private readonly List<XElement> steps = new List<XElement>();
        private readonly ModuleData owner;

        public Protocol(XElement row, ModuleData owner)
        {
            this.owner = owner;
            steps.Add(row);
            steps.AddRange(row.Elements("Step"));
        }

        public string Op
        {
            get { return (string)steps[0].Attribute("op"); }
        }

        /// <summary>Runs every step; returns the reply's return code.</summary>
        public long Run(TradeServer server, Dictionary<string, string> request, XElement reply)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(request);
            foreach (XElement step in steps)
            {
                if (!Matches(server, AsRecord(fields), Attr(step, "when"), fields))
                {
                    continue;
                }
                foreach (string name in Split(Attr(step, "decrypt"), ','))
                {
                    if (fields.ContainsKey(name))
                    {
                        fields[name] = Crypt.Util.DESCrypt.Decrypt(fields[name]);
                    }
                }
                ModuleData module = Attr(step, "module") == null ? owner : server.Module(Attr(step, "module"));
                string each = Attr(step, "each");
                if (each != null)
                {
                    // each="FIELD": the step runs once per item of the comma-separated FIELD; eachresult="TAG" lists item:code.
                    string items = TradeServer.Get(fields, each);
                    List<string> codes = Split(items, ',').ToList();
                    for (int i = 0; i < codes.Count; i++)
                    {
                        fields[each] = codes[i];
                        codes[i] += ":" + RunStep(server, module, step, fields, reply);
                    }
                    fields[each] = items;
                    if (Attr(step, "eachresult") != null)
                    {
                        TradeServer.Result(reply).Add(new XElement(Attr(step, "eachresult"), string.Join(",", codes)));
                    }
                    continue;
                }
                long code = RunStep(server, module, step, fields, reply);
                if (code < 0)
                {
                    return code;
                }
            }
            return 0;
        }

        private static long RunStep(TradeServer server, ModuleData module, XElement step, Dictionary<string, string> fields, XElement reply)
        {
            string op = Attr(step, "op");
            List<XElement> table = Attr(step, "table") == null ? new List<XElement>() : module.Table(Attr(step, "table"));
            // insert and echo have no record yet: their require is tested on the request's own fields; failing it on an absent or empty field means that field is missing.
            if ((op == "insert" || op == "echo") && !Matches(server, AsRecord(fields), Attr(step, "require"), fields))
            {
                return Terms(Attr(step, "require")).Any(t => string.IsNullOrEmpty(TradeServer.Get(fields, t[0]))) ? TradeServer.MissingField : TradeServer.NotEnough;
            }
            if (op == "insert")
            {
                XElement record = new XElement("R");
                string id = Attr(step, "id");
                if (id != null)
                {
                    record.SetAttributeValue(id, server.NextSequence());
                }
                Assign(server, record, Attr(step, "set"), fields);
                table.Add(record);
                WriteResult(server, step, record, fields, reply);
                Carry(step, record, fields);
                return 0;
            }
            if (op == "echo")
            {
                WriteResult(server, step, null, fields, reply);
                return 0;
            }
            // A query with result or carry guards a write: like update and delete, an empty key matches nothing.
            bool keyed = Attr(step, "result") != null || Attr(step, "carry") != null;
            List<XElement> matched = table.Where(r => Matches(server, r, Attr(step, "match"), fields, op == "update" || op == "delete" || keyed)).ToList();
            if (Attr(step, "desc") != null)
            {
                matched = matched.OrderByDescending(r => Number((string)r.Attribute(Attr(step, "desc")))).ToList();
            }
            if (Attr(step, "group") != null)
            {
                matched = matched.GroupBy(r => string.Join(",", Split(Attr(step, "group"), ',').Select(f => (string)r.Attribute(f)))).Select(g => Group(step, g.ToList())).ToList();
            }
            if (matched.Count == 0 && (op != "query" || keyed))
            {
                return TradeServer.NoRecord;
            }
            foreach (XElement record in matched)
            {
                if (!Matches(server, record, Attr(step, "check"), fields))
                {
                    return TradeServer.BadPassword;
                }
                if (!Matches(server, record, Attr(step, "require"), fields))
                {
                    return TradeServer.NotEnough;
                }
            }
            if (op == "delete")
            {
                table.RemoveAll(matched.Contains);
            }
            else if (op == "update")
            {
                foreach (XElement record in matched)
                {
                    Assign(server, record, Attr(step, "set"), fields);
                }
            }
            else if (op != "query")
            {
                return TradeServer.UnknownProtocol;
            }
            WriteResult(server, step, matched.FirstOrDefault(), fields, reply);
            foreach (string[] term in Terms(Attr(step, "sum")))
            {
                TradeServer.Result(reply).Add(new XElement(term[0], Text(Sum(matched, term[2]))));
            }
            // join="TAG=field": RESULT gets TAG = that field of every matched record, joined by ",".
            foreach (string[] term in Terms(Attr(step, "join")))
            {
                TradeServer.Result(reply).Add(new XElement(term[0], string.Join(",", matched.Select(r => (string)r.Attribute(term[2])))));
            }
            Carry(step, matched.FirstOrDefault(), fields);
            if (op == "query" && (Attr(step, "list") != null || !keyed))
            {
                WriteList(step, matched, fields, reply);
            }
            return 0;
        }

        /// <summary>carry="NAME=field,...": the record's (first matched or inserted) fields become request fields for the later steps.</summary>
        private static void Carry(XElement step, XElement record, Dictionary<string, string> fields)
        {
            foreach (string[] term in Terms(Attr(step, "carry")))
            {
                fields[term[0]] = (string)record.Attribute(term[2]) ?? string.Empty;
            }
        }

        /// <summary>
        /// group="F1,F2": one record for the group, the first's fields, where groupsum="A,..." fields are
        /// summed and groupavg="P:W,..." makes P the W-weighted average.
        /// </summary>
        private static XElement Group(XElement step, List<XElement> records)
        {
            XElement first = new XElement(records[0]);
            foreach (string field in Split(Attr(step, "groupsum"), ','))
            {
                first.SetAttributeValue(field, Text(Sum(records, field)));
            }
            foreach (string[] pair in Split(Attr(step, "groupavg"), ',').Select(p => p.Split(':')))
            {
                double weight = Sum(records, pair[1]);
                first.SetAttributeValue(pair[0], Text(records.Sum(r => Number((string)r.Attribute(pair[0])) * Number((string)r.Attribute(pair[1]))) / weight));
            }
            return first;
        }

        /// <summary>result="TAG=field,..." copies record fields (or $vars, 'literals') into RESULT; total="TAG" adds the count.</summary>
        private static void WriteResult(TradeServer server, XElement step, XElement record, Dictionary<string, string> fields, XElement reply)
        {
            XElement result = TradeServer.Result(reply);
            foreach (string[] term in Terms(Attr(step, "result")))
            {
                string source = term[2];
                string value = record != null && System.Xml.XmlReader.IsName(source) && record.Attribute(source) != null ? (string)record.Attribute(source) : Value(server, source, fields);
                result.Add(new XElement(term[0], value));
            }
        }

        /// <summary>
        /// list="RESULTLIST/REC" (the default) writes each record as one element at that path;
        /// page="PN,PS" lists only page PN (from 1) of PS records, named by those request fields.
        /// </summary>
        private static void WriteList(XElement step, List<XElement> records, Dictionary<string, string> fields, XElement reply)
        {
            string[] path = (Attr(step, "list") ?? "RESULTLIST/REC").Split('/');
            XElement parent = reply;
            for (int i = 0; i < path.Length - 1; i++)
            {
                parent = TradeServer.Child(parent, path[i]);
            }
            string total = Attr(step, "total");
            if (total != null)
            {
                TradeServer.Result(reply).Add(new XElement(total, records.Count));
            }
            string[] page = Split(Attr(step, "page"), ',').ToArray();
            long pageNumber = page.Length == 2 ? (long)Number(TradeServer.Get(fields, page[0])) : 0;
            long pageSize = page.Length == 2 ? (long)Number(TradeServer.Get(fields, page[1])) : 0;
            foreach (XElement record in pageNumber > 0 && pageSize > 0 ? records.Skip((int)((pageNumber - 1) * pageSize)).Take((int)pageSize) : records)
            {
                XElement item = new XElement(path[path.Length - 1]);
                foreach (XAttribute field in record.Attributes())
                {
                    item.Add(new XElement(field.Name.LocalName, field.Value));
                }
                foreach (XElement child in record.Elements())
                {
                    item.Add(new XElement(child));
                }
                parent.Add(item);
            }
        }

        /// <summary>
        /// match/check/require="field OP source,...": OP is =, !=, &gt;= or &lt;=; source is a request
        /// field, a 'literal' or a $var. A term whose request field is absent or empty is no filter, or,
        /// when exact (update, delete, a query with result or carry), matches nothing.
        /// </summary>
        internal static bool Matches(TradeServer server, XElement record, string terms, Dictionary<string, string> fields, bool exact = false)
        {
            foreach (string[] term in Terms(terms))
            {
                string expected = Value(server, term[2], fields);
                if (string.IsNullOrEmpty(expected) && !term[2].StartsWith("'"))
                {
                    if (exact)
                    {
                        return false;
                    }
                    continue;
                }
                int order = Compare((string)record.Attribute(term[0]) ?? string.Empty, expected);
                bool ok = term[1] == "=" ? order == 0 : term[1] == "!=" ? order != 0 : term[1] == ">=" ? order >= 0 : order <= 0;
                if (!ok)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>set="field=source,field+=source,field-=source,...".</summary>
        private static void Assign(TradeServer server, XElement record, string terms, Dictionary<string, string> fields)
        {
            foreach (string[] term in Terms(terms))
            {
                string value = Value(server, term[2], fields);
                if (term[1] == "+=" || term[1] == "-=")
                {
                    double current = Number((string)record.Attribute(term[0]));
                    double change = Number(value);
                    value = Text(term[1] == "+=" ? current + change : current - change);
                }
                record.SetAttributeValue(term[0], value ?? string.Empty);
            }
        }

        /// <summary>A source: a request field, a 'literal', a $var, or a product/quotient a*b/c of them (left to right).</summary>
        internal static string Value(TradeServer server, string source, Dictionary<string, string> fields)
        {
            if (source.StartsWith("'") && source.IndexOf('\'', 1) == source.Length - 1)
            {
                return source.Trim('\'');
            }
            int at = source.LastIndexOfAny(new[] { '*', '/' });
            if (at > 0)
            {
                double left = Number(Value(server, source.Substring(0, at), fields)), right = Number(Value(server, source.Substring(at + 1), fields));
                return Text(source[at] == '*' ? left * right : left / right);
            }
            DateTime now = DateTime.Now;
            switch (source)
            {
                case "$date": return now.ToString("yyyy-MM-dd");
                case "$time": return now.ToString("HH:mm:ss");
                case "$datetime": return now.ToString("yyyy-MM-dd HH:mm:ss");
                case "$yyyymmdd": return now.ToString("yyyyMMdd");
                case "$seq": return server.NextSequence().ToString();
            }
            return TradeServer.Get(fields, source);
        }

        private static int Compare(string actual, string expected)
        {
            double a, b;
            if (double.TryParse(actual, NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                && double.TryParse(expected, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
            {
                return a.CompareTo(b);
            }
            return string.CompareOrdinal(actual, expected);
        }

        private static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>The sum of a numeric field over records (a missing or non-numeric value counts 0).</summary>
        private static double Sum(IEnumerable<XElement> records, string field)
        {
            return records.Sum(r => Number((string)r.Attribute(field)));
        }

        private static string Text(double number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        internal static IEnumerable<string[]> Terms(string terms)
        {
            foreach (string term in Split(terms, ','))
            {
                foreach (string op in new[] { "!=", ">=", "<=", "+=", "-=", "=" })
                {
                    int at = term.IndexOf(op, StringComparison.Ordinal);
                    if (at > 0)
                    {
                        yield return new[] { term.Substring(0, at).Trim(), op, term.Substring(at + op.Length).Trim() };
                        break;
                    }
                }
            }
        }

        internal static IEnumerable<string> Split(string text, char separator)
        {
            return (text ?? string.Empty).Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }

        /// <summary>The request's fields as a record, so when="OP='C'" can test them like match tests records.</summary>
        private static XElement AsRecord(Dictionary<string, string> fields)
        {
            XElement record = new XElement("R");
            foreach (KeyValuePair<string, string> field in fields)
            {
                record.SetAttributeValue(field.Key, field.Value);
            }
            return record;
        }

        private static string Attr(XElement step, string name)
        {
            return (string)step.Attribute(name);
        }
    }
}
