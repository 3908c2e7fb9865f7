/*
 * Embeds the window passed to the constructor in the form's panel, as a borderless child that
 * fills the panel.
 */
using System.Windows.Forms;
using CydeMex;
using HQClient.zenvovel.View;

namespace DirectsellHQ
{
    /// <summary>
    /// 购销挂单行情窗体：显示交给它的行情窗口。
    /// </summary>
    public partial class MainForm : MyForm
    {
        /// <param name="isLogoned">是否已登录</param>
        /// <param name="hqForm">行情窗口，嵌在本窗体中显示</param>
        public MainForm(bool isLogoned, MainWindow hqForm)
        {
            InitializeComponent();
            // WinForms refuses to add a top-level form to another control's Controls, so this must
            // come before the Add call.
            hqForm.TopLevel = false;
            hqForm.FormBorderStyle = FormBorderStyle.None;
            hqForm.Dock = DockStyle.Fill;
            this.pnlHQ.Controls.Add(hqForm);
            hqForm.Show();
        }
    }
}
