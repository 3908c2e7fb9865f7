/*
 * On load the form registers the current user in BankMemoryData if missing, loads the header
 * resources, builds every grid's columns from .ini, then queries the selected tab. Tab changes and
 * paging clicks both funnel into QueryPage, which reads page number and size from the visible
 * grid, calls that tab's query service and passes the response to FillGrid. Grid contents and
 * paged totals change only through FillGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService;
using BankService.Service;
using BankService.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using CydeMex;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon;
using UtilCommon;
using UtilFile.INI;

namespace BankView
{
    /// <summary>
    /// 银行接口窗体：转入转出、银证登记、银期转帐、资金流水、签约银行五页，每页一个表格，
    /// 列由该页的.ini文件配置；显示哪一页就查询该页的记录（第一页随窗体载入）；
    /// 转入转出、银期转帐、资金流水按翻页栏的页码每次查询Constant.PerPageNumber条
    /// </summary>
    public partial class BankForm : MyForm
    {
        /// <summary>
        /// 出入金记录查询服务
        /// </summary>
        private InoutFundsflowQueryService inoutFundsflowQueryService = new InoutFundsflowQueryService();

        public BankForm()
        {
            this.InitializeComponent();
            // Only the three MyDataGridViewPage grids get paging; the registration and signed-bank
            // grids are plain DataGridView controls and show whatever list their service returns.
            foreach (MyDataGridViewPage dgvPage in new MyDataGridViewPage[] { this.dgvFundsRecords, this.dgvTransfer, this.dgvFundFlow })
            {
                dgvPage.NumPerPage = Constant.PerPageNumber;
                // Each handler captures its own dgvPage, because in C# 5 and later a foreach
                // variable is fresh on every pass, so a click pages only the grid it came from.
                dgvPage.FirstPage_Clicks += delegate { this.TurnPage(dgvPage, 1); };
                // Moves back one page: from page 3 this asks for 2, and from page 1 it asks for 0,
                // which TurnPage rejects.
                dgvPage.LastPage_Clicks += delegate { this.TurnPage(dgvPage, dgvPage.PageIndex - 1); };
                dgvPage.NextPage_Clicks += delegate { this.TurnPage(dgvPage, dgvPage.PageIndex + 1); };
                dgvPage.EndPage_Clicks += delegate { this.TurnPage(dgvPage, dgvPage.PageCount); };
                // The typed page text is converted with ConvertType.StrToLong and then
                // bounds-checked by TurnPage like any other target.
                dgvPage.Go_Clicks += delegate { this.TurnPage(dgvPage, ConvertType.StrToLong(dgvPage.SearchPage)); };
            }
        }

        private void BankForm_Load(object sender, EventArgs e)
        {
            // 出入金记录查询要求内存中已有当前用户的数据
            if (!BankMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                // Guarded by ContainsKey, so reopening the form for the same user keeps the
                // existing UserDataVO instead of adding another.
                BankMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, new UserDataVO());
            }
            // Must run before InitGrid, which reads column headers from this ResourceManager; the
            // file-based manager takes a base name, so the .resources suffix is stripped.
            BankMemoryData.GetInstance().BankResourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager(
                Constant.RESOURCEFILENAME.Replace(".resources", string.Empty), EnvironmentUtil.GetFullPath(Constant.CONFIGPATH), null);
            // Paged grids pass their inner dgvDefine, since the columns live on the DataGridView
            // inside the paging control.
            this.InitGrid(this.dgvFundsRecords.dgvDefine, Constant.INOUTFUNDNAME, Constant.INOUTFUNDNODENAME);
            this.InitGrid(this.dgvRegest, Constant.REGESTNAME, Constant.REGESTNODENAME);
            this.InitGrid(this.dgvTransfer.dgvDefine, Constant.TRANSFERNAME, Constant.TRANSFERNODENAME);
            this.InitGrid(this.dgvFundFlow.dgvDefine, Constant.FUNDFLOWNAME, Constant.FUNDFLOWNODENAME);
            this.InitGrid(this.dgvSubBankInfo, Constant.SUBBANKNAME, Constant.SUBBANKNODENAME);
            this.QueryPage();
        }

        private void tabBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.QueryPage();
        }

        /// <summary>
        /// 设置只读、整行选中的表格，并按.ini文件中该页的节建立它的列：每个键是一列，绑定记录VO中
        /// 同名的属性，列名取自资源文件；值为 宽度;格式;排序号;数据类型;显示(0显示 1隐藏);对齐(0中 1左 2右);排序字段
        /// </summary>
        private void InitGrid(DataGridView dgv, string iniName, string nodeName)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With auto-generation off, only the .ini-defined columns appear when a record list is
            // bound.
            dgv.AutoGenerateColumns = false;
            IniFile iniFile = new IniFile(AppDomain.CurrentDomain.BaseDirectory + Constant.BANKINIPATH + iniName);
            foreach (KeyValuePair<string, string> kvp in iniFile.GetAllKeyValue(nodeName))
            {
                // Only parts 0, 1, 4 and 5 are read here; a value with fewer than six parts makes
                // colInfo[5] throw IndexOutOfRangeException. Example: 80;N2;1;decimal;0;2;Amount
                // gives an 80-wide, visible, right-aligned column formatted N2.
                string[] colInfo = kvp.Value.Split(';');
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = kvp.Key;
                column.HeaderText = BankMemoryData.GetInstance().BankResourceManager.GetString(kvp.Key);
                // Binding is by name, so each .ini key must match a public property of the record
                // type in the bound list.
                column.DataPropertyName = kvp.Key;
                column.Width = ConvertType.StrToInt(colInfo[0]);
                column.DefaultCellStyle.Format = colInfo[1];
                // Any value other than 0, including an empty one, hides the column.
                column.Visible = colInfo[4] == "0";
                column.DefaultCellStyle.Alignment = colInfo[5] == "1" ? DataGridViewContentAlignment.MiddleLeft
                    : colInfo[5] == "2" ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleCenter;
                dgv.Columns.Add(column);
            }
        }

        /// <summary>
        /// 翻到第pageIndex页并查询；不在1到总页数之间的页（GO框中的非数字或过大的页码）不翻
        /// </summary>
        private void TurnPage(MyDataGridViewPage dgvPage, long pageIndex)
        {
            // When PageCount is 0 no target passes, so an empty grid never pages.
            if (pageIndex >= 1 && pageIndex <= dgvPage.PageCount)
            {
                // The index is set before querying because QueryPage reads PageIndex from the grid
                // to build its condition.
                dgvPage.PageIndex = pageIndex;
                this.QueryPage();
            }
        }

        /// <summary>
        /// 查询当前页的记录（有翻页栏的页查询其当前页码的一页）并填充其表格
        /// </summary>
        private void QueryPage()
        {
            if (this.tabBank.SelectedTab == this.tabInOutFund)
            {
                InoutFundsflowQueryConditionVO conditionVO = new InoutFundsflowQueryConditionVO();
                conditionVO.CurPageNumber = this.dgvFundsRecords.PageIndex.ToString();
                conditionVO.RowsOfPage = this.dgvFundsRecords.NumPerPage.ToString();
                // This tab reuses the form's service field, while the other tabs create a new
                // service object on each query.
                InoutFundsflowQueryResponseVO responseVO = this.inoutFundsflowQueryService.QueryFundsRecordsBySync(conditionVO);
                // The ?. chain passes a null result and list when no response arrives, and
                // FillGrid then leaves the grid untouched.
                this.FillGrid(this.dgvFundsRecords, responseVO?.Result, responseVO?.ResultList?.InoutFundsflowList, ConvertType.StrToLong(responseVO?.Result?.TotalRecordCount));
            }
            else if (this.tabBank.SelectedTab == this.tabRegest)
            {
                RegestInfoQueryResponseVO responseVO = new RegestInfoQueryService().QueryRegestRecordsBySync();
                this.FillGrid(this.dgvRegest, responseVO?.Result, responseVO?.ResultList?.RegestInfoList);
            }
            else if (this.tabBank.SelectedTab == this.tabTransfer)
            {
                TransferFundsflowQueryConditionVO conditionVO = new TransferFundsflowQueryConditionVO();
                conditionVO.CurPageNumber = this.dgvTransfer.PageIndex.ToString();
                conditionVO.RowsOfPage = this.dgvTransfer.NumPerPage.ToString();
                TransferFundsflowQueryResponseVO responseVO = new TransferFundsflowQueryService().TransferFundsflowQueryBySync(conditionVO);
                this.FillGrid(this.dgvTransfer, responseVO?.Result, responseVO?.ResultList?.TransferFundsRecordList, ConvertType.StrToLong(responseVO?.Result?.TotalRecordCount));
            }
            else if (this.tabBank.SelectedTab == this.tabFundFlow)
            {
                FundsflowQueryConditionVO conditionVO = new FundsflowQueryConditionVO();
                // Unlike the other paged tabs, this condition takes PageIndex and NumPerPage
                // without ToString.
                conditionVO.CurPageNumber = this.dgvFundFlow.PageIndex;
                conditionVO.RowsOfPage = this.dgvFundFlow.NumPerPage;
                FundsflowQueryResponseVO responseVO = new FundsflowQueryService().QuoteFundsflowQuerySycn(conditionVO);
                this.FillGrid(this.dgvFundFlow, responseVO?.Result, responseVO?.ResultList?.FundsflowQueryList, responseVO?.Result?.TotalCount ?? 0);
            }
            else
            {
                BanksInfoQueryResponseVO responseVO = new BanksInfoQueryService().QueryBanksInfoBySync();
                this.FillGrid(this.dgvSubBankInfo, responseVO?.Result, responseVO?.ResultList?.BanksInfoList);
            }
        }

        /// <summary>
        /// 返回码不小于0时把记录显示在表格中；没有应答或返回码小于0时表格不变
        /// </summary>
        private bool FillGrid(DataGridView dgv, ResultVO resultVO, object recordList)
        {
            if (resultVO != null && resultVO.RetCode >= 0 && recordList != null)
            {
                dgv.DataSource = recordList;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 同上，显示了记录时翻页栏显示应答中的记录总数
        /// </summary>
        private void FillGrid(MyDataGridViewPage dgvPage, ResultVO resultVO, object recordList, long totalCount)
        {
            if (this.FillGrid(dgvPage.dgvDefine, resultVO, recordList))
            {
                // Skipped on failure, so the paging bar keeps the previous total together with the
                // previous rows.
                dgvPage.TotalCount = totalCount;
            }
        }
    }
}
