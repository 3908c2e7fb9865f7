/*
 * Shows a fixed-size dialog that lists alert records, read from a per-user XML file, in a
 * read-only grid with the newest trigger time first. The constructor builds the file path from the
 * current user ID before the designer layout runs. On Load the form styles itself, sets the main
 * form's AlertMessageFlag, then calls BindData and SetColumnText in that order, because the column
 * setup looks up columns by name and they exist only after the bound data auto-generates them.
 * Closing the form clears the flag again, and errors in binding or column setup are logged rather
 * than thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CydeMex;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using QuoteService;
using QuoteTradeView.Library;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace QuoteTradeView.DialogForm
{
    public partial class AlertMessage : MyForm
    {
        private MainForm mainForm;
        DataTable dtmessage;
        XmlFileHandle createxml;
        private MyScrollH alertMessageScrollH = new MyScrollH();
        private MyScrollV alertMessageScrollV = new MyScrollV();
        string alertMessageFileName = string.Empty;
        private MyDataGridView dataGridYJMessage;
        private Panel pnlContent;

        public AlertMessage(MainForm mainForm)
        {
            // The user ID is joined straight onto the file name with no separator, so user ID "U1"
            // gives "QuoteModule/Config/U1alertMessage.xml", a path relative to the working
            // directory.
            alertMessageFileName = "QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alertMessage.xml";
            InitializeComponent();
            this.mainForm = mainForm;
        }
        private void AlertMessage_Load(object sender, EventArgs e)
        {
            // Passing false returns the window's existing system menu; when the handle comes back
            // zero, no menu entry is removed.
            IntPtr hMenu = AlertSystemApi.GetSystemMenu(this.Handle, false);
            if (hMenu != IntPtr.Zero)
            {
                AlertSystemApi.DeleteMenu(hMenu, 61456u, 0u);
            }
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.pnlContent.BackColor = SYSCommon.Library.SysColors.BackColor;
            // The flag stays true for as long as this dialog is open and is reset only in
            // AlertMessage_FormClosed.
            mainForm.AlertMessageFlag = true;
            DataGridViewHandle.SetDgvStyle(this.dataGridYJMessage);
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.Text = "预警提示";
            BindData();
            SetColumnText();
        }

        /// <summary>
        /// Creates the table and XML helper lazily on the first call, then replaces dtmessage with
        /// the table read from the file, so each call rebinds the grid to fresh data.
        /// </summary>
        public void BindData()
        {
            if (dtmessage == null)
            {
                dtmessage = new DataTable();
            }
            if (createxml == null)
            {
                createxml = new XmlFileHandle();
            }
            dtmessage.Clear();
            try
            {
                string strFilePath = alertMessageFileName;

                createxml.CreateFile(strFilePath);
                dtmessage = createxml.GetDataByXml("", "");

                this.dataGridYJMessage.AutoGenerateColumns = true;
                this.dataGridYJMessage.DataSource = dtmessage.DefaultView;

                // The sort is set on the same view the grid is bound to, so the grid shows it; a
                // table without a TriggedTime column makes this throw, which is logged, and
                // TopMost is then not set.
                dtmessage.DefaultView.Sort = "TriggedTime desc";
                this.TopMost = true;
            }
            catch (Exception e)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充数据出错，错误原因：" + e.Message);
            }

        }

        public void SetColumnText()
        {
            try
            {
                this.dataGridYJMessage.Columns["AlertID"].ReadOnly = true;
                this.dataGridYJMessage.Columns["AlertID"].HeaderText = ReaderResourceObject.GetResourceString("AlertID");
                // AlertID is sized to its header alone, while the visible columns below size to
                // all their cells.
                this.dataGridYJMessage.Columns["AlertID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                
                this.dataGridYJMessage.Columns["AlertType"].ReadOnly = true;
                this.dataGridYJMessage.Columns["AlertType"].HeaderText = ReaderResourceObject.GetResourceString("AlertType");
                this.dataGridYJMessage.Columns["AlertType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                // AlertOption stays in the bound data but is hidden from view.
                this.dataGridYJMessage.Columns["AlertOption"].Visible = false;

                this.dataGridYJMessage.Columns["AlertCondition"].ReadOnly = true;
                this.dataGridYJMessage.Columns["AlertCondition"].HeaderText = ReaderResourceObject.GetResourceString("AlertCondition");
                this.dataGridYJMessage.Columns["AlertCondition"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                this.dataGridYJMessage.Columns["DQZ"].ReadOnly = true;
                this.dataGridYJMessage.Columns["DQZ"].HeaderText = ReaderResourceObject.GetResourceString("DQZ");
                this.dataGridYJMessage.Columns["DQZ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                this.dataGridYJMessage.Columns["TriggedTime"].ReadOnly = true;
                this.dataGridYJMessage.Columns["TriggedTime"].HeaderText = ReaderResourceObject.GetResourceString("TriggedTime");
                this.dataGridYJMessage.Columns["TriggedTime"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch (Exception e)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("弹出预警信息列设置出错，错误原因：" + e.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AlertMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainForm.AlertMessageFlag = false;
        }
    }
}
