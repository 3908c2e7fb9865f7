/*
 * Bare dialog built on MyForm with one bottom-docked content panel. The constructor builds the
 * designer layout and keeps the dialog out of the taskbar. SetColor maps the SysColors palette
 * onto the form, title and panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CydeMex;

namespace BillView.DialogForm
{
    public partial class BillDetailForm : MyForm
    {
        public BillDetailForm()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        private void BillDetailForm_Load(object sender, EventArgs e)
        {
        }
        private void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.MouseEnterBoxBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.TitleFontColor = Color.White;
            this.panelMain.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
        }
    }
}
