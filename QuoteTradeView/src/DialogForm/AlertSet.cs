/*
 * Lets the current user create or edit one alert rule, kept as a row in an XML file named after
 * the user's CurUserID. On Load the captions, colours, fonts and layout are applied first, and
 * then InitAlert fills the type and time-limit lists. Each type change refills the item and
 * condition lists, and the item and condition handlers then prefill the threshold from the live
 * client or member quote dictionaries. In update mode AlertUpData reads the saved row for rowID
 * and restores the controls in an order that stops those chained handlers from overwriting saved
 * values. The OK button runs AlertDataWrite, which validates through AlertDataCheckOut and
 * InspectDate, encodes the controls into eleven string columns, and either appends a row or
 * updates the matching one, closing only when the XML handle reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteProtocol.Zenvovel.VO;
using QuoteTradeView.Library;
using QuoteService;
using SYSCommon;

using UtilCommon;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyTextBox;

using CommodityCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO.CommodityCollectionVO;
using CommDataCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO.CommDataCollectionVO;
using CommDataMemberCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO.CommDataMemberCollectionVO;

namespace QuoteTradeView.DialogForm
{
    /// <summary>
    /// 窗口：设置预警
    /// </summary>
    public class AlertSet : CydeMex.MyForm
    {
        #region 字段、属性

        /// <summary>
        /// Owns only the components built with it, which here is timer1. The visible controls are
        /// owned through the form's and panel's Controls collections instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Used only by btnSounds_Click. Its filter, set in InitializeComponent, lists only .wav
        /// files, and the FileName it returns is passed to CheckFile before it reaches txtSounds.
        /// </summary>
        private OpenFileDialog OFDYJSY;      //打开预警声音功能     
        /// <summary>
        /// Holds every input control of the dialog. SetFont and SetLocation walk only its direct
        /// children, so a control placed outside this panel would get neither the shared font nor a
        /// configured position.
        /// </summary>
        private System.Windows.Forms.Panel panAlert;       //预警设置panel
        /// <summary>
        /// Its Value is written as a decimal string into the RepeatCount column and restored from
        /// it in AlertUpData. The designer gives it Minimum 1 and Value 1, so a new alert starts
        /// with a count of one.
        /// </summary>
        private NumericUpDownEx nudRepeatCount;      //最大重复次数执行预警               
        /// <summary>
        /// Starts checked in the designer, so new alerts are saved as valid unless the user clears
        /// it. The state travels as "Y" or "N" in the IsValid column.
        /// </summary>
        private CheckBox chkIsValid;        //预警是否有效且保存
        private ZenvovelButton btnCancel;       //取消按钮
        private ZenvovelButton btnSure;         //确定按钮
        private Label labMaxRepeatCount;         //内执行预警最多重复
        /// <summary>
        /// Its selected index, 0 to 7, is saved as LimitPeriod. Each change also resets maxMumDate
        /// through cboLimitTime_SelectedIndexChanged, which ties this choice to the repeat-count
        /// bound.
        /// </summary>
        private ComboBoxEx cboLimitTime;      //选择时限
        private Label labAt;             //在
        /// <summary>
        /// Read-only and disabled in the designer. Its text changes only through btnSounds_Click,
        /// AlertUpData, or the clearing in chkSounds_CheckedChanged, and it is saved as the SYDZ
        /// column.
        /// </summary>
        private MyTextBox txtSounds;          //声音地址
        private MyButtonEx btnSounds;         //浏览声音
        private CheckBox chkSounds;           //发出力预警声音
        private CheckBox chkShowForm;         //弹出预警窗口  
        /// <summary>
        /// Typed input passes through txtThreshold_KeyPress. The item and condition handlers may
        /// overwrite the text with a live price, and AlertDataWrite saves it after StrToDecimal.
        /// </summary>
        private MyTextBox txtThreshold;       //预警阀值
        /// <summary>
        /// Filled by cboAlertType_SelectedIndexChanged with six entries for the commodity type or
        /// three for each account type. Its selected index, not its text, is stored as
        /// AlertCondition.
        /// </summary>
        private ComboBoxEx cboAlertCondition; //预警条件
        private Label labAlertCondition;      //预警条件
        private Label labThreshold;           //阀值
        /// <summary>
        /// Holds CBListItemVO entries rather than strings. AlertDataWrite and both price handlers
        /// cast the selected entry back to CBListItemVO to read its Key.
        /// </summary>
        private ComboBoxEx cboAlertItem;      //预警项
        private Label labAlertOption;         //预警项
        /// <summary>
        /// Shows only the time through the HH:mm:ss custom format with up-down arrows. Validation
        /// and saving use its Text, not its Value.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtEndTime;      //结束时间
        private Label labTo;                  //至
        /// <summary>
        /// The start of the daily window, paired with dtEndTime. Validation requires it to be
        /// strictly earlier than the end time.
        /// </summary>
        private DateTimePicker dtStartTime;   //开始时间
        private Label labValidPeriod;         //有效时段
        /// <summary>
        /// Its items depend on the user's identity, as built in InitAlert, and its selected index
        /// is stored as AlertType. Changing it rebuilds the item and condition lists.
        /// </summary>
        private ComboBoxEx cboAlertType;      //预警类型
        private Label labAlertType;           //预警类型
        private Label labAlertConditionSet;
        private Label labAlertMode;
        /// <summary>
        /// button1 and button2 are hidden in the designer. They only drive the layout-reload
        /// helpers at the bottom of the class.
        /// </summary>
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Interval 500 ms and not enabled in the designer. It ticks only after button1_Click
        /// switches it on.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Label labPercent;
        /// <summary>
        /// The three ...Bottom labels are sized as thin strips and coloured with
        /// SplitContainerBackColor in SetColor. Their text is never changed at runtime.
        /// </summary>
        private Label labAlertConditionBottom;
        /// <summary>
        /// AutoSize with no text in the designer. SetControlText gives it the sound-file tip, and
        /// SetColor and SetFont give it the tip colour and the smaller font.
        /// </summary>
        private Label labInfo;
        private Label labAlertModeBottom;
        private Label labFrequency;
        private Label labFrequencyBottom;
        #region 私有相关字段属性
        /// <summary>
        /// Supplies the ControlsRectangle layout table read by SetControl during Load.
        /// button2_Click replaces that table on this same object.
        /// </summary>
        private MainForm mainForm;         //MainForm对象，便于更新数据集
        /// <summary>
        /// Static, so one handle is shared by every AlertSet instance. AlertUpData and
        /// AlertDataWrite each assign a new XmlFileHandle before they use it.
        /// </summary>
        private static QuoteTradeView.Library.XmlFileHandle createXml;//XML文件对象引用
        /// <summary>
        /// When true, the form loads the row whose AlertID equals rowID and later updates it in
        /// place. When false, a new row is appended.
        /// </summary>
        public bool isUpdateMode = false;    //是否更新档案。否为新增，是为更新
        /// <summary>
        /// Matched against the AlertID column both when reading in AlertUpData and when updating in
        /// AlertDataWrite. It is only read when isUpdateMode is true.
        /// </summary>
        public int rowID;                    //数据库中选定行列号
        /// <summary>
        /// This guards the copy of the shared quote dictionaries in the item and condition
        /// handlers.
        /// </summary>
        public object HQCommDataLock = new object();
        /// <summary>
        /// Relative path set once in the constructor. It is passed to CreateFile before every read
        /// and write in this form.
        /// </summary>
        string alertFileName = string.Empty;
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// mainForm must be a live MainForm, because SetControl reads mainForm.ControlsRectangle
        /// during Load and nothing here handles a null reference.
        /// </summary>
        public AlertSet(MainForm mainForm)
        {
            // Alerts are kept per user in a file named from CurUserID, so one user never sees
            // another user's alerts in this dialog.
            alertFileName = "QuoteModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml";
            // Builds the controls and wires their handlers, including Load. The remaining setup
            // (captions, colours, layout, combo filling) runs only when the form loads.
            InitializeComponent();
            this.mainForm = mainForm;
        }
        #endregion

        #region 窗体设计
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form then disposes its child controls, which includes panAlert and
            // everything placed in it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control with its default bounds, text and styles, adds the inputs to
        /// panAlert, and wires all event handlers. SetControlText, SetColor, SetFont and
        /// SetLocation replace much of these values at Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OFDYJSY = new System.Windows.Forms.OpenFileDialog();
            this.panAlert = new System.Windows.Forms.Panel();
            this.labFrequencyBottom = new System.Windows.Forms.Label();
            this.labFrequency = new System.Windows.Forms.Label();
            this.labAlertModeBottom = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.labAlertConditionBottom = new System.Windows.Forms.Label();
            this.txtSounds = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.btnSounds = new OwnDrawControl.Zenvovel.Control.MyButton.MyButtonEx();
            this.labAlertMode = new System.Windows.Forms.Label();
            this.chkSounds = new System.Windows.Forms.CheckBox();
            this.labPercent = new System.Windows.Forms.Label();
            this.labAlertConditionSet = new System.Windows.Forms.Label();
            this.chkShowForm = new System.Windows.Forms.CheckBox();
            this.txtThreshold = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.labThreshold = new System.Windows.Forms.Label();
            this.cboAlertCondition = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.button1 = new System.Windows.Forms.Button();
            this.labAlertCondition = new System.Windows.Forms.Label();
            this.nudRepeatCount = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.chkIsValid = new System.Windows.Forms.CheckBox();
            this.cboAlertItem = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.labAlertOption = new System.Windows.Forms.Label();
            this.btnSure = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.labMaxRepeatCount = new System.Windows.Forms.Label();
            this.cboLimitTime = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labAt = new System.Windows.Forms.Label();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.labTo = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.labValidPeriod = new System.Windows.Forms.Label();
            this.cboAlertType = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labAlertType = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatCount)).BeginInit();
            this.SuspendLayout();
            // 
            // OFDYJSY
            // 
            this.OFDYJSY.FileName = "openFileDialogYJSY";
            this.OFDYJSY.Filter = "波形文件(*.wav)|*.wav";
            // 
            // panAlert
            // 
            this.panAlert.Controls.Add(this.labFrequencyBottom);
            this.panAlert.Controls.Add(this.labFrequency);
            this.panAlert.Controls.Add(this.labAlertModeBottom);
            this.panAlert.Controls.Add(this.labInfo);
            this.panAlert.Controls.Add(this.labAlertConditionBottom);
            this.panAlert.Controls.Add(this.txtSounds);
            this.panAlert.Controls.Add(this.btnSounds);
            this.panAlert.Controls.Add(this.labAlertMode);
            this.panAlert.Controls.Add(this.chkSounds);
            this.panAlert.Controls.Add(this.labPercent);
            this.panAlert.Controls.Add(this.labAlertConditionSet);
            this.panAlert.Controls.Add(this.chkShowForm);
            this.panAlert.Controls.Add(this.txtThreshold);
            this.panAlert.Controls.Add(this.button2);
            this.panAlert.Controls.Add(this.labThreshold);
            this.panAlert.Controls.Add(this.cboAlertCondition);
            this.panAlert.Controls.Add(this.button1);
            this.panAlert.Controls.Add(this.labAlertCondition);
            this.panAlert.Controls.Add(this.nudRepeatCount);
            this.panAlert.Controls.Add(this.chkIsValid);
            this.panAlert.Controls.Add(this.cboAlertItem);
            this.panAlert.Controls.Add(this.btnCancel);
            this.panAlert.Controls.Add(this.labAlertOption);
            this.panAlert.Controls.Add(this.btnSure);
            this.panAlert.Controls.Add(this.labMaxRepeatCount);
            this.panAlert.Controls.Add(this.cboLimitTime);
            this.panAlert.Controls.Add(this.labAt);
            this.panAlert.Controls.Add(this.dtEndTime);
            this.panAlert.Controls.Add(this.labTo);
            this.panAlert.Controls.Add(this.dtStartTime);
            this.panAlert.Controls.Add(this.labValidPeriod);
            this.panAlert.Controls.Add(this.cboAlertType);
            this.panAlert.Controls.Add(this.labAlertType);
            this.panAlert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panAlert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panAlert.Location = new System.Drawing.Point(1, 29);
            this.panAlert.Name = "panAlert";
            this.panAlert.Size = new System.Drawing.Size(505, 420);
            this.panAlert.TabIndex = 9;
            // 
            // labFrequencyBottom
            // 
            this.labFrequencyBottom.Location = new System.Drawing.Point(287, 256);
            this.labFrequencyBottom.Name = "labFrequencyBottom";
            this.labFrequencyBottom.Size = new System.Drawing.Size(4, 5);
            this.labFrequencyBottom.TabIndex = 52;
            this.labFrequencyBottom.Text = "label1";
            // 
            // labFrequency
            // 
            this.labFrequency.AutoSize = true;
            this.labFrequency.Location = new System.Drawing.Point(16, 247);
            this.labFrequency.Name = "labFrequency";
            this.labFrequency.Size = new System.Drawing.Size(53, 12);
            this.labFrequency.TabIndex = 51;
            this.labFrequency.Text = "预警频率";
            // 
            // labAlertModeBottom
            // 
            this.labAlertModeBottom.Location = new System.Drawing.Point(370, 163);
            this.labAlertModeBottom.Name = "labAlertModeBottom";
            this.labAlertModeBottom.Size = new System.Drawing.Size(100, 23);
            this.labAlertModeBottom.TabIndex = 50;
            this.labAlertModeBottom.Text = "label1";
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Location = new System.Drawing.Point(260, 171);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(0, 12);
            this.labInfo.TabIndex = 49;
            // 
            // labAlertConditionBottom
            // 
            this.labAlertConditionBottom.Location = new System.Drawing.Point(280, 156);
            this.labAlertConditionBottom.Name = "labAlertConditionBottom";
            this.labAlertConditionBottom.Size = new System.Drawing.Size(100, 1);
            this.labAlertConditionBottom.TabIndex = 48;
            this.labAlertConditionBottom.Text = "label1";
            // 
            // txtSounds
            // 
            this.txtSounds.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtSounds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSounds.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtSounds.Enabled = false;
            this.txtSounds.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSounds.Location = new System.Drawing.Point(117, 214);
            this.txtSounds.Name = "txtSounds";
            this.txtSounds.ReadOnly = true;
            this.txtSounds.Size = new System.Drawing.Size(266, 26);
            this.txtSounds.TabIndex = 3;
            // 
            // btnSounds
            // 
            this.btnSounds.FlatAppearance.BorderSize = 0;
            this.btnSounds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSounds.ForeColor = System.Drawing.SystemColors.Control;
            this.btnSounds.Location = new System.Drawing.Point(393, 214);
            this.btnSounds.Name = "btnSounds";
            this.btnSounds.Size = new System.Drawing.Size(39, 23);
            this.btnSounds.TabIndex = 2;
            this.btnSounds.UseVisualStyleBackColor = false;
            this.btnSounds.Click += new System.EventHandler(this.btnSounds_Click);
            this.btnSounds.MouseEnter += new System.EventHandler(this.btnSounds_MouseEnter);
            this.btnSounds.MouseLeave += new System.EventHandler(this.btnSounds_MouseLeave);
            // 
            // labAlertMode
            // 
            this.labAlertMode.AutoSize = true;
            this.labAlertMode.Location = new System.Drawing.Point(12, 136);
            this.labAlertMode.Name = "labAlertMode";
            this.labAlertMode.Size = new System.Drawing.Size(65, 12);
            this.labAlertMode.TabIndex = 15;
            this.labAlertMode.Text = "预警方式：";
            // 
            // chkSounds
            // 
            this.chkSounds.AutoSize = true;
            this.chkSounds.Location = new System.Drawing.Point(31, 212);
            this.chkSounds.Name = "chkSounds";
            this.chkSounds.Size = new System.Drawing.Size(72, 16);
            this.chkSounds.TabIndex = 1;
            this.chkSounds.Text = "发出声音";
            this.chkSounds.UseVisualStyleBackColor = true;
            this.chkSounds.CheckedChanged += new System.EventHandler(this.chkSounds_CheckedChanged);
            // 
            // labPercent
            // 
            this.labPercent.AutoSize = true;
            this.labPercent.Location = new System.Drawing.Point(430, 109);
            this.labPercent.Name = "labPercent";
            this.labPercent.Size = new System.Drawing.Size(11, 12);
            this.labPercent.TabIndex = 13;
            this.labPercent.Text = "%";
            // 
            // labAlertConditionSet
            // 
            this.labAlertConditionSet.AutoSize = true;
            this.labAlertConditionSet.Location = new System.Drawing.Point(12, 53);
            this.labAlertConditionSet.Name = "labAlertConditionSet";
            this.labAlertConditionSet.Size = new System.Drawing.Size(89, 12);
            this.labAlertConditionSet.TabIndex = 14;
            this.labAlertConditionSet.Text = "预警条件设置：";
            // 
            // chkShowForm
            // 
            this.chkShowForm.AutoSize = true;
            this.chkShowForm.Location = new System.Drawing.Point(25, 170);
            this.chkShowForm.Name = "chkShowForm";
            this.chkShowForm.Size = new System.Drawing.Size(72, 16);
            this.chkShowForm.TabIndex = 0;
            this.chkShowForm.Text = "弹出窗口";
            this.chkShowForm.UseVisualStyleBackColor = true;
            // 
            // txtThreshold
            // 
            this.txtThreshold.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtThreshold.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtThreshold.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtThreshold.Location = new System.Drawing.Point(271, 106);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(141, 26);
            this.txtThreshold.TabIndex = 12;
            this.txtThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThreshold_KeyPress);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(432, 326);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 47;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labThreshold
            // 
            this.labThreshold.AutoSize = true;
            this.labThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labThreshold.Location = new System.Drawing.Point(230, 106);
            this.labThreshold.Name = "labThreshold";
            this.labThreshold.Size = new System.Drawing.Size(35, 12);
            this.labThreshold.TabIndex = 8;
            this.labThreshold.Text = "阈值:";
            // 
            // cboAlertCondition
            // 
            this.cboAlertCondition.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cboAlertCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAlertCondition.FormattingEnabled = true;
            this.cboAlertCondition.IntegralHeight = false;
            this.cboAlertCondition.IsDefineItemForeColor = false;
            this.cboAlertCondition.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboAlertCondition.ItemForeColor = System.Drawing.Color.White;
            this.cboAlertCondition.Location = new System.Drawing.Point(103, 107);
            this.cboAlertCondition.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.cboAlertCondition.Name = "cboAlertCondition";
            this.cboAlertCondition.PaddingLeft = 3;
            this.cboAlertCondition.PadValue = 0;
            this.cboAlertCondition.Size = new System.Drawing.Size(121, 20);
            this.cboAlertCondition.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.cboAlertCondition.TabIndex = 4;
            this.cboAlertCondition.TextPadValue = 3;
            this.cboAlertCondition.SelectedIndexChanged += new System.EventHandler(this.cboAlertCondition_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(185, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 46;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labAlertCondition
            // 
            this.labAlertCondition.AutoSize = true;
            this.labAlertCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAlertCondition.Location = new System.Drawing.Point(38, 107);
            this.labAlertCondition.Name = "labAlertCondition";
            this.labAlertCondition.Size = new System.Drawing.Size(59, 12);
            this.labAlertCondition.TabIndex = 11;
            this.labAlertCondition.Text = "预警条件:";
            // 
            // nudRepeatCount
            // 
            this.nudRepeatCount.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudRepeatCount.BackColor = System.Drawing.SystemColors.Window;
            this.nudRepeatCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudRepeatCount.Font = new System.Drawing.Font("Arial", 8.25F);
            this.nudRepeatCount.Location = new System.Drawing.Point(281, 284);
            this.nudRepeatCount.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.nudRepeatCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRepeatCount.Name = "nudRepeatCount";
            this.nudRepeatCount.Size = new System.Drawing.Size(102, 20);
            this.nudRepeatCount.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.nudRepeatCount.TabIndex = 45;
            this.nudRepeatCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRepeatCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudRepeatCount_KeyPress);
            // 
            // chkIsValid
            // 
            this.chkIsValid.AutoSize = true;
            this.chkIsValid.Checked = true;
            this.chkIsValid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsValid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsValid.Location = new System.Drawing.Point(395, 285);
            this.chkIsValid.Name = "chkIsValid";
            this.chkIsValid.Size = new System.Drawing.Size(72, 16);
            this.chkIsValid.TabIndex = 44;
            this.chkIsValid.Text = "是否有效";
            this.chkIsValid.UseVisualStyleBackColor = true;
            // 
            // cboAlertItem
            // 
            this.cboAlertItem.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cboAlertItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAlertItem.FormattingEnabled = true;
            this.cboAlertItem.IntegralHeight = false;
            this.cboAlertItem.IsDefineItemForeColor = false;
            this.cboAlertItem.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboAlertItem.ItemForeColor = System.Drawing.Color.White;
            this.cboAlertItem.Location = new System.Drawing.Point(103, 77);
            this.cboAlertItem.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.cboAlertItem.Name = "cboAlertItem";
            this.cboAlertItem.PaddingLeft = 3;
            this.cboAlertItem.PadValue = 0;
            this.cboAlertItem.Size = new System.Drawing.Size(185, 20);
            this.cboAlertItem.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.cboAlertItem.TabIndex = 2;
            this.cboAlertItem.TextPadValue = 3;
            this.cboAlertItem.SelectedIndexChanged += new System.EventHandler(this.cboAlertItem_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(1, 31, 81);
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(1, 31, 81);
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(278, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labAlertOption
            // 
            this.labAlertOption.AutoSize = true;
            this.labAlertOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAlertOption.Location = new System.Drawing.Point(38, 77);
            this.labAlertOption.Name = "labAlertOption";
            this.labAlertOption.Size = new System.Drawing.Size(47, 12);
            this.labAlertOption.TabIndex = 7;
            this.labAlertOption.Text = "预警项:";
            // 
            // btnSure
            // 
            this.btnSure.Angle = 0;
            this.btnSure.BackColor = System.Drawing.Color.FromArgb(1, 31, 81);
            this.btnSure.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSure.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSure.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSure.FilletRadius = 0;
            this.btnSure.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(1, 31, 81);
            this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.ForeColor = System.Drawing.Color.White;
            this.btnSure.IsSpecialBackColor = false;
            this.btnSure.Location = new System.Drawing.Point(153, 326);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 23);
            this.btnSure.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.btnSure.TabIndex = 42;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // labMaxRepeatCount
            // 
            this.labMaxRepeatCount.AutoSize = true;
            this.labMaxRepeatCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMaxRepeatCount.Location = new System.Drawing.Point(169, 285);
            this.labMaxRepeatCount.Name = "labMaxRepeatCount";
            this.labMaxRepeatCount.Size = new System.Drawing.Size(95, 12);
            this.labMaxRepeatCount.TabIndex = 41;
            this.labMaxRepeatCount.Text = "内最多重复次数:";
            // 
            // cboLimitTime
            // 
            this.cboLimitTime.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cboLimitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLimitTime.FormattingEnabled = true;
            this.cboLimitTime.IntegralHeight = false;
            this.cboLimitTime.IsDefineItemForeColor = false;
            this.cboLimitTime.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboLimitTime.ItemForeColor = System.Drawing.Color.White;
            this.cboLimitTime.Location = new System.Drawing.Point(59, 282);
            this.cboLimitTime.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.cboLimitTime.Name = "cboLimitTime";
            this.cboLimitTime.PaddingLeft = 3;
            this.cboLimitTime.PadValue = 0;
            this.cboLimitTime.Size = new System.Drawing.Size(96, 20);
            this.cboLimitTime.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.cboLimitTime.TabIndex = 40;
            this.cboLimitTime.TextPadValue = 3;
            this.cboLimitTime.SelectedIndexChanged += new System.EventHandler(this.cboLimitTime_SelectedIndexChanged);
            // 
            // labAt
            // 
            this.labAt.AutoSize = true;
            this.labAt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAt.Location = new System.Drawing.Point(34, 285);
            this.labAt.Name = "labAt";
            this.labAt.Size = new System.Drawing.Size(17, 12);
            this.labAt.TabIndex = 39;
            this.labAt.Text = "在";
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(396, 20);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(78, 21);
            this.dtEndTime.TabIndex = 35;
            this.dtEndTime.Value = new System.DateTime(2016, 2, 19, 18, 0, 0, 0);
            // 
            // labTo
            // 
            this.labTo.AutoSize = true;
            this.labTo.Location = new System.Drawing.Point(373, 22);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(17, 12);
            this.labTo.TabIndex = 37;
            this.labTo.Text = "至";
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(289, 20);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(78, 21);
            this.dtStartTime.TabIndex = 34;
            this.dtStartTime.Value = new System.DateTime(2016, 2, 19, 9, 0, 0, 0);
            // 
            // labValidPeriod
            // 
            this.labValidPeriod.AutoSize = true;
            this.labValidPeriod.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labValidPeriod.Location = new System.Drawing.Point(225, 22);
            this.labValidPeriod.Name = "labValidPeriod";
            this.labValidPeriod.Size = new System.Drawing.Size(59, 12);
            this.labValidPeriod.TabIndex = 32;
            this.labValidPeriod.Text = "有效时段:";
            // 
            // cboAlertType
            // 
            this.cboAlertType.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cboAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAlertType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboAlertType.FormattingEnabled = true;
            this.cboAlertType.IntegralHeight = false;
            this.cboAlertType.IsDefineItemForeColor = false;
            this.cboAlertType.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboAlertType.ItemForeColor = System.Drawing.Color.White;
            this.cboAlertType.Location = new System.Drawing.Point(80, 20);
            this.cboAlertType.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.cboAlertType.Name = "cboAlertType";
            this.cboAlertType.PaddingLeft = 3;
            this.cboAlertType.PadValue = 0;
            this.cboAlertType.Size = new System.Drawing.Size(121, 20);
            this.cboAlertType.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.cboAlertType.TabIndex = 33;
            this.cboAlertType.TextPadValue = 3;
            this.cboAlertType.SelectedIndexChanged += new System.EventHandler(this.cboAlertType_SelectedIndexChanged);
            // 
            // labAlertType
            // 
            this.labAlertType.AutoSize = true;
            this.labAlertType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAlertType.Location = new System.Drawing.Point(15, 22);
            this.labAlertType.Name = "labAlertType";
            this.labAlertType.Size = new System.Drawing.Size(59, 12);
            this.labAlertType.TabIndex = 31;
            this.labAlertType.Text = "预警类型:";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AlertSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(507, 450);
            this.Controls.Add(this.panAlert);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 900);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "AlertSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置预警";
            this.Load += new System.EventHandler(this.Alert_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Alert_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AlertSet_MouseMove);
            this.Controls.SetChildIndex(this.panAlert, 0);
            this.panAlert.ResumeLayout(false);
            this.panAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatCount)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 设置界面标签值
        /// </summary>
        private void SetControlText()
        {
            // Unlike the other captions, this tip is a fixed string assigned directly rather than
            // looked up through ReaderResourceObject.
            labInfo.Text = "温馨提示:上传的声音文件格式只能为wav,时间不能太长：1-2秒";
            // Each caption from here on is looked up by resource key and replaces the text set in
            // InitializeComponent.
            btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            btnSure.Text = ReaderResourceObject.GetResourceString("MakeSure");
            chkIsValid.Text = ReaderResourceObject.GetResourceString("IsValid");
            chkShowForm.Text = ReaderResourceObject.GetResourceString("AlertMode1");
            chkSounds.Text = ReaderResourceObject.GetResourceString("AlertMode3");
            labAlertType.Text = ReaderResourceObject.GetResourceString("AlertType");
            labValidPeriod.Text = ReaderResourceObject.GetResourceString("ValidPeriod");
            labTo.Text = ReaderResourceObject.GetResourceString("To");
            labAlertOption.Text = ReaderResourceObject.GetResourceString("AlertOption");
            labThreshold.Text = ReaderResourceObject.GetResourceString("Threshold");
            labAlertCondition.Text = ReaderResourceObject.GetResourceString("AlertCondition");
            labAt.Text = ReaderResourceObject.GetResourceString("At");
            labMaxRepeatCount.Text = ReaderResourceObject.GetResourceString("MaxRepeatCount");
            labPercent.Text = ReaderResourceObject.GetResourceString("Percent");
            labAlertConditionSet.Text = ReaderResourceObject.GetResourceString("AlertConditionSet");
            labAlertMode.Text = ReaderResourceObject.GetResourceString("AlertMode");

            // The window icon comes from the shared system configuration rather than from the
            // form's own resources.
            this.Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            // The browse button's image is read from the current skin folder under SkinColorURL
            // and rescaled by ControlLayout.ResizeImage. Alert_Load has no catch around this, so a
            // failure here escapes the Load handler.
            btnSounds.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/FileIcon.png"));
        }

        /// <summary>
        /// 设置控件色彩
        /// </summary>
        private void SetColor()
        {
            // Every colour is read from SysColors and none is hard-coded in this method, so the
            // dialog takes whatever palette is current when it loads.
            labInfo.ForeColor = SysColors.TipColor;
            this.BackColor = SysColors.ShowDialogTopColor;
            this.MouseEnterBoxBackColor = SysColors.ScrollBarColor;
            labAlertConditionBottom.BackColor = SysColors.SplitContainerBackColor;
            labAlertModeBottom.BackColor = SysColors.SplitContainerBackColor;
            labFrequencyBottom.BackColor = SysColors.SplitContainerBackColor;
           this.TitleFontColor = SysColors.FormTopForColor;
            txtSounds.BackColor = SysColors.TextBoxBackColor;
            txtSounds.ForeColor = SysColors.ForeColor;
            txtSounds.BorderColor = SysColors.TextBoxBorderColor;

            txtThreshold.BorderColor = SysColors.TextBoxBorderColor;
            txtThreshold.ForeColor = SysColors.ForeColor;
            txtThreshold.BackColor = SysColors.TextBoxBackColor;

            // The form background uses the dialog top colour, while panAlert, docked to the bottom
            // below the title area, uses the content colour. That gives the title band its own
            // colour.
            panAlert.BackColor = SysColors.ShowDialogContentColor;
            panAlert.ForeColor = SysColors.ForeColor;

            cboAlertCondition.IsShowBorderColor = true;
            cboAlertItem.IsShowBorderColor = true;
            cboAlertType.IsShowBorderColor = true;
            cboLimitTime.IsShowBorderColor = true;
            // The four combos share one border, base, fore and arrow colour scheme through the
            // chained assignments.
            cboLimitTime.MouseOverBorderColor = cboAlertType.MouseOverBorderColor = cboAlertItem.MouseOverBorderColor = cboAlertCondition.MouseOverBorderColor = SysColors.CboBorderColor;
            cboLimitTime.BorderColor = cboAlertType.BorderColor = cboAlertItem.BorderColor = cboAlertCondition.BorderColor = SysColors.CboBorderColor;
            cboLimitTime.BackColor = cboAlertType.BackColor = cboAlertItem.BackColor = cboAlertCondition.BackColor = SysColors.CboBaseColor;
            cboLimitTime.BaseColor = cboAlertType.BaseColor = cboAlertItem.BaseColor = cboAlertCondition.BaseColor = SysColors.CboBaseColor;
            cboLimitTime.ForeColor = cboAlertType.ForeColor = cboAlertItem.ForeColor = cboAlertCondition.ForeColor = SysColors.ForeColor;
            cboLimitTime.ArrowColor = cboAlertType.ArrowColor = cboAlertItem.ArrowColor = cboAlertCondition.ArrowColor = SysColors.CboArrowColor;
            // The sound button's background and its hover colour both equal the panel colour, so
            // the image button blends into the panel and shows no hover highlight.
            btnSounds.BackColor = SysColors.ShowDialogContentColor;
            // OK and Cancel get separate base and hover colours from the palette, so the two
            // actions stay visually distinct.
            btnSure.BackColor = SysColors.SureButtonBackColor;
            btnSure.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnCancel.BackColor = SysColors.CancelButtonBackColor;
            btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            btnSounds.FlatAppearance.MouseOverBackColor = SysColors.ShowDialogContentColor;

            // The numeric box reuses the combo palette (base, fore, arrow and border), so it
            // matches the four combos on the form.
            nudRepeatCount.BackColor = SysColors.CboBaseColor;
            nudRepeatCount.BaseColor = SysColors.CboBaseColor;
            nudRepeatCount.ForeColor = SysColors.ForeColor;
            nudRepeatCount.ArrowColor = SysColors.CboArrowColor;
            nudRepeatCount.BorderColor = SysColors.CboBorderColor;

            this.dtStartTime.CalendarForeColor = this.dtStartTime.CalendarForeColor = SysColors.ForeColor;
            this.dtEndTime.CalendarMonthBackground = this.dtStartTime.CalendarMonthBackground = SysColors.CboBaseColor;
        }

        /// <summary>
        /// 窗口加载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Alert_Load(object sender, System.EventArgs e)
        {
            // Text, colours, fonts and positions are applied before InitAlert fills the combos,
            // and the sound controls stay hidden until chkSounds is ticked.
            SetControlText();
            SetColor();
            SetFont();
            SetLocation();
            // InitAlert fills the combos and sets their selections, which fires the type, item,
            // condition and limit handlers while the form is loading.
            InitAlert();
            // The sound path box and browse button start hidden. chkSounds_CheckedChanged shows
            // them, including when AlertUpData ticks the box for a saved sound alert.
            this.txtSounds.Visible = false;
            this.btnSounds.Visible = false;
        }

        /// <summary>
        /// 按配置设定控件位置与尺寸
        /// </summary>
        /// <param name="control"></param>
        private void SetControl(Control control)
        {
            // Layout overrides come from mainForm.ControlsRectangle, keyed by form name and then
            // control name. Controls without an entry keep their designer bounds.
            if (mainForm.ControlsRectangle.ContainsKey("AlertSet") && mainForm.ControlsRectangle["AlertSet"].ContainsKey(control.Name))
            {
                // The stored rectangle supplies both position and size. For example, an entry with
                // X=10, Y=20, Width=100, Height=21 puts the control at (10,20) with size 100×21,
                // replacing its default bounds.
                control.Location = new System.Drawing.Point(mainForm.ControlsRectangle["AlertSet"][control.Name].X, mainForm.ControlsRectangle["AlertSet"][control.Name].Y);
                control.Size = new System.Drawing.Size(mainForm.ControlsRectangle["AlertSet"][control.Name].Width,
                    mainForm.ControlsRectangle["AlertSet"][control.Name].Height);
            }
        }


        private void SetLocation()
        {
            // The form size is scaled from the base 508×662 through the form's autoscale ratio and
            // ControlLayout. The per-control overrides are applied afterwards.
            this.Height = ControlLayout.ResizelHeight(AutoScaleHeight(662));
            this.Width = ControlLayout.ResizeWidth(AutoScaleWidth(508));
            // panAlert is placed first and then each direct child. Controls nested deeper would
            // not be visited, and none are nested here.
            SetControl(panAlert);
            foreach (Control con in panAlert.Controls)
            {
                SetControl(con);
            }

            // Moves the checkbox up 2 pixels after the configured location has been applied.
            chkIsValid.Location = new Point(chkIsValid.Location.X, chkIsValid.Location.Y - 2);
            // Each label, and each companion control, is re-aligned vertically to the input on its
            // row through CalculateY. This runs after SetControl, so the alignment survives any
            // configured positions.
            labAlertType.Location = new System.Drawing.Point(labAlertType.Location.X, FormStyleConfig.CalculateY(cboAlertType, labAlertType.Height));
            labValidPeriod.Location = new System.Drawing.Point(labValidPeriod.Location.X, FormStyleConfig.CalculateY(dtStartTime, labValidPeriod.Height));
            // The "to" label and the end picker are aligned to the start picker's row, not to
            // their own positions.
            labTo.Location = new System.Drawing.Point(labTo.Location.X, FormStyleConfig.CalculateY(dtStartTime, labTo.Height));
            dtEndTime.Location = new System.Drawing.Point(dtEndTime.Location.X, FormStyleConfig.CalculateY(dtStartTime, dtEndTime.Height));
            labAlertOption.Location = new System.Drawing.Point(labAlertOption.Location.X, FormStyleConfig.CalculateY(cboAlertItem, labAlertOption.Height));
            labAlertCondition.Location = new System.Drawing.Point(labAlertCondition.Location.X, FormStyleConfig.CalculateY(cboAlertCondition, labAlertCondition.Height));
            // The threshold label, box and percent sign all take their vertical position from
            // cboAlertCondition, so they sit on the condition row.
            labThreshold.Location = new System.Drawing.Point(labThreshold.Location.X, FormStyleConfig.CalculateY(cboAlertCondition, labThreshold.Height));
            txtThreshold.Location = new System.Drawing.Point(txtThreshold.Location.X, FormStyleConfig.CalculateY(cboAlertCondition, txtThreshold.Height));
            labPercent.Location = new System.Drawing.Point(labPercent.Location.X, FormStyleConfig.CalculateY(cboAlertCondition, labPercent.Height));
            // The sound path box and browse button line up with chkSounds, so they appear beside
            // the checkbox when it is ticked.
            txtSounds.Location = new System.Drawing.Point(txtSounds.Location.X, FormStyleConfig.CalculateY(chkSounds, txtSounds.Height));
            btnSounds.Location = new System.Drawing.Point(btnSounds.Location.X, FormStyleConfig.CalculateY(chkSounds, btnSounds.Height));
            // The "at" label, the repeat-count label and the numeric box all align to cboLimitTime
            // on the frequency row.
            labAt.Location = new System.Drawing.Point(labAt.Location.X, FormStyleConfig.CalculateY(cboLimitTime, labAt.Height));
            labMaxRepeatCount.Location = new System.Drawing.Point(labMaxRepeatCount.Location.X, FormStyleConfig.CalculateY(cboLimitTime, labMaxRepeatCount.Height));
            nudRepeatCount.Location = new System.Drawing.Point(nudRepeatCount.Location.X, FormStyleConfig.CalculateY(cboLimitTime, nudRepeatCount.Height));
        }

        private void SetFont()
        {
            // Both branches assign the same font. The specific controls below then override it, so
            // these lines must stay after the loop.
            foreach (Control con in panAlert.Controls)
            {
                if (con is ComboBoxEx)
                {
                    con.Font = QuoteFont.SixTeenFont;
                }
                else
                {
                    con.Font = QuoteFont.SixTeenFont;
                }
            }
            // After the loop the path box, tip, both buttons and both pickers get the smaller
            // font, and the numeric box gets Arial.
            this.txtSounds.Font = QuoteFont.FourTeenFont;
            this.labInfo.Font = QuoteFont.FourTeenFont;
            this.btnSure.Font = QuoteFont.FourTeenFont;
            this.btnCancel.Font = QuoteFont.FourTeenFont;
            this.dtStartTime.Font = QuoteFont.FourTeenFont;
            this.dtEndTime.Font = QuoteFont.FourTeenFont;
            this.txtThreshold.Font = QuoteFont.SixTeenFont;
            this.nudRepeatCount.Font = QuoteFont.ArialFont;
        }       

        #region InitAlert()

        /// <summary>
        /// Fills the type and time-limit combos, sets their defaults, and loads the saved row when
        /// in update mode. Any exception is only logged, so the form can open partly filled.
        /// </summary>
        private void InitAlert()
        {
            try
            {
                // Members and traders get different type lists: four entries for members, five for
                // traders. The saved AlertType is the index within whichever list the current user
                // has.
                if ((EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == EIdentity.Member)//会员配置
                {
                    string[] alertType = new string[] { ReaderResourceObject.GetResourceString("AlertType1"), ReaderResourceObject.GetResourceString("AlertType2"), ReaderResourceObject.GetResourceString("AlertType3"), ReaderResourceObject.GetResourceString("AlertType4")};
                    for (int i = 0; i < alertType.Length; i++)
                    {
                        this.cboAlertType.Items.Add(alertType[i]);
                    }
                    // Selecting index 0 fires cboAlertType_SelectedIndexChanged, which fills the
                    // item and condition combos for the commodity type, since AlertType1 is first
                    // in both lists.
                    this.cboAlertType.SelectedIndex = 0;
                }
                else//交易员配置
                {
                    string[] alertType = new string[] { ReaderResourceObject.GetResourceString("AlertType1"), ReaderResourceObject.GetResourceString("AlertType2"), ReaderResourceObject.GetResourceString("AlertType5"), ReaderResourceObject.GetResourceString("AlertType6"), ReaderResourceObject.GetResourceString("AlertType7") };
                    for (int i = 0; i < alertType.Length; i++)
                    {
                        this.cboAlertType.Items.Add(alertType[i]);
                    }
                    // The same default as the member branch. Index 0 is AlertType1 here too, so
                    // both lists open on the same type.
                    this.cboAlertType.SelectedIndex = 0;
                }
                // These eight entries are ordered by duration. Their indexes are translated into
                // seconds in cboLimitTime_SelectedIndexChanged.
                string[] limitPeriod = new string[] { ReaderResourceObject.GetResourceString("LimitPeriod1"), ReaderResourceObject.GetResourceString("LimitPeriod2"), ReaderResourceObject.GetResourceString("LimitPeriod3"), ReaderResourceObject.GetResourceString("LimitPeriod4"), ReaderResourceObject.GetResourceString("LimitPeriod5"), ReaderResourceObject.GetResourceString("LimitPeriod6"), ReaderResourceObject.GetResourceString("LimitPeriod7"), ReaderResourceObject.GetResourceString("LimitPeriod8") };
                for (int i = 0; i < limitPeriod.Length; i++)
                {
                    this.cboLimitTime.Items.Add(limitPeriod[i]);
                }
                // Selecting index 0 fires cboLimitTime_SelectedIndexChanged. This sets maxMumDate
                // before any save can run, so the upper bound is never left at 0.
                this.cboLimitTime.SelectedIndex = 0;
                // Popup is the default alert mode, so a new alert passes the at-least-one-mode
                // check without further input.
                this.chkShowForm.Checked = true;
                // isUpdateMode and rowID must be set by the caller before the form is shown. Load
                // is where they are read.
                if (isUpdateMode)
                {
                    this.AlertUpData();
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("预警初始化出错，错误原因：" + ex.Message);
            }

        }
        #endregion 

        #region AlertUpData()更新模式打开窗口时数据填入

        /// <summary>
        /// 更新模式打开窗口时数据填入
        /// </summary>
        private void AlertUpData()
        {
            try
            {
                // A fresh handle is assigned and the per-user file is prepared before the query,
                // the same sequence AlertDataWrite uses before writing.
                createXml = new QuoteTradeView.Library.XmlFileHandle();
                createXml.CreateFile(alertFileName);
                // Only the first returned row is used. When no row matches, Rows[0] throws, the
                // catch logs it, and the form keeps the defaults from InitAlert.
                DataTable dt = createXml.GetDataByXml("AlertID= \'" + rowID + "\'", "");
                // Setting cboAlertType.SelectedIndex fires cboAlertType_SelectedIndexChanged,
                // which refills the item and condition combos. That must happen before the item
                // and condition indexes below are assigned, or those indexes would point into the
                // wrong lists.
                this.cboAlertType.SelectedIndex = ConvertType.StrToShort(dt.Rows[0]["AlertType"].ToString());
                // AlertValidPeriod is stored as "HH:mm:ss--HH:mm:ss", so characters 0–7 are the
                // start time and characters 10–17 the end time; the two dashes at 8 and 9 are
                // skipped. Example: "09:00:00--18:00:00" gives "09:00:00" and "18:00:00".
                this.dtStartTime.Value = Convert.ToDateTime(dt.Rows[0]["AlertValidPeriod"].ToString().Substring(0, 8));
                this.dtEndTime.Value = Convert.ToDateTime(dt.Rows[0]["AlertValidPeriod"].ToString().Substring(10, 8));

                int carry = 0; ;
                Dictionary<string, CommodityCollectionVO> commCollect = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                // With no commodities available, the method returns here, before the condition,
                // threshold, mode, validity, limit and repeat fields are restored. Those fields
                // keep the defaults that InitAlert set.
                if (commCollect == null || commCollect.Count == 0)
                {
                    return;
                }
                // The item combo is filled from the same commodity dictionary, in the same
                // enumeration order, by cboAlertType_SelectedIndexChanged. The position of the
                // matching CommodityID is therefore taken as the combo index. If no commodity
                // matches, the item selection is left unchanged.
                foreach (KeyValuePair<string, CommodityCollectionVO> info in commCollect)
                {
                    if (info.Value.CommodityID == dt.Rows[0]["AlertOption"].ToString())
                    {
                        this.cboAlertItem.SelectedIndex = carry;
                        break;
                    }
                    carry++;
                }
                // Setting the condition index fires cboAlertCondition_SelectedIndexChanged, which
                // can overwrite the threshold with a live price. The saved threshold is therefore
                // assigned on the next line, after this event has run, so the stored value wins.
                this.cboAlertCondition.SelectedIndex = ConvertType.StrToShort(dt.Rows[0]["AlertCondition"].ToString());
                this.txtThreshold.Text = dt.Rows[0]["AlertThreshold"].ToString();
                // Character 0 of AlertMode is the popup flag. "0" ticks chkShowForm and any other
                // character clears it.
                if (dt.Rows[0]["AlertMode"].ToString().Substring(0, 1) == "0")
                {
                    this.chkShowForm.Checked = true;
                }
                else
                {
                    this.chkShowForm.Checked = false;
                }
                // A sound flag of "0" restores both the checkbox and the saved path. Ticking the
                // box also makes the path controls visible.
                if (dt.Rows[0]["AlertMode"].ToString().Substring(1, 1) == "0")
                {
                    this.chkSounds.Checked = true;
                    this.txtSounds.Text = dt.Rows[0]["SYDZ"].ToString();
                }
                // Only the exact string "Y" counts as valid. Any other stored value leaves the
                // alert unticked.
                if (dt.Rows[0]["IsValid"].ToString() == "Y")
                {
                    this.chkIsValid.Checked = true;
                }
                else
                {
                    this.chkIsValid.Checked = false;
                }
                // Restoring the limit index fires cboLimitTime_SelectedIndexChanged, so maxMumDate
                // matches the saved period before the repeat count is restored on the next line.
                this.cboLimitTime.SelectedIndex = ConvertType.StrToShort(dt.Rows[0]["LimitPeriod"].ToString());
                // The saved count is assigned directly to the numeric control, which accepts
                // values from Minimum 1 up to its designer Maximum.
                this.nudRepeatCount.Value = ConvertType.StrToShort(dt.Rows[0]["RepeatCount"].ToString());
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新模式打开时填入各项出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 对填入的数据进行有效性和完整性的检查 AlertDataCheckOut()

        /// <summary>
        /// 对填入的数据进行有效性和完整性的检查
        /// </summary>
        private bool AlertDataCheckOut()
        {
            // Each failing check shows one message box and returns false at once, so the user sees
            // only the first problem. The final InspectDate step can show two.
            bool isPass = true;
            // Both times are parsed from the picker text ("HH:mm:ss") onto the same day, so only
            // the time of day is compared. A window that crosses midnight, such as 22:00 to 02:00,
            // is rejected.
            if (Convert.ToDateTime(this.dtStartTime.Text.Trim()) > Convert.ToDateTime(this.dtEndTime.Text.Trim()))//有效时段完整性检查
            {
                MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                mmb.ShowDialog();
                mmb.Dispose();
                isPass = false;
                return isPass;
            }
            else if (this.dtStartTime.Text.Trim() == this.dtEndTime.Text.Trim())
            {
                // Equal start and end texts, for example 09:00:00 and 09:00:00, give an empty
                // window and are refused here.
                MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError2"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                mmb.ShowDialog();
                mmb.Dispose();
                isPass = false;
                return isPass;
            }
            else if (this.txtThreshold.Text.Trim() == "")//预警阀值完整性检查
            {
                // Trim is applied first, so a threshold of only spaces is treated as empty.
                MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                mmb.ShowDialog();
                mmb.Dispose();
                isPass = false;
                return isPass;
            }
            else if (this.txtThreshold.Text.Trim() == "-" || this.txtThreshold.Text.Trim() == ".")
            {
                // A lone sign or point contains no digits. It is refused here, before StrToDecimal
                // is reached below.
                MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError2"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                mmb.ShowDialog();
                mmb.Dispose();
                isPass = false;
                return isPass;
            }
            else
            {
                // The identity is read again from the current user here rather than reused from
                // InitAlert.
                EIdentity identityType = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (identityType == EIdentity.Member)//根据用户权限检查预警阀值是否合法
                {
                    // For members, types 2 and 3 may have negative thresholds; every other type
                    // must be at least 0. Traders exempt indexes 3 and 4 instead, because the
                    // member and trader type lists built in InitAlert differ in length and
                    // content.
                    if (this.cboAlertType.SelectedIndex != 2 && this.cboAlertType.SelectedIndex != 3)
                    {
                        // Worked case: a member with type index 0 and threshold "-1.5" gets -1.5
                        // from StrToDecimal, which is below 0, so the check fails with
                        // ThresholdError3.
                        if (UtilCommon.ConvertType.StrToDecimal(this.txtThreshold.Text.Trim()) < 0)
                        {
                            MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError3"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                            mmb.ShowDialog();
                            mmb.Dispose();
                            isPass = false;
                            return isPass;
                        }
                    }
                }
                else
                {
                    if (this.cboAlertType.SelectedIndex != 4 && this.cboAlertType.SelectedIndex != 3)
                    {
                        if (UtilCommon.ConvertType.StrToDecimal(this.txtThreshold.Text.Trim()) < 0)
                        {
                            MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ThresholdError3"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                            mmb.ShowDialog();
                            mmb.Dispose();
                            isPass = false;
                            return isPass;
                        }
                    }
                }
                // This catches the case where the user clears the default popup and does not tick
                // sound.
                if (!this.chkShowForm.Checked && !this.chkSounds.Checked)//预警方式至少必须选择一种
                {
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("AlertModeError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    mmb.Dispose();
                    isPass = false;
                    return isPass;
                }
                else if (this.chkSounds.Checked && this.txtSounds.Text.Trim() == "")
                {
                    // Sound is ticked but no file has been picked through the browse button.
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("SoundError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    mmb.Dispose();
                    isPass = false;
                    return isPass;
                }
                else if (this.txtSounds.Text.Trim() != "" && !File.Exists(this.txtSounds.Text.Trim()))
                {
                    // The file must still exist at save time. CheckFile ran only when the file was
                    // picked, not here.
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("SoundError2"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    mmb.Dispose();
                    isPass = false;
                    return isPass;
                }
                else if (this.nudRepeatCount.Value > this.nudRepeatCount.Maximum)
                {
                    // This compares the value against the numeric control's own designer Maximum.
                    // The tighter bound from the chosen time window is applied later in
                    // InspectDate.
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("RepeatCountError1"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    mmb.Dispose();
                    isPass = false;
                    return isPass;
                }
                // The start and end texts are parsed once more, each with its own message
                // (ValidPeriodError3 or ValidPeriodError4) on failure.
                try
                {
                    DateTime.Parse(dtStartTime.Text.ToString());
                }
                catch
                {
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError3"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    mmb.Dispose();
                    isPass = false;
                    return isPass;

                }
                try
                {
                    DateTime.Parse(dtEndTime.Text.ToString());
                }
                catch
                {
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ValidPeriodError4"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    mmb.Dispose();
                    isPass = false;
                    return isPass;

                }
                // This is the last check, and its result becomes the overall result. The repeat
                // count is limited here by the selected time window rather than by the control's
                // own range.
                isPass = InspectDate();
                return isPass;
                
            }
        }
        #endregion

        #region AlertDataWrite() 数据写入。更新模式和新增模式

        /// <summary>
        /// 数据写入。更新模式和新增模式
        /// </summary>
        private void AlertDataWrite()
        {
            // Exceptions from validation or writing are logged here and the form stays open with
            // no message to the user.
            try
            {
                // When validation fails, the form stays open with the user's input unchanged. Each
                // failed check has already shown its own message.
                if (!AlertDataCheckOut())
                {
                    return;
                }
                // AlertMode is a two-character flag string. The first character is the popup flag
                // and the second is the sound flag, and "0" means on. For example, popup only is
                // "01" and popup plus sound is "00". AlertUpData reads these same two positions
                // back.
                string alertMode = "";
                string isValid = "";
                // The picker texts, not their Values, are saved, so the stored times follow the
                // HH:mm:ss custom format set on both pickers.
                string writeValidTime = this.dtStartTime.Text.Trim();
                string endValidTime = this.dtEndTime.Text.Trim();
                // There are eleven columns. AlertID is not among them, so this form never sets it,
                // and TriggedTime is always written empty.
                string[] strColums = new string[] { "AlertType", "AlertOption", "AlertCondition", "AlertThreshold", "AlertMode", "SYDZ", "TriggedTime", "AlertValidPeriod", "IsValid", "LimitPeriod", "RepeatCount" };

                if (chkShowForm.Checked)
                {
                    alertMode = "0";
                }
                else
                {
                    alertMode = "1";
                }
                if (this.chkSounds.Checked)
                {
                    alertMode = alertMode + "0";
                }
                else
                {
                    alertMode = alertMode + "1";
                }
                // The saved period must have fixed-width 8-character halves, because AlertUpData
                // reads them back by position with Substring(0, 8) and Substring(10, 8). A
                // seven-character time such as "9:00:00" is padded to "09:00:00" so that both
                // offsets stay correct.
                if (writeValidTime.Length == 7)
                {
                    writeValidTime = '0' + writeValidTime;
                }
                if (endValidTime.Length == 7)
                {
                    endValidTime = '0' + endValidTime;
                }
                // The inverse of AlertUpData's check: a ticked box is saved as "Y" and anything
                // else as "N".
                if (this.chkIsValid.Checked)
                {
                    isValid = "Y";
                }
                else
                {
                    isValid = "N";
                }
                // The item is read by index, so a combo left empty here (no commodities) throws.
                // The exception is caught below and logged.
                SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                // The order of rowValue must match strColums position for position: type, item
                // key, condition, threshold, mode, sound path, an empty TriggedTime, the period,
                // Y/N, limit index and repeat count. The type, condition and limit are saved as
                // combo indexes, so reordering any of those combo lists changes the meaning of
                // alerts already saved.
                string[] rowValue = new string[] { this.cboAlertType.SelectedIndex.ToString(), cbli.Key.ToString(), this.cboAlertCondition.SelectedIndex.ToString(), UtilCommon.ConvertType.StrToDecimal(this.txtThreshold.Text.Trim()).ToString(), alertMode, this.txtSounds.Text.Trim(), "", writeValidTime + "--" + endValidTime, isValid, this.cboLimitTime.SelectedIndex.ToString(), this.nudRepeatCount.Value.ToString() };
                // The static handle is replaced with a new one for each save, so nothing from an
                // earlier read in AlertUpData is reused.
                createXml = new QuoteTradeView.Library.XmlFileHandle();
                createXml.CreateFile(alertFileName);
                // CreateFile runs first in both modes so that the per-user file is ready before
                // writing.
                if (!isUpdateMode)
                {
                    // In add mode the row is appended to the per-user file.
                    string writeResult = createXml.WriteXmlData(strColums, rowValue);
                    // WriteXmlData reports success as the string "true". Any other string keeps
                    // the form open and shows a failure message.
                    if (writeResult.Equals("true"))
                    {
                        // The dialog closes only after the append reports success. On failure the
                        // message below is shown and the entered data stays in place.
                        this.Close();
                    }
                    else
                    {
                        MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("NewAlertInfoFailure"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                        mmb.ShowDialog();
                        mmb.Dispose();
                    }

                }
                else
                {
                    // The update matches the row by AlertID equal to rowID. The form closes only
                    // when UpdateXmlData returns true.
                    if (createXml.UpdateXmlData(strColums, rowValue, "AlertID", rowID.ToString()))
                    {
                        // In update mode the dialog also closes only on success, and a failure
                        // shows UpdateAlertInfoFailure instead.
                        this.Close();
                    }
                    else
                    {
                        MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("UpdateAlertInfoFailure"), ReaderResourceObject.GetResourceString("ReminderMessage"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                        mmb.ShowDialog();
                        mmb.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("向xml文件中写入数据出错，错误原因：" + ex.Message);
            }

        }
        #endregion

        #region cboAlertType_SelectedIndexChanged()

        /// <summary>
        /// Rebuilds the item and condition lists for the chosen type, sets the visibility of the
        /// percent label, and selects the first item and condition.
        /// </summary>
        private void cboAlertType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Both dependent combos are cleared and refilled on every type change. Setting
                // SelectedIndex = 0 at the end then fires the item and condition handlers, which
                // refresh the threshold from live prices.
                this.cboAlertItem.Items.Clear();
                this.cboAlertCondition.Items.Clear();
                // Stays empty for an index outside 0–4, in which case no conditions are added.
                string[] alertCondition = new string[] { };
                switch (this.cboAlertType.SelectedIndex)
                {
                    // The commodity type lists every commodity in the dictionary's enumeration
                    // order, together with six price conditions.
                    case 0://交易商品
                        string comID = string.Empty;
                        string comName = string.Empty;
                        Dictionary<string, CommodityCollectionVO> commCollect = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                        if (commCollect == null || commCollect.Count == 0)
                        {
                            // This return skips the SelectedIndex assignments at the bottom, so
                            // with no commodities the item and condition combos stay empty.
                            return;
                        }
                        // Each commodity becomes one CBListItemVO. The list order is the
                        // enumeration order of commCollect at this moment.
                        foreach (KeyValuePair<string, CommodityCollectionVO> info in commCollect)
                        {
                            comName = info.Value.CommodityName;
                            comID = info.Value.CommodityID;
                            // Each entry pairs CommodityID (the Key) with its display name.
                            // AlertDataWrite saves the Key as AlertOption, and AlertUpData looks
                            // it up by the CommodityID.
                            SYSCommon.VO.CommonVO.CBListItemVO cblitemvo = new SYSCommon.VO.CommonVO.CBListItemVO(comID, comName);
                            this.cboAlertItem.Items.Add(cblitemvo);
                        }
                        alertCondition = new string[] { ReaderResourceObject.GetResourceString("AlertCondition1"), ReaderResourceObject.GetResourceString("AlertCondition2"), ReaderResourceObject.GetResourceString("AlertCondition3"), ReaderResourceObject.GetResourceString("AlertCondition4"), ReaderResourceObject.GetResourceString("AlertCondition5"), ReaderResourceObject.GetResourceString("AlertCondition6") };
                        this.labPercent.Visible = false;
                        break;
                    case 1://资金
                        alertCondition = new string[] { ReaderResourceObject.GetResourceString("AlertCondition7"), ReaderResourceObject.GetResourceString("AlertCondition8"), ReaderResourceObject.GetResourceString("AlertCondition9") };
                        // For non-commodity types there is a single item, and its Key ("0" to "3")
                        // identifies the account figure being watched. That Key is stored as
                        // AlertOption.
                        SYSCommon.VO.CommonVO.CBListItemVO cblitemvo0 = new SYSCommon.VO.CommonVO.CBListItemVO("0", ReaderResourceObject.GetResourceString("AlertOption1"));
                        this.cboAlertItem.Items.Add(cblitemvo0);
                        // Only the funds type shows the "%" label next to the threshold.
                        this.labPercent.Visible = true;
                        break;
                    case 2://保证金
                        // Cases 1 to 4 all use the same three account conditions (AlertCondition7
                        // to 9). They differ only in the single item and its Key.
                        alertCondition = new string[] { ReaderResourceObject.GetResourceString("AlertCondition7"), ReaderResourceObject.GetResourceString("AlertCondition8"), ReaderResourceObject.GetResourceString("AlertCondition9") };
                        // Identity value 1 chooses a different label for this item. The Key stays
                        // the same, so the saved data does not depend on which label is shown.
                        if (UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cblitemvo1 = new SYSCommon.VO.CommonVO.CBListItemVO("1", ReaderResourceObject.GetResourceString("AlertType3"));
                            this.cboAlertItem.Items.Add(cblitemvo1);
                        }
                        else
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cblitemvo1 = new SYSCommon.VO.CommonVO.CBListItemVO("1", ReaderResourceObject.GetResourceString("AlertOption4"));
                            this.cboAlertItem.Items.Add(cblitemvo1);
                        }
                        this.labPercent.Visible = false;
                        break;
                    // Key "2" is kept whichever label the identity receives, as in case 2.
                    case 3://可用资金
                        alertCondition = new string[] { ReaderResourceObject.GetResourceString("AlertCondition7"), ReaderResourceObject.GetResourceString("AlertCondition8"), ReaderResourceObject.GetResourceString("AlertCondition9") };
                        if (UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cblitemvo2 = new SYSCommon.VO.CommonVO.CBListItemVO("2", ReaderResourceObject.GetResourceString("AlertOption3"));
                            this.cboAlertItem.Items.Add(cblitemvo2);
                        }
                        else
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cblitemvo2 = new SYSCommon.VO.CommonVO.CBListItemVO("2", ReaderResourceObject.GetResourceString("AlertOption2"));
                            this.cboAlertItem.Items.Add(cblitemvo2);
                        }
                        this.labPercent.Visible = false;
                        break;
                    // Key "3" with one label for every identity. Only the five-entry trader list
                    // from InitAlert has an index 4 that reaches this case.
                    case 4://风险度
                        alertCondition = new string[] { ReaderResourceObject.GetResourceString("AlertCondition7"), ReaderResourceObject.GetResourceString("AlertCondition8"), ReaderResourceObject.GetResourceString("AlertCondition9") };
                        SYSCommon.VO.CommonVO.CBListItemVO cblitemvo3 = new SYSCommon.VO.CommonVO.CBListItemVO("3", ReaderResourceObject.GetResourceString("AlertOption6"));
                        this.cboAlertItem.Items.Add(cblitemvo3);
                        this.labPercent.Visible = false;
                        break;
                }
                for (int i = 0; i < alertCondition.Length; i++)
                {
                    this.cboAlertCondition.Items.Add(alertCondition[i]);
                }
                // Selecting item 0 fires cboAlertItem_SelectedIndexChanged, which may write the
                // buy price or clear the threshold, depending on the type.
                this.cboAlertItem.SelectedIndex = 0;
                // The condition is selected last, so its handler makes the final threshold write.
                // For condition 0 that is again the buy price.
                this.cboAlertCondition.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("预警类型SelectIndex事件出错，错误原因：" + ex.Message);
            }

        }
        #endregion

        #region btnSure_Click()按下确定按钮执行保存并检查

        /// <summary>
        /// 按下确定按钮执行保存并检查
        /// </summary>
        private void btnSure_Click(object sender, System.EventArgs e)
        {
            // Validation, writing, failure messages and closing all happen inside AlertDataWrite.
            // This handler adds nothing else.
            AlertDataWrite();
        }
        #endregion

        #region txtThreshold_KeyPress()处理键入事件
        /// <summary>
        /// 处理键入事件
        /// </summary>
        private void txtThreshold_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Any exception in this handler is swallowed. Handled then keeps its last value, which
            // is true unless an accepting branch already cleared it.
            try
            {
                // Every key is rejected by default and only the cases below re-enable it. Accepted
                // keys are digits, backspace (8), one leading '-', and a single '.' once some text
                // exists.
                e.Handled = true;
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar == '-')
                {
                    // A '-' is allowed only at caret position 0, and only when the text has no '-'
                    // yet or the selection being replaced contains the existing one. This way the
                    // sign can appear only once and only in front.
                    if (((TextBox)sender).SelectionStart == 0 && (((TextBox)sender).Text.IndexOf('-') < 0 || ((TextBox)sender).SelectedText.IndexOf("-") >= 0))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    return;
                }
                // '.' is inserted at the caret without checking its position. It needs some
                // existing text and no earlier '.'.
                if (e.KeyChar == '.')
                {
                    if (this.txtThreshold.Text.Trim() == "")
                    {
                        e.Handled = true;
                        return;
                    }
                    // Worked cases: "" refuses '.', "12" accepts it and gives "12.", "-3" accepts
                    // it because the sign is skipped, and "1.2" refuses it because '.' is
                    // punctuation.
                    char ch = ' ';
                    string text = this.txtThreshold.Text.Trim();
                    // The '-' is skipped here so a leading sign does not count as punctuation. Any
                    // other punctuation already present, meaning an earlier '.', blocks a second
                    // decimal point.
                    for (int carry = 0; carry < text.Length; carry++)
                    {
                        ch = text[carry];
                        if (ch == '-')
                        {
                            continue;
                        }
                        if (Char.IsPunctuation(ch))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    // Reached only when no other punctuation was found, so the single decimal
                    // point is accepted.
                    e.Handled = false;
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region chkSounds_CheckedChanged()

        private void chkSounds_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enabled and Visible change together, so the path box and browse button are either
            // both usable or both hidden.
            if (this.chkSounds.Checked)
            {
                this.txtSounds.Enabled = true;
                this.btnSounds.Enabled = true;
                this.txtSounds.Visible = true;
                this.btnSounds.Visible = true;
            }
            else
            {
                this.txtSounds.Enabled = false;
                this.btnSounds.Enabled = false;
                // Unticking sound also clears the path, so a hidden stale path is not saved and is
                // not checked for existence.
                this.txtSounds.Text = "";
                this.txtSounds.Visible = false;
                this.btnSounds.Visible = false;
            }
        }
        #endregion

        #region cboAlertItem_SelectedIndexChanged()
        /// <summary>
        /// Prefills the threshold with the live buy price of the chosen commodity, using the client
        /// or the member quote dictionary depending on identity. Any other identity leaves the
        /// threshold untouched.
        /// </summary>
        private void cboAlertItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EIdentity identityType = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Clients and members read different quote collections. Both are looked up with
                // the same item Key, which is the CommodityID for commodity alerts.
                if (identityType == EIdentity.Client)
                {
                    Dictionary<string, CommDataCollectionVO> commCommDataColl = (Dictionary<string, CommDataCollectionVO>)QuoteService.Handle.CommDataCollectionHandle.GetCommDataCollection();
                    // With no client quote data available, the threshold text is left as it was.
                    if (commCommDataColl == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataCollectionVO> tempCommDataColl = null;
                    // A copy of the quote dictionary is taken under the lock, so the lookups below
                    // work on a snapshot rather than on the shared instance.
                    lock (HQCommDataLock)
                    {
                        tempCommDataColl = new Dictionary<string, CommDataCollectionVO>(commCommDataColl);
                    }
                    // Only commodity alerts get a suggested threshold, taken from the current buy
                    // price. For the other types the threshold is cleared, and the user must enter
                    // one.
                    if (this.cboAlertType.SelectedIndex == 0)
                    {
                        SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                        // A commodity with no entry in the quotes leaves the previous threshold
                        // text in place.
                        if (tempCommDataColl.ContainsKey(cbli.Key.ToString()))
                        {
                            this.txtThreshold.Text = tempCommDataColl[cbli.Key.ToString()].BuyPrice.ToString();
                        }
                    }
                    else
                    {
                        // The non-commodity types have no price to suggest, so any earlier price
                        // is removed.
                        this.txtThreshold.Text = "";
                    }

                }
                else if (identityType == EIdentity.Member)
                {
                    Dictionary<string, CommDataMemberCollectionVO> commCommDataMemColl = (Dictionary<string, CommDataMemberCollectionVO>)QuoteService.Handle.MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (commCommDataMemColl == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataMemberCollectionVO> tempCommMemDataCollOfMem = null;
                    lock (HQCommDataLock)
                    {
                        tempCommMemDataCollOfMem = new Dictionary<string, CommDataMemberCollectionVO>(commCommDataMemColl);
                    }
                    if (this.cboAlertType.SelectedIndex == 0)
                    {
                        SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                        if (tempCommMemDataCollOfMem.ContainsKey(cbli.Key.ToString()))
                        {
                            this.txtThreshold.Text = tempCommMemDataCollOfMem[cbli.Key.ToString()].BuyPrice.ToString();
                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }
                }


            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("预警项SelectIndex事件出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region cboAlertCondition_SelectedIndexChanged()

        /// <summary>
        /// Works like the item handler but chooses the buy or sell price by condition index, for
        /// the client or member quote collection.
        /// </summary>
        private void cboAlertCondition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                EIdentity identityType = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                Dictionary<string, CommDataCollectionVO> tempCommDataColl = null;
                if (identityType == EIdentity.Client)
                {
                    Dictionary<string, CommDataCollectionVO> commCommDataColl = (Dictionary<string, CommDataCollectionVO>)QuoteService.Handle.CommDataCollectionHandle.GetCommDataCollection();
                    if (commCommDataColl == null)
                    {
                        return;
                    }
                    lock (HQCommDataLock)
                    {
                        tempCommDataColl = commCommDataColl;
                    }
                    // Only the commodity type takes a price here. For the account types the
                    // threshold is cleared.
                    if (this.cboAlertType.SelectedIndex == 0)
                    {
                        // Conditions 0–2 are prefilled from the buy price and conditions 3–5 from
                        // the sell price, matching the six commodity conditions
                        // AlertCondition1..6.
                        if (this.cboAlertCondition.SelectedIndex < 3)
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (tempCommDataColl.ContainsKey(cbli.Key.ToString()))
                            {
                                this.txtThreshold.Text = tempCommDataColl[cbli.Key.ToString()].BuyPrice.ToString();
                            }
                        }
                        else
                        {
                            // Conditions 3 and above use SellPrice. The item lookup and the
                            // missing-key rule are the same as in the buy branch.
                            SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (tempCommDataColl.ContainsKey(cbli.Key.ToString()))
                            {
                                this.txtThreshold.Text = tempCommDataColl[cbli.Key.ToString()].SellPrice.ToString();
                            }

                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }

                }
                else if (identityType == EIdentity.Member)
                {
                    Dictionary<string, CommDataMemberCollectionVO> commCommDataMemColl = (Dictionary<string, CommDataMemberCollectionVO>)QuoteService.Handle.MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (commCommDataMemColl == null)
                    {
                        return;
                    }
                    Dictionary<string, CommDataMemberCollectionVO> tempCommMemDataCollOfMem = null;
                    lock (HQCommDataLock)
                    {
                        tempCommMemDataCollOfMem = commCommDataMemColl;
                    }
                    if (this.cboAlertType.SelectedIndex == 0)
                    {
                        if (this.cboAlertCondition.SelectedIndex < 3)
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (tempCommMemDataCollOfMem.ContainsKey(cbli.Key.ToString()))
                            {
                                this.txtThreshold.Text = tempCommMemDataCollOfMem[cbli.Key.ToString()].BuyPrice.ToString();
                            }
                        }
                        else
                        {
                            SYSCommon.VO.CommonVO.CBListItemVO cbli = (SYSCommon.VO.CommonVO.CBListItemVO)this.cboAlertItem.Items[this.cboAlertItem.SelectedIndex];
                            if (tempCommMemDataCollOfMem.ContainsKey(cbli.Key.ToString()))
                            {
                                this.txtThreshold.Text = tempCommMemDataCollOfMem[cbli.Key.ToString()].SellPrice.ToString();
                            }
                        }
                    }
                    else
                    {
                        this.txtThreshold.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("预警条件SelectIndex事件出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 处理键盘事件：取消窗口
        /// </summary>
        private void Alert_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog without saving. KeyPreview is on, so this works whichever
            // control has focus.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// This holds the number of seconds covered by the chosen time limit. InspectDate uses it
        /// as the upper bound for the repeat count, so the count can never exceed the number of
        /// seconds in the window. Example: index 2 gives 60, so at most 60 repeats within that
        /// period.
        /// </summary>
        private long maxMumDate = 0;//用于记录选择的时段的最大的秒数
        /// <summary>
        /// 预警时限改变触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboLimitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cases map cboLimitTime indexes 0–7 to 10 s, 30 s, 1 min, 3 min, 5 min, 15 min,
            // 30 min and 1 h. This follows the order of LimitPeriod1..8 added in InitAlert, so the
            // two lists must be kept in the same order.
            switch (this.cboLimitTime.SelectedIndex)
            {
                // An index of -1 or above 7 matches no case and leaves maxMumDate at its previous
                // value.
                case 0:
                    maxMumDate = 10;
                    break;
                case 1:
                    maxMumDate = 30;
                    break;
                case 2:
                    maxMumDate = 60;
                    break;
                case 3:
                    maxMumDate = 180;
                    break;
                case 4:
                    maxMumDate = 300;
                    break;
                case 5:
                    maxMumDate = 900;
                    break;
                case 6:
                    maxMumDate = 1800;
                    break;
                case 7:
                    maxMumDate = 3600;
                    break;
            }
        }

        /// <summary>
        /// 检查数据限制
        /// </summary>
        /// <returns></returns>
        private bool InspectDate()
        {
            // Starts true and is cleared by each failing check. Both checks run before the result
            // is returned.
            bool isOk = true;//默认为true
            int value = 0;
            try
            {
                // The decimal is converted to int through its string form. Because the '.' key is
                // blocked in nudRepeatCount_KeyPress, the value is normally a whole number.
                if (this.nudRepeatCount.Value.ToString().Length != 0)//检查是否有输入
                {
                    // A whole decimal prints as plain digits. For example, 25 prints as "25" and
                    // StrToInt returns 25.
                    value = UtilCommon.ConvertType.StrToInt(this.nudRepeatCount.Value.ToString());
                }
                else
                {
                    isOk = false;
                }
            }
            catch (Exception)//是否是数字
            {                
                    MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ValueError1"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    mmb.ShowDialog();
                    // The numeric box's text is cleared after the error message.
                    this.nudRepeatCount.Text = "";
                    isOk = false;
            }
            // This runs even when the parse above failed. In that case value is still 0, which is
            // below Minimum (1), so a second message is also shown. The upper bound is maxMumDate,
            // not nudRepeatCount.Maximum.
            if (value > maxMumDate || value < nudRepeatCount.Minimum)
            {
                // Worked case: with the 10-second limit (index 0) and a count of 25, 25 > 10 fails
                // and the message shows a maximum of 10.
                MyMessageBox mmb = new MyMessageBox(ReaderResourceObject.GetResourceString("ValueError2") + "最大数值为" + maxMumDate , ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                mmb.ShowDialog();
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// 搜索语音地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSounds_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog leaves the current path unchanged.
            if (OFDYJSY.ShowDialog() == DialogResult.OK)
            {

                // The path is accepted only when the header check passes. Otherwise txtSounds
                // keeps its previous value.
                if (CheckFile(OFDYJSY.FileName))
                {
                    // Only a path that passed CheckFile is placed in the box. AlertDataCheckOut
                    // later checks that it still exists.
                    txtSounds.Text = OFDYJSY.FileName;
                }
                else
                {
                    MessageBox.Show("文件格式错误，请检查文件是否符合要求");
                }
            }
        }

        /// <summary>
        /// 检测文件是否为WAV文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool CheckFile(string filePath)
        {
            try
            {
                // The file counts as valid when its first two bytes, written as decimal numbers
                // and joined, equal the fixed string below. Only that header is read; the length
                // and the rest of the file are not checked. A file shorter than two bytes makes
                // ReadByte throw, which lands in the catch.
                FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(stream);
                string checkInt = reader.ReadByte().ToString();
                int now_int2 = reader.ReadByte();
                checkInt += now_int2.ToString();
                reader.Close();
                stream.Close();
                if (checkInt == "8273")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {

                MessageBox.Show("文件读取出错，请检查文件是否符合要求");
                // After the message the file is reported as not valid, so btnSounds_Click keeps
                // the previous path.
                return false;
            }
        }

        /// <summary>
        /// 触发取消按钮事件关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, the same as pressing Escape.
            this.Close();
        }




        #region 测试窗体尺寸使用

        /// <summary>
        /// While timer1 is enabled, every 500 ms the layout config is reloaded from the file and
        /// applied again through SetLocation.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the periodic layout reload. button1 is hidden, so this only runs if the
            // button is made visible.
            timer1.Enabled = !timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Replaces mainForm's shared layout table, so other forms that read ControlsRectangle
            // see the reloaded values.
            mainForm.ControlsRectangle = ControlsConfig.GetControlInfo("QuoteModule/Config/QuoteTrade.xml");
            // SetLocation recomputes the form size and applies the new rectangles and row
            // alignment again to panAlert and its children.
            SetLocation();
        }
        #endregion

        #region 提高鼠标操作体验
        /// <summary>
        /// Blocks '.' so the repeat count stays a whole number.
        /// </summary>
        private void nudRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '.' is blocked. Every other key reaches the numeric control's own handling.
            if (e.KeyChar=='.')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region 声音按扭加手掌
        private void btnSounds_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor is set on the whole form; MouseLeave and the form's MouseMove put
            // the arrow back.
            this.Cursor = Cursors.Hand;
        }

        private void btnSounds_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void AlertSet_MouseMove(object sender, MouseEventArgs e)
        {
           // Any mouse move over the form's own surface puts the arrow cursor back.
           this.Cursor=Cursors.Arrow;
        }
        #endregion
    }
}
