/*
 * Shows one commodity's properties in a read-only grid, chosen through linked code and name combo
 * boxes. At construction, item keys are read from an INI list and matched to resource text, and
 * six grid columns are created. InitFilter later loads the commodity dictionary, sorts it by code
 * and fills both combos in the same order. Selecting the first entry raises TextChanged, whose
 * handler keeps the two combos on the same index and rebinds the grid to a freshly built DataTable
 * for the chosen code. The commodityData dictionary is read by the lookup, sync and display steps,
 * so nothing shows until InitFilter has filled it.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UtilFile.INI;
using UtilCommon;

namespace IssueTradeView.IssueTradeControl
{
    public partial class CommodityDetail : DataQueryAbstract
    {
        /// <summary>
        /// 商品详细信息列数
        /// </summary>
        private int commoityDetailColumnCount = 3;
        /// <summary>
        /// 商品详细信息项目名
        /// </summary>
        private List<string> commoityDetailItemList = new List<string>();
        /// <summary>
        /// 商品详细信息项目中文名
        /// </summary>
        private List<string> commoityDetailTextList = new List<string>();
        /// <summary>
        /// 商品详细信息列头
        /// </summary>
        private List<string> columnsList = new List<string>();
        /// <summary>
        /// 商品详细信息列头的值
        /// </summary>
        private List<string> columnsValList = new List<string>();
        /// <summary>
        /// Commodities keyed by the code shown in cboCommodityCode; InitFilter replaces it with a
        /// code-sorted copy, and ShowCommodityDetail and GetCommodityInfoByID read it.
        /// </summary>
        private Dictionary<string, CommodityResultCollectionVO> commodityData = new Dictionary<string, CommodityResultCollectionVO>();

        /// <summary>
        /// Order matters: the item lists and the six grid columns are set up here, before
        /// InitFilter can bind data, because GetCommodityDetailInfoDataSet indexes columnsList and
        /// columnsValList. Column headers are hidden because each row carries its own item names in
        /// the label cells.
        /// </summary>
        public CommodityDetail(IssueTrade mainForm)
        {
            InitializeComponent();
            issueTrade = mainForm;
            InitForm(myDgCommmodityDetail);
            InitCommoityDetailColumnInfo();
            this.SetFIF7DataGridColText();
            myDgCommmodityDetail.ColumnHeadersVisible = false;
            myDgCommmodityDetail.scrollV.Visible = false;
            this.SetFont();
        }

        private void SetFont()
        {
            // Both combo boxes share one configured font.
            cboCommodityCode.Font = cboCommodityName.Font = FormStyleConfig.FirmFont;
        }

        public override void InitFilter()
        {
            // Loads the collection, sorts it by code, then fills the combos. Filling selects index
            // 0, which shows the first commodity through TextChanged. A null or empty collection
            // only logs a warning and leaves the combos as they were.
            commodityData = CommodityCollectionHandle.GetCommodityCollection();
            commodityData = DictSort(commodityData);
            AddCommodityData(commodityData);
        }


        #region Color Control
        protected override void SetColor()
        {
            // Applies the shared theme colors to this control, both combo boxes and the query
            // button, which the designer leaves hidden.
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetColor(cboCommodityCode);
            ControlColorSet.SetColor(cboCommodityName);
            btnRefresh.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnRefresh.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnRefresh.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnRefresh.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
        }
        #endregion
        protected override void SetControlStyle()
        {
            // Rescales child controls using the style stored under this control's name.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            // Centres the code label vertically in the filter panel; for example, a 30-high panel
            // and a 12-high label give y = 15 - 6 = 9. The other filter controls are then
            // positioned relative to this label.
            lbCommodityCode.Location = new System.Drawing.Point(lbCommodityCode.Location.X, pnlFilter.Height / 2 - lbCommodityCode.Height / 2);
            cboCommodityCode.Location = new Point(cboCommodityCode.Location.X, FormStyleConfig.CalculateY(lbCommodityCode, cboCommodityCode.Height));
            cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityCode, cboCommodityCode.Height));
            btnRefresh.Location = new Point(btnRefresh.Location.X, FormStyleConfig.CalculateY(lbCommodityCode, btnRefresh.Height));
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityCode, lbCommodityName.Height));
        }

        /// <summary>
        /// Both query hooks are empty because this grid is filled from combo selection through
        /// ShowCommodityDetail.
        /// </summary>
        internal override void DataQuery()
        { }
        internal override void FillData(object o)
        { }

        /// <summary>
        /// 获得商品详细信息要显示的列
        /// </summary>
        internal void InitCommoityDetailColumnInfo()
        {
            // The INI value is a ';'-separated list of item keys. Each key is kept in order,
            // including empty ones from doubled or trailing separators, which
            // GetCommodityDetailInfoDataSet treats as row breaks.
            this.iniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ISSUEModule/Config/ISSUEItems/"), "IssueCommodityDetail.ini"));
            string[] commoityDetailArray = iniFile.IniReadValue("IssueCommodityDetail", "IssueCommodityDetail").Split(';');
            foreach (string commoityDetailItem in commoityDetailArray)
            {
                commoityDetailItemList.Add(commoityDetailItem);
                // Display text is looked up in the resource manager under the same key. A missing
                // resource becomes an empty string, so commoityDetailTextList stays index-aligned
                // with commoityDetailItemList.
                string strResources = IssueMemoryData.GetInstance().IssueResourceManager.GetString(commoityDetailItem);
                if (strResources == null)
                {
                    strResources = "";
                }
                commoityDetailTextList.Add(strResources);
            }
        }

        private void SetFIF7DataGridColText()
        {
            // With automatic columns off, binding uses only the columns built below. They are
            // matched by DataPropertyName: Project0..2 for labels and ProjectVal0..2 for values.
            myDgCommmodityDetail.AutoGenerateColumns = false;
            try
            {
                // Each pass adds a label column and a right-aligned value column, so three passes
                // give six grid columns. The same property names are recorded in columnsList and
                // columnsValList for the DataTable.
                for (int i = 0; i < commoityDetailColumnCount; i++)
                {
                    DataGridViewColumn oDataColumnItem = new DataGridViewTextBoxColumn();
                    oDataColumnItem.Name = "Project"; //列名
                    oDataColumnItem.HeaderText = "项目";
                    oDataColumnItem.SortMode = DataGridViewColumnSortMode.NotSortable;
                    oDataColumnItem.Width = 150;
                    oDataColumnItem.DataPropertyName = "Project" + i.ToString();
                    oDataColumnItem.ReadOnly = true;

                    DataGridViewColumn oDataColumnItem1 = new DataGridViewTextBoxColumn();
                    oDataColumnItem1.Name = "ProjectVal"; //列名
                    oDataColumnItem1.HeaderText = "项目值";
                    oDataColumnItem1.SortMode = DataGridViewColumnSortMode.NotSortable;
                    oDataColumnItem1.Width = 100;
                    oDataColumnItem1.DataPropertyName = "ProjectVal" + i.ToString();
                    oDataColumnItem1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    oDataColumnItem1.ReadOnly = true;

                    columnsList.Add("Project" + i.ToString());
                    columnsValList.Add("ProjectVal" + i.ToString());
                    //增加列
                    myDgCommmodityDetail.Columns.Add(oDataColumnItem);
                    myDgCommmodityDetail.Columns.Add(oDataColumnItem1);
                }
            }
            catch (Exception)
            {
            }
        }

        private void ShowCommodityDetail()
        {
            // Nothing changes unless a code is selected and present in commodityData; otherwise
            // the grid keeps its previous content.
            if (cboCommodityCode.SelectedIndex > -1)
            {
                if (!commodityData.ContainsKey(cboCommodityCode.Text))
                {
                    return;
                }
                DataSet dataSet = GetCommodityDetailInfoDataSet(commodityData[cboCommodityCode.Text]);
                if (dataSet != null)
                {
                    DataView dataview = new DataView(dataSet.Tables["CommodityDetailDataTable"]);
                    myDgCommmodityDetail.DataSource = dataview;
                }
            }
        }

        private DataSet GetCommodityDetailInfoDataSet(CommodityResultCollectionVO Commodityinfo)
        {
            // Builds a one-table DataSet whose column names match the grid's DataPropertyNames.
            // The configured items are then laid out three per row as label/value pairs.
            DataSet ds = new DataSet("CommodityDetailDataSet");
            DataTable dt = new DataTable("CommodityDetailDataTable");
            for (int i = 0; i < commoityDetailColumnCount; i++)//增加列
            {
                DataColumn dc = new DataColumn(columnsList[i]); //列名
                DataColumn dc1 = new DataColumn(columnsValList[i]);//列名
                dt.Columns.Add(dc);
                dt.Columns.Add(dc1);
            }

            ds.Tables.Add(dt);
            try
            {
                // i advances inside the inner loop, not in the for header. An empty item key fills
                // its cell with empty text and an empty value, then ends the row early. Example
                // with keys A,B,"",C,D,E,F: row 1 holds A, B and an empty pair, row 2 holds C,D,E,
                // and row 3 holds F alone.
                for (int i = 0; i < commoityDetailItemList.Count;)
                {
                    int j = 0;
                    DataRow dr = dt.NewRow();
                    for (j = 0; j < commoityDetailColumnCount; j++)
                    {
                        if (i >= commoityDetailItemList.Count)
                        {
                            break;
                        }
                        dr[columnsList[j]] = commoityDetailTextList[i].ToString();
                        dr[columnsValList[j]] = GetCommodityFund(commoityDetailItemList[i], Commodityinfo);
                        if (commoityDetailItemList[i] == "")
                        {
                            i++;
                            break;
                        }
                        i++;
                    }
                    // j stays 0 only when a row's first item is an empty key. That row is dropped
                    // rather than added, so an empty key at the start of a row adds nothing. A
                    // last row with fewer than three items is still added, and its unused cells
                    // stay unset.
                    if (j != 0)
                    {
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception exp)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("加载商品信息datagridview出错，错误原因：" + exp.Message + exp.StackTrace);
            }

            return ds;
        }

        /// <summary>
        /// Turns one item key into display text for the commodity. A null commodity gives "0.00"
        /// for every key. Unknown keys, including the empty key, give an empty string, as does a
        /// CommodityStatus outside 0 to 2.
        /// </summary>
        private string GetCommodityFund(string key, CommodityResultCollectionVO commodityInfo)
        {
            if (commodityInfo == null)
            {
                return "0.00";
            }
            string dateStr = string.Empty;
            switch (key)
            {
                case "CommodityID":
                    dateStr = commodityInfo.CommodityID.ToString();
                    break;
                case "CommodityName":
                    dateStr = commodityInfo.CommodityName.ToString();
                    break;
                case "CommodityStatus":
                    // Status 0 reads as listed, 1 as not listed, and 2 as pending delisting.
                    if (commodityInfo.CommodityStatus == 0)
                    {
                        dateStr = "上市商品";
                    }
                    else if (commodityInfo.CommodityStatus == 1)
                    {
                        dateStr = "未上市商品";
                    }
                    else if (commodityInfo.CommodityStatus == 2)
                    {
                        dateStr = "预下市商品";
                    }
                    break;
                case "LastTradeDay":
                    dateStr = commodityInfo.LastTradeDay.ToString();
                    break;
                case "PreClear":
                    double preClear = commodityInfo.PreClear;
                    dateStr = preClear.ToString();
                    break;
                case "SpreadDownLmt":
                    double spreadDownLmt = commodityInfo.SpreadDownLmt;
                    dateStr = spreadDownLmt.ToString();
                    break;
                case "SpreadUpLmt":
                    double SpreadUpLmt = commodityInfo.SpreadUpLmt;
                    dateStr = SpreadUpLmt.ToString();
                    break;
                case "MinPriceMove":
                    dateStr = commodityInfo.MinPriceMove.ToString();
                    break;
                case "TradeUnit":
                    dateStr = commodityInfo.TradeUnit.ToString();
                    break;
                case "MinQuantityMove":
                    long minquantify = commodityInfo.MinQuantityMove;
                    dateStr = minquantify.ToString();
                    break;
                case "OneMaxHoldQty":
                    long maxholdqty = commodityInfo.OneMaxHoldQty;
                    dateStr = maxholdqty.ToString();
                    break;
                case "ConversionQty":
                    dateStr = commodityInfo.ConversionQty.ToString();
                    break;
                case "IsLabelled":
                    // An IsLabelled value of exactly 1 reads as enabled; any other value reads as
                    // not enabled.
                    dateStr = commodityInfo.IsLabelled == 1 ? "开启" : "未开启";
                    break;
                default:
                    break;
            }
            return dateStr;
        }

        /// <summary>
        /// Formats a value by algorithm mode, where mode 1 means a percentage. An empty value
        /// yields the mode's name instead: (1, "") gives the percentage label, while (1, "5") gives
        /// "5%". Any other mode returns a non-empty value unchanged.
        /// </summary>
        private string DiscernAlgorithmMode(short Algmode, string value)
        {
            string valueTemp = string.Empty;
            if (value == "")
            {
                valueTemp = Algmode == 1 ? "百分比" : "固定值";
            }
            else
            {
                valueTemp = Algmode == 1 ? value + "%" : value;
            }
            return valueTemp;
        }

        private void AddCommodityData(Dictionary<string, CommodityResultCollectionVO> commodityData)
        {
            if (commodityData == null || commodityData.Count == 0)
            {
                IssueMemoryData.GetInstance().IssueLogger.Warn("商品详细信息---商品数据为空！");
                return;
            }
            // Both combos are refilled from a single enumeration of the dictionary, so index n in
            // the code box and index n in the name box refer to the same commodity. The index sync
            // in cboCommodityCode_TextChanged depends on this.
            cboCommodityCode.Items.Clear();
            cboCommodityName.Items.Clear();
            foreach (KeyValuePair<string, CommodityResultCollectionVO> result in commodityData)
            {
                cboCommodityCode.Items.Add(result.Key);
                cboCommodityName.Items.Add(result.Value.CommodityName);
            }
            if (cboCommodityCode.Items.Count > 0)
            {
                // Setting the index raises TextChanged, which syncs the name box and shows this
                // commodity's details.
                cboCommodityCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Orders commodities by code using a sorted ComboBox's item order, then builds a new
        /// dictionary by inserting entries in that order. The source keys are distinct, so the Add
        /// calls cannot collide.
        /// </summary>
        Dictionary<string, CommodityResultCollectionVO> DictSort(Dictionary<string, CommodityResultCollectionVO> commodityData)
        {
            Dictionary<string, CommodityResultCollectionVO> result = new Dictionary<string, CommodityResultCollectionVO>();
            ComboBox cbo = new ComboBox();
            cbo.Sorted = true;
            foreach (KeyValuePair<string, CommodityResultCollectionVO> kvp in commodityData)
            {
                cbo.Items.Add(kvp.Key);
            }
            foreach (string str in cbo.Items)
            {
                result.Add(str, commodityData[str]);
            }
            return result;
        }

        private CommodityResultCollectionVO GetCommodityInfoByID(string CommodityCode)
        {
            // Linear search for a matching code that also has CommodityStatus 0. A missing code,
            // or a match with any other status, returns null.
            CommodityResultCollectionVO commodityCollectionVO = null;
            foreach (KeyValuePair<string, CommodityResultCollectionVO> commoditys in commodityData)
            {
                if (commoditys.Key.Equals(CommodityCode) && commoditys.Value.CommodityStatus == 0)
                {
                    commodityCollectionVO = commoditys.Value;
                    break;
                }
            }
            return commodityCollectionVO;
        }

        /// <summary>
        /// TextChanged handler shared by both combos; the other box is chosen by the sender's Name.
        /// </summary>
        private void cboCommodityCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox senderCbo = sender as ComboBox;
            ComboBox otherCbo = new ComboBox();
            if ("cboCommodityCode".Equals(senderCbo.Name))
            {
                otherCbo = cboCommodityName;
            }
            else
            {
                otherCbo = cboCommodityCode;
            }
            // The lookup always uses the code box's text, whichever box changed.
            CommodityResultCollectionVO commodityInfo = GetCommodityInfoByID(cboCommodityCode.Text.Trim());
            // With no selected index (typed text), the other box moves only when the code exists
            // with status 0, to the index of that commodity's name. With a selection, the other
            // box simply takes the same index.
            if (senderCbo.SelectedIndex == -1)
            {
                if (commodityInfo != null)
                {
                    otherCbo.SelectedIndex = otherCbo.Items.IndexOf(commodityInfo.CommodityName);
                }
            }
            else
            {
                // Changing the other box's index changes its text and re-enters this handler,
                // where the two indices now match.
                otherCbo.SelectedIndex = senderCbo.SelectedIndex;
            }
            // Runs after every change, but ShowCommodityDetail returns early when the code box has
            // no selection, so typed text that matches no item leaves the grid unchanged.
            ShowCommodityDetail();
        }
    }
}
