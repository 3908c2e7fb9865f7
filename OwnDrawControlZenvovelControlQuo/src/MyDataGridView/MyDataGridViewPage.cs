/*
 * Combines a MyDataGridView with a bottom FlowLayoutPanel pager built in code. The pager keeps
 * pageIndex, numPerPage, totalCount and an enabled flag, and every change to them goes through
 * UpdatePager, which rewrites the label and the button states. Button clicks are only forwarded as
 * events; moving pages is left to their handlers, which set PageIndex, TotalCount and DataSource
 * and may wrap a query in DisableBtn and EnableBtn. ApplyTotalRow restyles the last row whenever
 * data binds or the related properties change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 带翻页栏的表格。翻页按钮只触发对应的 *_Clicks 事件，由宿主改 PageIndex 并重新查询；
    /// 本控件按 TotalCount 和 NumPerPage 算出 PageCount，显示页码，并在 EnableBtn 时只启用
    /// 当前页还能用的按钮（首页、上一页在第 1 页不可用，下一页、末页在最后一页不可用）。
    /// </summary>
    public class MyDataGridViewPage : UserControl
    {
        #region 委托和事件
        public delegate void FirstPage_Click(object sender, EventArgs e);
        public delegate void LastPage_Click(object sender, EventArgs e);
        public delegate void NextPage_Click(object sender, EventArgs e);
        public delegate void EndPage_Click(object sender, EventArgs e);
        public delegate void Go_Click(object sender, EventArgs e);

        /// <summary>首页</summary>
        public event FirstPage_Click FirstPage_Clicks;
        /// <summary>上一页</summary>
        public event LastPage_Click LastPage_Clicks;
        /// <summary>下一页</summary>
        public event NextPage_Click NextPage_Clicks;
        /// <summary>末页</summary>
        public event EndPage_Click EndPage_Clicks;
        /// <summary>跳转到 SearchPage 输入的页</summary>
        public event Go_Click Go_Clicks;
        #endregion

        /// <summary>
        /// 表格
        /// </summary>
        public MyDataGridView dgvDefine;

        private FlowLayoutPanel pnlPager;
        private Label labPageInfo;
        private Button btnFirstPage;
        private Button btnLastPage;
        private Button btnNextPage;
        private Button btnEndPage;
        private TextBox txtSearchPage;
        private Button btnGo;
        private NumericUpDown nudPerPage;

        /// <summary>
        /// Pager state. pageIndex is 1-based and shown as it is, numPerPage is kept at 1 or more by
        /// its setter, and totalCount at 0 or more.
        /// </summary>
        private long pageIndex = 1;
        private int numPerPage = 10;
        private long totalCount;
        private bool buttonsEnabled = true;
        private bool hasTotalRow;
        private bool isShowTotalRow;
        private Color btnMouseOverColor = Color.Empty;

        public MyDataGridViewPage()
        {
            dgvDefine = new MyDataGridView();
            dgvDefine.Name = "dgvDefine";
            dgvDefine.Dock = DockStyle.Fill;
            // With no new-row placeholder, the last grid row is the last data row, which
            // ApplyTotalRow relies on.
            dgvDefine.AllowUserToAddRows = false;
            // Binding recreates the rows, so the total-row styling is applied again after each
            // binding completes.
            dgvDefine.DataBindingComplete += delegate { ApplyTotalRow(); };

            pnlPager = new FlowLayoutPanel();
            pnlPager.Name = "pnlPager";
            pnlPager.Dock = DockStyle.Bottom;
            pnlPager.Height = 30;
            pnlPager.AutoSize = true;
            pnlPager.WrapContents = false;
            pnlPager.Padding = new Padding(2, 3, 2, 0);

            labPageInfo = new Label();
            labPageInfo.Name = "labPageInfo";
            labPageInfo.AutoSize = true;
            labPageInfo.Margin = new Padding(3, 6, 6, 0);

            btnFirstPage = NewButton("btnFirstPage", "首页");
            btnLastPage = NewButton("btnLastPage", "上一页");
            btnNextPage = NewButton("btnNextPage", "下一页");
            btnEndPage = NewButton("btnEndPage", "末页");
            btnGo = NewButton("btnGo", "GO");
            btnGo.Width = 36;

            txtSearchPage = new TextBox();
            txtSearchPage.Name = "txtSearchPage";
            txtSearchPage.Width = 40;

            nudPerPage = new NumericUpDown();
            nudPerPage.Name = "nudPerPage";
            nudPerPage.Width = 50;
            nudPerPage.Minimum = 1;
            nudPerPage.Maximum = 1000;
            nudPerPage.Value = numPerPage;
            // Hidden until EnablePerPage is set. Its range of 1 to 1000 limits which NumPerPage
            // values it can mirror.
            nudPerPage.Visible = false;

            // Clicks are forwarded with the original sender; with no subscriber, nothing happens.
            btnFirstPage.Click += delegate(object sender, EventArgs e) { if (FirstPage_Clicks != null) FirstPage_Clicks(sender, e); };
            btnLastPage.Click += delegate(object sender, EventArgs e) { if (LastPage_Clicks != null) LastPage_Clicks(sender, e); };
            btnNextPage.Click += delegate(object sender, EventArgs e) { if (NextPage_Clicks != null) NextPage_Clicks(sender, e); };
            btnEndPage.Click += delegate(object sender, EventArgs e) { if (EndPage_Clicks != null) EndPage_Clicks(sender, e); };
            btnGo.Click += delegate(object sender, EventArgs e) { if (Go_Clicks != null) Go_Clicks(sender, e); };
            nudPerPage.ValueChanged += NudPerPage_ValueChanged;

            pnlPager.Controls.AddRange(new System.Windows.Forms.Control[] { labPageInfo, btnFirstPage, btnLastPage, btnNextPage, btnEndPage, txtSearchPage, btnGo, nudPerPage });
            // The Fill grid is added before the bottom-docked pager so the pager is docked first
            // and the grid takes the remaining space.
            Controls.Add(dgvDefine);
            Controls.Add(pnlPager);
            // Shows the initial state: with no data the label reads a total of 0 on page 1 of 0,
            // and every button is disabled.
            UpdatePager();
        }

        private static Button NewButton(string name, string text)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            // Flat style is needed for BtnMouseOverColor, which sets
            // FlatAppearance.MouseOverBackColor.
            button.FlatStyle = FlatStyle.Flat;
            button.Height = 23;
            return button;
        }

        #region 分页属性
        /// <summary>
        /// 当前页，从 1 开始
        /// </summary>
        public long PageIndex
        {
            get { return pageIndex; }
            // No range check is made; the value is displayed and compared with 1 and PageCount as
            // given.
            set { pageIndex = value; UpdatePager(); }
        }

        /// <summary>
        /// 总页数，TotalCount / NumPerPage 向上取整
        /// </summary>
        public long PageCount
        {
            // Ceiling division: 25 rows at 10 per page gives (25 + 9) / 10 = 3, and 0 rows gives 0
            // pages.
            get { return numPerPage <= 0 ? 0 : (totalCount + numPerPage - 1) / numPerPage; }
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int NumPerPage
        {
            get { return numPerPage; }
            set
            {
                // Values below 1 become 1, which also keeps PageCount from dividing by zero.
                numPerPage = Math.Max(1, value);
                // The spinner is synced only up to its Maximum of 1000. Its handler is detached
                // meanwhile, so a change made in code does not reset the page or raise
                // FirstPage_Clicks. Larger values leave the spinner showing its old number.
                if (nudPerPage.Value != numPerPage && numPerPage <= nudPerPage.Maximum)
                {
                    nudPerPage.ValueChanged -= NudPerPage_ValueChanged;
                    nudPerPage.Value = numPerPage;
                    nudPerPage.ValueChanged += NudPerPage_ValueChanged;
                }
                UpdatePager();
            }
        }

        /// <summary>
        /// 总条数
        /// </summary>
        public long TotalCount
        {
            get { return totalCount; }
            // Negative totals become 0.
            set { totalCount = Math.Max(0, value); UpdatePager(); }
        }

        /// <summary>
        /// 跳转框里输入的页码文字
        /// </summary>
        public string SearchPage
        {
            get { return txtSearchPage.Text.Trim(); }
        }

        /// <summary>
        /// 表格的数据源
        /// </summary>
        public object DataSource
        {
            get { return dgvDefine.DataSource; }
            // Setting the source applies the total row at once, as well as through the
            // DataBindingComplete hook.
            set { dgvDefine.DataSource = value; ApplyTotalRow(); }
        }
        #endregion

        #region 外观属性
        /// <summary>
        /// 翻页按钮鼠标悬停时的背景色
        /// </summary>
        public Color BtnMouseOverColor
        {
            get { return btnMouseOverColor; }
            set
            {
                btnMouseOverColor = value;
                // Applied to all five pager buttons at once; the getter returns only the stored
                // value.
                foreach (Button button in new Button[] { btnFirstPage, btnLastPage, btnNextPage, btnEndPage, btnGo })
                {
                    button.FlatAppearance.MouseOverBackColor = value;
                }
            }
        }

        /// <summary>
        /// 是否显示每页条数的输入框；改变每页条数时回到第 1 页并触发 FirstPage_Clicks
        /// </summary>
        public bool EnablePerPage
        {
            get { return nudPerPage.Visible; }
            set { nudPerPage.Visible = value; }
        }

        /// <summary>
        /// 数据源的最后一行是合计行
        /// </summary>
        public bool HasTotalRow
        {
            get { return hasTotalRow; }
            set { hasTotalRow = value; ApplyTotalRow(); }
        }

        /// <summary>
        /// 是否显示合计行（HasTotalRow 时有效）
        /// </summary>
        public bool IsShowTotalRow
        {
            get { return isShowTotalRow; }
            set { isShowTotalRow = value; ApplyTotalRow(); }
        }
        #endregion

        /// <summary>
        /// 禁用全部翻页按钮（查询进行中）
        /// </summary>
        public void DisableBtn()
        {
            buttonsEnabled = false;
            UpdatePager();
        }

        /// <summary>
        /// 按当前页启用翻页按钮
        /// </summary>
        public void EnableBtn()
        {
            buttonsEnabled = true;
            UpdatePager();
        }

        private void UpdatePager()
        {
            long pageCount = PageCount;
            labPageInfo.Text = string.Format("共{0}条 第{1}/{2}页", totalCount, pageIndex, pageCount);
            // Page 3 of 3 enables First and Previous and disables Next and End, while page 1 of 0
            // disables all four. buttonsEnabled false disables every button.
            btnFirstPage.Enabled = btnLastPage.Enabled = buttonsEnabled && pageIndex > 1;
            btnNextPage.Enabled = btnEndPage.Enabled = buttonsEnabled && pageIndex < pageCount;
            // Go needs at least one page to go to.
            btnGo.Enabled = buttonsEnabled && pageCount > 0;
        }

        private void NudPerPage_ValueChanged(object sender, EventArgs e)
        {
            // When the user changes the page size, the pager restarts at page 1 and raises
            // FirstPage_Clicks with the First button as sender, so the first-page handlers run for
            // the new size.
            numPerPage = (int)nudPerPage.Value;
            pageIndex = 1;
            UpdatePager();
            if (FirstPage_Clicks != null)
            {
                FirstPage_Clicks(btnFirstPage, e);
            }
        }

        /// <summary>
        /// 合计行加粗显示，不显示时隐藏
        /// </summary>
        private void ApplyTotalRow()
        {
            if (!hasTotalRow || dgvDefine.RowCount == 0)
            {
                return;
            }
            DataGridViewRow row = dgvDefine.Rows[dgvDefine.RowCount - 1];
            // The bold font is derived from the grid's font at the time of the call.
            row.DefaultCellStyle.Font = new Font(dgvDefine.Font, FontStyle.Bold);
            try
            {
                row.Visible = isShowTotalRow;
            }
            catch (InvalidOperationException)
            {
                // 当前行不能隐藏（合计行是唯一一行时）
            }
        }
    }
}
