/*
 * Applies the shared SysColors palette to WinForms controls. SetColor picks colors by the
 * control's type through an else-if chain. The other three methods each cast their argument to one
 * expected type and set a fixed group of colors. None of them walks child controls, so callers
 * pass each control one by one.
 */
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using SYSCommon.Library;

namespace IssueTradeView.Handle
{
    /// <summary>
    /// 按系统配色设置控件颜色
    /// </summary>
    internal static class ControlColorSet
    {
        /// <summary>
        /// 按控件类型设置颜色（按钮、下拉框、数字框、文本框、选项卡）
        /// </summary>
        internal static void SetColor(Control control)
        {
            // Every control gets the base fore color first. The button branch then overwrites it
            // with ButtonForeColor, while the other branches keep it.
            control.ForeColor = SysColors.ForeColor;
            // Only the first matching branch runs, so a control of none of these five types keeps
            // its back color and gets only the fore color above.
            if (control is ZenvovelButton)
            {
                ZenvovelButton button = (ZenvovelButton)control;
                button.ForeColor = SysColors.ButtonForeColor;
                button.BackColor = SysColors.ButtonBackColor;
                button.FlatAppearance.MouseOverBackColor = SysColors.ButtonMouseMoveColor;
                // The pressed color equals the normal back color, so a click shows no change
                // beyond the hover color.
                button.FlatAppearance.MouseDownBackColor = SysColors.ButtonBackColor;
            }
            else if (control is ComboBoxEx)
            {
                ComboBoxEx comboBox = (ComboBoxEx)control;
                comboBox.BackColor = SysColors.CboBackColor;
                comboBox.BaseColor = SysColors.CboBaseColor;
                comboBox.BorderColor = SysColors.CboBorderColor;
                comboBox.ArrowColor = SysColors.CboArrowColor;
                // The hover border uses the same color as the normal border, so the combo box
                // border does not change on mouse over.
                comboBox.MouseOverBorderColor = SysColors.CboBorderColor;
            }
            else if (control is NumericUpDownEx)
            {
                NumericUpDownEx numeric = (NumericUpDownEx)control;
                numeric.BackColor = SysColors.TextBoxBackColor;
                // The numeric box takes the combo box base color but the text box back and border
                // colors, so its fill and border match text boxes while its base color matches
                // combo boxes.
                numeric.BaseColor = SysColors.CboBaseColor;
                numeric.BorderColor = SysColors.TextBoxBorderColor;
                numeric.ArrowColor = SysColors.NumArrowColor;
            }
            else if (control is MyTextBox)
            {
                MyTextBox textBox = (MyTextBox)control;
                textBox.BackColor = SysColors.TextBoxBackColor;
                textBox.BorderColor = SysColors.TextBoxBorderColor;
            }
            else if (control is TabControlEx)
            {
                TabControlEx tabControl = (TabControlEx)control;
                tabControl.BackColor = SysColors.BackColor;
                tabControl.TabHeaderBackColor = SysColors.TabHeaderBackColor;
                tabControl.TabHeaderSelectedBackColor = SysColors.TabHeaderSelectedBackColor;
                tabControl.TabHeaderForeColor = SysColors.TabHeaderForeColor;
                tabControl.TabTitleSplitColor = SysColors.TabHeaderSplitColor;
                // The tab border uses the header split color, so the outer border and the lines
                // between tab titles share one color.
                tabControl.BorderColor = SysColors.TabHeaderSplitColor;
            }
        }

        /// <summary>
        /// 确定按钮颜色
        /// </summary>
        internal static void SetSureButtonColor(Control control)
        {
            // The cast throws InvalidCastException if the control is not a Button, because there
            // is no type check here as there is in SetColor.
            Button button = (Button)control;
            button.ForeColor = SysColors.ButtonForeColor;
            button.BackColor = SysColors.SureButtonBackColor;
            button.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            button.FlatAppearance.MouseDownBackColor = SysColors.SureButtonBackColor;
        }

        /// <summary>
        /// 取消按钮颜色
        /// </summary>
        internal static void SetCancelButtonColor(Control control)
        {
            Button button = (Button)control;
            button.ForeColor = SysColors.ButtonForeColor;
            button.BackColor = SysColors.CancelButtonBackColor;
            button.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            button.FlatAppearance.MouseDownBackColor = SysColors.CancelButtonBackColor;
        }

        /// <summary>
        /// 日期控件颜色
        /// </summary>
        internal static void SetDateTimePicker(Control control)
        {
            // Only the calendar drop-down colors are set; the picker's own ForeColor and BackColor
            // are left as they were.
            DateTimePicker picker = (DateTimePicker)control;
            picker.CalendarForeColor = SysColors.ForeColor;
            picker.CalendarMonthBackground = SysColors.TextBoxBackColor;
            picker.CalendarTitleBackColor = SysColors.TabHeaderBackColor;
            picker.CalendarTitleForeColor = SysColors.TabHeaderForeColor;
        }
    }
}
