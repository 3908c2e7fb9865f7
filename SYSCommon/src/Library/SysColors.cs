/*
 * Central palette for the UI; each property returns a fixed Color, so every caller sees the same
 * colour for a given role. Many roles share one value. The button, select, refresh, sure,
 * dialog-top, trade-top and top-panel backgrounds all use RGB 70, 130, 180, and their mouse-over
 * states use 100, 149, 237. Changing one property does not change the others that happen to match.
 */
using System.Drawing;

namespace SYSCommon.Library
{
    /// <summary>
    /// 系统配色
    /// </summary>
    public static class SysColors
    {
        /// <summary>
        /// There are only getters, and Color is a value type, so callers get their own copy and
        /// cannot alter the palette.
        /// </summary>
        public static Color BackColor { get { return Color.White; } }
        public static Color ButtonBackColor { get { return Color.FromArgb(70, 130, 180); } }
        public static Color ButtonForeColor { get { return Color.White; } }
        public static Color ButtonMouseMoveColor { get { return Color.FromArgb(100, 149, 237); } }
        /// <summary>
        /// Buy uses a red pair, 204, 0, 0 with a brighter 230, 40, 40 on mouse-over.
        /// </summary>
        public static Color BuyButtonBackColor { get { return Color.FromArgb(204, 0, 0); } }
        public static Color BuyButtonMouseMoveColor { get { return Color.FromArgb(230, 40, 40); } }
        /// <summary>
        /// Cancel uses a gray pair with the darker DarkGray on mouse-over.
        /// </summary>
        public static Color CancelButtonBackColor { get { return Color.Gray; } }
        public static Color CancelButtonMouseMoveColor { get { return Color.DarkGray; } }
        public static Color CboArrowColor { get { return Color.DimGray; } }
        public static Color CboBackColor { get { return Color.White; } }
        public static Color CboBaseColor { get { return Color.White; } }
        public static Color CboBorderColor { get { return Color.Silver; } }
        public static Color CmsBorderColor { get { return Color.Silver; } }
        /// <summary>
        /// DownColor is green, EqualsColor black and UpColor, at the end, red.
        /// </summary>
        public static Color DownColor { get { return Color.Green; } }
        public static Color EqualsColor { get { return Color.Black; } }
        /// <summary>
        /// ErrorColor and RequiredColor are both red but are separate properties, so either can
        /// change alone.
        /// </summary>
        public static Color ErrorColor { get { return Color.Red; } }
        public static Color ForeColor { get { return Color.Black; } }
        public static Color FormTopForColor { get { return Color.White; } }
        /// <summary>
        /// The Issue and Quote grid groups hold identical values for grid lines, selected rows and
        /// titles, kept as separate properties.
        /// </summary>
        public static Color IssueDgvBackColor { get { return Color.White; } }
        public static Color IssueDgvGridColor { get { return Color.Gainsboro; } }
        public static Color IssueDgvRowSelectBackColor { get { return Color.LightSteelBlue; } }
        public static Color IssueDgvTitleBackColor { get { return Color.WhiteSmoke; } }
        public static Color IssueDgvTitleForeColor { get { return Color.Black; } }
        public static Color IssueTopPanelBackColor { get { return Color.FromArgb(70, 130, 180); } }
        public static Color NumArrowColor { get { return Color.DimGray; } }
        public static Color PanelBackColor { get { return Color.WhiteSmoke; } }
        public static Color QuoteDgvGridColor { get { return Color.Gainsboro; } }
        public static Color QuoteDgvRowSelectBackColor { get { return Color.LightSteelBlue; } }
        public static Color QuoteDgvTitleBackColor { get { return Color.WhiteSmoke; } }
        public static Color QuoteDgvTitleForeColor { get { return Color.Black; } }
        public static Color QutoF2HoldDetailBackColor { get { return Color.White; } }
        public static Color QutoShowDialogInfoForColor { get { return Color.Black; } }
        public static Color QutoTopButtonMoveBackColor { get { return Color.FromArgb(100, 149, 237); } }
        public static Color RefreshButtonBackColor { get { return Color.FromArgb(70, 130, 180); } }
        public static Color RefreshButtonMouseMoveBackColor { get { return Color.FromArgb(100, 149, 237); } }
        public static Color RequiredColor { get { return Color.Red; } }
        public static Color ScrollBarColor { get { return Color.Silver; } }
        public static Color SelectButtonBackColor { get { return Color.FromArgb(70, 130, 180); } }
        public static Color SelectButtonMouseMoveBackColor { get { return Color.FromArgb(100, 149, 237); } }
        /// <summary>
        /// Sell uses green 0, 128, 0 with a lighter 40, 160, 40 on mouse-over, the counterpart of
        /// the buy pair.
        /// </summary>
        public static Color SellButtonBackColor { get { return Color.FromArgb(0, 128, 0); } }
        public static Color SellButtonMouseMoveColor { get { return Color.FromArgb(40, 160, 40); } }
        public static Color ShowDialogContentColor { get { return Color.White; } }
        public static Color ShowDialogSplitColor { get { return Color.Silver; } }
        public static Color ShowDialogTopColor { get { return Color.FromArgb(70, 130, 180); } }
        /// <summary>
        /// SpecialDownColor is a darker green than DownColor.
        /// </summary>
        public static Color SpecialDownColor { get { return Color.DarkGreen; } }
        public static Color SplitContainerBackColor { get { return Color.Gainsboro; } }
        public static Color SureButtonBackColor { get { return Color.FromArgb(70, 130, 180); } }
        public static Color SureButtonMouseMoveColor { get { return Color.FromArgb(100, 149, 237); } }
        public static Color TabHeaderBackColor { get { return Color.WhiteSmoke; } }
        public static Color TabHeaderForeColor { get { return Color.Black; } }
        public static Color TabHeaderMouseMoveBackColor { get { return Color.Gainsboro; } }
        /// <summary>
        /// The selected tab uses its own blue, 9, 165, 254, distinct from the shared button blue.
        /// </summary>
        public static Color TabHeaderSelectedBackColor { get { return Color.FromArgb(9, 165, 254); } }
        public static Color TabHeaderSplitColor { get { return Color.Silver; } }
        public static Color TextBoxBackColor { get { return Color.White; } }
        public static Color TextBoxBorderColor { get { return Color.Silver; } }
        public static Color TipColor { get { return Color.DimGray; } }
        public static Color TradeControlBackColor { get { return Color.White; } }
        public static Color TradeControlTopColor { get { return Color.FromArgb(70, 130, 180); } }
        public static Color TradeTipBorderColor { get { return Color.Silver; } }
        /// <summary>
        /// Trade tips use a light yellow background with a black font and a silver border.
        /// </summary>
        public static Color TradeTipControlBackColor { get { return Color.LightYellow; } }
        public static Color TradeTipFontColor { get { return Color.Black; } }
        public static Color TreeViewNodeBackColor { get { return Color.White; } }
        public static Color TreeViewNodeForColor { get { return Color.Black; } }
        public static Color TreeViewNodeSelectBackColor { get { return Color.LightSteelBlue; } }
        /// <summary>
        /// UpColor is pure Color.Red, brighter than the 204, 0, 0 buy button.
        /// </summary>
        public static Color UpColor { get { return Color.Red; } }
    }
}
