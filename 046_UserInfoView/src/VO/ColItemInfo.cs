namespace UserInfoView.VO
{
    /// <summary>
    /// Layout settings for one grid column, filled from the settings file; defaults apply to keys
    /// the file leaves out.
    /// </summary>
    public class ColItemInfo
    {
        private int width = 0;
        /// <summary>
        /// Standard .NET currency format with two decimals, used when the file gives no format.
        /// </summary>
        private string format = "C2";
        private short sortID = 1;
        /// <summary>
        /// Code passed to DataGridViewCommon.GetColumnType to choose the DataColumn type.
        /// </summary>
        private short dataType = 0;
        private short displayType = 0;
        private int align = 0;

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }
        public short SortID
        {
            get
            {
                return sortID;
            }
            set
            {
                sortID = value;
            }
        }
        public short DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }
        public short DisplayType
        {
            get
            {
                return displayType;
            }
            set
            {
                displayType = value;
            }
        }
        public int Align
        {
            get
            {
                return align;
            }
            set
            {
                align = value;
            }
        }
    }
}
