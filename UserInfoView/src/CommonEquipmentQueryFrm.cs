/*
 * Shows the common-device list in a grid and lets the user remove rows from it. On Load, column
 * settings are read from an INI section, the grid columns are built from them, and QueryBroadCast
 * starts an asynchronous query. The reply comes back through a callback, which passes it through
 * the owner form's synchronizationContest before FillBroadcast turns it into a DataTable bound to
 * the grid. A click in the last column sends an asynchronous delete request for that row's
 * DeviceID, unless the ID matches this machine's MAC address. A successful delete calls
 * QueryBroadCast again to refresh the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UtilFile.INI;
using System.Threading;
using UserInfoView.Library;
using UserInfoService;
using UserInfoService.Service;
using CydeMex;
using OwnDrawControl.Zenvovel.Control;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox;
using System.Management;
using System.Data;

namespace UserInfoView
{
    public partial class CommonEquipmentQueryFrm : MyForm
    {
       

        /// <summary>
        /// Maps each column name to its display settings. GetBroadcastDataSet creates one DataTable
        /// column per entry, so a field whose column is missing here is never filled.
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictBroadcastQueryColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Owner form. Only its synchronizationContest is used, to hand service replies back before
        /// the grid is touched.
        /// </summary>
        private UserInfoForm userInfoForm = null;
        private UserdeviceDeleteService userdeviceDeleteService = null;//删除常用设备权限

        /// <summary>
        /// Created on the first query and reused by later refreshes. The delete service above is
        /// created the same way.
        /// </summary>
        private UserdeviceQueryService userdeviceQueryService = null;
        private IniFile broadcastQueryIniFile = null;
        /// <summary>
        /// Latest query result, replaced on each refresh. Its BroadcastTable's DefaultView is the
        /// grid's data source.
        /// </summary>
        private DataSet broadcastDt = null;

        public CommonEquipmentQueryFrm(UserInfoForm userInfoForm)
        {
            this.InitializeComponent();

            this.userInfoForm = userInfoForm;
            // These handlers work as a pair: painting colours the last column, and clicking that
            // column triggers a delete.
            this.mdgCommonEqu.CellPainting += new DataGridViewCellPaintingEventHandler(mdgCommonEqu_CellPainting);
            this.mdgCommonEqu.CellMouseClick += new DataGridViewCellMouseEventHandler(mdgCommonEqu_CellMouseClick);
        }

        private void CommonEquipmentQueryFrm_Load(object sender, EventArgs e)
        {
            // The path is BaseDirectory, then the relative folder, then the file name, joined with
            // no separator added. BaseDirectory normally ends in one already.
            this.broadcastQueryIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "UserInfoModule/Config/UserInfoItems/", "CommonEquipmentItem.ini"));
            Dictionary<string, string> itemDic = this.broadcastQueryIniFile.GetAllKeyValue("CommonEquipment");

            // Columns must exist before QueryBroadCast runs, because FillBroadcast only writes
            // reply fields into columns that were configured.
            this.dictBroadcastQueryColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(itemDic);
            DataGridViewHandle.InitDataGridViewColumn(this.mdgCommonEqu, this.dictBroadcastQueryColumnInfo);
            DataGridViewHandle.SetDgvStyle(this.mdgCommonEqu);
            this.QueryBroadCast();
        }

        private void QueryBroadCast()
        {
            WaitCallback waitCallback = new WaitCallback(this.FillBroadcastCallBack);
            if (this.userdeviceQueryService == null)
            {
                this.userdeviceQueryService = new UserdeviceQueryService();
            }
            try
            {
               
                // Returns without waiting; the reply, or null, arrives later through
                // FillBroadcastCallBack. Only exceptions thrown while starting the request are
                // caught here.
                this.userdeviceQueryService.UserdeviceQueryByAsync(waitCallback);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查看常用设备出错，错误原因为：" + ex.Message);
                return;
            }
        }

        private void FillBroadcastCallBack(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(this.FillBroadcast);
            // Send waits until FillBroadcast has run in the owner form's context, so the grid is
            // updated there and not on the service's callback thread.
            this.userInfoForm.synchronizationContest.Send(d, o);
        }

        private void FillBroadcast(object o)
        {
            // A null reply is dropped silently and the grid keeps its rows. FillUserdeviceDelete,
            // by contrast, reports a null reply as a timeout.
            if (o == null)
            {
                return;
            }
            try
            {
                UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO.UserdeviceQueryResponseVO resVO = o as UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO.UserdeviceQueryResponseVO;
                // A non-negative RetCode counts as success. A negative code leaves the previous
                // rows in place.
                if (resVO.Result.RetCode >= 0L)
                {
                    this.broadcastDt = this.GetBroadcastDataSet(resVO.ResultList.UserdeviceQueryInfoList, this.dictBroadcastQueryColumnInfo);
                    if (this.broadcastDt != null)
                    {
                        DataTable dt = this.broadcastDt.Tables["BroadcastTable"];
                        // Binding replaces the whole row set. The grid is read-only, so rows
                        // change only when the list is queried again.
                        this.mdgCommonEqu.DataSource = dt.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("填充消息出错，错误原因为：" + ex.Message);
                return;
            }
        }

        private DataSet GetBroadcastDataSet(List<UserInfoProtocol.Zenvovel.VO.UserInfoResultCollectionVO.UserdeviceQueryCollectionVO> broadcastInfoList, Dictionary<string, ColItemInfoVO> dictOrderColumnInfo)
        {
            // Builds a new table on every call, with one column per configured entry, typed by
            // GetColumnType from that entry's DataType.
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable("BroadcastTable");
            try
            {
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictOrderColumnInfo)
                {
                    Type type = DataGridViewHandle.GetColumnType(item.Value.DataType);
                    DataColumn dataColumn = new DataColumn(item.Key, type);
                    dataTable.Columns.Add(dataColumn);
                }
                dataSet.Tables.Add(dataTable);
             
                for (int i = 0; i < broadcastInfoList.Count; i++)
                {
                    UserInfoProtocol.Zenvovel.VO.UserInfoResultCollectionVO.UserdeviceQueryCollectionVO broadcastInfo = broadcastInfoList[i];             
                    DataRow dr = dataTable.NewRow();

                    // Each field is written only when the configuration defines that column, so
                    // removing a key from the INI drops the value without an error.
                    if (dataTable.Columns.Contains("DeviceID"))
                    {
                        dr["DeviceID"] = broadcastInfo.DeviceID;
                    }

                    if (dataTable.Columns.Contains("DeviceInfo"))
                    {
                        dr["DeviceInfo"] = broadcastInfo.DeviceInfo;
                    }

                    if (dataTable.Columns.Contains("Operation"))
                    {
                        // A device whose ID equals this machine's MAC gets a blank operation cell
                        // instead of the delete text. If the MAC cannot be read, every row shows
                        // the delete text.
                        string currDeviceID = this.GetMacAddress();
                        if (!string.IsNullOrEmpty(currDeviceID) && currDeviceID.Equals(broadcastInfo.DeviceID))
                        {
                            dr["Operation"] = "  ";
                        }
                        else
                        {
                            dr["Operation"] = "删除";
                        }
                    }

                    dataTable.Rows.Add(dr);
                }
                return dataSet;

            }
            catch (Exception ex)
            {
                // Any failure returns null, which FillBroadcast treats as nothing to bind.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查看常用设备dataset出错，错误原因："+ex.Message);
                return null;
            }
        }
     

        private void mdgCommonEqu_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have RowIndex -1 and are skipped. The last column is treated as the
            // operation column, and the same colour is set for selected and unselected text so it
            // looks the same either way.
            if (this.mdgCommonEqu.RowCount > 0 && e.ColumnIndex == this.mdgCommonEqu.ColumnCount - 1 && e.RowIndex >= 0)
            {
                e.CellStyle.SelectionForeColor = (e.CellStyle.ForeColor = Color.FromArgb(8, 156, 213));
            }
        }

        //读取本机Mac地址
        public string GetMacAddress()
        {
            try
            {
                string mac = string.Empty;
                // Queries WMI's Win32_NetworkAdapterConfiguration. Each IP-enabled adapter
                // overwrites mac, so with several enabled adapters the last one enumerated wins;
                // with none, the result is an empty string.
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in mc.GetInstances())
                {

                    if ((bool)mo["IPEnabled"])
                    {
                        mac = mo["MacAddress"].ToString();
                    }
                }
                return mac;
            }
            catch
            {
                // Any WMI failure returns null, which the callers treat the same as an empty MAC.
                return null;
            }
        }

        private void mdgCommonEqu_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only on data rows in the last column. Whether to delete is decided by the row's
            // DeviceID, not by the text in the cell.
            if (e.RowIndex >= 0 && e.ColumnIndex == this.mdgCommonEqu.ColumnCount - 1)
            {
                string deviceID = mdgCommonEqu.Rows[e.RowIndex].Cells["DeviceID"].Value.ToString();
                string currDeviceID = this.GetMacAddress();
                // Clicking this machine's own row does nothing, which matches its blank operation
                // cell. When the MAC is unknown, the request is sent anyway.
                if (!string.IsNullOrEmpty(deviceID) && !string.IsNullOrEmpty(currDeviceID) && deviceID.Equals(currDeviceID))
                {
                    
                    return;
                }

                UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO.UserdeviceDeleteRequestVO reqVO = new UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO.UserdeviceDeleteRequestVO();
                reqVO.DeviceID = deviceID;
                // The current MAC is sent as CurLogonDevice and may be null or empty.
                reqVO.CurLogonDevice = currDeviceID;
                this.UserdeviceDelete(reqVO);
            }
        }

        private void UserdeviceDelete(UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO.UserdeviceDeleteRequestVO reqVO)
        {
            WaitCallback waitCallback = new WaitCallback(this.FillUserdeviceDeleteCallBack);
            if (this.userdeviceDeleteService == null)
            {
                this.userdeviceDeleteService = new UserdeviceDeleteService();
            }
            try
            {
                // Asynchronous like the query: the reply, or null, comes back through
                // FillUserdeviceDeleteCallBack.
                this.userdeviceDeleteService.UserdeviceDeleteByAsync(reqVO, waitCallback);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(" 删除设备绑定出错，错误原因为：" + ex.Message);
                return;
            }
        }

        private void FillUserdeviceDeleteCallBack(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(this.FillUserdeviceDelete);
            // As with the query, Send runs FillUserdeviceDelete in the owner form's context before
            // the callback returns.
            this.userInfoForm.synchronizationContest.Send(d, o);
        }

        private void FillUserdeviceDelete(object o)
        {
            // Here a null reply is shown to the user as a network timeout.
            if (o == null)
            {
                MyMessageBox.MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, this.Icon);
                return;
            }
            try
            {
                UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO.UserdeviceDeleteResponseVO resVO = o as UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO.UserdeviceDeleteResponseVO;
                if (resVO.Result.RetCode >= 0L)
                {
                    MyMessageBox.MyMessageBox.Show("删除常用设备成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this.Icon);
                    // After a successful delete the list is queried again, so the removed row
                    // disappears. On failure the service's RetMessage is shown and the grid stays
                    // as it was.
                    this.QueryBroadCast();
                }
                else
                {
                    MyMessageBox.MyMessageBox.Show(resVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, this.Icon);
                    
                }
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("删除设备绑定出错，错误原因为：" + ex.Message);
                return;
            }
        }
    }
}
