namespace OwnDrawControl
{
    /// <summary>
    /// 自绘控件的风格（ZenvovelButton、GnntButton、ComboBoxEx、NumericUpDownEx 的 Style）。
    /// 有预设配色的风格给出按钮渐变、边框和箭头的缺省颜色；控件上显式设置的颜色优先。
    /// Custom、Customer、UserDefine 没有预设配色，只用控件自己的颜色属性。
    /// </summary>
    public enum ControlStyleEnum
    {
        /// <summary>缺省：浅灰渐变</summary>
        Default,
        /// <summary>同 Default</summary>
        Normal,
        /// <summary>同 Default</summary>
        Button,
        /// <summary>同 Default</summary>
        Style1,
        /// <summary>圆角边框，配色同 Default</summary>
        RoundBorder,
        /// <summary>平面：单色浅灰</summary>
        Flat,
        /// <summary>同 Flat</summary>
        FLAT,
        /// <summary>蓝色</summary>
        Blue,
        /// <summary>同 Blue</summary>
        BLUE,
        /// <summary>查询按钮，配色同 Blue</summary>
        QueryStyle,
        /// <summary>刷新按钮，配色同 Blue</summary>
        Refresh,
        /// <summary>浅蓝到蓝的渐变</summary>
        BlueGradual,
        /// <summary>同 BlueGradual</summary>
        Gradient,
        /// <summary>橙色</summary>
        Orange,
        /// <summary>同 Orange</summary>
        OrangeBtn,
        /// <summary>忙碌：灰色</summary>
        Busy,
        /// <summary>自定义：只用控件自己的颜色</summary>
        Custom,
        /// <summary>同 Custom</summary>
        Customer,
        /// <summary>同 Custom</summary>
        UserDefine
    }
}
