/*
 * Holds the settings for one display column as a plain mutable object: width, format string, sort
 * order and three short-coded values. Each value has a default and a get/set property that does no
 * validation.
 */
namespace QuoteTradeView.VO
{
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

        /// <summary>
        /// Defaults to "C2", which as a .NET standard numeric format string renders a number as
        /// currency with two decimal places.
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
        /// Starts at 1 rather than 0, unlike the other numeric fields.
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

        /// <summary>
        /// Leaves every field at its initializer default.
        /// </summary>
        public ColItemInfoVO()
        {
        }
    }
}
