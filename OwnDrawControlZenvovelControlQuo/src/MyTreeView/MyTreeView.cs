using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTreeView
{
    /// <summary>
    /// 树：节点文字区域用 NodeBackColor 作底色，选中节点用 NodeSelectedBackColor。
    /// 树仍用自带的滚动条滚动，SetScrollVStyle 只保存样式（系统滚动条不能改色）。
    /// </summary>
    public class MyTreeView : TreeView
    {
        private Color nodeBackColor = Color.Empty;
        private Color nodeSelectedBackColor = SystemColors.Highlight;
        private MyScrollV.MyScrollVStyle scrollVStyle;

        public MyTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        /// <summary>节点底色，Empty 时用树的背景色</summary>
        public Color NodeBackColor
        {
            get { return nodeBackColor; }
            set { nodeBackColor = value; Invalidate(); }
        }

        /// <summary>选中节点的底色</summary>
        public Color NodeSelectedBackColor
        {
            get { return nodeSelectedBackColor; }
            set { nodeSelectedBackColor = value; Invalidate(); }
        }

        /// <summary>
        /// 设置垂直滚动条样式
        /// </summary>
        public void SetScrollVStyle(MyScrollV.MyScrollVStyle style)
        {
            scrollVStyle = style;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Rectangle bounds = e.Bounds;
            if (bounds.IsEmpty)
            {
                return;
            }
            // e.Bounds can be narrower than the text in the node's font, so the text is drawn up to the client edge.
            bounds.Width = Math.Max(bounds.Width, ClientSize.Width - bounds.X);
            bool selected = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            Color back = selected ? nodeSelectedBackColor : (nodeBackColor.IsEmpty ? BackColor : nodeBackColor);
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            Color fore = e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor;
            Font font = e.Node.NodeFont ?? Font;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, font, bounds, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            base.OnDrawNode(e);
        }
    }
}
