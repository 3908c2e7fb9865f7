namespace BillView.VO
{
    /// <summary>
    /// One grid column as its INI line gives it: Width;Format;SortID;DataType;DisplayType;Alignment;SortField.
    /// Every setter stores the value as given, with no range or null checks.
    /// </summary>
    public class ColItemInfoVO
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

        private string format = "C2";
        /// <summary>
        /// Format
        /// </summary>
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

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
        /// DisplayType
        /// </summary>
        public short DisplayType
        {
            get { return displayType; }
            set { displayType = value; }
        }

        private short alignment = 0;
        /// <summary>
        /// Alignment
        /// </summary>
        public short Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }

        private string sortField = string.Empty;
        /// <summary>
        /// The server's tag for the column, sent as the sort field when its header is clicked.
        /// </summary>
        public string SortField
        {
            get { return sortField; }
            set { sortField = value; }
        }
    }
}
