using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyMessageBox
{
    /// <summary>
    /// 消息框：标题、图标（MessageBoxIcon）、文字和按钮（MessageBoxButtons）。
    /// 每个按钮带自己的 DialogResult，点击即关闭窗口；Show 以模式窗口显示并返回点击按钮的结果。
    /// </summary>
    public class MyMessageBox : Form
    {
        private const int MaxTextWidth = 360;

        private Label labText;
        private PictureBox picIcon;
        private FlowLayoutPanel pnlButtons;

        /// <summary>
        /// 只有“确定”按钮的消息框
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="caption">标题</param>
        /// <param name="icon">窗口图标，可为 null</param>
        public MyMessageBox(string text, string caption, Icon icon)
            : this(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, icon)
        {
        }

        /// <summary>
        /// 消息框
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮</param>
        /// <param name="messageIcon">内容左侧的图标</param>
        /// <param name="icon">窗口图标，可为 null</param>
        public MyMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon messageIcon, Icon icon)
        {
            // A null text is measured and shown as empty.
            text = text ?? string.Empty;
            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            if (icon != null)
            {
                Icon = icon;
            }
            else
            {
                ShowIcon = false;
            }

            // Only these four values get a picture; the aliases Hand, Stop, Asterisk and
            // Exclamation share their values. Without a picture the text starts at x 16.
            Icon image = SystemIconFor(messageIcon);
            int left = 16;
            if (image != null)
            {
                picIcon = new PictureBox();
                picIcon.Name = "picIcon";
                picIcon.Image = image.ToBitmap();
                picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                picIcon.Location = new Point(16, 16);
                Controls.Add(picIcon);
                left = picIcon.Right + 12;
            }

            labText = new Label();
            labText.Name = "labText";
            labText.Text = text;
            labText.AutoSize = false;
            // Wraps at MaxTextWidth. Height 0 leaves the height unbounded, so long text makes the
            // box taller.
            Size textSize = TextRenderer.MeasureText(text, Font, new Size(MaxTextWidth, 0), TextFormatFlags.WordBreak);
            // For example, a long paragraph is measured 360 wide, giving a label 364 wide.
            labText.Size = new Size(Math.Min(MaxTextWidth, textSize.Width) + 4, textSize.Height + 4);
            // Centres the text on the icon. For example, a 32 px icon with 15 px text gives y 16 +
            // 8 = 24. When the text is taller than the icon, y stays 16. Without an icon, y is 20.
            labText.Location = new Point(left, image != null ? Math.Max(16, 16 + (image.Height - textSize.Height) / 2) : 20);
            Controls.Add(labText);

            pnlButtons = new FlowLayoutPanel();
            pnlButtons.Name = "pnlButtons";
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            pnlButtons.Padding = new Padding(0, 6, 8, 0);
            Controls.Add(pnlButtons);

            List<Button> added = new List<Button>();
            foreach (KeyValuePair<DialogResult, string> item in ButtonsFor(buttons))
            {
                Button button = new Button();
                button.Name = "btn" + item.Key;
                button.Text = item.Value;
                button.DialogResult = item.Key;
                button.Size = new Size(75, 25);
                added.Add(button);
            }
            // RightToLeft 排列：最后一个按钮在最右边，所以倒序加入
            for (int i = added.Count - 1; i >= 0; i--)
            {
                pnlButtons.Controls.Add(added[i]);
            }
            // ButtonsFor always yields at least one button. Enter picks the first one, e.g. Yes
            // for YesNo and Abort for AbortRetryIgnore.
            AcceptButton = added[0];
            Button cancel = added.Find(b => b.DialogResult == DialogResult.Cancel);
            // Esc maps to the Cancel button, or to the only button when there is just OK. YesNo
            // and AbortRetryIgnore get no Esc button.
            CancelButton = cancel ?? (added.Count == 1 ? added[0] : null);

            int contentBottom = Math.Max(labText.Bottom, picIcon != null ? picIcon.Bottom : 0) + 16;
            // 81 per button is its width of 75 plus the default 3 px margin on each side. For
            // example, three buttons need 3 * 81 + 24 = 267, and the result is at least 200.
            int width = Math.Max(labText.Right + 20, added.Count * 81 + 24);
            ClientSize = new Size(Math.Max(width, 200), contentBottom + pnlButtons.Height);
        }

        /// <summary>
        /// 内容文字的颜色
        /// </summary>
        public Color TextColor
        {
            get { return labText.ForeColor; }
            set { labText.ForeColor = value; }
        }

        #region Show
        /// <summary>
        /// 显示模式消息框，返回点击的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon messageIcon, Icon icon)
        {
            using (MyMessageBox box = new MyMessageBox(text, caption, buttons, messageIcon, icon))
            {
                // No owner is passed to ShowDialog, so the box is centred on the screen instead of
                // on a parent.
                box.StartPosition = FormStartPosition.CenterScreen;
                return box.ShowDialog();
            }
        }

        /// <summary>
        /// 显示模式消息框（无窗口图标），返回点击的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon messageIcon)
        {
            return Show(text, caption, buttons, messageIcon, null);
        }

        /// <summary>
        /// 显示模式消息框（内容无图标），返回点击的按钮
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, Icon icon)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, icon);
        }
        #endregion

        private static Icon SystemIconFor(MessageBoxIcon messageIcon)
        {
            switch (messageIcon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        private static IEnumerable<KeyValuePair<DialogResult, string>> ButtonsFor(MessageBoxButtons buttons)
        {
            // Any other value, including OK, gives a single OK button.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { Pair(DialogResult.OK, "确定"), Pair(DialogResult.Cancel, "取消") };
                case MessageBoxButtons.YesNo:
                    return new[] { Pair(DialogResult.Yes, "是"), Pair(DialogResult.No, "否") };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { Pair(DialogResult.Yes, "是"), Pair(DialogResult.No, "否"), Pair(DialogResult.Cancel, "取消") };
                case MessageBoxButtons.RetryCancel:
                    return new[] { Pair(DialogResult.Retry, "重试"), Pair(DialogResult.Cancel, "取消") };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { Pair(DialogResult.Abort, "中止"), Pair(DialogResult.Retry, "重试"), Pair(DialogResult.Ignore, "忽略") };
                default:
                    return new[] { Pair(DialogResult.OK, "确定") };
            }
        }

        private static KeyValuePair<DialogResult, string> Pair(DialogResult result, string text)
        {
            return new KeyValuePair<DialogResult, string>(result, text);
        }
    }
}
