/*
 * Displays one commodity's quote as a card. A header strip holds a name label and three picture
 * buttons, and below it a content panel holds caption and value label pairs for two sides. Most
 * setters store a field and push it straight into child labels, so getters return the last value
 * assigned. Mouse moves over the content panel and its children are hit-tested against two
 * rectangles to set CurrentSelected, which swaps the background image. Clicks, double clicks and
 * header buttons reach the host through public delegate fields. Set LabelFont before the
 * locations, TopPad before TopHeight, and ScaleX and IsBuyEnable before ScaleY.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.QuoteCard
{
    /// <summary>
    /// Card showing one commodity's name and its best listing prices and quantities. Header picture
    /// buttons and clicks in the content area are reported to the host through the public delegate
    /// fields, each receiving the card.
    /// </summary>
    public class QuoteCardHQ : UserControl
    {
        #region 属性
        #region 右上角
        /// <summary>
        /// Only stored and returned by TopRightState; setting it changes no child control.
        /// </summary>
        private short topRightState;                   //右上角的状态
        //顶部控件的高度
        private int topHeight = 30;
        /// <summary>
        /// 右上角的状态
        /// </summary>
        [Description("右上角的状态"), Browsable(true)]
        public short TopRightState
        {
            get { return topRightState; }
            set { topRightState = value; }
        }
        /// <summary>
        /// 顶部信息的高度
        /// </summary>
        [Description("顶部信息的高度"), Browsable(true)]
        public int TopHeight
        {
            // The field starts at 30 while the designer gives pnlTop a height of 37, so the getter
            // and the panel disagree until TopHeight is first assigned.
            get { return topHeight; }
            set
            {
                topHeight = value;
                // pnlTop is docked to the top and pnlContent fills the rest, so a taller header
                // takes height from the content area and shifts it down. The hit-test bounds are
                // relative to pnlContent and are not adjusted to its new height.
                pnlTop.Height = topHeight;
                // The width uses the topPad field, not pnlTop.Padding, which stays at the designer
                // value of 3 until TopPad is assigned, so set TopPad before TopHeight. With the
                // defaults the buttons are 30 - 2 - 2 = 26 px wide. Setting TopPad afterwards does
                // not resize them.
                picAdd.Width = picDetail.Width = picPopHQ.Width = topHeight - TopPad.Top - TopPad.Bottom;
            }
        }
        //顶部控件的填充
        private Padding topPad = new Padding(2);
        /// <summary>
        /// 顶部的Padding值
        /// </summary>
        [Description("顶部的Padding值"), Browsable(true)]
        public Padding TopPad
        {
            // The Padding(2) default is never pushed to pnlTop by the constructor, so the panel
            // keeps the designer padding of 3 until this setter runs.
            get { return topPad; }
            // The panel's padding insets the docked name label and buttons, so a larger padding
            // shrinks them inside the header.
            set { topPad = value; pnlTop.Padding = topPad; }
        }
        //顶部控件的背景颜色
        private Color topBackColor = Color.White;
        /// <summary>
        /// 顶部的背景颜色
        /// </summary>
        [Description("顶部的背景颜色"), Browsable(true)]
        public Color TopBackColor
        {
            get { return topBackColor; }
            // lbName and the three picture boxes have transparent backgrounds, so this one colour
            // shows behind the whole header.
            set { topBackColor = value; pnlTop.BackColor = topBackColor; }
        }
        //顶部控件的前景颜色
        private Color topForeColor = Color.Black;
        /// <summary>
        /// 顶部的前景颜色
        /// </summary>
        [Description("顶部的前景颜色"), Browsable(true)]
        public Color TopForeColor
        {
            get { return topForeColor; }
            // Only the name label takes this colour; the picture buttons carry no text.
            set { topForeColor = value; lbName.ForeColor = topForeColor; }
        }
        //顶部商品名称的标签的字体
        private Font nameFont = new Font("宋体", 10);
        /// <summary>
        /// 顶部标签的字体
        /// </summary>
        [Description("顶部标签的字体"), Browsable(true)]
        public Font NameFont
        {
            get { return nameFont; }
            // The same Font object is handed to the label, so the field and lbName refer to one
            // instance.
            set { nameFont = value; lbName.Font = nameFont; }
        }
        //顶部商品名称的标签的显示值
        private String commodityName = "--";
        /// <summary>
        /// 顶部商品名称
        /// </summary>
        [Description("顶部商品名称"), Browsable(true)]
        public String CommodityName
        {
            get { return commodityName; }
            // lbName is docked to fill the space the visible buttons leave and centres its text,
            // so the room a long name gets depends on which buttons are shown.
            set { commodityName = value; lbName.Text = commodityName; }
        }
        #endregion

        #region 左上角
        //商品的代码
        public String CommodityID = "--";
        //卖出最低报价的显示值
        private String sellLowPrice = "--";
        /// <summary>
        /// 卖出最低报价
        /// </summary>
        [Description("卖出最低报价"), Browsable(true)]
        public String SellLowPrice
        {
            // Price and count strings are shown as given, with no parsing or formatting. The value
            // labels auto-size, so a longer value widens its label rightwards from the position
            // chosen by the matching location property. Nothing repositions it afterwards.
            get { return sellLowPrice; }
            set { sellLowPrice = value; lbSellLowPriceValue.Text = sellLowPrice; }
        }
        //买入最低报价的显示值
        private String buyLowPrice = "--";
        /// <summary>
        /// 买入最低报价
        /// </summary>
        [Description("买入最低报价"), Browsable(true)]
        public String BuyLowPrice
        {
            // Drives the right-hand value label at x 254 on the y 53 row, beside the lbBuyLowPrice
            // caption.
            get { return buyLowPrice; }
            set { buyLowPrice = value; lbBuyLowPriceValue.Text = buyLowPrice; }
        }
        //卖出最高报价的显示值
        private String sellHighPrice = "--";
        /// <summary>
        /// 卖出最高报价
        /// </summary>
        [Description("卖出最高报价"), Browsable(true)]
        public String SellHighPrice
        {
            // Drives the left-hand value label beside the caption on the y 75 row of the designer
            // layout.
            get { return sellHighPrice; }
            set { sellHighPrice = value; lbSellHighPriceValue.Text = sellHighPrice; }
        }
        //买入最高报价的显示值
        private String buyHighPrice = "--";
        /// <summary>
        /// 买入最高报价
        /// </summary>
        [Description("买入最高报价"), Browsable(true)]
        public String BuyHighPrice
        {
            get { return buyHighPrice; }
            set { buyHighPrice = value; lbBuyHighPriceValue.Text = buyHighPrice; }
        }
        //买入挂牌量的显示值
        private String buyCount = "--";
        /// <summary>
        /// 卖出挂牌量
        /// </summary>
        [Description("卖出挂牌量"), Browsable(true)]
        public String SellCount
        {
            // Goes by the code: this property reads and writes sellCount and the sell count label,
            // whatever the comments around it say.
            get { return sellCount; }
            set { sellCount = value; lbSellCountValue.Text = sellCount; }
        }
        //卖出挂牌量的显示值
        private String sellCount = "--";
        /// <summary>
        /// 买入挂牌量
        /// </summary>
        [Description("买入挂牌量"), Browsable(true)]
        public String BuyCount
        {
            // Writes buyCount and lbBuyCountValue, the right-hand value on the bottom row at y 99.
            get { return buyCount; }
            set { buyCount = value; lbBuyCountValue.Text = buyCount; }
        }
        //买入最高报价量的显示值
        private String buyHighPriceCount = "--";
        /// <summary>
        /// 卖出最低报价量
        /// </summary>
        [Description("卖出最低报价量"), Browsable(true)]
        public String SellLowPriceCount
        {
            // Reads and writes sellLowPriceCount and its label, although the field is declared
            // further down.
            get { return sellLowPriceCount; }
            set { sellLowPriceCount = value; lbSellLowPriceCountValue.Text = sellLowPriceCount; }
        }

        //卖出最低报价量的显示值
        private String sellLowPriceCount = "--";
        /// <summary>
        /// 买入最高报价量
        /// </summary>
        [Description("买入最高报价量"), Browsable(true)]
        public String BuyHighPriceCount
        {
            // Writes the right-hand value on the top row at y 28, beside the lbBuyHighPriceCount
            // caption.
            get { return buyHighPriceCount; }
            set { buyHighPriceCount = value; lbBuyHighPriceCountValue.Text = buyHighPriceCount; }
        }
        //最低报价的文本的字体
        private Font lowPriceFont = new Font("宋体", 10);
        /// <summary>
        /// 最低报价的字体
        /// </summary>
        [Description("最低报价的字体"), Browsable(true)]
        public Font LowPriceFont
        {
            get { return lowPriceFont; }
            set
            {
                // One font is shared by the two low-price value labels, so both change together.
                // The caption labels are set separately through LabelFont.
                lowPriceFont = value;
                lbSellLowPriceValue.Font = lowPriceFont;
                lbBuyLowPriceValue.Font = lowPriceFont;
            }
        }
        //最高报价的文本的字体
        private Font highPriceFont = new Font("宋体", 10);
        /// <summary>
        /// 最高报价的字体
        /// </summary>
        [Description("最高报价的字体"), Browsable(true)]
        public Font HighPriceFont
        {
            get { return highPriceFont; }
            set
            {
                // Same pairing for the two high-price value labels on the y 75 row.
                highPriceFont = value;
                lbSellHighPriceValue.Font = highPriceFont;
                lbBuyHighPriceValue.Font = highPriceFont;
            }
        }
        //挂牌量的字体
        private Font countFont = new Font("宋体", 10);
        /// <summary>
        /// 挂牌量的字体
        /// </summary>
        [Description("挂牌量的字体"), Browsable(true)]
        public Font CountFont
        {
            get { return countFont; }
            set
            {
                // Applies to lbSellCountValue and lbBuyCountValue on the bottom row only.
                countFont = value;
                lbSellCountValue.Font = countFont;
                lbBuyCountValue.Font = countFont;
            }
        }
        //最低（最高）报价量的字体
        private Font priceCountFont = new Font("宋体", 10);
        /// <summary>
        /// 最低（最高）报价量的字体
        /// </summary>
        [Description("最低（最高）报价量的字体"), Browsable(true)]
        public Font PriceCountFont
        {
            get { return priceCountFont; }
            set
            {
                // Covers the top-row values, lbSellLowPriceCountValue and
                // lbBuyHighPriceCountValue, which CountFont does not touch.
                priceCountFont = value;
                lbSellLowPriceCountValue.Font = priceCountFont;
                lbBuyHighPriceCountValue.Font = priceCountFont;
            }
        }
        //最低报价的文本的颜色
        private Color lowPriceColor = Color.Red;
        /// <summary>
        /// 最低报价的前景色
        /// </summary>
        [Description("最低报价的前景色"), Browsable(true)]
        public Color LowPriceColor
        {
            get { return lowPriceColor; }
            set
            {
                // Red and green are only field defaults. The labels keep their designer fore
                // colour until this property or HighPriceColor is assigned.
                lowPriceColor = value;
                lbSellLowPriceValue.ForeColor = lowPriceColor;
                lbBuyLowPriceValue.ForeColor = lowPriceColor;
            }
        }
        //最高报价的文本的颜色
        private Color highPriceColor = Color.Green;
        /// <summary>
        /// 最高报价的前景色
        /// </summary>
        [Description("最高报价的前景色"), Browsable(true)]
        public Color HighPriceColor
        {
            get { return highPriceColor; }
            set
            {
                // Colours the two high-price value labels. The count labels have no colour
                // property and keep their inherited fore colour.
                highPriceColor = value;
                lbSellHighPriceValue.ForeColor = highPriceColor;
                lbBuyHighPriceValue.ForeColor = highPriceColor;
            }
        }
        /// <summary>
        /// 控件的背景图
        /// </summary>
        public override Image BackgroundImage
        {
            // ChangeBackImage assigns this property on every change of CurrentSelected, so
            // pnlContent turns transparent the first time the hover state changes, even if the
            // image given is null.
            get { return base.BackgroundImage; }
            // pnlContent is docked to fill the control and would otherwise paint its own color
            // over the control's background image. Making it transparent lets the image show
            // through.
            set { base.BackgroundImage = value; pnlContent.BackColor = Color.Transparent; }
        }
        //右上角的背景图
        private Image topLeftBackgroundImage;
        /// <summary>
        /// 右上角的背景图
        /// </summary>
        [Description("右上角的背景图"), Browsable(true)]
        public Image TopLeftBackgroundImage
        {
            get { return topLeftBackgroundImage; }
            set
            {
                // Kept in the field so picAdd_MouseLeave can put it back after the hover image.
                topLeftBackgroundImage = value;
                // picAdd sits rightmost, at x 270 in the designer layout.
                picAdd.BackgroundImage = topLeftBackgroundImage;
                // Zoom keeps the image's aspect ratio inside the button.
                picAdd.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }
        //右上角鼠标进入的背景图
        private Image topLeftMouseMoveImage;
        /// <summary>
        /// 右上角鼠标进入的背景图
        /// </summary>
        [Description("右上角鼠标进入的背景图"), Browsable(true)]
        public Image TopLeftMouseMoveImage
        {
            // Read only by picAdd_MouseEnter. A change made while the pointer is over the button
            // shows at the next entry.
            get { return topLeftMouseMoveImage; }
            set { topLeftMouseMoveImage = value; }
        }
        //右上角的商品详情的背景图
        private Image topLeftDetailBackgroundImage;
        /// <summary>
        /// 右上角的商品详情背景图
        /// </summary>
        [Description("右上角的商品详情背景图"), Browsable(true)]
        public Image TopLeftDetailBackgroundImage
        {
            get { return topLeftDetailBackgroundImage; }
            set
            {
                // Restored by picDetail_MouseLeave. picDetail is the middle button, at x 238.
                topLeftDetailBackgroundImage = value;
                picDetail.BackgroundImage = topLeftDetailBackgroundImage;
                picDetail.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }
        //右上角鼠标进入的商品详情的背景图
        private Image topLeftDetailMouseMoveImage;
        /// <summary>
        /// 右上角鼠标进入的商品详情背景图
        /// </summary>
        [Description("右上角鼠标进入的商品详情背景图"), Browsable(true)]
        public Image TopLeftDetailMouseMoveImage
        {
            // Read by picDetail_MouseEnter at each entry.
            get { return topLeftDetailMouseMoveImage; }
            set { topLeftDetailMouseMoveImage = value; }
        }
        //右上角的查询历史数据的背景图
        private Image topLeftPopHQBackgroundImage;
        /// <summary>
        /// 右上角的查询历史数据背景图
        /// </summary>
        [Description("右上角的查询历史数据背景图"), Browsable(true)]
        public Image TopLeftPopHQBackgroundImage
        {
            get { return topLeftPopHQBackgroundImage; }
            set
            {
                // picPopHQ is the leftmost button, at x 206 next to the name label, and is the
                // only one IsShowPopHQ can hide.
                topLeftPopHQBackgroundImage = value;
                picPopHQ.BackgroundImage = topLeftPopHQBackgroundImage;
                picPopHQ.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }
        //右上角鼠标进入的查询历史数据的背景图
        private Image topLeftPopHQMouseMoveImage;
        /// <summary>
        /// 右上角鼠标进入的查询历史数据背景图
        /// </summary>
        [Description("右上角鼠标进入的查询历史数据背景图"), Browsable(true)]
        public Image TopLeftPopHQMouseMoveImage
        {
            // Read by picPopHQ_MouseEnter at each entry.
            get { return topLeftPopHQMouseMoveImage; }
            set { topLeftPopHQMouseMoveImage = value; }
        }
        //是否显示查询历史价格按钮
        private bool isShowPopHQ = true;
        /// <summary>
        /// 是否显示查询历史价格按钮
        /// </summary>
        [Description("是否显示查询历史价格按钮"), Browsable(true)]
        public bool IsShowPopHQ
        {
            // The field starts true to match the designer, where picPopHQ is visible.
            get { return isShowPopHQ; }
            // The header buttons are docked right and lbName fills the rest, so hiding this button
            // lets the name label widen into the freed space.
            set { isShowPopHQ = value; picPopHQ.Visible = value; }
        }
        //买、卖区域的位置
        private int x1 = 10;
        /// <summary>
        /// Because the bounds themselves are excluded, at scale 1 the left area covers x 11 to 164
        /// and the right one x 176 to 328.
        /// </summary>
        private int x2 = 165;
        private int x3 = 175;
        /// <summary>
        /// Hit-test bounds in pnlContent coordinates: left area x1 to x2, right area x3 to x4, both
        /// from y1 to y2. At scale 1, x4 lies past the default 305 px content width, so the right
        /// area reaches the panel edge.
        /// </summary>
        private int x4 = 329;
        /// <summary>
        /// The range 10 to 130 leaves the top 10 px outside both areas. At the designer height of
        /// 135 it also leaves the bottom 5 px outside, so the pointer there gives state 3.
        /// </summary>
        private int y1 = 10;
        private int y2 = 130;
        //买卖状态  1：卖 2：买 3：都不是
        private short currentSelected = -1;

        //鼠标移动到买入界面是背景图
        private Image buyMouseMoveImage;
        /// <summary>
        /// 鼠标进入买入界面时展示的背景图（支持买卖）
        /// </summary>
        [Description("鼠标进入买入界面时展示的背景图（支持买卖）"), Browsable(true)]
        public Image BuyMouseMoveImage
        {
            // Read by ChangeBackImage when the state becomes 2.
            get { return buyMouseMoveImage; }
            set { buyMouseMoveImage = value; }
        }
        //鼠标移动到卖出界面是背景图
        private Image sellMouseMoveImage;
        /// <summary>
        /// 鼠标进入卖出界面时展示的背景图（支持买卖）
        /// </summary>
        [Description("鼠标进入卖出界面时展示的背景图（支持买卖）"), Browsable(true)]
        public Image SellMouseMoveImage
        {
            // Read by ChangeBackImage when the state becomes 1.
            get { return sellMouseMoveImage; }
            set { sellMouseMoveImage = value; }
        }
        //鼠标移动到卖出界面是背景图
        private Image sellPnlMouseMoveImage;
        /// <summary>
        /// 鼠标进入卖出界面时展示的背景图
        /// </summary>
        [Description("鼠标进入卖出界面时展示的背景图"), Browsable(true)]
        public Image SellPnlMouseMoveImage
        {
            get { return sellPnlMouseMoveImage; }
            set { sellPnlMouseMoveImage = value; }
        }
        //初始界面的背景图
        private Image startBackImage;
        /// <summary>
        /// 默认展示的背景图
        /// </summary>
        [Description("默认展示的背景图"), Browsable(true)]
        public Image StartBackImage
        {
            // ChangeBackImage shows this for state 3 and for any value other than 1 or 2.
            get { return startBackImage; }
            set { startBackImage = value; }
        }
        #endregion
        #region 位置属性
        //卖出最低报价的位置
        private Point sellLowPriceLocation;
        /// <summary>
        /// 卖出最低报价的位置
        /// </summary>
        [Description("卖出最低报价的位置"), Browsable(true)]
        public Point SellLowPriceLocation
        {
            get { return sellLowPriceLocation; }
            set
            {
                sellLowPriceLocation = value;
                // The caption goes exactly to the given point, and the getter returns that point
                // as assigned.
                lbSellLowPrice.Location = sellLowPriceLocation;
                // The value label is placed from the caption's width measured now, so the
                // caption's Text and LabelFont must be set before this location. Changing them
                // later leaves the value label where it was. Example: a caption at (28, 53)
                // measuring 64 px puts the value at X = 28 + 2 + 64 = 94.
                int a = CalculateWidth(lbSellLowPrice.Text, lbSellLowPrice.Font, CreateGraphics());
                // CalculateY centres the value on the caption's height. With the designer height
                // of 12 for both labels, the value gets the caption's own Y.
                lbSellLowPriceValue.Location = new Point(lbSellLowPrice.Location.X + 2 + a,
                                                                CalculateY(lbSellLowPrice, lbSellLowPriceValue.Height));
            }
        }
        //买入最低报价的位置
        private Point buyLowPriceLocation;
        /// <summary>
        /// 买入最低报价的位置
        /// </summary>
        [Description("买入最低报价的位置"), Browsable(true)]
        public Point BuyLowPriceLocation
        {
            get { return buyLowPriceLocation; }
            set
            {
                // Same measure-then-place steps as SellLowPriceLocation, for the right-hand
                // low-price pair.
                buyLowPriceLocation = value;
                lbBuyLowPrice.Location = buyLowPriceLocation;
                int a = CalculateWidth(lbBuyLowPrice.Text, lbBuyLowPrice.Font, CreateGraphics());
                // Example with the designer caption at (183, 53): if it measures 64 px, the value
                // goes to X 183 + 2 + 64 = 249 at Y 53.
                lbBuyLowPriceValue.Location = new Point(lbBuyLowPrice.Location.X + 2 + a,
                                                                CalculateY(lbBuyLowPrice, lbBuyLowPriceValue.Height));
            }
        }
        //卖出最高报价的位置
        private Point sellHighPriceLocation;
        /// <summary>
        /// 卖出最高报价的位置
        /// </summary>
        [Description("卖出最高报价的位置"), Browsable(true)]
        public Point SellHighPriceLocation
        {
            get { return sellHighPriceLocation; }
            set
            {
                sellHighPriceLocation = value;
                lbSellHighPrice.Location = sellHighPriceLocation;
                // The caption's current Text is measured, so a caption changed after this setter
                // keeps the old gap.
                int a = CalculateWidth(lbSellHighPrice.Text, lbSellHighPrice.Font, CreateGraphics());
                lbSellHighPriceValue.Location = new Point(lbSellHighPrice.Location.X + 2 + a,
                                                                CalculateY(lbSellHighPrice, lbSellHighPriceValue.Height));
            }
        }
        //买入最高报价的位置
        private Point buyHighPriceLocation;
        /// <summary>
        /// 买入最高报价的位置
        /// </summary>
        [Description("买入最高报价的位置"), Browsable(true)]
        public Point BuyHighPriceLocation
        {
            get { return buyHighPriceLocation; }
            set
            {
                buyHighPriceLocation = value;
                lbBuyHighPrice.Location = buyHighPriceLocation;
                // The caption's current Font is used too, so LabelFont must already hold its final
                // value.
                int a = CalculateWidth(lbBuyHighPrice.Text, lbBuyHighPrice.Font, CreateGraphics());
                lbBuyHighPriceValue.Location = new Point(lbBuyHighPrice.Location.X + 2 + a,
                                                                CalculateY(lbBuyHighPrice, lbBuyHighPriceValue.Height));
            }
        }
        //卖出挂牌量的位置
        private Point sellCountLocation;
        /// <summary>
        /// 卖出挂牌量的位置
        /// </summary>
        [Description("卖出挂牌量的位置"), Browsable(true)]
        public Point SellCountLocation
        {
            get { return sellCountLocation; }
            set
            {
                sellCountLocation = value;
                lbSellCount.Location = sellCountLocation;
                // A shorter caption gives a smaller offset, so value labels on different rows line
                // up in one column only if their captions measure the same.
                int a = CalculateWidth(lbSellCount.Text, lbSellCount.Font, CreateGraphics());
                lbSellCountValue.Location = new Point(lbSellCount.Location.X + 2 + a,
                                                                CalculateY(lbSellCount, lbSellCountValue.Height));
            }
        }
        //买入挂牌量的位置
        private Point buyCountLocation;
        /// <summary>
        /// 买入挂牌量的位置
        /// </summary>
        [Description("买入挂牌量的位置"), Browsable(true)]
        public Point BuyCountLocation
        {
            get { return buyCountLocation; }
            set
            {
                buyCountLocation = value;
                lbBuyCount.Location = buyCountLocation;
                // Measures with lbBuyCount's own font, which LabelFont may have replaced.
                int a = CalculateWidth(lbBuyCount.Text, lbBuyCount.Font, CreateGraphics());
                lbBuyCountValue.Location = new Point(lbBuyCount.Location.X + 2 + a,
                                                                CalculateY(lbBuyCount, lbBuyCountValue.Height));
            }
        }
        //买入最高报价量的位置
        private Point buyHighPriceCountLocation;
        /// <summary>
        /// 买入挂牌量的位置
        /// </summary>
        [Description("买入挂牌量的位置"), Browsable(true)]
        public Point BuyHighPriceCountLocation
        {
            get { return buyHighPriceCountLocation; }
            set
            {
                buyHighPriceCountLocation = value;
                // Whatever its summary text says, this property places the top-row pair
                // lbBuyHighPriceCount and lbBuyHighPriceCountValue.
                lbBuyHighPriceCount.Location = buyHighPriceCountLocation;
                int a = CalculateWidth(lbBuyHighPriceCount.Text, lbBuyHighPriceCount.Font, CreateGraphics());
                lbBuyHighPriceCountValue.Location = new Point(lbBuyHighPriceCount.Location.X + 2 + a,
                                                                CalculateY(lbBuyHighPriceCount, lbBuyHighPriceCountValue.Height));
            }
        }
        //卖出最低报价量的位置
        private Point sellLowPriceCountLocation;
        /// <summary>
        /// 卖出最低报价量的位置
        /// </summary>
        [Description("卖出最低报价量的位置"), Browsable(true)]
        public Point SellLowPriceCountLocation
        {
            get { return sellLowPriceCountLocation; }
            set
            {
                // Same steps for the top-row left pair, lbSellLowPriceCount and its value label.
                sellLowPriceCountLocation = value;
                lbSellLowPriceCount.Location = sellLowPriceCountLocation;
                int a = CalculateWidth(lbSellLowPriceCount.Text, lbSellLowPriceCount.Font, CreateGraphics());
                lbSellLowPriceCountValue.Location = new Point(lbSellLowPriceCount.Location.X + 2 + a,
                                                                CalculateY(lbSellLowPriceCount, lbSellLowPriceCountValue.Height));
            }
        }
        /// <summary>
        /// 设置lb的字体
        /// </summary>
        [Description("设置lb的字体"), Browsable(true)]
        public Font LabelFont
        {
            // Write-only. It sets the caption labels but not the value labels. Set it before any
            // of the location properties, because they measure the captions at the moment they are
            // assigned.
            set
            {
                // The lbSell and lbBuy headers are not in this list and keep their own font.
                lbSellCount.Font = value;
                lbBuyCount.Font = value;
                lbSellHighPrice.Font = value;
                lbBuyHighPrice.Font = value;
                lbSellLowPrice.Font = value;
                lbBuyLowPrice.Font = value;
                lbBuyHighPriceCount.Font = value;
                // There is no backing field, so the font can be read back only from each caption's
                // Font.
                lbSellLowPriceCount.Font = value;
            }
        }

        /// <summary>
        /// 鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlContent_MouseLeave(object sender, EventArgs e)
        {
            // Resets the state to outside. Moving onto a child label or panel also raises
            // MouseLeave here, and the next mouse move over that child sets the state again.
            currentSelected = 3;
        }

        /// <summary>
        /// 鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAdd_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the image last given to TopLeftBackgroundImage, or none if it was never
            // set.
            picAdd.BackgroundImage = topLeftBackgroundImage;
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAdd_MouseEnter(object sender, EventArgs e)
        {
            // With TopLeftMouseMoveImage unset, the button shows no image while hovered.
            // MouseLeave restores the normal image.
            picAdd.BackgroundImage = topLeftMouseMoveImage;
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picDetail_MouseEnter(object sender, EventArgs e)
        {
            // With TopLeftDetailMouseMoveImage unset, the button shows no image while hovered.
            picDetail.BackgroundImage = topLeftDetailMouseMoveImage;
        }

        /// <summary>
        /// 鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picDetail_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the image last given to TopLeftDetailBackgroundImage.
            picDetail.BackgroundImage = topLeftDetailBackgroundImage;
        }

        /// <summary>
        /// 点击添加（持仓、自选、报价）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAdd_Click(object sender, EventArgs e)
        {
            // Each callback is a public field that the host assigns. With none assigned the click
            // is ignored. The card itself is passed so the host can read CommodityID, currentBS
            // and the displayed values.
            if (ownCommodityOperate != null)
                ownCommodityOperate(this);
        }
        #endregion
        #endregion

        /// <summary>
        /// All style and position properties keep their designer values until the host assigns
        /// them.
        /// </summary>
        public QuoteCardHQ()
        {
            // Creates and wires the child controls. Every setter above touches them, so none may
            // run before this call.
            InitializeComponent();
            // Reduces flicker when background images are swapped on hover.
            this.DoubleBuffered = true;
        }

        public override string ToString()
        {
            // Returns a fixed type label, not the commodity name or code.
            return "QuoteCardHQ";
        }

        /// <summary>
        /// 1：在“卖”中 2：在“买”中 3：在外面
        /// </summary>
        public short CurrentSelected
        {
            // Starts at -1, which is none of the documented states, so the first assignment of 1,
            // 2 or 3 counts as a change and sets an image.
            get { return currentSelected; }
            set
            {
                // pnlContent_MouseLeave writes the field directly, so leaving never calls
                // ChangeBackImage. The background then stays until a later move yields a different
                // state.
                if (currentSelected != value)
                {
                    currentSelected = value;
                    // A host setting this property also swaps the image, so it can force a state
                    // from outside.
                    ChangeBackImage(value);
                }
            }
        }

        /// <summary>
        /// Holds only the last factor, while the bounds hold the product of every factor applied so
        /// far.
        /// </summary>
        private double scaleX = 1;
        /// <summary>
        /// 横向缩放量
        /// </summary>
        public double ScaleX
        {
            get { return scaleX; }
            set
            {
                scaleX = value;
                // Each set multiplies the current bounds rather than the designer values, so
                // scales compound: setting ScaleX to 2 twice turns x2 from 165 into 330 and then
                // 660. The cast truncates, so 165 * 1.5 = 247.5 becomes 247.
                x1 = (int)(x1 * scaleX);
                x2 = (int)(x2 * scaleX);
                x3 = (int)(x3 * scaleX);
                x4 = (int)(x4 * scaleX);
            }
        }

        private double scaleY = 1;
        /// <summary>
        /// 竖向缩放量
        /// </summary>
        public double ScaleY
        {
            get { return scaleY; }
            set
            {
                scaleY = value;
                // Like ScaleX, this compounds on every set. It is also the only place the buy and
                // sell panels are laid out from the bounds, so ScaleX and IsBuyEnable must already
                // hold their final values when ScaleY is set. A later ScaleX moves the hit test
                // but leaves the panels where they are.
                y1 = (int)(y1 * scaleY);
                // y2 gets the same truncating product as y1, so at ScaleY 1.5 the range becomes 15
                // to 195.
                y2 = (int)(y2 * scaleY);
                // The layout branch runs on every set, even at 1, so setting ScaleY to 1 lays out
                // the panels without scaling.
                if (this.IsBuyEnable)
                {
                    pnlBuy.Location = new Point(x1, y1);
                    pnlBuy.Size = new Size(x2 - x1, y2 - y1);
                    // Example at scale 1: pnlBuy lands at (10, 10) sized 155 x 120 and pnlSell at
                    // (175, 10) sized 154 x 120, matching the two hit rectangles.
                    pnlSell.Location = new Point(x3, y1);
                    pnlSell.Size = new Size(x4 - x3, y2 - y1);
                    pnlSell.Visible = true;
                }
                else
                {
                    // pnlContent's size is read at the time of the call, so the margin follows
                    // whatever header height was set before.
                    pnlSell.Location = new Point(10, 10);
                    // Without buy support the sell panel covers pnlContent less a 10 px margin on
                    // each side and is hidden. At the default content size of 305 x 135 that is
                    // 285 x 115 at (10, 10).
                    pnlSell.Size = new Size(pnlContent.Width - 20, pnlContent.Height - 20);
                    pnlSell.Visible = false;
                }
            }
        }

        /// <summary>
        /// The mouse move and double click handlers read this on every event, but the panel layout
        /// follows it only when ScaleY is set.
        /// </summary>
        public bool IsBuyEnable = false ;
        /// <summary>
        /// 内容区域的鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbBuyHighPriceCountValue_MouseMove(object sender, MouseEventArgs e)
        {
            // With buy support off, the whole content area is one target: any movement selects 1
            // and shows the hand cursor, and the bounds are not checked.
            if (!IsBuyEnable)
            {
                Cursor.Current = Cursors.Hand;
                // ChangeBackImage maps state 1 to sellMouseMoveImage, so in this mode that image
                // shows whenever the pointer moves over the card.
                this.CurrentSelected = 1;
                return;
            }

            // This handler is shared by pnlContent and every label and panel inside it, so
            // e.Location would be relative to whichever child got the event. Converting the screen
            // cursor position into pnlContent coordinates gives one frame for the bounds test.
            Point mousePoint = pnlContent.PointToClient(System.Windows.Forms.Control.MousePosition);
            // Comparisons are strict, so points on an edge and the 10 px gap between x2 and x3
            // fall through to state 3. The left rectangle yields 2 and the right one yields 1.
            if (mousePoint.X > x1 && mousePoint.X < x2 && mousePoint.Y > y1 && mousePoint.Y < y2)
            {
                // Left rectangle, the area pnlBuy covers once ScaleY has laid it out.
                this.CurrentSelected = 2;
                Cursor.Current = Cursors.Hand;
            }
            else if (mousePoint.X > x3 && mousePoint.X < x4 && mousePoint.Y > y1 && mousePoint.Y < y2)
            {
                // Right rectangle, the area pnlSell covers.
                this.CurrentSelected = 1;
                Cursor.Current = Cursors.Hand;
            }
            else
            {
                // Covers the gap between the areas and the outer margins; ChangeBackImage then
                // shows startBackImage.
                this.CurrentSelected = 3;
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 内容区域的鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbBuyHighPriceCountValue_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 改变背景图
        /// </summary>
        /// <param name="index"></param>
        private void ChangeBackImage(int index)
        {
            // index is CurrentSelected widened from short.
            switch (index)
            {
                case 1:
                    // Goes through the overridden BackgroundImage setter, which also makes
                    // pnlContent transparent. A null hover image clears the background.
                    this.BackgroundImage = sellMouseMoveImage;
                    break;
                case 2:
                    this.BackgroundImage = buyMouseMoveImage;
                    break;
                default:
                    // Reached by 3 and by any other value.
                    this.BackgroundImage = startBackImage;
                    break;
            }
        }

        /// <summary>
        /// 点击商品详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picDetail_Click(object sender, EventArgs e)
        {
            // Raised only by clicks on picDetail, with the card passed the same way as in
            // picAdd_Click.
            if (detailClick != null)
                detailClick(this);
        }

        /// <summary>
        /// Raises popHQClick with the card. A hidden picPopHQ receives no clicks, so IsShowPopHQ
        /// false also silences this callback.
        /// </summary>
        private void picPopHQ_Click(object sender, EventArgs e)
        {
            if (popHQClick != null)
                popHQClick(this);
        }

        /// <summary>
        /// Swaps in the hover image on entry; picPopHQ_MouseLeave undoes it.
        /// </summary>
        private void picPopHQ_MouseEnter(object sender, EventArgs e)
        {
            // With TopLeftPopHQMouseMoveImage unset, the button shows no image while hovered.
            picPopHQ.BackgroundImage = topLeftPopHQMouseMoveImage;
        }

        private void picPopHQ_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the image last given to TopLeftPopHQBackgroundImage.
            picPopHQ.BackgroundImage = topLeftPopHQBackgroundImage;
        }

        /// <summary>
        /// Wired to MouseDoubleClick of pnlContent and every label and panel inside it, but not to
        /// lbName or the header buttons.
        /// </summary>
        private void pnlBuy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same reason as in the mouse move handler: the screen position is converted to
            // pnlContent coordinates because the event may come from any child label or panel.
            Point mousePoint = pnlContent.PointToClient(System.Windows.Forms.Control.MousePosition);
            // With buy support off, currentBS keeps its value (2 unless changed earlier) and any
            // double click raises the event. With it on, a double click outside both rectangles
            // raises nothing.
            if (this.IsBuyEnable)
            {
                // Uses the same strict bounds as the mouse move handler, mapping the left area to
                // 2 and the right area to 1.
                if (mousePoint.X > x1 && mousePoint.X < x2 && mousePoint.Y > y1 && mousePoint.Y < y2)
                {
                    currentBS = 2;
                }
                else if (mousePoint.X > x3 && mousePoint.X < x4 && mousePoint.Y > y1 && mousePoint.Y < y2)
                {
                    currentBS = 1;
                }
                else
                {
                    // Leaves currentBS unchanged and raises nothing.
                    return;
                }
            }            
            // currentBS is set before this call so a host reading it from the passed card sees the
            // side that was double clicked.
            if (commodityDoubleClick != null)
                commodityDoubleClick(this);
        }
        /// <summary>
        /// 1：卖 2：买
        /// </summary>
        public short currentBS = 2;
        #region 计算文字的宽度
        /// <summary>
        /// 计算文字的宽度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="graphic"></param>
        /// <returns></returns>
        public static int CalculateWidth(string str, Font font, Graphics graphic)
        {
            // MeasureString returns a float, and the cast truncates, so 64.8 becomes 64.
            SizeF sf = graphic.MeasureString(str, font);
            // Returns whole pixels; the location setters add a 2 px gap after it.
            return (int)sf.Width;
        }
        #endregion
        /// <summary>
        /// 垂直方向居中的计算方法
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="height">希望的高度</param>
        /// <returns></returns>
        public static int CalculateY(System.Windows.Forms.Control control, int height)
        {
            // Centres a label of the given height on the control's vertical midline. Example:
            // control at Y 53 with height 12 and a target height of 16 gives 53 - 2 = 51. Integer
            // division drops odd halves, so a target height of 13 gives 53. A target shorter than
            // the control moves the result down.
            return control.Location.Y - (height - control.Height) / 2;
        }

        /// <summary>
        /// Single clicks do not look at the hit rectangles or IsBuyEnable.
        /// </summary>
        private void pnlSell_Click(object sender, EventArgs e)
        {
            // Wired to Click of pnlContent, every label and panel in it, and lbName, so a single
            // click anywhere on the card body or the name raises this callback.
            if (traderLinkageClick != null)
                traderLinkageClick(this);
        }

        #region 委托
        /// <summary>
        /// Each delegate takes only the card, and hosts read what they need, such as CommodityID or
        /// currentBS, from it.
        /// </summary>
        public delegate void CommodityDoubleClick(QuoteCardHQ hqCard);
        public delegate void DetailClick(QuoteCardHQ hqCard);
        public delegate void OwnCommodityOperate(QuoteCardHQ hqCard);
        public delegate void PopHQClick(QuoteCardHQ hqCard);
        public delegate void TraderLinkageClick(QuoteCardHQ hqCard);

        /// <summary>
        /// These are public fields, so plain assignment replaces any earlier handler while +=
        /// combines several. A null field makes its event do nothing.
        /// </summary>
        public OwnCommodityOperate ownCommodityOperate;
        public DetailClick detailClick;
        public PopHQClick popHQClick;
        public CommodityDoubleClick commodityDoubleClick;
        public TraderLinkageClick traderLinkageClick;
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Holds the non-control components, here the timer, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lbSellCountValue;
        private System.Windows.Forms.Label lbSellCount;
        private System.Windows.Forms.Label lbSellHighPriceValue;
        private System.Windows.Forms.Label lbSellHighPrice;
        private System.Windows.Forms.Label lbSellLowPriceValue;
        private System.Windows.Forms.Label lbSellLowPrice;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.PictureBox picAdd;
        /// <summary>
        /// Many labels are public, so a host can write their Text directly. The matching property
        /// getters then still return the older field values.
        /// </summary>
        public System.Windows.Forms.Label lbBuyCountValue;
        public System.Windows.Forms.Label lbBuyCount;
        public System.Windows.Forms.Label lbBuyHighPriceValue;
        public System.Windows.Forms.Label lbBuyHighPrice;
        public System.Windows.Forms.Label lbBuyLowPriceValue;
        public System.Windows.Forms.Label lbBuyLowPrice;
        public System.Windows.Forms.Label lbBuy;
        public System.Windows.Forms.Label lbSell;
        public System.Windows.Forms.Label lbBuyHighPriceCountValue;
        public System.Windows.Forms.Label lbBuyHighPriceCount;
        public System.Windows.Forms.Label lbSellLowPriceCountValue;
        public System.Windows.Forms.Label lbSellLowPriceCount;
        /// <summary>
        /// picDetail and picPopHQ are public too, so hiding picPopHQ directly bypasses the
        /// isShowPopHQ field.
        /// </summary>
        public System.Windows.Forms.PictureBox picDetail;
        /// <summary>
        /// pnlSell and pnlBuy are transparent, added after the labels and wired to the same
        /// handlers. They therefore receive events only over the empty parts of each area.
        /// </summary>
        private System.Windows.Forms.Panel pnlSell;
        private System.Windows.Forms.Panel pnlBuy;
        public System.Windows.Forms.PictureBox picPopHQ;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer, so it is disposed here. The child controls in Controls
            // are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base cleanup always happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode is None, so DPI scaling does not move the hit-test rectangles, and ScaleX
        /// and ScaleY are the only way to change them. Every content label and both inner panels
        /// share the same four handlers, so behaviour is defined by those handlers, not per
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lbSell = new System.Windows.Forms.Label();
            this.lbSellLowPrice = new System.Windows.Forms.Label();
            this.lbBuy = new System.Windows.Forms.Label();
            this.lbSellLowPriceValue = new System.Windows.Forms.Label();
            this.lbBuyLowPrice = new System.Windows.Forms.Label();
            this.lbSellLowPriceCountValue = new System.Windows.Forms.Label();
            this.lbSellHighPrice = new System.Windows.Forms.Label();
            this.lbBuyHighPriceCountValue = new System.Windows.Forms.Label();
            this.lbSellLowPriceCount = new System.Windows.Forms.Label();
            this.lbSellHighPriceValue = new System.Windows.Forms.Label();
            this.lbBuyHighPriceCount = new System.Windows.Forms.Label();
            this.lbSellCount = new System.Windows.Forms.Label();
            this.lbBuyLowPriceValue = new System.Windows.Forms.Label();
            this.lbSellCountValue = new System.Windows.Forms.Label();
            this.lbBuyCount = new System.Windows.Forms.Label();
            this.lbBuyCountValue = new System.Windows.Forms.Label();
            this.lbBuyHighPrice = new System.Windows.Forms.Label();
            this.lbBuyHighPriceValue = new System.Windows.Forms.Label();
            this.pnlBuy = new System.Windows.Forms.Panel();
            this.pnlSell = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbName = new System.Windows.Forms.Label();
            this.picPopHQ = new System.Windows.Forms.PictureBox();
            this.picDetail = new System.Windows.Forms.PictureBox();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPopHQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lbSell);
            this.pnlContent.Controls.Add(this.lbSellLowPrice);
            this.pnlContent.Controls.Add(this.lbBuy);
            this.pnlContent.Controls.Add(this.lbSellLowPriceValue);
            this.pnlContent.Controls.Add(this.lbBuyLowPrice);
            this.pnlContent.Controls.Add(this.lbSellLowPriceCountValue);
            this.pnlContent.Controls.Add(this.lbSellHighPrice);
            this.pnlContent.Controls.Add(this.lbBuyHighPriceCountValue);
            this.pnlContent.Controls.Add(this.lbSellLowPriceCount);
            this.pnlContent.Controls.Add(this.lbSellHighPriceValue);
            this.pnlContent.Controls.Add(this.lbBuyHighPriceCount);
            this.pnlContent.Controls.Add(this.lbSellCount);
            this.pnlContent.Controls.Add(this.lbBuyLowPriceValue);
            this.pnlContent.Controls.Add(this.lbSellCountValue);
            this.pnlContent.Controls.Add(this.lbBuyCount);
            this.pnlContent.Controls.Add(this.lbBuyCountValue);
            this.pnlContent.Controls.Add(this.lbBuyHighPrice);
            this.pnlContent.Controls.Add(this.lbBuyHighPriceValue);
            this.pnlContent.Controls.Add(this.pnlBuy);
            this.pnlContent.Controls.Add(this.pnlSell);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 37);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(305, 135);
            this.pnlContent.TabIndex = 5;
            this.pnlContent.Click += new System.EventHandler(this.pnlSell_Click);
            this.pnlContent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.pnlContent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.pnlContent.MouseLeave += new System.EventHandler(this.pnlContent_MouseLeave);
            this.pnlContent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSell
            // 
            this.lbSell.AutoSize = true;
            this.lbSell.BackColor = System.Drawing.Color.Transparent;
            this.lbSell.Location = new System.Drawing.Point(40, 6);
            this.lbSell.Name = "lbSell";
            this.lbSell.Size = new System.Drawing.Size(41, 12);
            this.lbSell.TabIndex = 7;
            this.lbSell.Text = "卖挂单";
            this.lbSell.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSell.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSell.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSell.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellLowPrice
            // 
            this.lbSellLowPrice.AutoSize = true;
            this.lbSellLowPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbSellLowPrice.Location = new System.Drawing.Point(28, 53);
            this.lbSellLowPrice.Name = "lbSellLowPrice";
            this.lbSellLowPrice.Size = new System.Drawing.Size(65, 12);
            this.lbSellLowPrice.TabIndex = 0;
            this.lbSellLowPrice.Text = "最低报价：";
            this.lbSellLowPrice.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellLowPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellLowPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellLowPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuy
            // 
            this.lbBuy.AutoSize = true;
            this.lbBuy.BackColor = System.Drawing.Color.Transparent;
            this.lbBuy.Location = new System.Drawing.Point(219, 6);
            this.lbBuy.Name = "lbBuy";
            this.lbBuy.Size = new System.Drawing.Size(41, 12);
            this.lbBuy.TabIndex = 7;
            this.lbBuy.Text = "买挂单";
            this.lbBuy.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellLowPriceValue
            // 
            this.lbSellLowPriceValue.AutoSize = true;
            this.lbSellLowPriceValue.BackColor = System.Drawing.Color.Transparent;
            this.lbSellLowPriceValue.Location = new System.Drawing.Point(99, 53);
            this.lbSellLowPriceValue.Name = "lbSellLowPriceValue";
            this.lbSellLowPriceValue.Size = new System.Drawing.Size(17, 12);
            this.lbSellLowPriceValue.TabIndex = 0;
            this.lbSellLowPriceValue.Text = "--";
            this.lbSellLowPriceValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellLowPriceValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellLowPriceValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellLowPriceValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyLowPrice
            // 
            this.lbBuyLowPrice.AutoSize = true;
            this.lbBuyLowPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyLowPrice.Location = new System.Drawing.Point(183, 53);
            this.lbBuyLowPrice.Name = "lbBuyLowPrice";
            this.lbBuyLowPrice.Size = new System.Drawing.Size(65, 12);
            this.lbBuyLowPrice.TabIndex = 3;
            this.lbBuyLowPrice.Text = "最低报价：";
            this.lbBuyLowPrice.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyLowPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyLowPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyLowPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellLowPriceCountValue
            // 
            this.lbSellLowPriceCountValue.AutoSize = true;
            this.lbSellLowPriceCountValue.Location = new System.Drawing.Point(99, 28);
            this.lbSellLowPriceCountValue.Name = "lbSellLowPriceCountValue";
            this.lbSellLowPriceCountValue.Size = new System.Drawing.Size(17, 12);
            this.lbSellLowPriceCountValue.TabIndex = 8;
            this.lbSellLowPriceCountValue.Text = "--";
            this.lbSellLowPriceCountValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellLowPriceCountValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellLowPriceCountValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellLowPriceCountValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellHighPrice
            // 
            this.lbSellHighPrice.AutoSize = true;
            this.lbSellHighPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbSellHighPrice.Location = new System.Drawing.Point(28, 75);
            this.lbSellHighPrice.Name = "lbSellHighPrice";
            this.lbSellHighPrice.Size = new System.Drawing.Size(65, 12);
            this.lbSellHighPrice.TabIndex = 0;
            this.lbSellHighPrice.Text = "最高报价：";
            this.lbSellHighPrice.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellHighPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellHighPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellHighPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyHighPriceCountValue
            // 
            this.lbBuyHighPriceCountValue.AutoSize = true;
            this.lbBuyHighPriceCountValue.Location = new System.Drawing.Point(254, 28);
            this.lbBuyHighPriceCountValue.Name = "lbBuyHighPriceCountValue";
            this.lbBuyHighPriceCountValue.Size = new System.Drawing.Size(17, 12);
            this.lbBuyHighPriceCountValue.TabIndex = 8;
            this.lbBuyHighPriceCountValue.Text = "--";
            this.lbBuyHighPriceCountValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyHighPriceCountValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyHighPriceCountValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyHighPriceCountValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellLowPriceCount
            // 
            this.lbSellLowPriceCount.AutoSize = true;
            this.lbSellLowPriceCount.Location = new System.Drawing.Point(28, 28);
            this.lbSellLowPriceCount.Name = "lbSellLowPriceCount";
            this.lbSellLowPriceCount.Size = new System.Drawing.Size(77, 12);
            this.lbSellLowPriceCount.TabIndex = 8;
            this.lbSellLowPriceCount.Text = "最低报价量：";
            this.lbSellLowPriceCount.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellLowPriceCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellLowPriceCount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellLowPriceCount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellHighPriceValue
            // 
            this.lbSellHighPriceValue.AutoSize = true;
            this.lbSellHighPriceValue.BackColor = System.Drawing.Color.Transparent;
            this.lbSellHighPriceValue.Location = new System.Drawing.Point(99, 75);
            this.lbSellHighPriceValue.Name = "lbSellHighPriceValue";
            this.lbSellHighPriceValue.Size = new System.Drawing.Size(17, 12);
            this.lbSellHighPriceValue.TabIndex = 0;
            this.lbSellHighPriceValue.Text = "--";
            this.lbSellHighPriceValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellHighPriceValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellHighPriceValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellHighPriceValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyHighPriceCount
            // 
            this.lbBuyHighPriceCount.AutoSize = true;
            this.lbBuyHighPriceCount.Location = new System.Drawing.Point(183, 28);
            this.lbBuyHighPriceCount.Name = "lbBuyHighPriceCount";
            this.lbBuyHighPriceCount.Size = new System.Drawing.Size(77, 12);
            this.lbBuyHighPriceCount.TabIndex = 8;
            this.lbBuyHighPriceCount.Text = "最高报价量：";
            this.lbBuyHighPriceCount.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyHighPriceCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyHighPriceCount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyHighPriceCount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellCount
            // 
            this.lbSellCount.AutoSize = true;
            this.lbSellCount.BackColor = System.Drawing.Color.Transparent;
            this.lbSellCount.Location = new System.Drawing.Point(28, 99);
            this.lbSellCount.Name = "lbSellCount";
            this.lbSellCount.Size = new System.Drawing.Size(53, 12);
            this.lbSellCount.TabIndex = 0;
            this.lbSellCount.Text = "挂单量：";
            this.lbSellCount.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellCount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellCount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyLowPriceValue
            // 
            this.lbBuyLowPriceValue.AutoSize = true;
            this.lbBuyLowPriceValue.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyLowPriceValue.Location = new System.Drawing.Point(254, 53);
            this.lbBuyLowPriceValue.Name = "lbBuyLowPriceValue";
            this.lbBuyLowPriceValue.Size = new System.Drawing.Size(17, 12);
            this.lbBuyLowPriceValue.TabIndex = 2;
            this.lbBuyLowPriceValue.Text = "--";
            this.lbBuyLowPriceValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyLowPriceValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyLowPriceValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyLowPriceValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbSellCountValue
            // 
            this.lbSellCountValue.AutoSize = true;
            this.lbSellCountValue.BackColor = System.Drawing.Color.Transparent;
            this.lbSellCountValue.Location = new System.Drawing.Point(99, 99);
            this.lbSellCountValue.Name = "lbSellCountValue";
            this.lbSellCountValue.Size = new System.Drawing.Size(17, 12);
            this.lbSellCountValue.TabIndex = 0;
            this.lbSellCountValue.Text = "--";
            this.lbSellCountValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbSellCountValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbSellCountValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbSellCountValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyCount
            // 
            this.lbBuyCount.AutoSize = true;
            this.lbBuyCount.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyCount.Location = new System.Drawing.Point(183, 99);
            this.lbBuyCount.Name = "lbBuyCount";
            this.lbBuyCount.Size = new System.Drawing.Size(53, 12);
            this.lbBuyCount.TabIndex = 5;
            this.lbBuyCount.Text = "挂单量：";
            this.lbBuyCount.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyCount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyCount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyCountValue
            // 
            this.lbBuyCountValue.AutoSize = true;
            this.lbBuyCountValue.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyCountValue.Location = new System.Drawing.Point(254, 99);
            this.lbBuyCountValue.Name = "lbBuyCountValue";
            this.lbBuyCountValue.Size = new System.Drawing.Size(17, 12);
            this.lbBuyCountValue.TabIndex = 4;
            this.lbBuyCountValue.Text = "--";
            this.lbBuyCountValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyCountValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyCountValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyCountValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyHighPrice
            // 
            this.lbBuyHighPrice.AutoSize = true;
            this.lbBuyHighPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyHighPrice.Location = new System.Drawing.Point(183, 75);
            this.lbBuyHighPrice.Name = "lbBuyHighPrice";
            this.lbBuyHighPrice.Size = new System.Drawing.Size(65, 12);
            this.lbBuyHighPrice.TabIndex = 1;
            this.lbBuyHighPrice.Text = "最高报价：";
            this.lbBuyHighPrice.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyHighPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyHighPrice.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyHighPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // lbBuyHighPriceValue
            // 
            this.lbBuyHighPriceValue.AutoSize = true;
            this.lbBuyHighPriceValue.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyHighPriceValue.Location = new System.Drawing.Point(254, 75);
            this.lbBuyHighPriceValue.Name = "lbBuyHighPriceValue";
            this.lbBuyHighPriceValue.Size = new System.Drawing.Size(17, 12);
            this.lbBuyHighPriceValue.TabIndex = 6;
            this.lbBuyHighPriceValue.Text = "--";
            this.lbBuyHighPriceValue.Click += new System.EventHandler(this.pnlSell_Click);
            this.lbBuyHighPriceValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.lbBuyHighPriceValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.lbBuyHighPriceValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // pnlBuy
            // 
            this.pnlBuy.BackColor = System.Drawing.Color.Transparent;
            this.pnlBuy.Location = new System.Drawing.Point(170, 6);
            this.pnlBuy.Name = "pnlBuy";
            this.pnlBuy.Size = new System.Drawing.Size(123, 121);
            this.pnlBuy.TabIndex = 10;
            this.pnlBuy.Click += new System.EventHandler(this.pnlSell_Click);
            this.pnlBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.pnlBuy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.pnlBuy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // pnlSell
            // 
            this.pnlSell.BackColor = System.Drawing.Color.Transparent;
            this.pnlSell.Location = new System.Drawing.Point(17, 3);
            this.pnlSell.Name = "pnlSell";
            this.pnlSell.Size = new System.Drawing.Size(128, 118);
            this.pnlSell.TabIndex = 9;
            this.pnlSell.Click += new System.EventHandler(this.pnlSell_Click);
            this.pnlSell.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseClick);
            this.pnlSell.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBuy_MouseDoubleClick);
            this.pnlSell.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBuyHighPriceCountValue_MouseMove);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lbName);
            this.pnlTop.Controls.Add(this.picPopHQ);
            this.pnlTop.Controls.Add(this.picDetail);
            this.pnlTop.Controls.Add(this.picAdd);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(3);
            this.pnlTop.Size = new System.Drawing.Size(305, 37);
            this.pnlTop.TabIndex = 4;
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Location = new System.Drawing.Point(3, 3);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(203, 31);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "--";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbName.Click += new System.EventHandler(this.pnlSell_Click);
            // 
            // picPopHQ
            // 
            this.picPopHQ.BackColor = System.Drawing.Color.Transparent;
            this.picPopHQ.Dock = System.Windows.Forms.DockStyle.Right;
            this.picPopHQ.Location = new System.Drawing.Point(206, 3);
            this.picPopHQ.Name = "picPopHQ";
            this.picPopHQ.Size = new System.Drawing.Size(32, 31);
            this.picPopHQ.TabIndex = 3;
            this.picPopHQ.TabStop = false;
            this.picPopHQ.Click += new System.EventHandler(this.picPopHQ_Click);
            this.picPopHQ.MouseEnter += new System.EventHandler(this.picPopHQ_MouseEnter);
            this.picPopHQ.MouseLeave += new System.EventHandler(this.picPopHQ_MouseLeave);
            // 
            // picDetail
            // 
            this.picDetail.BackColor = System.Drawing.Color.Transparent;
            this.picDetail.Dock = System.Windows.Forms.DockStyle.Right;
            this.picDetail.Location = new System.Drawing.Point(238, 3);
            this.picDetail.Name = "picDetail";
            this.picDetail.Size = new System.Drawing.Size(32, 31);
            this.picDetail.TabIndex = 2;
            this.picDetail.TabStop = false;
            this.picDetail.Click += new System.EventHandler(this.picDetail_Click);
            this.picDetail.MouseEnter += new System.EventHandler(this.picDetail_MouseEnter);
            this.picDetail.MouseLeave += new System.EventHandler(this.picDetail_MouseLeave);
            // 
            // picAdd
            // 
            this.picAdd.BackColor = System.Drawing.Color.Transparent;
            this.picAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.picAdd.Location = new System.Drawing.Point(270, 3);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(32, 31);
            this.picAdd.TabIndex = 1;
            this.picAdd.TabStop = false;
            this.picAdd.Click += new System.EventHandler(this.picAdd_Click);
            this.picAdd.MouseEnter += new System.EventHandler(this.picAdd_MouseEnter);
            this.picAdd.MouseLeave += new System.EventHandler(this.picAdd_MouseLeave);
            // 
            // QuoteCardHQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTop);
            this.Name = "QuoteCardHQ";
            this.Size = new System.Drawing.Size(305, 172);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPopHQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
