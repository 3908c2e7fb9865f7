/*
 * Thin adapter over DataGridViewCommon. Column settings pass through it with their values cast
 * between the shared type and ColItemInfoVO, while styling and type lookup are forwarded
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UserInfoView.Handle;
using UserInfoView.VO;

namespace UserInfoView.Library
{
    /// <summary>
    /// DataGridViewCommon for the grids whose column settings are ColItemInfoVO (CommonEquipmentQueryFrm).
    /// </summary>
    public static class DataGridViewHandle
    {
        /// <summary>
        /// 读取列配置，配置有误时为 null
        /// </summary>
        internal static Dictionary<string, ColItemInfoVO> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            // ?. passes a null result straight through; otherwise ToDictionary builds a new
            // dictionary with the same keys, casting each value.
            return DataGridViewCommon.GetDataGridViewColumnInfo(dictKeyValues)?.ToDictionary(kv => kv.Key, kv => (ColItemInfoVO)kv.Value);
        }

        /// <summary>
        /// 按 GetDataGridViewColumnInfo 读取的列配置生成表格的列
        /// </summary>
        internal static void InitDataGridViewColumn(DataGridView dgv, Dictionary<string, ColItemInfoVO> dictCoItemInfo)
        {
            // A null dictionary reaches DataGridViewCommon as null; any other is copied into a
            // new, same-keyed dictionary, so the caller's dictionary is not handed on.
            DataGridViewCommon.InitDataGridViewColumn(dgv, dictCoItemInfo?.ToDictionary(kv => kv.Key, kv => (ColItemInfo)kv.Value));
        }

        /// <summary>
        /// 设置MyDataGridView的样式
        /// </summary>
        internal static void SetDgvStyle(MyDataGridView dgv)
        {
            DataGridViewCommon.SetDgvStyle(dgv);
        }

        /// <summary>
        /// 列数据类型
        /// </summary>
        internal static Type GetColumnType(short dataType)
        {
            return DataGridViewCommon.GetColumnType(dataType);
        }
    }
}
