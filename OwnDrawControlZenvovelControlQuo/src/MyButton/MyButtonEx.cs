/*
 * A flat Button with no border that never draws a focus rectangle, so hover and pressed colors
 * come only from FlatAppearance.
 */
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 平面按钮：无边框、不画焦点框，悬停和按下的颜色取 FlatAppearance
    /// </summary>
    public class MyButtonEx : Button
    {
        public MyButtonEx()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override bool ShowFocusCues
        {
            get { return false; }
        }
    }
}
