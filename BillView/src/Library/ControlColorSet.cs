/*
 * Applies the system palette from SysColors to a control. Every control gets the foreground
 * colour, and a ComboBoxEx also gets its back, base, border, arrow and hover-border colours.
 */
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using SYSCommon.Library;

namespace BillView.Library
{
    /// <summary>
    /// 按系统配色设置控件颜色
    /// </summary>
    internal static class ControlColorSet
    {
        /// <summary>
        /// 设置控件颜色（下拉框）
        /// </summary>
        internal static void SetColor(Control control)
        {
            control.ForeColor = SysColors.ForeColor;
            if (control is ComboBoxEx)
            {
                ComboBoxEx comboBox = (ComboBoxEx)control;
                comboBox.BackColor = SysColors.CboBackColor;
                comboBox.BaseColor = SysColors.CboBaseColor;
                comboBox.BorderColor = SysColors.CboBorderColor;
                comboBox.ArrowColor = SysColors.CboArrowColor;
                // The hover border reuses the plain border colour, so the combo box border does
                // not change on mouse-over.
                comboBox.MouseOverBorderColor = SysColors.CboBorderColor;
            }
        }
    }
}
