namespace IssueTradeView.VO
{
    /// <summary>
    /// 表格列的配置信息（ISSUEItems下ini文件一项："宽度;格式;排序;数据类型;显示类型;对齐"）
    /// </summary>
    public class ColItemInfo
    {
        private int width = 0;
        /// <summary>
        /// Width
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// "C2" is the .NET currency format with two decimals, so 1234.5 is shown as a currency
        /// amount with ".50".
        /// </summary>
        private string format = "C2";
        /// <summary>
        /// Format
        /// </summary>
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// The default sort ID is 1, not 0.
        /// </summary>
        private short sortID = 1;
        /// <summary>
        /// SortID
        /// </summary>
        public short SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }

        private short dataType = 0;
        /// <summary>
        /// DataType
        /// </summary>
        public short DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        private short displayType = 0;
        /// <summary>
        /// DisplayType（见FieldDisplayType）
        /// </summary>
        public short DisplayType
        {
            get { return displayType; }
            set { displayType = value; }
        }

        /// <summary>
        /// Only 16, 32 and 64 have a listed meaning. The default 0 is none of them.
        /// </summary>
        private int align = 0;
        /// <summary>
        /// 对齐：16左，32居中，64右
        /// </summary>
        public int Align
        {
            get { return align; }
            set { align = value; }
        }
    }
}
