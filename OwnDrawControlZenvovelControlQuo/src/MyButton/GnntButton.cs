namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 与 ZenvovelButton 相同的自绘按钮（各模块对话框里用的名字）
    /// </summary>
    public class GnntButton : ZenvovelButton
    {
    }
}
