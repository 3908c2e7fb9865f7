using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueTradeView.Library;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox;

namespace IssueTradeView.OperateDialogForm
{
    /// <summary>
    /// 业务操作对话框共用的提示
    /// </summary>
    internal static class OperateDialogCommon
    {
        /// <summary>
        /// 显示操作结果，成功时以 OK 关闭对话框
        /// </summary>
        internal static void ShowResult(Form dialog, ResultVO result, string success)
        {
            // A missing response, from the service or from a failed cast, is always shown as a
            // network timeout.
            if (result == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            // Only a negative RetCode is a failure. Zero and positive codes take the success path.
            if (result.RetCode < 0)
            {
                MyMessageBox.Show(result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            MyMessageBox.Show(success, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
            // The caller's ShowDialog sees OK only after the success message has been dismissed.
            dialog.DialogResult = DialogResult.OK;
            dialog.Close();
        }

        /// <summary>
        /// 数量必须为大于0的整数
        /// </summary>
        internal static bool IsIntegerPositive(string text, string name)
        {
            long value;
            // Empty text, decimals such as "1.5" and numbers beyond the long range fail TryParse.
            // "0" and "-3" parse but fail the lower bound.
            if (!long.TryParse(text, out value) || value < 1)
            {
                MyMessageBox.Show(name + "必须为大于0的整数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return false;
            }
            return true;
        }
    }
}
