/*
 * Hosts the summary query windows that have no tree node as pages of one tab control.
 * AddSubControl moves each window, found by name in the main form's dataOrderQueryWindows, into a
 * page named after it. ToString then reports the selected page's name, which RefreshDataNow uses
 * as the key to find that window again. Changing the selected page, by click or by PageUp/PageDown
 * through ChangeIndex, refreshes the newly shown window with Config.TabpageRefreshTime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using SYSCommon.Library;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 买入、卖出、市价买入、市价卖出节点的查询区：以选项卡承载没有树节点的查询界面
    /// （持仓汇总、成交汇总、资金信息）
    /// </summary>
    public class TabMain : DataQueryAbstract
    {
        /// <summary>
        /// 本控件承载的查询界面名（dataOrderQueryWindows 的键），依选项卡顺序
        /// </summary>
        internal List<string> nodeList = new List<string>(new string[] { "HoldSum", "TradeSum", "FirmInfo" });

        public TabMain(IssueTrade mainForm)
        {
            InitializeComponent();
            issueTrade = mainForm;
            nodeName = "TabMain";
            SetColor();
        }

        protected override void SetColor()
        {
            BackColor = SysColors.IssueDgvBackColor;
            ControlColorSet.SetColor(tabControl);
        }

        /// <summary>
        /// 把承载的查询界面放入各选项卡，须在查询界面创建之后调用
        /// </summary>
        internal void AddSubControl()
        {
            // Clearing first lets a repeated call rebuild the pages without duplicates; names
            // missing from the dictionary are skipped, so there can be fewer pages than names.
            tabControl.TabPages.Clear();
            foreach (string name in nodeList)
            {
                if (!issueTrade.dataOrderQueryWindows.ContainsKey(name))
                {
                    continue;
                }
                TabPage page = new TabPage(IssueMemoryData.GetInstance().IssueResourceManager.GetString(name));
                // The page name must equal the dictionary key, because ToString returns it for the
                // lookup in RefreshDataNow.
                page.Name = name;
                DataQueryAbstract window = issueTrade.dataOrderQueryWindows[name];
                window.Dock = DockStyle.Fill;
                page.Controls.Add(window);
                tabControl.TabPages.Add(page);
            }
        }

        /// <summary>
        /// 当前选项卡的查询界面名
        /// </summary>
        public override string ToString()
        {
            if (tabControl.SelectedTab != null)
            {
                return tabControl.SelectedTab.Name;
            }
            // With no page selected, falls back to the first listed name, HoldSum.
            return nodeList[0];
        }

        /// <summary>
        /// 立即刷新当前选项卡的查询界面
        /// </summary>
        internal void RefreshDataNow(int interval)
        {
            issueTrade.dataOrderQueryWindows[ToString()].RefreshData(interval, false);
        }

        /// <summary>
        /// PageUp/PageDown 切换选项卡
        /// </summary>
        internal void ChangeIndex(Keys key)
        {
            // Switching is ignored while IsTxtFocused reports true, and with no pages the modulo
            // below would divide by zero.
            if (IsTxtFocused() || tabControl.TabCount == 0)
            {
                return;
            }
            switch (key)
            {
                case Keys.PageUp:
                    // Adding TabCount before subtracting keeps the value non-negative: PageUp at
                    // index 0 with three pages gives (0+3-1)%3 = 2, the last page.
                    tabControl.SelectedIndex = (tabControl.SelectedIndex + tabControl.TabCount - 1) % tabControl.TabCount;
                    break;
                case Keys.PageDown:
                    tabControl.SelectedIndex = (tabControl.SelectedIndex + 1) % tabControl.TabCount;
                    break;
                default:
                    break;
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDataNow(Config.TabpageRefreshTime);
        }

        #region 组件设计器生成的代码

        private TabControlEx tabControl;

        private void InitializeComponent()
        {
            this.tabControl = new TabControlEx();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // TabMain
            // 
            this.Controls.Add(this.tabControl);
            this.Name = "TabMain";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
