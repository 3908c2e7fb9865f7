/*
 * Writes the visible columns of a grid to a tab-separated file chosen in a save dialog. It writes
 * a header row of column titles, then one line per grid row.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SYSCommon.Library
{
    /// <summary>
    /// 表格导出为 Excel 能打开的文件（制表符分隔）
    /// </summary>
    public static class ExcelExport
    {
        public static void DataGridViewToExcel(DataGridView dataGridView)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel (*.xls)|*.xls";
                // Cancelling the dialog returns without writing anything.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                StringBuilder sb = new StringBuilder();
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    if (column.Visible)
                    {
                        sb.Append(column.HeaderText).Append('\t');
                    }
                }
                sb.AppendLine();
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        if (column.Visible)
                        {
                            // FormattedValue gives the text as shown in the grid; every cell,
                            // including the last, is followed by a tab.
                            sb.Append(row.Cells[column.Index].FormattedValue).Append('\t');
                        }
                    }
                    sb.AppendLine();
                }
                // Encoding.Unicode writes UTF-16 with a byte-order mark, and an existing file at
                // that path is replaced.
                File.WriteAllText(dialog.FileName, sb.ToString(), Encoding.Unicode);
            }
        }
    }
}
