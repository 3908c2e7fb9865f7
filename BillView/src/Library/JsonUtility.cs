using System.Web.Script.Serialization;

namespace BillView.Library
{
    /// <summary>
    /// JSON 文本转换
    /// </summary>
    internal static class JsonUtility
    {
        /// <summary>
        /// 把 JSON 文本转成对象，按名称填写公共字段和属性
        /// </summary>
        internal static T DecodeObject<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }
    }
}
