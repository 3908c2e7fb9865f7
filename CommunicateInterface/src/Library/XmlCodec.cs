/*
 * Maps request and response objects to and from XML purely by reflection over their instance
 * fields, so a field's name is its element name and no per-protocol code is needed. WriteRequest
 * wraps the request's fields in a named envelope and turns it into UTF-8 text. ReadResponse parses
 * the text and lets Fill match child elements to fields by name, recursing into nested objects
 * through ReadValue. GetFields fixes the write order, FindField does the read lookup, and
 * IsWireType decides which field types are written at all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace CommunicateInterface.Zenvovel.Library
{
    /// <summary>
    /// XML 报文的编解码。报文是 UTF-8 文本，格式只在这里定义：
    /// 请求 &lt;REQ name="协议名"&gt;，应答 &lt;REP name="协议名"&gt;。
    /// 外层元素下，VO 的每个私有实例字段（基类在前，按声明顺序）写成一个同名元素：
    /// 字符串写文本，嵌套的 VO 写成子元素，List&lt;T&gt; 每项写一个同名元素，null 字段不写。
    /// 读取时按元素名找到同名字段，在任意深度上按同样的规则填写；报文带了的元素中没有记录的 List&lt;T&gt; 为空表。
    /// </summary>
    public static class XmlCodec
    {
        /// <summary>
        /// 请求报文的外层元素
        /// </summary>
        public const string RequestElement = "REQ";

        /// <summary>
        /// 应答报文的外层元素
        /// </summary>
        public const string ResponseElement = "REP";

        /// <summary>
        /// 外层元素上协议名的属性
        /// </summary>
        public const string NameAttribute = "name";

        /// <summary>
        /// DeclaredOnly makes each lookup see a single class level. GetFields and FindField walk
        /// the base types themselves, so without it inherited non-private fields would be listed
        /// twice.
        /// </summary>
        private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// 请求包写成报文
        /// </summary>
        public static string WriteRequest(RequestVO request)
        {
            return ToText(ToEnvelope(RequestElement, request.ProtocolName, request));
        }

        /// <summary>
        /// 报文读入应答包
        /// </summary>
        public static void ReadResponse(string xml, ResponseVO response)
        {
            // Only nested objects pass through EmptyLists. A List field of the response itself
            // that the reply does not mention stays as the constructor left it.
            Fill(response, Parse(xml));
        }

        /// <summary>
        /// 把一个 VO 的字段写到指定外层元素下
        /// </summary>
        public static XElement ToEnvelope(string rootName, string protocolName, object vo)
        {
            // A null protocol name is written as an empty name attribute instead of failing.
            XElement root = new XElement(rootName, new XAttribute(NameAttribute, protocolName ?? string.Empty));
            WriteFields(root, vo);
            return root;
        }

        /// <summary>
        /// 外层元素写成 UTF-8 报文
        /// </summary>
        public static string ToText(XElement envelope)
        {
            XDocument document = new XDocument(new XDeclaration("1.0", "utf-8", null), envelope);
            using (MemoryStream stream = new MemoryStream())
            {
                // Writing through a byte stream makes the declaration say utf-8 (a string writer
                // would declare utf-16), and an encoder without a byte-order mark keeps the text
                // from starting with one.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    document.Save(writer);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// 解析报文，返回外层元素
        /// </summary>
        public static XElement Parse(string xml)
        {
            return XElement.Parse(xml);
        }

        /// <summary>
        /// 外层元素上的协议名
        /// </summary>
        public static string GetProtocolName(XElement envelope)
        {
            XAttribute name = envelope.Attribute(NameAttribute);
            // A missing attribute reads as an empty string, not null.
            return name == null ? string.Empty : name.Value;
        }

        /// <summary>
        /// 按子元素名填写对象的同名字段
        /// </summary>
        public static void Fill(object target, XElement element)
        {
            foreach (XElement child in element.Elements())
            {
                // Elements without a matching field are skipped without error.
                FieldInfo field = FindField(target.GetType(), child.Name.LocalName);
                if (field == null)
                {
                    continue;
                }
                Type type = field.FieldType;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    IList list = (IList)field.GetValue(target);
                    if (list == null)
                    {
                        list = (IList)Activator.CreateInstance(type);
                        field.SetValue(target, list);
                    }
                    // Each repeated element adds one item: three <ITEM> children give a three-item
                    // list, which is created on the first one.
                    list.Add(ReadValue(type.GetGenericArguments()[0], child, null));
                }
                else
                {
                    // The current value is passed on so that a nested object that already exists
                    // is filled in place rather than replaced.
                    field.SetValue(target, ReadValue(type, child, field.GetValue(target)));
                }
            }
        }

        private static object ReadValue(Type type, XElement element, object current)
        {
            if (type == typeof(string))
            {
                // Value is the concatenated text of the element and all its descendants.
                return element.Value;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, element.Value);
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                // Text is parsed with the invariant culture, so "1.5" reads as 1.5 on any machine.
                // Text that does not parse throws.
                return Convert.ChangeType(element.Value, type, CultureInfo.InvariantCulture);
            }
            // The true argument allows a type with a non-public parameterless constructor to be
            // created.
            object value = current ?? Activator.CreateInstance(type, true);
            Fill(value, element);
            EmptyLists(value);
            return value;
        }

        /// <summary>
        /// 报文带了这个元素：其中没有记录的 List&lt;T&gt; 字段给空表，不留 null
        /// </summary>
        private static void EmptyLists(object vo)
        {
            foreach (FieldInfo field in GetFields(vo.GetType()))
            {
                Type type = field.FieldType;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(vo) == null)
                {
                    field.SetValue(vo, Activator.CreateInstance(type));
                }
            }
        }

        private static void WriteFields(XElement parent, object vo)
        {
            foreach (FieldInfo field in GetFields(vo.GetType()))
            {
                object value = field.GetValue(vo);
                // Null fields and types rejected by IsWireType produce no element at all, so on
                // the wire an absent field and a null one look the same.
                if (value == null || !IsWireType(field.FieldType))
                {
                    continue;
                }
                // List items are written flat under the parent, each in an element named after the
                // field. A list {"a","b"} in field codes gives <codes>a</codes><codes>b</codes>,
                // and an empty list writes nothing.
                if (value is IList && field.FieldType.IsGenericType)
                {
                    foreach (object item in (IList)value)
                    {
                        parent.Add(WriteValue(field.Name, item));
                    }
                }
                else
                {
                    parent.Add(WriteValue(field.Name, value));
                }
            }
        }

        private static XElement WriteValue(string name, object value)
        {
            XElement element = new XElement(name);
            Type type = value.GetType();
            if (value is string || type.IsPrimitive || type.IsEnum || value is decimal)
            {
                // Invariant formatting mirrors ReadValue: decimal 1.5 becomes "1.5", and an enum
                // value becomes its name, which Enum.Parse reads back.
                element.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            else
            {
                WriteFields(element, value);
            }
            return element;
        }

        /// <summary>
        /// 字符串、数值、List&lt;T&gt; 和自定义的 VO 才是报文内容
        /// </summary>
        private static bool IsWireType(Type type)
        {
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(decimal))
            {
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return true;
            }
            // Other classes count only if their namespace does not start with System. Structs that
            // are not primitive, such as DateTime, are never written.
            return type.IsClass && (type.Namespace == null || !type.Namespace.StartsWith("System"));
        }

        /// <summary>
        /// 实例字段，基类在前，按声明顺序；协议名不算
        /// </summary>
        private static List<FieldInfo> GetFields(Type type)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                List<FieldInfo> own = new List<FieldInfo>();
                foreach (FieldInfo field in t.GetFields(FieldFlags))
                {
                    // Compiler-generated fields (auto-property backing stores) and protocolName
                    // never become elements.
                    if (field.Name != "protocolName" && !field.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
                    {
                        own.Add(field);
                    }
                }
                // Each level is placed in front of what has been gathered so far, so with Base{A}
                // and Derived{B} the order is A, B.
                fields.InsertRange(0, own);
            }
            return fields;
        }

        private static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                // The first class that declares the name wins, searching from the most derived
                // upwards.
                FieldInfo field = t.GetField(name, FieldFlags);
                if (field != null)
                {
                    return field;
                }
            }
            return null;
        }
    }
}
