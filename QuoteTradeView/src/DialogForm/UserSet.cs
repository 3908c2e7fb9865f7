/*
 * A settings dialog, opened from the main form, for the per-user quote trading settings. On Load
 * it applies colours, button images, fonts, layout rectangles from the main form and resource
 * text, then fills two list boxes from the commodity collection: the saved watch list, in its
 * saved ID order, and every other commodity. The add and delete buttons move commodity names
 * between the lists and raise commodityUpdateFlag. Submit maps the chosen names back to IDs,
 * writes only changed values to the per-user ini file, reloads QuoteSetInfo and has the main form
 * resync and apply the quote board layout. ProcessCmdKey adds wrap-around keyboard navigation to
 * whichever list has focus.
 */
using CydeMex;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using QuoteService;
using QuoteService.Handle;
using QuoteTradeView.Library;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using SYSCommon.Library;
using SYSCommon;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using CommodityCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO.CommodityCollectionVO;

namespace QuoteTradeView.DialogForm
{
    /// <summary>
    /// 关于修改设置界面
    /// </summary>
    public class UserSet : MyForm
    {
        private TabControlEx tabControlSet;
        private TabPage tpSetCommodity;
        private TabPage tpSetOther;
        private Panel panel1;
        private ZenvovelButton btnCancel;
        private ZenvovelButton btnSubmit;
        private MyListBox lstMyCommodity;
        private Label labMyCommodity;
        private Label labCommodity;
        private MyListBox lstCommodity;
        private RadioButton rdoVertical;
        private RadioButton rdoHorizon;
        private Button btnReSetFont;
        private Button btnsetFont;
        private Label labSecond;
        private NumericUpDownEx nudFloatWindowStayTime;
        private Label labFloatWindowStayTime;
        private GroupBox grpCloseMode;
        private CheckBox chkSetDoubleClick;
        private CheckBox chkAutoRefresh;
        private RadioButton rdoCloseMode2;
        private RadioButton rdoCloseMode3;
        private RadioButton rdoCloseMode1;
        private CheckBox chkSuccessDialog;
        private CheckBox chkFailDialog;
        private CheckBox chkShowDialog;
        private NumericUpDownEx nudLockTime;
        private Label labLockTime;
        private CheckBox chkLock;
        private Label labShowStyle;
        private Button button2;
        private Button button1;
        /// <summary>
        /// Ticks every 300 ms while enabled; button1 toggles it, and each tick reloads the layout
        /// file and lays the dialog out again.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Label labSetBottom;
        private MyButtonEx btnDelete;
        private MyButtonEx btnAdd;
        private MyButtonEx btnAllAdd;
        private MyButtonEx btnAllDelete;
        /// <summary>
        /// Container that owns timer1; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 客户端设置文件的ini
        /// </summary>
        private string IniFileName = "QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "QuoteTradeSet.ini";
        /// <summary>
        /// 标志变量，是否自选商品列表发生变化
        /// </summary>
        private bool commodityUpdateFlag = false;
        /// <summary>
        /// 主窗口变量
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// 实例化设置窗口
        /// </summary>
        /// <param name="mainForm">主窗口</param>
        public UserSet(MainForm mainForm)
        {
            // Controls are built first; mainForm is read only from Load and later events, so it
            // must be a live form before the dialog is shown.
            InitializeComponent();
            this.mainForm = mainForm;
        }
        /// <summary>
        /// 设置界面上题
        /// </summary>
        void SetControlText()
        {
            // Replaces the designer's fixed Chinese captions with resource strings; controls not
            // listed here, such as the close-mode group and the hidden font buttons, keep their
            // designer text.
            Icon = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            btnSubmit.Text = ReaderResourceObject.GetResourceString("MakeSure");
            chkFailDialog.Text = ReaderResourceObject.GetResourceString("FailDialog");
            chkLock.Text = ReaderResourceObject.GetResourceString("IsAutoLock");
            chkShowDialog.Text = ReaderResourceObject.GetResourceString("ShowDialog");
            chkSuccessDialog.Text = ReaderResourceObject.GetResourceString("SuccessDialog");
            labShowStyle.Text = ReaderResourceObject.GetResourceString("HQCardShowStyle");
            labCommodity.Text = ReaderResourceObject.GetResourceString("CommodityIdList");
            labFloatWindowStayTime.Text = ReaderResourceObject.GetResourceString("FloatWindowStayTime");
            labLockTime.Text = ReaderResourceObject.GetResourceString("Minute");
            labMyCommodity.Text = ReaderResourceObject.GetResourceString("MyCommodity");
            labSecond.Text = ReaderResourceObject.GetResourceString("Second");
            rdoHorizon.Text = ReaderResourceObject.GetResourceString("Horizon");
            rdoVertical.Text = ReaderResourceObject.GetResourceString("Vertical");
            tpSetCommodity.Text = ReaderResourceObject.GetResourceString("SetCommodity");
            tpSetOther.Text = ReaderResourceObject.GetResourceString("SetOther");

        }
        /// <summary>
        /// 设置界面色调
        /// </summary>
        void SetColor()
        {
            // Colours come from SysColors, so the dialog follows the current skin.
            labSetBottom.BackColor = SysColors.SplitContainerBackColor;
            BackColor = SysColors.ShowDialogTopColor;
            MouseEnterBoxBackColor = SysColors.ScrollBarColor;
            tabControlSet.BorderColor = SysColors.CboBorderColor;
            tabControlSet.TabHeaderBackColor = SysColors.TabHeaderBackColor;
            tabControlSet.TabHeaderSelectedBackColor = SysColors.TabHeaderSelectedBackColor;
            tabControlSet.TabHeaderForeColor = SysColors.TabHeaderForeColor;
            tabControlSet.BackColor = SysColors.ShowDialogContentColor;
            tabControlSet.TabTitleSplitColor = SysColors.TabHeaderSplitColor;
            TitleFontColor = SysColors.FormTopForColor;


            // A chained assignment gives the panel, both tab pages and the group box the same
            // content colour.
            panel1.BackColor = tpSetCommodity.BackColor = tpSetOther.BackColor = grpCloseMode.BackColor = SysColors.ShowDialogContentColor;
            panel1.ForeColor = tpSetCommodity.ForeColor = tpSetOther.ForeColor = grpCloseMode.ForeColor = SysColors.ForeColor;
            lstCommodity.BackColor = lstMyCommodity.BackColor = SysColors.BackColor;
            lstCommodity.ForeColor = lstMyCommodity.ForeColor = SysColors.ForeColor;
            btnSubmit.ForeColor = SysColors.ButtonForeColor;
            btnSubmit.BackColor = SysColors.SureButtonBackColor;
            btnSubmit.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnCancel.BackColor = SysColors.CancelButtonBackColor;
            btnCancel.ForeColor = SysColors.ButtonForeColor;
            btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            // Hover and pressed backgrounds equal the content colour, so the four image buttons
            // show no colour change when hovered or pressed.
            btnAdd.FlatAppearance.MouseOverBackColor = btnAllAdd.FlatAppearance.MouseOverBackColor = btnAllDelete.FlatAppearance.MouseOverBackColor = btnDelete.FlatAppearance.MouseOverBackColor = SysColors.ShowDialogContentColor;
            btnAdd.FlatAppearance.MouseDownBackColor = btnAllAdd.FlatAppearance.MouseDownBackColor = btnAllDelete.FlatAppearance.MouseDownBackColor = btnDelete.FlatAppearance.MouseDownBackColor = SysColors.ShowDialogContentColor;
            nudFloatWindowStayTime.BackColor = nudLockTime.BackColor = SysColors.CboBaseColor;
            nudFloatWindowStayTime.BaseColor = nudLockTime.BaseColor = SysColors.CboBaseColor;
            nudFloatWindowStayTime.ForeColor = nudLockTime.ForeColor = SysColors.ForeColor;
            nudFloatWindowStayTime.ArrowColor = nudLockTime.ArrowColor = SysColors.NumArrowColor;
            SetScrollVStyle(lstCommodity);
            SetScrollVStyle(lstMyCommodity);
            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }
        /// <summary>
        /// 设置滑动条颜色
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollVStyle(MyListBox dgv)
        {
            // A new style per call, with every image cleared, so the scroll bar is drawn from
            // colours alone.
            MyScrollVStyle style = new MyScrollVStyle();
            style.IsLeftRightBtnShow = false;
            style.ScrollBarBackImage = null;
            style.ScrollBarBackImageOver = null;
            style.ScrollBackImage = null;
            style.ScrollBackColor = dgv.BackColor;
            style.ScrollBarBackColor = SysColors.ScrollBarColor;
            style.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            style.OtherColor = Color.Transparent;
            dgv.ScrollVStyle = style;
            // A 12-pixel width scaled horizontally through ControlLayout.ResizeX.
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);

        }
        /// <summary>
        /// 添加按钮，负责点击事件
        /// 将自选商品转移到自选商品列表框
        /// 规则：选择待定商品代码列表框的一项（比如说IF1202）,点击添加按钮，IF1202项将出现在自选商品列表
        /// 自选商品列表框的项相对应的排行榜的项将会填充相对应的数值
        /// 比如说：待定商品代码列表框的项是IF1202,自选商品列表框的项选择这个商品代码IF1202，
        /// 排行榜中的某一项将会是IF1202的一些相关数值
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 means nothing is selected; the method warns and returns without
            // touching the lists or the flag.
            if (lstCommodity.SelectedIndex == -1)
            {
                MyMessageBox.Show("请选择商品代码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, (System.Drawing.Icon)QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                return;
            }
            else
            {
                // Set before the move so that Submit rebuilds and writes MyCommodityID.
                commodityUpdateFlag = true;
                // The selected name goes to the end of the watch list, not to a sorted position.
                lstMyCommodity.Items.Add(lstCommodity.Text);
                // Read before the removal so the selection can be restored near the same position.
                int index = lstCommodity.SelectedIndex;
                lstCommodity.Items.RemoveAt(index);

                // The remaining items are copied out and added back in the same order, so the list
                // holds the same contents in a rebuilt item collection.
                System.Collections.ArrayList arrList = new ArrayList();
                //储存列表中剩余的商品
                for (int i = 0; i < lstCommodity.Items.Count; i++)
                {
                    arrList.Add(lstCommodity.Items[i]);
                }
                lstCommodity.Items.Clear();
                //将储存的商品加回去
                for (int i = 0; i < arrList.Count; i++)
                {
                    lstCommodity.Items.Add(arrList[i]);
                }
                // Always true here, since the -1 case returned above.
                if (index > -1)
                {
                    // When the last item was removed the selection steps back one: 5 items, remove
                    // index 4, count is now 4, so index 3 is selected; removing the only item
                    // gives index 0, count 0, and selects -1.
                    if (index >= lstCommodity.Items.Count)
                    {
                        lstCommodity.SelectedIndex = index - 1;
                    }
                    else
                    {
                        lstCommodity.SelectedIndex = index;
                    }
                }
                lstCommodity.RefreshControl();
                lstMyCommodity.RefreshControl();

            }


        }
        /// <summary>
        /// 删除按钮，负责响应事件
        /// 将自选商品转移到待定商品列表
        /// 规则：选择自选商品代码列表框的一项（比如说IF1201）,点击删除按钮，IF1201项将出现在待定商品代码列表
        /// 自选商品列表框的项相对应的排行榜的项将会变成空白
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param> 
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstMyCommodity.SelectedIndex == -1)
            {
                MyMessageBox.Show("请选择商品代码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, (System.Drawing.Icon)QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                return;
            }
            else
            {
                commodityUpdateFlag = true;
                // The name is appended to the end of the available list, not put back at its first
                // position.
                lstCommodity.Items.Add(lstMyCommodity.Text);
                int index = lstMyCommodity.SelectedIndex;
                lstMyCommodity.Items.RemoveAt(index);

                System.Collections.ArrayList arrList = new ArrayList();
                //储存列表中剩余的商品
                for (int i = 0; i < lstMyCommodity.Items.Count; i++)
                {
                    arrList.Add(lstMyCommodity.Items[i]);
                }
                lstMyCommodity.Items.Clear();
                //将储存的商品加回去
                for (int i = 0; i < arrList.Count; i++)
                {
                    lstMyCommodity.Items.Add(arrList[i]);
                }
                // Same selection rule as in btnAdd_Click: keep the index, or step back one when
                // the removed item was last.
                if (index > -1)
                {
                    if (index >= lstMyCommodity.Items.Count)
                    {
                        lstMyCommodity.SelectedIndex = index - 1;
                    }
                    else
                    {
                        lstMyCommodity.SelectedIndex = index;
                    }
                }

                lstCommodity.RefreshControl();
                lstMyCommodity.RefreshControl();
            }

        }
        /// <summary>
        /// 设置位置为多分辨率
        /// </summary>
        /// <param name="control">调用的控件</param>
        void SetControl(Control control)
        {
            // Looks up bounds under the "UserSet" key and then the control's Name; controls
            // without an entry keep their designer location and size.
            if (mainForm.ControlsRectangle.ContainsKey("UserSet") && mainForm.ControlsRectangle["UserSet"].ContainsKey(control.Name))
            {
                control.Location = new Point(mainForm.ControlsRectangle["UserSet"][control.Name].X, mainForm.ControlsRectangle["UserSet"][control.Name].Y);
                control.Size = new Size(mainForm.ControlsRectangle["UserSet"][control.Name].Width, mainForm.ControlsRectangle["UserSet"][control.Name].Height);
            }
        }
        /// <summary>
        /// 设置位置为相对位置
        /// </summary>
        void SetLocation()
        {
            // Base sizes 504 by 398 go through AutoScaleHeight/AutoScaleWidth and then
            // ControlLayout, so the form follows both DPI and screen resolution.
            Height = ControlLayout.ResizelHeight(AutoScaleHeight(504));
            Width = ControlLayout.ResizeWidth(AutoScaleWidth(398));
            panel1.Height = ControlLayout.ResizelHeight(AutoScaleHeight(476));
            panel1.Width = ControlLayout.ResizeWidth(AutoScaleWidth(398));

            //设置Tab页相对位置
            SetControl(tabControlSet);
            // The tab header size comes from the dedicated "tabControlExSetItemSize" entry, read
            // directly, with 12 added to its height.
            tabControlSet.ItemSize = new Size(mainForm.ControlsRectangle["UserSet"]["tabControlExSetItemSize"].Width, mainForm.ControlsRectangle["UserSet"]["tabControlExSetItemSize"].Height + 12);
            // Every direct child of both tab pages, hidden ones included, is repositioned by its
            // Name.
            foreach (Control c in tpSetCommodity.Controls)
            {
                SetControl(c);
            }
            foreach (Control c in tpSetOther.Controls)
            {
                SetControl(c);
            }

            SetControl(btnSubmit);
            SetControl(btnCancel);

        }
        /// <summary>
        /// 加载图片资源
        /// </summary>
        void SetButtonImage()
        {
            // Each image is loaded from the current skin folder under SkinColorURL and scaled with
            // ControlLayout.ResizeImage.
            btnAdd.Image = ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/btnAdd.png"));
            btnDelete.Image = ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/btnDelet.png"));
            btnAllAdd.Image = ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/btnAddALL.png"));
            btnAllDelete.Image = ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/btnDeletAll.png"));
        }
        /// <summary>
        /// 设置窗口显示
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void UserSet_Load(object sender, EventArgs e)
        {
            // Colours go first so the scroll style picks up the list back colours; resource text
            // is applied after layout.
            SetColor();
            SetButtonImage();
            SetFont();
            SetLocation();
            SetControlText();
            try
            {
                // The collection is keyed by commodity ID; the keys are compared with
                // MyCommodityID entries below.
                Dictionary<string, CommodityCollectionVO> dicTemp = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (dicTemp == null || dicTemp.Count == 0)
                {
                    return;
                }
                //确认框是否显示
                chkLock.Checked = QuoteSetInfo.LockEnable;
                chkShowDialog.Checked = QuoteSetInfo.ShowDialog;
                chkFailDialog.Checked = QuoteSetInfo.FailShowDialog;
                chkSuccessDialog.Checked = QuoteSetInfo.SuccessShowDialog;
                //报价牌显示方式
                switch (QuoteSetInfo.HQAgreement)
                {
                    case 0:
                        rdoHorizon.Checked = true;
                        break;
                    case 1:
                        rdoVertical.Checked = true;
                        break;
                    default:
                        break;
                }
                lstCommodity.Items.Clear();
                lstMyCommodity.Items.Clear();
                // With no saved watch list, every commodity goes to the available list in
                // dictionary enumeration order.
                if (QuoteSetInfo.MyCommodityID == null || QuoteSetInfo.MyCommodityID.Length == 0)
                {
                    //所有的商品添加到待定商品列表框
                    foreach (string id in dicTemp.Keys)
                    {
                        lstCommodity.Items.Add(dicTemp[id].CommodityName);
                    }
                }
                else if (QuoteSetInfo.MyCommodityID != null && QuoteSetInfo.MyCommodityID.Length > 0)
                {
                    //配置文件的商品添加到自选列表框（按照配置文件顺序）
                    for (int i = 0; i < QuoteSetInfo.MyCommodityID.Length; i++)
                    {
                        // The outer loop runs over the saved IDs, so the watch list follows the
                        // saved order; a saved ID missing from the collection adds nothing.
                        foreach (CommodityCollectionVO vo in dicTemp.Values)
                        {
                            if (vo.CommodityID == QuoteSetInfo.MyCommodityID[i])
                            {
                                lstMyCommodity.Items.Add(vo.CommodityName);
                            }
                        }
                    }
                    // Adds every commodity whose ID is not among the saved IDs to the available
                    // list.
                    foreach (string id in dicTemp.Keys)
                    {
                        bool flag = false;
                        for (int i = 0; i < QuoteSetInfo.MyCommodityID.Length; i++)
                        {
                            if (id == QuoteSetInfo.MyCommodityID[i])
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            lstCommodity.Items.Add(dicTemp[id].CommodityName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with its message only; the lists may be left partly
                // filled.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("设置加载出错，错误原因：" + ex.Message);
            }
            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }
        /// <summary>
        /// 设置界面字体
        /// </summary>
        private void SetFont()
        {
            // Only direct children of each container are assigned; controls inside the group box
            // are not visited here.
            foreach (Control control in panel1.Controls)
            {
                control.Font = QuoteFont.SixTeenFont;
            }
            foreach (Control control in tpSetCommodity.Controls)
            {
                control.Font = QuoteFont.SixTeenFont;
            }
            foreach (Control control in tpSetOther.Controls)
            {
                control.Font = QuoteFont.SixTeenFont;
            }
            // These run after the loops and replace the 16-point font with 14 on four buttons;
            // btnAllAdd and btnAllDelete keep the 16-point font.
            btnSubmit.Font = QuoteFont.FourTeenFont;
            btnCancel.Font = QuoteFont.FourTeenFont;
            btnAdd.Font = QuoteFont.FourTeenFont;
            btnDelete.Font = QuoteFont.FourTeenFont;
        }
        /// <summary>
        /// 是否自动锁定改变时，显示或隐藏锁定时间
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            // The minute box and its label are shown only while auto-lock is checked.
            nudLockTime.Visible = chkLock.Checked;
            labLockTime.Visible = chkLock.Checked;
        }
        /// <summary>
        /// 设置锁定值时限制数据不超过最大值
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">键盘参数</param>
        private void nudLockTime_KeyUp(object sender, KeyEventArgs e)
        {
            // Clamps a typed value above Maximum (60 in the designer) back to Maximum.
            if (nudLockTime.Value > nudLockTime.Maximum)
            {
                nudLockTime.Value = nudLockTime.Maximum;
                e.Handled = true;
            }
        }
        /// <summary>
        /// 确定按钮
        /// 判断修改的状态，其中配置文件里面的商品ID排序跟界面上是一样
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Stays empty unless a dialog or layout setting changes; a watch-list change alone
            // shows no message.
            string strSuccess = string.Empty;
            if (commodityUpdateFlag)
            {
                string tempMyCommodityIDstr = string.Empty;
                Dictionary<string, CommodityCollectionVO> dic = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                // A null collection returns without saving any setting and without closing the
                // dialog.
                if (dic == null)
                {
                    return;
                }
                // Names are mapped back to IDs in list order; a name shared by several commodities
                // adds all their IDs. Example: list [A, B] with IDs 1 and 2 builds "1,2," and then
                // "1,2".
                for (int j = 0; j < lstMyCommodity.Items.Count; j++)
                {
                    foreach (CommodityCollectionVO vo in dic.Values)
                    {
                        if (vo.CommodityName == lstMyCommodity.Items[j].ToString())
                        {
                            tempMyCommodityIDstr += vo.CommodityID + ",";
                        }
                    }
                }
                // An emptied watch list skips the trim and writes an empty value.
                if (!string.IsNullOrEmpty(tempMyCommodityIDstr))
                {
                    tempMyCommodityIDstr = tempMyCommodityIDstr.Remove(tempMyCommodityIDstr.LastIndexOf(','));
                }

                UtilFile.INI.IniFile ini = new UtilFile.INI.IniFile(this.IniFileName);
                ini.IniWriteValue("Set", "MyCommodityID", tempMyCommodityIDstr);
                // Must follow the write so that QuoteSetInfo reads the new ID list before the main
                // form resyncs.
                QuoteSetInfo.InitQuoteSetInfo();//重新初始化配置类，使其对应新的值
                mainForm.AddCommodityInfoSync();
                mainForm.AddHQDataSync();
            }
            // Each value is written to the Set section only when it differs from QuoteSetInfo; the
            // in-memory value is updated first, and then that value is written.
            if (chkShowDialog.Checked != QuoteSetInfo.ShowDialog)
            {
                QuoteSetInfo.ShowDialog = chkShowDialog.Checked;
                UtilFile.INI.IniFile ini = new UtilFile.INI.IniFile(this.IniFileName);
                ini.IniWriteValue("Set", "ShowDialog", QuoteSetInfo.ShowDialog.ToString());
                strSuccess = "修改成功";
            }
            if (chkFailDialog.Checked != QuoteSetInfo.FailShowDialog)
            {
                QuoteSetInfo.FailShowDialog = chkFailDialog.Checked;
                UtilFile.INI.IniFile ini = new UtilFile.INI.IniFile(this.IniFileName);
                ini.IniWriteValue("Set", "FailShowDialog", QuoteSetInfo.FailShowDialog.ToString());
                strSuccess = "修改成功";
            }
            // 0 is horizontal and 1 vertical, the same codes the Load switch reads.
            int HQAgreement = 0;
            if (rdoVertical.Checked)
            {
                HQAgreement = 1;
            }
            if (HQAgreement != QuoteSetInfo.HQAgreement)
            {
                QuoteSetInfo.HQAgreement = HQAgreement;
                UtilFile.INI.IniFile ini = new UtilFile.INI.IniFile(this.IniFileName);
                ini.IniWriteValue("Set", "HQAgreement", QuoteSetInfo.HQAgreement.ToString());
                strSuccess = "修改成功";
            }
            if (!string.IsNullOrEmpty(strSuccess))
            {
                MyMessageBox.Show(strSuccess, ReaderResourceObject.GetResourceString("ModifyResult"), MessageBoxButtons.OK, (System.Drawing.Icon)QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
            }
            //应用报价牌显示方式
            mainForm.HQAgreementStyle(HQAgreement);
            Close();
        }
        /// <summary>
        /// 取消按钮，关闭窗体
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// esc键，关闭窗体
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void UserSet_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Escape before the focused child
            // control.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }
        /// <summary>
        /// 设置定时器，每个300毫秒调用一次button2_Click
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The arguments are null; button2_Click does not read them.
            button2_Click(null, null);
        }
        /// <summary>
        /// 切换定时器的启用状态
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // button1 is hidden in the designer.
            timer1.Enabled = !timer1.Enabled;
        }
        /// <summary>
        /// 读取xml，重置控件
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Reloads the layout rectangles from the XML file into the main form's
            // ControlsRectangle, which SetLocation then reads.
            mainForm.ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("QuoteModule/Config/QuoteTrade.xml");
            this.SetLocation();
        }
        /// <summary>
        /// 添加所有商品到选中列表框
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void btnAllAdd_Click(object sender, EventArgs e)
        {
            // The flag is set even when the available list is empty.
            commodityUpdateFlag = true;
            if (lstCommodity != null && lstCommodity.Items.Count > 0)
            {
                // All available items are appended after the current watch items, and then the
                // source list is cleared.
                lstMyCommodity.Items.AddRange(lstCommodity.Items);
            }
            lstCommodity.Items.Clear();
            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }
        /// <summary>
        ///  删除所有商品
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">事件参数</param>
        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            // Mirror of btnAllAdd_Click: every watch item is appended to the available list and
            // the watch list is cleared.
            commodityUpdateFlag = true;
            if (lstMyCommodity != null && lstMyCommodity.Items.Count > 0)
            {
                lstCommodity.Items.AddRange(lstMyCommodity.Items);
            }
            lstMyCommodity.Items.Clear();
            lstCommodity.RefreshControl();
            lstMyCommodity.RefreshControl();
        }
        /// <summary>
        /// 界面重绘
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">界面参数</param>
        private void UserSet_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// panel重绘
        /// </summary>
        /// <param name="sender">调用之对象</param>
        /// <param name="e">界面参数</param>
        private void tpSetCommodity_Paint(object sender, PaintEventArgs e)
        {
            Graphics gra;
            // Draws a one-pixel border just outside each list. A list at (5,45) of size 116x221
            // gives rectangle (4,44,117,222); DrawRectangle covers width+1 pixels, so the lines
            // fall on x=4 and x=121, around list pixels 5 to 120.
            gra = tpSetCommodity.CreateGraphics();
            gra.DrawRectangle(new Pen(SysColors.TextBoxBorderColor), new Rectangle(lstCommodity.Location.X - 1, lstCommodity.Location.Y - 1, lstCommodity.Width + 1, lstCommodity.Height + 1));
            gra.DrawRectangle(new Pen(SysColors.TextBoxBorderColor), new Rectangle(lstMyCommodity.Location.X - 1, lstMyCommodity.Location.Y - 1, lstMyCommodity.Width + 1, lstMyCommodity.Height + 1));

        }
        /// <summary>
        /// Handles navigation keys before the focused list does, and only when one of the two lists
        /// has focus; other keys go to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //获取当前编号
            MyListBox lst = null;
            if (lstMyCommodity.Focused)
            {
                lst = lstMyCommodity;
            }
            else if (lstCommodity.Focused)
            {
                lst = lstCommodity;
            }
            if (lst == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Items per page: with the designer height 221 and item height 17 this is 13.
            int i = lst.Height / lst.ItemHeight;
            switch (keyData)
            {
                case Keys.Up:
                    // Up from the first item, or from no selection, wraps to the last item; on an
                    // empty list this sets -1.
                    if (lst.SelectedIndex > 0)
                    {
                        lst.SelectedIndex = lst.SelectedIndex - 1;
                    }
                    else
                    {
                        lst.SelectedIndex = lst.Items.Count - 1;
                    }
                    break;
                case Keys.Down:
                    // Down from the last item wraps to 0; from no selection (-1) it moves to 0.
                    if (lst.SelectedIndex < lst.Items.Count - 1)
                    {
                        lst.SelectedIndex = lst.SelectedIndex + 1;
                    }
                    else if (lst.Items.Count > 0)
                    {
                        lst.SelectedIndex = 0;
                    }
                    break;
                case Keys.PageUp:
                    // PageUp moves one page up when that stays in range, otherwise to 0: index 20
                    // with page 13 goes to 7, index 10 goes to 0.
                    if (lst.SelectedIndex > i)
                    {
                        lst.SelectedIndex = lst.SelectedIndex - i;
                    }
                    else if (lst.Items.Count > 0)
                    {
                        lst.SelectedIndex = 0;
                    }
                    break;
                case Keys.PageDown:
                    // PageDown with 30 items and page 13: index 10 is below 17 and goes to 23,
                    // index 20 goes to 29; an empty list gets -1.
                    if (lst.SelectedIndex < lst.Items.Count - i)
                    {
                        lst.SelectedIndex = lst.SelectedIndex + i;
                    }
                    else
                    {
                        lst.SelectedIndex = lst.Items.Count - 1;
                    }
                    break;
                // Right is consumed with no action, so it does not reach the list.
                case Keys.Right:
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true marks the key as handled; focus is set back on the same list.
            lst.Focus();
            return true;
        }
        /// <summary>
        /// Disposes the components container, which holds timer1, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; SetLocation later replaces these bounds for every control that has a
        /// "UserSet" entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.btnCancel = new ZenvovelButton();
            this.btnSubmit = new ZenvovelButton();
            this.tabControlSet = new TabControlEx();
            this.tpSetCommodity = new TabPage();
            this.btnAllDelete = new MyButtonEx();
            this.btnAllAdd = new MyButtonEx();
            this.button2 = new Button();
            this.button1 = new Button();
            this.btnDelete = new MyButtonEx();
            this.btnAdd = new MyButtonEx();
            this.lstMyCommodity = new MyListBox();
            this.labMyCommodity = new Label();
            this.labCommodity = new Label();
            this.lstCommodity = new MyListBox();
            this.tpSetOther = new TabPage();
            this.rdoVertical = new RadioButton();
            this.labShowStyle = new Label();
            this.rdoHorizon = new RadioButton();
            this.labSetBottom = new Label();
            this.btnReSetFont = new Button();
            this.btnsetFont = new Button();
            this.labSecond = new Label();
            this.nudFloatWindowStayTime = new NumericUpDownEx();
            this.labFloatWindowStayTime = new Label();
            this.grpCloseMode = new GroupBox();
            this.chkSetDoubleClick = new CheckBox();
            this.chkAutoRefresh = new CheckBox();
            this.rdoCloseMode2 = new RadioButton();
            this.rdoCloseMode3 = new RadioButton();
            this.rdoCloseMode1 = new RadioButton();
            this.chkSuccessDialog = new CheckBox();
            this.chkFailDialog = new CheckBox();
            this.chkShowDialog = new CheckBox();
            this.nudLockTime = new NumericUpDownEx();
            this.labLockTime = new Label();
            this.chkLock = new CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.tabControlSet.SuspendLayout();
            this.tpSetCommodity.SuspendLayout();
            this.tpSetOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFloatWindowStayTime)).BeginInit();
            this.grpCloseMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.tabControlSet);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(1, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(331, 378);
            this.panel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Angle = 0;
            this.btnCancel.BrushColorBottom = Color.Empty;
            this.btnCancel.BrushColorTop = Color.Blue;
            this.btnCancel.FilletBackColor = SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new Point(190, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = AnchorStyles.Bottom;
            this.btnSubmit.Angle = 0;
            this.btnSubmit.BrushColorBottom = Color.Empty;
            this.btnSubmit.BrushColorTop = Color.Blue;
            this.btnSubmit.FilletBackColor = SystemColors.Control;
            this.btnSubmit.FilletRadius = 0;
            this.btnSubmit.FlatStyle = FlatStyle.Flat;
            this.btnSubmit.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ImeMode = ImeMode.NoControl;
            this.btnSubmit.IsSpecialBackColor = false;
            this.btnSubmit.Location = new Point(65, 345);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 25);
            this.btnSubmit.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "确  定";
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // tabControlSet
            // 
            this.tabControlSet.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControlSet.ArrowColor = Color.FromArgb(0, 0, 0);
            this.tabControlSet.BackColor = Color.FromArgb(19, 47, 89);
            this.tabControlSet.BorderColor = SystemColors.Control;
            this.tabControlSet.Controls.Add(this.tpSetCommodity);
            this.tabControlSet.Controls.Add(this.tpSetOther);
            this.tabControlSet.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tabControlSet.HeaderBackGroundImage = null;
            this.tabControlSet.IsRender = false;
            this.tabControlSet.ItemSize = new Size(102, 30);
            this.tabControlSet.Location = new Point(0, 10);
            this.tabControlSet.Name = "tabControlSet";
            this.tabControlSet.Radius = 12;
            this.tabControlSet.SelectedIndex = 0;
            this.tabControlSet.SelectImage = null;
            this.tabControlSet.Size = new Size(331, 320);
            this.tabControlSet.SizeMode = TabSizeMode.Fixed;
            this.tabControlSet.SlopeDis = ((short)(0));
            this.tabControlSet.Style = StyleEnum.Custom;
            this.tabControlSet.TabHeaderBackColor = Color.FromArgb(13, 103, 242);
            this.tabControlSet.TabHeaderForeColor = Color.White;
            this.tabControlSet.TabHeaderSelectedBackColor = Color.FromArgb(9, 165, 254);
            this.tabControlSet.TabHeaderSelectedForeColor = Color.White;
            this.tabControlSet.TabIndex = 0;
            this.tabControlSet.TabPagePadding = new Padding(4);
            this.tabControlSet.TabSplit = 12;
            this.tabControlSet.TabTitleSplitColor = Color.FromArgb(51, 51, 51);
            // 
            // tpSetCommodity
            // 
            this.tpSetCommodity.BackColor = SystemColors.Control;
            this.tpSetCommodity.Controls.Add(this.btnAllDelete);
            this.tpSetCommodity.Controls.Add(this.btnAllAdd);
            this.tpSetCommodity.Controls.Add(this.button2);
            this.tpSetCommodity.Controls.Add(this.button1);
            this.tpSetCommodity.Controls.Add(this.btnDelete);
            this.tpSetCommodity.Controls.Add(this.btnAdd);
            this.tpSetCommodity.Controls.Add(this.lstMyCommodity);
            this.tpSetCommodity.Controls.Add(this.labMyCommodity);
            this.tpSetCommodity.Controls.Add(this.labCommodity);
            this.tpSetCommodity.Controls.Add(this.lstCommodity);
            this.tpSetCommodity.Location = new Point(4, 34);
            this.tpSetCommodity.Margin = new Padding(0);
            this.tpSetCommodity.Name = "tpSetCommodity";
            this.tpSetCommodity.Size = new Size(323, 282);
            this.tpSetCommodity.TabIndex = 0;
            this.tpSetCommodity.Text = "设置自选商品";
            this.tpSetCommodity.Paint += new PaintEventHandler(this.tpSetCommodity_Paint);
            // 
            // btnAllDelete
            // 
            this.btnAllDelete.Anchor = AnchorStyles.Bottom;
            this.btnAllDelete.FlatAppearance.BorderSize = 0;
            this.btnAllDelete.FlatStyle = FlatStyle.Flat;
            this.btnAllDelete.ImeMode = ImeMode.NoControl;
            this.btnAllDelete.Location = new Point(137, 223);
            this.btnAllDelete.Name = "btnAllDelete";
            this.btnAllDelete.Size = new Size(48, 20);
            this.btnAllDelete.TabIndex = 29;
            this.btnAllDelete.Click += new EventHandler(this.btnAllDelete_Click);
            // 
            // btnAllAdd
            // 
            this.btnAllAdd.Anchor = AnchorStyles.Top;
            this.btnAllAdd.FlatAppearance.BorderSize = 0;
            this.btnAllAdd.FlatStyle = FlatStyle.Flat;
            this.btnAllAdd.ImeMode = ImeMode.NoControl;
            this.btnAllAdd.Location = new Point(137, 130);
            this.btnAllAdd.Name = "btnAllAdd";
            this.btnAllAdd.Size = new Size(48, 20);
            this.btnAllAdd.TabIndex = 28;
            this.btnAllAdd.UseVisualStyleBackColor = false;
            this.btnAllAdd.Click += new EventHandler(this.btnAllAdd_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(120, 32);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 27;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(118, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 26;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ImeMode = ImeMode.NoControl;
            this.btnDelete.Location = new Point(137, 155);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(48, 20);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.ImeMode = ImeMode.NoControl;
            this.btnAdd.Location = new Point(137, 90);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(48, 20);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // lstMyCommodity
            // 
            this.lstMyCommodity.BindingCob = null;
            this.lstMyCommodity.BorderColor = Color.Black;
            this.lstMyCommodity.BorderStyle = BorderStyle.None;
            this.lstMyCommodity.ItemHeight = 17;
            this.lstMyCommodity.Location = new Point(201, 45);
            this.lstMyCommodity.Name = "lstMyCommodity";
            this.lstMyCommodity.Size = new Size(116, 221);
            this.lstMyCommodity.TabIndex = 23;
            this.lstMyCommodity.TabStop = false;
            // 
            // labMyCommodity
            // 
            this.labMyCommodity.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labMyCommodity.AutoSize = true;
            this.labMyCommodity.ImeMode = ImeMode.NoControl;
            this.labMyCommodity.Location = new Point(199, 25);
            this.labMyCommodity.Name = "labMyCommodity";
            this.labMyCommodity.Size = new Size(92, 17);
            this.labMyCommodity.TabIndex = 22;
            this.labMyCommodity.Text = "自选商品代码：";
            // 
            // labCommodity
            // 
            this.labCommodity.AutoSize = true;
            this.labCommodity.ImeMode = ImeMode.NoControl;
            this.labCommodity.Location = new Point(5, 25);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new Size(92, 17);
            this.labCommodity.TabIndex = 21;
            this.labCommodity.Text = "商品代码列表：";
            // 
            // lstCommodity
            // 
            this.lstCommodity.BindingCob = null;
            this.lstCommodity.BorderColor = Color.Black;
            this.lstCommodity.BorderStyle = BorderStyle.None;
            this.lstCommodity.ItemHeight = 17;
            this.lstCommodity.Location = new Point(5, 45);
            this.lstCommodity.Name = "lstCommodity";
            this.lstCommodity.Size = new Size(116, 221);
            this.lstCommodity.TabIndex = 20;
            this.lstCommodity.TabStop = false;
            // 
            // tpSetOther
            // 
            this.tpSetOther.BackColor = SystemColors.Control;
            this.tpSetOther.Controls.Add(this.rdoVertical);
            this.tpSetOther.Controls.Add(this.labShowStyle);
            this.tpSetOther.Controls.Add(this.rdoHorizon);
            this.tpSetOther.Controls.Add(this.labSetBottom);
            this.tpSetOther.Controls.Add(this.btnReSetFont);
            this.tpSetOther.Controls.Add(this.btnsetFont);
            this.tpSetOther.Controls.Add(this.labSecond);
            this.tpSetOther.Controls.Add(this.nudFloatWindowStayTime);
            this.tpSetOther.Controls.Add(this.labFloatWindowStayTime);
            this.tpSetOther.Controls.Add(this.grpCloseMode);
            this.tpSetOther.Controls.Add(this.chkSuccessDialog);
            this.tpSetOther.Controls.Add(this.chkFailDialog);
            this.tpSetOther.Controls.Add(this.chkShowDialog);
            this.tpSetOther.Controls.Add(this.nudLockTime);
            this.tpSetOther.Controls.Add(this.labLockTime);
            this.tpSetOther.Controls.Add(this.chkLock);
            this.tpSetOther.Location = new Point(4, 34);
            this.tpSetOther.Name = "tpSetOther";
            this.tpSetOther.Size = new Size(323, 282);
            this.tpSetOther.TabIndex = 3;
            this.tpSetOther.Text = "自定义配置";
            // 
            // rdoVertical
            // 
            this.rdoVertical.AutoSize = true;
            this.rdoVertical.Location = new Point(117, 87);
            this.rdoVertical.Name = "rdoVertical";
            this.rdoVertical.Size = new Size(74, 21);
            this.rdoVertical.TabIndex = 15;
            this.rdoVertical.Text = "垂直显示";
            this.rdoVertical.UseVisualStyleBackColor = true;
            // 
            // labShowStyle
            // 
            this.labShowStyle.AutoSize = true;
            this.labShowStyle.Location = new Point(12, 84);
            this.labShowStyle.Name = "labShowStyle";
            this.labShowStyle.Size = new Size(92, 17);
            this.labShowStyle.TabIndex = 16;
            this.labShowStyle.Text = "报价牌显示方式";
            // 
            // rdoHorizon
            // 
            this.rdoHorizon.AutoSize = true;
            this.rdoHorizon.Checked = true;
            this.rdoHorizon.Location = new Point(242, 87);
            this.rdoHorizon.Name = "rdoHorizon";
            this.rdoHorizon.Size = new Size(74, 21);
            this.rdoHorizon.TabIndex = 14;
            this.rdoHorizon.TabStop = true;
            this.rdoHorizon.Text = "水平显示";
            this.rdoHorizon.UseVisualStyleBackColor = true;
            // 
            // labSetBottom
            // 
            this.labSetBottom.Location = new Point(197, 81);
            this.labSetBottom.Name = "labSetBottom";
            this.labSetBottom.Size = new Size(41, 12);
            this.labSetBottom.TabIndex = 29;
            // 
            // btnReSetFont
            // 
            this.btnReSetFont.Location = new Point(90, 168);
            this.btnReSetFont.Name = "btnReSetFont";
            this.btnReSetFont.Size = new Size(86, 23);
            this.btnReSetFont.TabIndex = 27;
            this.btnReSetFont.Text = "恢复默认字体";
            this.btnReSetFont.UseVisualStyleBackColor = true;
            this.btnReSetFont.Visible = false;
            // 
            // btnsetFont
            // 
            this.btnsetFont.Location = new Point(9, 168);
            this.btnsetFont.Name = "btnsetFont";
            this.btnsetFont.Size = new Size(75, 23);
            this.btnsetFont.TabIndex = 26;
            this.btnsetFont.Text = "设置字体";
            this.btnsetFont.UseVisualStyleBackColor = true;
            this.btnsetFont.Visible = false;
            // 
            // labSecond
            // 
            this.labSecond.AutoSize = true;
            this.labSecond.ImeMode = ImeMode.NoControl;
            this.labSecond.Location = new Point(192, 142);
            this.labSecond.Name = "labSecond";
            this.labSecond.Size = new Size(20, 17);
            this.labSecond.TabIndex = 25;
            this.labSecond.Text = "秒";
            this.labSecond.Visible = false;
            // 
            // nudFloatWindowStayTime
            // 
            this.nudFloatWindowStayTime.ArrowColor = Color.FromArgb(0, 0, 0);
            this.nudFloatWindowStayTime.BackColor = SystemColors.Window;
            this.nudFloatWindowStayTime.Location = new Point(139, 138);
            this.nudFloatWindowStayTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudFloatWindowStayTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFloatWindowStayTime.Name = "nudFloatWindowStayTime";
            this.nudFloatWindowStayTime.Size = new Size(49, 23);
            this.nudFloatWindowStayTime.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.nudFloatWindowStayTime.TabIndex = 22;
            this.nudFloatWindowStayTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudFloatWindowStayTime.Visible = false;
            // 
            // labFloatWindowStayTime
            // 
            this.labFloatWindowStayTime.AutoSize = true;
            this.labFloatWindowStayTime.Location = new Point(7, 141);
            this.labFloatWindowStayTime.Name = "labFloatWindowStayTime";
            this.labFloatWindowStayTime.Size = new Size(128, 17);
            this.labFloatWindowStayTime.TabIndex = 24;
            this.labFloatWindowStayTime.Text = "浮动提醒窗口停留时间";
            this.labFloatWindowStayTime.Visible = false;
            // 
            // grpCloseMode
            // 
            this.grpCloseMode.Controls.Add(this.chkSetDoubleClick);
            this.grpCloseMode.Controls.Add(this.chkAutoRefresh);
            this.grpCloseMode.Controls.Add(this.rdoCloseMode2);
            this.grpCloseMode.Controls.Add(this.rdoCloseMode3);
            this.grpCloseMode.Controls.Add(this.rdoCloseMode1);
            this.grpCloseMode.Location = new Point(9, 203);
            this.grpCloseMode.Name = "grpCloseMode";
            this.grpCloseMode.Size = new Size(287, 43);
            this.grpCloseMode.TabIndex = 23;
            this.grpCloseMode.TabStop = false;
            this.grpCloseMode.Text = "转让方式";
            this.grpCloseMode.Visible = false;
            // 
            // chkSetDoubleClick
            // 
            this.chkSetDoubleClick.AutoSize = true;
            this.chkSetDoubleClick.Location = new Point(6, 28);
            this.chkSetDoubleClick.Name = "chkSetDoubleClick";
            this.chkSetDoubleClick.Size = new Size(255, 21);
            this.chkSetDoubleClick.TabIndex = 9;
            this.chkSetDoubleClick.Text = "是否设置双击切换“固定价”与“跟随价”";
            this.chkSetDoubleClick.UseVisualStyleBackColor = true;
            this.chkSetDoubleClick.Visible = false;
            // 
            // chkAutoRefresh
            // 
            this.chkAutoRefresh.AutoSize = true;
            this.chkAutoRefresh.Location = new Point(90, 28);
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.Size = new Size(147, 21);
            this.chkAutoRefresh.TabIndex = 7;
            this.chkAutoRefresh.Text = "是否自动刷新交易数据";
            this.chkAutoRefresh.UseVisualStyleBackColor = true;
            this.chkAutoRefresh.Visible = false;
            // 
            // rdoCloseMode2
            // 
            this.rdoCloseMode2.AutoSize = true;
            this.rdoCloseMode2.Location = new Point(90, 17);
            this.rdoCloseMode2.Name = "rdoCloseMode2";
            this.rdoCloseMode2.Size = new Size(98, 21);
            this.rdoCloseMode2.TabIndex = 6;
            this.rdoCloseMode2.Text = "指定时间平仓";
            this.rdoCloseMode2.UseVisualStyleBackColor = true;
            // 
            // rdoCloseMode3
            // 
            this.rdoCloseMode3.AutoSize = true;
            this.rdoCloseMode3.Location = new Point(186, 17);
            this.rdoCloseMode3.Name = "rdoCloseMode3";
            this.rdoCloseMode3.Size = new Size(98, 21);
            this.rdoCloseMode3.TabIndex = 5;
            this.rdoCloseMode3.Text = "指定价格平仓";
            this.rdoCloseMode3.UseVisualStyleBackColor = true;
            // 
            // rdoCloseMode1
            // 
            this.rdoCloseMode1.AutoSize = true;
            this.rdoCloseMode1.Checked = true;
            this.rdoCloseMode1.Location = new Point(8, 17);
            this.rdoCloseMode1.Name = "rdoCloseMode1";
            this.rdoCloseMode1.Size = new Size(86, 21);
            this.rdoCloseMode1.TabIndex = 4;
            this.rdoCloseMode1.TabStop = true;
            this.rdoCloseMode1.Text = "不指定平仓";
            this.rdoCloseMode1.UseVisualStyleBackColor = true;
            // 
            // chkSuccessDialog
            // 
            this.chkSuccessDialog.AutoSize = true;
            this.chkSuccessDialog.Location = new Point(8, 111);
            this.chkSuccessDialog.Name = "chkSuccessDialog";
            this.chkSuccessDialog.Size = new Size(219, 21);
            this.chkSuccessDialog.TabIndex = 21;
            this.chkSuccessDialog.Text = "成交后是否弹出成交回报提示对话框";
            this.chkSuccessDialog.UseVisualStyleBackColor = true;
            this.chkSuccessDialog.Visible = false;
            // 
            // chkFailDialog
            // 
            this.chkFailDialog.AutoSize = true;
            this.chkFailDialog.Location = new Point(8, 60);
            this.chkFailDialog.Name = "chkFailDialog";
            this.chkFailDialog.Size = new Size(183, 21);
            this.chkFailDialog.TabIndex = 20;
            this.chkFailDialog.Text = "是否使用对话框弹出错误信息";
            this.chkFailDialog.UseVisualStyleBackColor = true;
            // 
            // chkShowDialog
            // 
            this.chkShowDialog.AutoSize = true;
            this.chkShowDialog.Location = new Point(8, 22);
            this.chkShowDialog.Name = "chkShowDialog";
            this.chkShowDialog.Size = new Size(171, 21);
            this.chkShowDialog.TabIndex = 18;
            this.chkShowDialog.Text = "下单后是否弹出确认对话框";
            this.chkShowDialog.UseVisualStyleBackColor = true;
            // 
            // nudLockTime
            // 
            this.nudLockTime.ArrowColor = Color.FromArgb(0, 0, 0);
            this.nudLockTime.BackColor = SystemColors.Window;
            this.nudLockTime.Location = new Point(110, 19);
            this.nudLockTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudLockTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLockTime.Name = "nudLockTime";
            this.nudLockTime.Size = new Size(49, 23);
            this.nudLockTime.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.nudLockTime.TabIndex = 17;
            this.nudLockTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLockTime.Visible = false;
            this.nudLockTime.KeyUp += new KeyEventHandler(this.nudLockTime_KeyUp);
            // 
            // labLockTime
            // 
            this.labLockTime.AutoSize = true;
            this.labLockTime.ImeMode = ImeMode.NoControl;
            this.labLockTime.Location = new Point(166, 22);
            this.labLockTime.Name = "labLockTime";
            this.labLockTime.Size = new Size(32, 17);
            this.labLockTime.TabIndex = 19;
            this.labLockTime.Text = "分钟";
            this.labLockTime.Visible = false;
            // 
            // chkLock
            // 
            this.chkLock.AutoSize = true;
            this.chkLock.Checked = true;
            this.chkLock.CheckState = CheckState.Checked;
            this.chkLock.ImeMode = ImeMode.NoControl;
            this.chkLock.Location = new Point(8, 21);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new Size(99, 21);
            this.chkLock.TabIndex = 16;
            this.chkLock.Text = "是否自动锁定";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.Visible = false;
            this.chkLock.CheckedChanged += new EventHandler(this.chkLock_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // UserSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(333, 404);
            this.Controls.Add(this.panel1);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "配置";
            this.Load += new EventHandler(this.UserSet_Load);
            this.Paint += new PaintEventHandler(this.UserSet_Paint);
            this.KeyDown += new KeyEventHandler(this.UserSet_KeyDown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControlSet.ResumeLayout(false);
            this.tpSetCommodity.ResumeLayout(false);
            this.tpSetCommodity.PerformLayout();
            this.tpSetOther.ResumeLayout(false);
            this.tpSetOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFloatWindowStayTime)).EndInit();
            this.grpCloseMode.ResumeLayout(false);
            this.grpCloseMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
