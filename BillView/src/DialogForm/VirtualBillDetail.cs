/*
 * Shows one bill grid row's fields in a dialog, then appends labels for the property groups stored
 * as JSON in that row. The Load handler runs font, color, alignment, text and value setup in that
 * order. The order matters: the font changes the auto-sized label widths that SetControlValue
 * measures, and AddLabel copies the panel color that SetColor has already set. SetControlValue
 * then grows the form and panel, and moves the button down, by the height it added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CydeMex;

namespace BillView.DialogForm
{
    public partial class VirtualBillDetail : MyForm
    {
        /// <summary>
        /// Row passed in by the caller. Its cells are read by column name, so the grid must have
        /// every name used in SetControlValue, and each of those cells needs a non-null value or
        /// its ToString call throws.
        /// </summary>
        private DataGridViewRow curRows;

        /// <summary>
        /// Y is the running top edge for added rows. titleXLift is the right edge of the section
        /// heading. labXLift and labXRight are the right edges of the left and right caption
        /// columns. labVXLift and labVXRight are the left edges of the matching value columns.
        /// </summary>
        private int Y = 0, titleXLift, labXLift, labXRight, labVXLift, labVXRight;

        public VirtualBillDetail(DataGridViewRow rows)
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.curRows = rows;
        }

        private void BillDetailInfoForm_Load(object sender, EventArgs e)
        {
            SetFont();
            SetColor();
            SetControl();
            SetControlText();
            SetControlValue();

        }
        /// <summary>
        /// 设置当前页面显示的值
        /// </summary>
        private void SetControlValue()
        {
            labBillIDValue.Text = curRows.Cells["BillID"].Value.ToString();
            labWarehouseIDValue.Text = curRows.Cells["WarehouseID"].Value.ToString();
            labRiginalBillValue.Text = curRows.Cells["RiginalBill"].Value.ToString();
            labSupplyIDValue.Text = curRows.Cells["SupplyID"].Value.ToString();
            labCommodityNameValue.Text = curRows.Cells["CommodityName"].Value.ToString();
            labQtyValue.Text = curRows.Cells["BillQuantity"].Value.ToString();
            labCreateTimeValue.Text = curRows.Cells["CreateTime"].Value.ToString();
            labLastAlertTimeValue.Text = curRows.Cells["UpdateTime"].Value.ToString();
            Y = labCreateTime.Location.Y;
            titleXLift = labBillDetailInfo.Location.X + labBillDetailInfo.Width;
            labXLift = labCreateTime.Location.X + labCreateTime.Width;
            labXRight = labLastAlertTime.Location.X + labLastAlertTime.Width;
            labVXLift = labCreateTimeValue.Location.X;
            labVXRight = labLastAlertTimeValue.Location.X;
            VO.BillPropertyObject billPropertyObject = Library.JsonUtility.DecodeObject<VO.BillPropertyObject>(curRows.Cells["BillPropertyJson"].Value.ToString());
            List<VO.BillPropertyVO> list = billPropertyObject.props;
            // A null or empty props list adds no labels and leaves the form size unchanged.
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // A group with exactly one entry only ever has j = 0, so its caption is
                    // right-aligned on the left caption column, like the fixed labels above. A
                    // group with no entries matches neither branch and adds nothing.
                    if (list[i].PIS.PI.Count == 1)
                    {
                        Y += 35;
                        VO.BillPropertyVO dd = list[i];
                        AddLabel(pnlBillDetailInfo, dd.PID, dd.PN + "：", titleXLift, Y, true);
                        VO.BillPropertyKeyValue bb = dd.PIS;
                        List<VO.BillPropertyKV> ee = bb.PI;
                        for (int j = 0; j < ee.Count; j++)
                        {
                            Y += 28;
                            VO.BillPropertyKV kv = ee[j];
                            AddLabel(pnlBillDetailInfo, dd.PID + "Name" + j, kv.PIN + "：", j % 2 == 0 ? labXLift : labXRight, Y, true);
                            AddLabel(pnlBillDetailInfo, dd.PID + "Value" + j, kv.PIV, j % 2 == 0 ? labVXLift : labVXRight, Y, false);
                        }
                    }
                    else if (list[i].PIS.PI.Count > 1)
                    {
                        Y += 35;
                        VO.BillPropertyVO dd = list[i];
                        AddLabel(pnlBillDetailInfo, dd.PID, dd.PN + "：", titleXLift, Y, true);
                        VO.BillPropertyKeyValue bb = dd.PIS;
                        List<VO.BillPropertyKV> ee = bb.PI;
                        for (int j = 0; j < ee.Count; j++)
                        {
                            Y += 28;
                            VO.BillPropertyKV kv = ee[j];
                            AddLabel(pnlBillDetailInfo, dd.PID + "Name" + j, kv.PIN + "：", labXLift - 50, Y, false);
                            AddLabel(pnlBillDetailInfo, dd.PID + "Value" + j, kv.PIV, labXLift + (kv.PIN.Length) * 10 + 15, Y, false);
                        }
                    }
                }
                // Each group heading adds 35 and each entry adds 28. For example, one single-entry
                // group starting from Y 161 ends at 161+35+28 = 224, so the form and panel grow by
                // 63 and the button moves down 63.
                int height = Y - labCreateTime.Location.Y;
                this.Height += height;
                this.pnlBillDetailInfo.Height += height;
                this.btnReturn.Location = new Point(this.btnReturn.Location.X, this.btnReturn.Location.Y + height);
            }
        }

        private void SetControl()
        {
            Library.UILayout.RightAlign(labCreateTime, labBillID);
            Library.UILayout.RightAlign(labCreateTime, labRiginalBill);
            Library.UILayout.RightAlign(labCreateTime, labCommodityName);
            Library.UILayout.RightAlign(labLastAlertTime, labWarehouseID);
            Library.UILayout.RightAlign(labLastAlertTime, labSupplyID);
            Library.UILayout.RightAlign(labLastAlertTime, labQty);
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont()
        {
            // The designer labels set no font of their own and inherit this one, so it must be set
            // before SetControlValue reads their widths.
            this.Font = Library.BillFont.SixTeenFont;
        }

        /// <summary>
        /// 设置相关颜色
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.MouseEnterBoxBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlBillDetailInfo.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.btnReturn.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.btnReturn.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.btnReturn.BackColor = SYSCommon.Library.SysColors.BackColor;
        }

        /// <summary>
        /// 设置显示文字
        /// </summary>
        private void SetControlText()
        {
            this.btnReturn.Text = Library.ReaderResourceObject.GetResourceString(this.btnReturn.Name);
            this.btnReturn.Visible = false;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 添加Label
        /// </summary>
        /// <param name="pnl">待添加Panel</param>
        /// <param name="name">控件名称</param>
        /// <param name="text">Label文字</param>
        /// <param name="X">X坐标</param>
        /// <param name="Y">Y坐标</param>
        private Label AddLabel(Panel pnl, string name, string text, int X, int Y, bool isName)
        {
            Label lab = new System.Windows.Forms.Label();
            lab.AutoSize = true;
            lab.Name = name;
            lab.Size = new System.Drawing.Size(35, 16);
            lab.Font = Library.BillFont.SixTeenFont;
            lab.Text = text;
            // Takes the panel's color as of this call, which is why SetColor has to run before
            // SetControlValue.
            lab.BackColor = pnl.BackColor;
            lab.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            // For captions, the measured text width shifts the label left so that its right edge
            // lands on X, which lines the colons up. Values start at X instead.
            if (isName)
            {
                Graphics gs = this.CreateGraphics();
                SizeF words = gs.MeasureString(lab.Text, lab.Font);
                lab.Location = new System.Drawing.Point((int)(X - words.Width), Y);
            }
            else
            {
                lab.Location = new System.Drawing.Point(X, Y);
            }
            pnl.Controls.Add(lab);
            return lab;
        }
    }
}
