/*
 * Holds the display settings for one grid column, with one instance per configured column. The
 * form uses DataType to pick each DataTable column's type. Each property stores the value it is
 * given, with no range check.
 */
namespace UserInfoView.Library
{
    public class ColItemInfoVO
    {
        private int width = 0;
        /// <summary>
        /// Defaults to the standard .NET currency format with two decimals until it is overwritten.
        /// </summary>
        private string format = "C2";
        /// <summary>
        /// Starts at 1; the width and the three codes below all start at 0.
        /// </summary>
        private short sortID = 1;
        private short dataType = 0;
        private short displayType = 0;
        private short alignment = 0;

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
        public short Alignment
        {
            get
            {
                return alignment;
            }
            set
            {
                alignment = value;
            }
        }
    }
}
