/*
 * Sets only its name, title and an 800 by 500 client area; it adds no controls or event handlers.
 */
using CydeMex;

namespace UserMessageView
{
    /// <summary>
    /// 用户消息窗体：带标题栏的空白窗口，不显示任何消息内容。
    /// </summary>
    public class UserMessageForm : MyForm
    {
        public UserMessageForm()
        {
            this.Name = "UserMessageForm";
            this.Text = "用户消息";
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
