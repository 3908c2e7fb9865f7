/*
 * Reads a layout XML file into a map from form name to control name to rectangle. Every coordinate
 * and size passes through ControlLayout, so the rectangles are already scaled by the factors set
 * at the time of the call. Relative paths are resolved through EnvironmentUtil.GetFullPath before
 * loading.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using UtilCommon;

namespace SYSCommon.Library
{
    /// <summary>
    /// 读取控件布局文件：
    /// &lt;Forms&gt;&lt;Form Name="窗体"&gt;&lt;Control Name="控件" X="0" Y="0" Width="0" Height="0"/&gt;...&lt;/Form&gt;&lt;/Forms&gt;
    /// </summary>
    public static class ControlsConfig
    {
        /// <summary>
        /// 窗体名到（控件名到位置尺寸）的表；相对路径按程序目录
        /// </summary>
        public static Dictionary<string, Dictionary<string, Rectangle>> GetControlInfo(string xmlPath)
        {
            Dictionary<string, Dictionary<string, Rectangle>> forms = new Dictionary<string, Dictionary<string, Rectangle>>();
            XmlDocument document = new XmlDocument();
            document.Load(System.IO.Path.IsPathRooted(xmlPath) ? xmlPath : EnvironmentUtil.GetFullPath(xmlPath));
            foreach (XmlElement form in document.DocumentElement.SelectNodes("Form"))
            {
                Dictionary<string, Rectangle> controls = new Dictionary<string, Rectangle>();
                foreach (XmlElement control in form.SelectNodes("Control"))
                {
                    // X and Width use the horizontal factor, Y and Height the vertical one; for
                    // example X="100" with controlScaleX 1.5 gives 150. A repeated control name
                    // within a form keeps the last entry.
                    controls[control.GetAttribute("Name")] = new Rectangle(
                        ControlLayout.ResizeX(ConvertType.StrToInt(control.GetAttribute("X"), 0)),
                        ControlLayout.ResizelHeight(ConvertType.StrToInt(control.GetAttribute("Y"), 0)),
                        ControlLayout.ResizeWidth(ConvertType.StrToInt(control.GetAttribute("Width"), 0)),
                        ControlLayout.ResizelHeight(ConvertType.StrToInt(control.GetAttribute("Height"), 0)));
                }
                // Forms sharing a Name overwrite each other, so only the last one survives.
                forms[form.GetAttribute("Name")] = controls;
            }
            return forms;
        }
    }
}
