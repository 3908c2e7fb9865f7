using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl
{
    /// <summary>
    /// 由 MyScrollV、MyScrollH 实现，用来在表格的子控件里找到它们
    /// </summary>
    internal interface IScrollBarHost
    {
        ScrollBarCore Core { get; }

        /// <summary>按 Core.UserVisible 和 Core.Needed 重新决定是否显示</summary>
        void ApplyVisible();
    }

    /// <summary>
    /// MyScrollV 和 MyScrollH 共用的绘制与鼠标处理：底色板、两端箭头（可选）和可拖动的滑块。
    /// </summary>
    internal sealed class ScrollBarCore
    {
        /// <summary>
        /// This keeps the thumb large enough to grab when a page is small. For example, a 200 px
        /// track with page 10 of 1000 computes 2 px and is raised to 12.
        /// </summary>
        private const int MinThumb = 12;

        private readonly System.Windows.Forms.Control owner;
        private readonly bool vertical;
        /// <summary>
        /// The target is null until Bind is called. Until then clicks are ignored and the thumb
        /// fills the track.
        /// </summary>
        private ScrollTarget target;

        private bool mouseOver;
        private bool dragging;
        private int dragStartMouse;
        private int dragStartPosition;

        // 由外部设置的可见性，以及内容是否需要滚动；两者都为真时滚动条才显示
        internal bool UserVisible = true;
        internal bool Needed = true;

        #region 样式
        internal bool ButtonsShown = true;
        internal Image BarImage;
        internal Image BarImageOver;
        internal Image BackImage;
        internal Color BackColor = Color.FromArgb(240, 240, 240);
        internal Color BarColor = Color.FromArgb(190, 190, 190);
        /// <summary>
        /// Empty means there is no hover colour and BarColor is used. OtherColor with alpha 0 skips
        /// the full-area fill.
        /// </summary>
        internal Color BarColorOver = Color.Empty;
        internal Color OtherColor = Color.Transparent;
        #endregion

        internal ScrollBarCore(System.Windows.Forms.Control owner, bool vertical)
        {
            this.owner = owner;
            this.vertical = vertical;
        }

        internal bool Vertical
        {
            get { return vertical; }
        }

        internal ScrollTarget Target
        {
            get { return target; }
        }

        /// <summary>
        /// 绑定到表格：把滚动条放进表格，跟随表格的滚动和大小变化
        /// </summary>
        internal void Bind(ScrollTarget newTarget)
        {
            target = newTarget;
            DataGridView grid = target.Grid;
            // Adding the bar to the grid's Controls puts it over the cells, in grid client
            // coordinates. It is added only once.
            if (owner.Parent != grid)
            {
                grid.Controls.Add(owner);
            }
            // Every Bind call subscribes another handler, and none is ever removed.
            target.Changed += delegate { Refresh(); };
            Refresh();
        }

        /// <summary>
        /// 按目标的当前状态决定是否显示、放到表格边上并重绘
        /// </summary>
        internal void Refresh()
        {
            if (target == null)
            {
                owner.Invalidate();
                return;
            }
            // The bar is needed only when content is longer than one page. For example, Total 50
            // with Page 20 shows it. Page 0, before layout, hides it.
            bool needed = target.Total > target.Page && target.Page > 0;
            // Visibility is re-applied only on a change. The owner must implement IScrollBarHost,
            // or the cast throws.
            if (needed != Needed)
            {
                Needed = needed;
                ((IScrollBarHost)owner).ApplyVisible();
            }
            PlaceBars(target.Grid);
            owner.Invalidate();
        }

        /// <summary>
        /// 纵向条靠右、横向条靠下，两条都显示时互相让出角落
        /// </summary>
        internal static void PlaceBars(DataGridView grid)
        {
            System.Windows.Forms.Control v = null;
            System.Windows.Forms.Control h = null;
            foreach (System.Windows.Forms.Control child in grid.Controls)
            {
                IScrollBarHost host = child as IScrollBarHost;
                if (host == null) continue;
                // If the grid holds two bars of the same direction, the last one found is placed.
                if (host.Core.vertical) v = child; else h = child;
            }
            Size client = grid.ClientSize;
            if (v != null)
            {
                // Each bar stops short of the other while it is visible, which leaves the corner
                // empty. Math.Max keeps the size at or above zero when the grid is tiny.
                int bottom = (h != null && h.Visible) ? h.Height : 0;
                v.SetBounds(client.Width - v.Width, 0, v.Width, Math.Max(0, client.Height - bottom));
                v.BringToFront();
            }
            if (h != null)
            {
                int right = (v != null && v.Visible) ? v.Width : 0;
                h.SetBounds(0, client.Height - h.Height, Math.Max(0, client.Width - right), h.Height);
                h.BringToFront();
            }
        }

        #region 布局
        private int Length
        {
            get { return vertical ? owner.Height : owner.Width; }
        }

        private int Thickness
        {
            get { return vertical ? owner.Width : owner.Height; }
        }

        private int ButtonLength
        {
            // Arrow buttons are square but take at most a third of the length each. For example,
            // thickness 17 on a 30 px bar gives 10 px buttons.
            get { return ButtonsShown ? Math.Min(Thickness, Length / 3) : 0; }
        }

        private Rectangle Span(int start, int length)
        {
            return vertical ? new Rectangle(0, start, Thickness, length) : new Rectangle(start, 0, length, Thickness);
        }

        private int TrackLength
        {
            get { return Math.Max(0, Length - 2 * ButtonLength); }
        }

        private int ThumbLength
        {
            get
            {
                if (target == null || target.Total <= 0)
                {
                    return TrackLength;
                }
                // The long keeps TrackLength × Page from overflowing. For example, a 200 px track
                // with page 20 of 100 gives 40 px. When the track is shorter than MinThumb, the
                // thumb equals the track.
                long length = (long)TrackLength * target.Page / target.Total;
                return (int)Math.Min(TrackLength, Math.Max(MinThumb, length));
            }
        }

        private int ThumbStart
        {
            get
            {
                int free = TrackLength - ThumbLength;
                if (target == null || target.MaxPosition <= 0 || free <= 0)
                {
                    return ButtonLength;
                }
                // The position is capped at MaxPosition. For example, 160 px free with position 30
                // of 60 puts the thumb at ButtonLength + 80.
                return ButtonLength + (int)((long)free * Math.Min(target.Position, target.MaxPosition) / target.MaxPosition);
            }
        }

        private Rectangle ThumbRect
        {
            get { return Span(ThumbStart, ThumbLength); }
        }
        #endregion

        #region 绘制
        internal void Paint(Graphics g)
        {
            Rectangle all = new Rectangle(Point.Empty, owner.Size);
            if (OtherColor.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(OtherColor))
                {
                    g.FillRectangle(brush, all);
                }
            }
            Rectangle track = Span(ButtonLength, TrackLength);
            if (BackImage != null)
            {
                g.DrawImage(BackImage, track);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(brush, track);
                }
            }
            // The hover colour is used while hovering or dragging, and only if it is set.
            Color barColor = (mouseOver || dragging) && !BarColorOver.IsEmpty ? BarColorOver : BarColor;
            if (ButtonsShown && ButtonLength > 0)
            {
                Rectangle first = Span(0, ButtonLength);
                Rectangle last = Span(Length - ButtonLength, ButtonLength);
                if (vertical)
                {
                    StylePalette.DrawArrow(g, first, barColor, false);
                    StylePalette.DrawArrow(g, last, barColor, true);
                }
                else
                {
                    DrawSideArrow(g, first, barColor, true);
                    DrawSideArrow(g, last, barColor, false);
                }
            }
            Rectangle thumb = ThumbRect;
            Image image = (mouseOver || dragging) && BarImageOver != null ? BarImageOver : BarImage;
            if (image != null)
            {
                g.DrawImage(image, thumb);
            }
            else
            {
                // Only the colour fill is inset by 1 px across the bar's width. An image fills the
                // full thumb.
                thumb.Inflate(vertical ? -1 : 0, vertical ? 0 : -1);
                using (SolidBrush brush = new SolidBrush(barColor))
                {
                    g.FillRectangle(brush, thumb);
                }
            }
        }

        private static void DrawSideArrow(Graphics g, Rectangle rect, Color color, bool left)
        {
            // The arrow is at least 3 px high and 2 px wide, so it stays visible on small buttons.
            int h = Math.Max(3, Math.Min(rect.Width, rect.Height) / 2);
            int w = Math.Max(2, h / 2);
            int cx = rect.X + rect.Width / 2;
            int cy = rect.Y + rect.Height / 2;
            Point[] points = left
                ? new Point[] { new Point(cx + w / 2, cy - h / 2), new Point(cx + w / 2, cy + h / 2 + 1), new Point(cx - w / 2 - 1, cy) }
                : new Point[] { new Point(cx - w / 2, cy - h / 2), new Point(cx - w / 2, cy + h / 2 + 1), new Point(cx + w / 2 + 1, cy) };
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillPolygon(brush, points);
            }
        }
        #endregion

        #region 鼠标
        private int Along(Point p)
        {
            return vertical ? p.Y : p.X;
        }

        internal void MouseDown(MouseEventArgs e)
        {
            if (target == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            int at = Along(e.Location);
            Rectangle thumb = ThumbRect;
            int thumbStart = vertical ? thumb.Top : thumb.Left;
            int thumbEnd = vertical ? thumb.Bottom : thumb.Right;
            // The tests run in order: arrows, then the track before the thumb, then the track
            // after it. Only a hit on the thumb itself starts a drag.
            if (at < ButtonLength)
            {
                target.ScrollTo(target.Position - target.SmallChange);
            }
            else if (at >= Length - ButtonLength)
            {
                target.ScrollTo(target.Position + target.SmallChange);
            }
            else if (at < thumbStart)
            {
                target.ScrollTo(target.Position - target.Page);
            }
            else if (at >= thumbEnd)
            {
                target.ScrollTo(target.Position + target.Page);
            }
            else
            {
                // The start point is recorded, so each move is measured from the drag start and
                // never accumulates per event.
                dragging = true;
                dragStartMouse = at;
                dragStartPosition = target.Position;
            }
            owner.Invalidate();
        }

        internal void MouseMove(MouseEventArgs e)
        {
            if (!dragging || target == null)
            {
                return;
            }
            int free = TrackLength - ThumbLength;
            // With no free track the thumb fills it, and dragging cannot move anything.
            if (free <= 0)
            {
                return;
            }
            int delta = Along(e.Location) - dragStartMouse;
            // Pixels map to positions in proportion. For example, 160 px free with MaxPosition 80
            // turns a 20 px drag into 10.
            target.ScrollTo(dragStartPosition + (int)((long)delta * target.MaxPosition / free));
        }

        internal void MouseUp()
        {
            // Any mouse-up ends the drag, whichever button was released.
            dragging = false;
            owner.Invalidate();
        }

        internal void MouseOver(bool over)
        {
            mouseOver = over;
            owner.Invalidate();
        }
        #endregion
    }
}
