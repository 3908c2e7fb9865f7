/*
 * Gives a borderless window its own title bar, border and mouse handling. Mouse moves with no
 * button held use PositionAt and BoxAt to decide whether the resize or the move state machine is
 * prepared, and which cursor and hot button to show. A left press records the start point and
 * bounds; left-button moves then set Bounds or Location from the total offset since that press.
 * Title-bar button presses are tracked separately in pressedBox and act on release. Painting draws
 * the icon, title, buttons and border from the same BoxRect layout that hit testing uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CydeMex.DIYForm;

namespace CydeMex
{
    /// <summary>
    /// 无边框窗体，自己画标题栏（图标、标题、最小化/最大化/关闭按钮）。
    /// 按住标题栏拖动移动窗体（MoveStateMathine），按住边缘 BorderSize 宽的区域拖动改变大小
    /// （ResizeStateMathine，位置见 EMyFormMousePosition），大小受 MinimumSize/MaximumSize 限制。
    /// 标题栏用窗体的 BackColor 作底色，子类把内容放在标题栏下方。
    /// </summary>
    public class MyForm : Form
    {
        /// <summary>标题栏高度</summary>
        private const int TitleHeight = 28;
        /// <summary>标题栏按钮宽度</summary>
        private const int BoxWidth = 30;
        /// <summary>边缘可拖动区域的最小宽度</summary>
        private const int MinGrip = 3;

        private bool diyMaximizeBox = true;
        private bool diyMinimizeBox = true;
        private Color titleFontColor = SystemColors.ControlText;
        private Color mouseEnterBoxBackColor = Color.FromArgb(90, 90, 90);
        private int borderSize = 1;

        /// <summary>
        /// Whichever of the two machines reports active decides whether a left-button drag moves or
        /// resizes the form.
        /// </summary>
        private readonly MoveStateMathine moveState = new MoveStateMathine();
        private readonly ResizeStateMathine resizeState = new ResizeStateMathine();
        private EMyFormMousePosition mousePosition = EMyFormMousePosition.NORMAL;
        /// <summary>
        /// The screen point and bounds at the left press. Every drag step is measured from them, so
        /// each step recomputes from the start instead of adding small increments.
        /// </summary>
        private Point downScreenPoint;
        private Rectangle downBounds;
        /// <summary>鼠标所在的标题栏按钮：0 无，1 关闭，2 最大化，3 最小化</summary>
        private int hotBox;
        /// <summary>
        /// The button under the left press, or 0 when none. A nonzero value means the drag started
        /// on a button, so the state machines were not given MouseDown.
        /// </summary>
        private int pressedBox;

        public MyForm()
        {
            // With no system frame, Windows draws no caption or sizing border, and everything
            // below replaces them.
            FormBorderStyle = FormBorderStyle.None;
            // Double buffering avoids flicker. ResizeRedraw repaints the whole form on resize,
            // since the buttons and border move with the width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        #region 属性
        /// <summary>是否显示最大化按钮（同时允许双击标题栏最大化）</summary>
        [DefaultValue(true)]
        public bool DIYMaximizeBox
        {
            get { return diyMaximizeBox; }
            set { diyMaximizeBox = value; Invalidate(); }
        }

        /// <summary>是否显示最小化按钮</summary>
        [DefaultValue(true)]
        public bool DIYMinimizeBox
        {
            get { return diyMinimizeBox; }
            set { diyMinimizeBox = value; Invalidate(); }
        }

        /// <summary>标题文字和按钮符号的颜色，默认同窗体默认底色上的文字</summary>
        public Color TitleFontColor
        {
            get { return titleFontColor; }
            set { titleFontColor = value; Invalidate(); }
        }

        /// <summary>鼠标移到标题栏按钮上时按钮的背景色</summary>
        public Color MouseEnterBoxBackColor
        {
            get { return mouseEnterBoxBackColor; }
            set { mouseEnterBoxBackColor = value; Invalidate(); }
        }

        /// <summary>边框宽度，也是边缘可拖动改变大小的区域宽度</summary>
        [DefaultValue(1)]
        public int BorderSize
        {
            get { return borderSize; }
            // Negative values become 0, which hides the border line. The edge grip still stays
            // MinGrip wide.
            set { borderSize = Math.Max(0, value); Invalidate(); }
        }
        #endregion

        #region 自动缩放
        /// <summary>
        /// 自动缩放（AutoScaleMode）给窗体的比例，即运行时的 CurrentAutoScaleDimensions 对设计器的 AutoScaleDimensions。
        /// 缩放后 AutoScaleDimensions 就改成了当前值，所以在 ScaleControl 里记下
        /// </summary>
        private SizeF autoScaleRatio = new SizeF(1F, 1F);

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Factors multiply, so two scalings of 1.25 and 1.2 leave a ratio of 1.5.
            autoScaleRatio = new SizeF(autoScaleRatio.Width * factor.Width, autoScaleRatio.Height * factor.Height);
            base.ScaleControl(factor, specified);
        }

        /// <summary>按设计尺寸写定的宽度，换算成跟已缩放的控件相符的宽度</summary>
        protected int AutoScaleWidth(int width)
        {
            // Truncates: a designed 30 at ratio 1.25 gives 37.
            return (int)(width * autoScaleRatio.Width);
        }

        /// <summary>按设计尺寸写定的高度，换算成跟已缩放的控件相符的高度</summary>
        protected int AutoScaleHeight(int height)
        {
            return (int)(height * autoScaleRatio.Height);
        }
        #endregion

        #region 标题栏布局
        private Rectangle BoxRect(int box)
        {
            // 关闭在最右，依次向左是最大化、最小化；不显示的按钮不占位置
            int index = 0;
            if (box == 2) index = 1;
            if (box == 3) index = diyMaximizeBox ? 2 : 1;
            // Example with width 400, border 1 and both optional buttons shown: close is at x 369,
            // maximize at 339 and minimize at 309. Each is 30 wide and TitleHeight minus the
            // border high.
            return new Rectangle(ClientSize.Width - borderSize - BoxWidth * (index + 1), borderSize, BoxWidth, TitleHeight - borderSize);
        }

        private int BoxAt(Point p)
        {
            // Close is always hit-tested. Hidden buttons are skipped, and since they take no slot,
            // that area counts as title bar.
            if (BoxRect(1).Contains(p)) return 1;
            if (diyMaximizeBox && BoxRect(2).Contains(p)) return 2;
            if (diyMinimizeBox && BoxRect(3).Contains(p)) return 3;
            return 0;
        }

        private EMyFormMousePosition PositionAt(Point p)
        {
            // A maximized form never offers resizing.
            if (WindowState == FormWindowState.Maximized)
            {
                return EMyFormMousePosition.NORMAL;
            }
            // The grip is at least 3 pixels even with a thinner border. On a 400-wide form, x 397
            // to 399 is the right edge.
            int grip = Math.Max(MinGrip, borderSize);
            bool left = p.X < grip;
            bool right = p.X >= ClientSize.Width - grip;
            bool top = p.Y < grip;
            bool bottom = p.Y >= ClientSize.Height - grip;
            // Corners are checked first, so a point in both a top and a side strip gets the
            // diagonal.
            if (top && left) return EMyFormMousePosition.LEFTTOP;
            if (top && right) return EMyFormMousePosition.RIGHTTOP;
            if (bottom && left) return EMyFormMousePosition.LEFTBOTTOM;
            if (bottom && right) return EMyFormMousePosition.RIGHTBOTTOM;
            if (top) return EMyFormMousePosition.TOP;
            if (bottom) return EMyFormMousePosition.BOTTOM;
            if (left) return EMyFormMousePosition.LEFT;
            if (right) return EMyFormMousePosition.RIGHT;
            return EMyFormMousePosition.NORMAL;
        }

        private static Cursor CursorFor(EMyFormMousePosition position)
        {
            switch (position)
            {
                case EMyFormMousePosition.LEFT:
                case EMyFormMousePosition.RIGHT:
                    return Cursors.SizeWE;
                case EMyFormMousePosition.TOP:
                case EMyFormMousePosition.BOTTOM:
                    return Cursors.SizeNS;
                case EMyFormMousePosition.LEFTTOP:
                case EMyFormMousePosition.RIGHTBOTTOM:
                    return Cursors.SizeNWSE;
                case EMyFormMousePosition.RIGHTTOP:
                case EMyFormMousePosition.LEFTBOTTOM:
                    return Cursors.SizeNESW;
                default:
                    return Cursors.Default;
            }
        }
        #endregion

        #region 鼠标：移动、改变大小、标题栏按钮
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A left drag acts when either machine is active or when no title button was pressed.
            // The delta is measured from the press point: pressing at (100,100) and now being at
            // (130,90) puts the form at downBounds.Location plus (30,-10).
            if (e.Button == MouseButtons.Left && (moveState.IsMove() || resizeState.IsResize() || pressedBox == 0))
            {
                moveState.SetState(OperationEnum.MouseMove);
                resizeState.SetState(OperationEnum.MouseMove);
                Point screen = PointToScreen(e.Location);
                Size delta = new Size(screen.X - downScreenPoint.X, screen.Y - downScreenPoint.Y);
                if (resizeState.IsResize())
                {
                    ResizeBy(delta);
                }
                else if (moveState.IsMove())
                {
                    Location = downBounds.Location + delta;
                }
            }
            else if (e.Button == MouseButtons.None)
            {
                // With no button held, hover state is updated: an edge prepares resizing, the
                // title bar outside the buttons prepares moving, and anything else exits both.
                mousePosition = PositionAt(e.Location);
                if (mousePosition != EMyFormMousePosition.NORMAL)
                {
                    resizeState.SetState(OperationEnum.Prepare);
                    moveState.SetState(OperationEnum.Exit);
                }
                else if (e.Y < TitleHeight && BoxAt(e.Location) == 0)
                {
                    moveState.SetState(OperationEnum.Prepare);
                    resizeState.SetState(OperationEnum.Exit);
                }
                else
                {
                    moveState.SetState(OperationEnum.Exit);
                    resizeState.SetState(OperationEnum.Exit);
                }
                Cursor = CursorFor(mousePosition);
                int box = BoxAt(e.Location);
                // Only the title strip is repainted, and only when the hovered button changes.
                if (box != hotBox)
                {
                    hotBox = box;
                    Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight));
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                downScreenPoint = PointToScreen(e.Location);
                downBounds = Bounds;
                pressedBox = BoxAt(e.Location);
                // A press on a button starts neither move nor resize. The click is handled in
                // OnMouseUp.
                if (pressedBox == 0)
                {
                    moveState.SetState(OperationEnum.MouseDown);
                    resizeState.SetState(OperationEnum.MouseDown);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            moveState.SetState(OperationEnum.MouseUp);
            resizeState.SetState(OperationEnum.MouseUp);
            // The click fires only if the release is over the same button that was pressed, so
            // dragging off a button cancels it.
            int box = pressedBox;
            pressedBox = 0;
            if (e.Button == MouseButtons.Left && box != 0 && box == BoxAt(e.Location))
            {
                ClickBox(box);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the form resets both machines, the hover highlight and the cursor.
            moveState.SetState(OperationEnum.Exit);
            resizeState.SetState(OperationEnum.Exit);
            if (hotBox != 0)
            {
                hotBox = 0;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight));
            }
            Cursor = Cursors.Default;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Double-clicking the title bar outside the buttons toggles maximize, but only when
            // the maximize button is shown.
            if (diyMaximizeBox && e.Button == MouseButtons.Left && e.Y < TitleHeight && BoxAt(e.Location) == 0)
            {
                ClickBox(2);
            }
            base.OnMouseDoubleClick(e);
        }

        private void ClickBox(int box)
        {
            switch (box)
            {
                case 1:
                    Close();
                    break;
                case 2:
                    // Toggles between maximized and normal. From minimized, it maximizes.
                    WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                    break;
                case 3:
                    WindowState = FormWindowState.Minimized;
                    break;
            }
        }

        /// <summary>
        /// 按按下时所在的边缘和鼠标的位移改变窗体大小
        /// </summary>
        private void ResizeBy(Size delta)
        {
            // Edges are taken from the bounds at the press, and then only the dragged ones move.
            Rectangle r = downBounds;
            int left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            switch (mousePosition)
            {
                case EMyFormMousePosition.LEFT: left += delta.Width; break;
                case EMyFormMousePosition.RIGHT: right += delta.Width; break;
                case EMyFormMousePosition.TOP: top += delta.Height; break;
                case EMyFormMousePosition.BOTTOM: bottom += delta.Height; break;
                case EMyFormMousePosition.LEFTTOP: left += delta.Width; top += delta.Height; break;
                case EMyFormMousePosition.RIGHTTOP: right += delta.Width; top += delta.Height; break;
                case EMyFormMousePosition.LEFTBOTTOM: left += delta.Width; bottom += delta.Height; break;
                case EMyFormMousePosition.RIGHTBOTTOM: right += delta.Width; bottom += delta.Height; break;
                default: return;
            }
            // Worked example, dragging the left edge: bounds 100 to 500 with delta 50 give left
            // 150 and width 350. With a MinimumSize width of 400, the width becomes 400 and left
            // is recomputed to 100, keeping the right edge at 500.
            int width = Clamp(right - left, MinimumSize.Width, MaximumSize.Width);
            int height = Clamp(bottom - top, MinimumSize.Height, MaximumSize.Height);
            // 拖左边或上边时固定对边
            if (left != r.Left) left = r.Right - width;
            if (top != r.Top) top = r.Bottom - height;
            Bounds = new Rectangle(left, top, width, height);
        }

        private static int Clamp(int value, int min, int max)
        {
            // The floor is never below four button widths (120), even with a smaller MinimumSize.
            // A MaximumSize of 0 means no upper limit.
            value = Math.Max(value, Math.Max(min, BoxWidth * 4));
            return max > 0 ? Math.Min(value, max) : value;
        }
        #endregion

        #region 绘制
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The title is painted in OnPaint, so a text change only needs the title strip
            // repainted.
            Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call comes first, so anything drawn by Paint handlers is covered by the
            // title bar and border drawn here.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int x = borderSize + 6;
            if (ShowIcon && Icon != null)
            {
                // The icon is 16 pixels and centred vertically: (28 - 16) / 2 puts it at y 6.
                int size = Math.Min(16, TitleHeight - 8);
                g.DrawIcon(Icon, new Rectangle(x, (TitleHeight - size) / 2, size, size));
                x += size + 6;
            }
            int boxesWidth = BoxWidth * (1 + (diyMaximizeBox ? 1 : 0) + (diyMinimizeBox ? 1 : 0));
            // The title takes whatever is left between the icon and the buttons, never less than
            // zero. With border 1, an icon, all buttons shown and width 400, x is 29 and the width
            // is 400 - 29 - 90 - 1 = 280. Longer text ends in an ellipsis.
            Rectangle titleRect = new Rectangle(x, 0, Math.Max(0, ClientSize.Width - x - boxesWidth - borderSize), TitleHeight);
            TextRenderer.DrawText(g, Text, Font, titleRect, titleFontColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            DrawBox(g, 1);
            if (diyMaximizeBox) DrawBox(g, 2);
            if (diyMinimizeBox) DrawBox(g, 3);

            if (borderSize > 0)
            {
                using (Pen pen = new Pen(ControlPaint.Dark(BackColor), borderSize))
                {
                    // Inset keeps the whole stroke inside the rectangle. Width and height minus 1
                    // allow for DrawRectangle covering one pixel more than its size.
                    pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        private void DrawBox(Graphics g, int box)
        {
            Rectangle r = BoxRect(box);
            // Only the hovered button gets the highlight background.
            if (hotBox == box)
            {
                using (SolidBrush brush = new SolidBrush(mouseEnterBoxBackColor))
                {
                    g.FillRectangle(brush, r);
                }
            }
            int cx = r.X + r.Width / 2;
            int cy = r.Y + r.Height / 2;
            // Glyphs fit a 10-by-10 square around the button centre: a cross for close, a box for
            // maximize, and a line along its bottom for minimize.
            const int half = 5;
            using (Pen pen = new Pen(titleFontColor, 1.5f))
            {
                switch (box)
                {
                    case 1:
                        g.DrawLine(pen, cx - half, cy - half, cx + half, cy + half);
                        g.DrawLine(pen, cx - half, cy + half, cx + half, cy - half);
                        break;
                    case 2:
                        g.DrawRectangle(pen, cx - half, cy - half, half * 2, half * 2);
                        break;
                    case 3:
                        g.DrawLine(pen, cx - half, cy + half, cx + half, cy + half);
                        break;
                }
            }
        }
        #endregion
    }
}
