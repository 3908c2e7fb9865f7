// Stand-in: the quote-chart client (HQClient) is a whole separate program that is not in this repo.
// The HQ plug-ins (DirectsellHQPlugin, ReactHQPlugin, QuoteHQPlugin, ISSUEHQPlugin, PopQuoteHQPlugin,
// PopReactHQPlugin, SaleHQPlugin, TimebargainHQPlugin) only construct this window and show it,
// so it is a plain Form titled by the quote module's name that shows which server it was pointed at.
using System.Drawing;
using System.Windows.Forms;
using HQClient.zenvovel.VO;

namespace HQClient.zenvovel.View
{
    /// <summary>
    /// 行情窗口的替身：标题为行情名，显示所连的行情服务器
    /// </summary>
    public class MainWindow : Form
    {
        private Label labServer;

        /// <summary>
        /// 行情窗口
        /// </summary>
        /// <param name="parameterInfo">行情服务器参数</param>
        /// <param name="hqName">行情名，如 "QuoteHQ"</param>
        public MainWindow(ParameterInfoVO parameterInfo, string hqName)
        {
            Text = hqName;
            ClientSize = new Size(480, 320);
            labServer = new Label();
            labServer.Name = "labServer";
            labServer.Dock = DockStyle.Fill;
            labServer.TextAlign = ContentAlignment.MiddleCenter;
            labServer.Text = parameterInfo == null
                ? "行情服务器：未指定"
                : string.Format("行情服务器：{0}:{1}（HTTP {2}）  配置：{3}", parameterInfo.IPAddress, parameterInfo.Port, parameterInfo.HttpPort, parameterInfo.ConfigPath);
            Controls.Add(labServer);
        }
    }
}
