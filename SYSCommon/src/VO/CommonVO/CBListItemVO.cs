/*
 * Pairs a key with a display value for combo box items.
 */
namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 下拉框的项，显示 Value
    /// </summary>
    public class CBListItemVO
    {
        public CBListItemVO(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }

        public string Value { get; private set; }

        /// <summary>
        /// List controls show ToString when no display member is set, so only Value is seen while
        /// Key stays with the item.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
