using System.Windows.Forms;

namespace UserMessageView
{
    /// <summary>
    /// 用户消息窗体。第一次提交中没有任何代码说明用户消息是什么，所以这里只是一个空白窗口。
    /// </summary>
    public class UserMessageForm : Form
    {
        public UserMessageForm()
        {
            this.Name = "UserMessageForm";
            this.Text = "用户消息";
            this.ClientSize = new System.Drawing.Size(600, 400);
        }
    }
}
