/*
 * Checks the user's saved alerts against live buy and sell prices and against account figures
 * shown in the form's labels, and raises a popup and/or a sound when one fires.
 * AlertNotifierCallback hands each pass to the form's synchronization context, where AlertNotifier
 * loads the per-user alert XML and keeps the rows whose time window covers the server time. It
 * then tests each row's condition, either directly on the quote dictionaries or through
 * AlertTypeOfOther and AlertTypeOfOtherMember. A match puts its text in the shared fields
 * currentValue and alertMessage, with alertCurrentRow already set, and calls AlertHandle.
 * AlertHandle enforces the repeat limit, writes the trigger time back to the grid and the XML, and
 * calls AlertShowMessage. GetColView turns stored alert codes into display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteTradeView.DialogForm;
using QuoteTradeView.Library;
using UtilCommon;
using UtilFile.XML;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        #region 变量
        /// <summary>
        /// 每条预警（按AlertID）的已触发次数
        /// </summary>
        private Dictionary<string, int> alertCounts = new Dictionary<string, int>();
        /// <summary>
        /// Turns a stored code for the named alert column into localized display text by using the
        /// code as a zero-based index into a resource array. The lists for AlertType and
        /// AlertOption depend on the logged-in identity, so one stored code can read differently
        /// for a Member and for other users. An unknown column name leaves the result empty. An
        /// index outside the array throws, and the empty catch then also returns the empty string.
        /// </summary>
        private String GetColView(String colint, String colvalue)
        {
            // Stays empty, and is returned as such, when no case matches or a lookup throws.
            String strrel = "";
            String[] resourcestring = null;
            try
            {
                switch (colint)
                {
                    case "AlertType":
                        // Members get four alert types. Other identities get five, and only the
                        // first two entries are shared. For example, code "2" gives AlertType3 for
                        // a Member and AlertType5 for anyone else.
                        if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)QuoteService.Enum.EIdentity.Member)
                        {
                            resourcestring = new String[]
                                {
                                    ReaderResourceObject.GetResourceString("AlertType1"),
                                    ReaderResourceObject.GetResourceString("AlertType2"),
                                    ReaderResourceObject.GetResourceString("AlertType3"),
                                    ReaderResourceObject.GetResourceString("AlertType4")  
                                }; //创建资源数组 
                        }
                        else
                        {
                            resourcestring = new String[]
                            {
                                ReaderResourceObject.GetResourceString("AlertType1"),
                                ReaderResourceObject.GetResourceString("AlertType2"),
                                ReaderResourceObject.GetResourceString("AlertType5"),
                                ReaderResourceObject.GetResourceString("AlertType6"),
                                ReaderResourceObject.GetResourceString("AlertType7")
                            }; //创建资源数组 
                        }
                        // The stored code is the array position. A Member value of "3" picks
                        // AlertType4, while "4" falls outside the four-entry Member array and
                        // yields the empty string.
                        strrel = resourcestring[ConvertType.StrToShort(colvalue)];
                        break;
                    case "AlertOption":
                        // Members get three options and other identities four, and only
                        // AlertOption1 is common to both lists.
                        if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)QuoteService.Enum.EIdentity.Member)
                        {
                            resourcestring = new String[]
                                {
                                    ReaderResourceObject.GetResourceString("AlertOption1"),
                                    ReaderResourceObject.GetResourceString("AlertOption2"),
                                    ReaderResourceObject.GetResourceString("AlertOption3")
                                }; //创建资源数组 
                        }
                        else
                        {
                            resourcestring = new String[]
                                {
                                    ReaderResourceObject.GetResourceString("AlertOption1"),
                                    ReaderResourceObject.GetResourceString("AlertOption4"),
                                    ReaderResourceObject.GetResourceString("AlertOption5"),
                                    ReaderResourceObject.GetResourceString("AlertOption6")
                                }; //创建资源数组 
                        }
                        // Same zero-based lookup as for AlertType, against whichever option list
                        // the identity selected.
                        strrel = resourcestring[ConvertType.StrToShort(colvalue)];
                        break;
                    case "AlertCondition":
                        // The condition list does not depend on identity. AlertNotifier reads
                        // codes "0" to "5" for price alerts, and the account checks read "0" to
                        // "2".
                        resourcestring = new String[]
                            {
                                ReaderResourceObject.GetResourceString("AlertCondition1"),
                                ReaderResourceObject.GetResourceString("AlertCondition2"),
                                ReaderResourceObject.GetResourceString("AlertCondition3"),
                                ReaderResourceObject.GetResourceString("AlertCondition4"),
                                ReaderResourceObject.GetResourceString("AlertCondition5"),
                                ReaderResourceObject.GetResourceString("AlertCondition6"),
                                ReaderResourceObject.GetResourceString("AlertCondition7"),
                                ReaderResourceObject.GetResourceString("AlertCondition8"),
                                ReaderResourceObject.GetResourceString("AlertCondition9")
                            }; //创建资源数组 
                        strrel = resourcestring[ConvertType.StrToShort(colvalue)];
                        break;
                    // AlertMode is a two-character flag string, and AlertShowMessage reads it the
                    // same way. A '0' in position 0 enables the popup, and a '0' in position 1
                    // enables the sound.
                    case "AlertMode":
                        if (colvalue.Substring(0, 1) == "0")
                        {
                            strrel = ReaderResourceObject.GetResourceString("AlertMode1");
                        }
                        // Traced by value: "01" keeps AlertMode1 and "00" overwrites it with
                        // AlertMode2. "10" gives AlertMode3 through the else branch, and "11"
                        // leaves the result empty.
                        if (colvalue.Substring(1, 1) == "0" && colvalue.Substring(0, 1) == "0")
                        {
                            strrel = ReaderResourceObject.GetResourceString("AlertMode2");
                        }
                        else if (colvalue.Substring(1, 1) == "0")
                        {
                            strrel = ReaderResourceObject.GetResourceString("AlertMode3");
                        }
                        break;
                    case "LimitPeriod":
                        // The same LimitPeriod code also selects an AlertInterval resource in
                        // AlertHandle, so both lists need matching positions.
                        resourcestring = new String[]
                            {
                                ReaderResourceObject.GetResourceString("LimitPeriod1"),
                                ReaderResourceObject.GetResourceString("LimitPeriod2"),
                                ReaderResourceObject.GetResourceString("LimitPeriod3"),
                                ReaderResourceObject.GetResourceString("LimitPeriod4"),
                                ReaderResourceObject.GetResourceString("LimitPeriod5"),
                                ReaderResourceObject.GetResourceString("LimitPeriod6"),
                                ReaderResourceObject.GetResourceString("LimitPeriod7"),
                                ReaderResourceObject.GetResourceString("LimitPeriod8")
                            }; //创建资源数组 
                        strrel = resourcestring[ConvertType.StrToShort(colvalue)];
                        break;
                    case "RepeatCount":
                        // This text is for display only. AlertHandle parses the RepeatCount column
                        // directly as the numeric limit, not through this table.
                        resourcestring = new String[]
                            {
                                ReaderResourceObject.GetResourceString("RepeatCount1"),
                                ReaderResourceObject.GetResourceString("RepeatCount2"),
                                ReaderResourceObject.GetResourceString("RepeatCount3"),
                                ReaderResourceObject.GetResourceString("RepeatCount4"),
                                ReaderResourceObject.GetResourceString("RepeatCount5"),
                                ReaderResourceObject.GetResourceString("RepeatCount6")
                            }; //创建资源数组 
                        strrel = resourcestring[ConvertType.StrToShort(colvalue)];
                        break;
                }
            }
            catch (Exception e)
            {
            }
            return strrel;
        }
        #endregion
        #region 预警

        /// <summary>
        /// 预警总体处理入口
        /// </summary>
        /// <param name="o"></param>
        private void AlertNotifierCallback(Object o)
        {
            // Send runs AlertNotifier on the thread of the context held in synchronizationContest
            // and blocks this caller until the pass ends. The grid, the labels and the popup form
            // are therefore only touched there.
            SendOrPostCallback sendOrPostMarket = new SendOrPostCallback(AlertNotifier);
            synchronizationContest.Send(sendOrPostMarket, o);//唤起callback
        }
        /// <summary>
        /// 预警
        /// </summary>
        /// <param name="o"></param>
        private void AlertNotifier(Object o)
        {
            // Every failure inside the pass reaches the catch at the end, which logs it. The rows
            // that have not been checked yet wait for the next call.
            try
            {

                // The loop below uses the table position j as a grid row index, so an empty grid
                // means there is nothing to check against.
                if (dgvAlertInfo.Rows.Count == 0)
                {
                    return;
                }

                // Identity chooses which quote source is read. Client users read the
                // CommDataCollectionVO dictionary, and Member users read the
                // CommDataMemberCollectionVO dictionary.
                EIdentity identity = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                #region 获取行情的集合
                Dictionary<string, CommDataCollectionVO> dicComm = null;//本地与交易商行情数组初始化

                Dictionary<string, CommDataMemberCollectionVO> dicMemberComm = null;

                if (identity == EIdentity.Client)
                {
                    dicComm = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                }
                else if (identity == EIdentity.Member)
                {
                    dicMemberComm = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                }
                #endregion

                #region 判断对应的行情数组是否为空
                // The null test runs under HQCommDataLock, the same lock taken when the
                // dictionaries are fetched again further down.
                lock (HQCommDataLock)
                {
                    if (identity == EIdentity.Client)
                    {
                        if (dicComm == null)
                        {
                            return;
                        }
                    }
                    else if (identity == EIdentity.Member)
                    {
                        if (dicMemberComm == null)
                        {
                            return;
                        }
                    }
                }

                // Commodity info is needed to check that a price alert's commodity exists and to
                // put its name in the message.
                if (CommodityCollectionHandle.GetCommodityCollection() == null)
                {
                    return;
                }
                #endregion


                #region 获取当前的如期与时间
                // The server time is padded to eight characters, so "9:05:03" becomes "09:05:03".
                // dateTime is then "date time" and is both the stamp written as TriggedTime and
                // the "now" that AlertHandle compares window ends with.
                serverTime = QuoteMemoryData.GetInstance().QuoteServerTime.ToLongTimeString();
                if (serverTime.Length == 7)
                {
                    serverTime = '0' + serverTime;
                }
                dateTime = QuoteMemoryData.GetInstance().QuoteServerTime.ToShortDateString() + " " + serverTime;
                #endregion


                #region 查看每条预警信息是否符合触发条件
                // The alert file path is "QuoteModule/Config/" plus the current user ID plus
                // "alert.xml", so each user keeps their own alerts. alertView stays in a field
                // because AlertUpdateTriggedTime writes through it later in the same pass.
                createXml = new XmlFileHandle();
                createXml.CreateFile("QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alert.xml");                                          //创建xml文件
                alertView = new XmlDataSet("QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alert.xml");                                           //读取xml文件
                // Row order in this table is treated as the grid's row order, because j is passed
                // on as the dgvAlertInfo row index.
                DataTable alertdt = alertView.GetDataViewByXml("", "AlertID").ToTable();                                                                                        //获得数据表

                // j advances for every table row, active or not, so it always equals the row's
                // position.
                int j = 0;                                                                                                                                               //数据表当前行数    

                Dictionary<string, CommDataCollectionVO> tempdicComm = null;//本地与交易商行情数组初始化

                Dictionary<string, CommDataMemberCollectionVO> tempdicMemberComm = null;
                // The dictionary references are taken under the lock, and the later price lookups
                // in the loop read them outside it.
                lock (HQCommDataLock)
                {
                    if (identity == EIdentity.Client)
                    {
                        tempdicComm = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                    }
                    else if (identity == EIdentity.Member)
                    {
                        tempdicMemberComm = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    }
                }
                if (identity == EIdentity.Client)
                {
                    if (tempdicComm == null)
                    {
                        return;
                    }
                }
                else if (identity == EIdentity.Member)
                {
                    if (tempdicMemberComm == null)
                    {
                        return;
                    }
                }

                foreach (DataRow rowdr in alertdt.Rows)
                {
                    // AlertValidPeriod holds two eight-character times: characters 0 to 7 are the
                    // start and characters 10 to 17 the end, with two characters between them.
                    String periodStart = rowdr["AlertValidPeriod"].ToString().Substring(0, 8);//预警生效起始时间
                    String periodEnd = rowdr["AlertValidPeriod"].ToString().Substring(10, 8);//预警生效截止时间
                    // All three values are parsed from time-only strings and land on the same
                    // date, so the test compares time of day only. A window whose end is earlier
                    // than its start never matches.
                    DateTime current = Convert.ToDateTime(serverTime);//当前服务器时间
                    DateTime periodStartDateTime = Convert.ToDateTime(rowdr["AlertValidPeriod"].ToString().Substring(0, 8));
                    DateTime periodEndDateTime = Convert.ToDateTime(rowdr["AlertValidPeriod"].ToString().Substring(10, 8));
                    // A row is checked only inside its window and when IsValid is exactly "Y".
                    // Rows that fail still move j forward.
                    if (DateTime.Compare(current, periodStartDateTime) >= 0 && DateTime.Compare(current, periodEndDateTime) <= 0 && rowdr["IsValid"].ToString().Equals("Y"))//如果预警生效状态为当前有效
                    {
                        // This must be set before any handler runs, because AlertHandle, the two
                        // account checks and AlertShowMessage all read this shared row.
                        alertCurrentRow = rowdr;
                        String AlertYJZ = rowdr["AlertThreshold"].ToString();//报警阀值
                        Dictionary<string, CommodityCollectionVO> dicInfo = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        // Type "0" is a price alert on the commodity whose code is stored in
                        // AlertOption. Types "1" to "3" compare account figures, differently for
                        // Members and for other users, and type "4" always uses the fourth
                        // non-member label.
                        switch (rowdr["AlertType"].ToString())
                        {
                            case "0":
                                if (identity == EIdentity.Client)
                                {
                                    // Only the commodity collection is checked for the code. A
                                    // price that is then missing from the quote dictionary ends
                                    // the pass through the outer catch.
                                    if (dicInfo == null || !dicInfo.ContainsKey(rowdr["AlertOption"].ToString()) || tempdicComm == null)  //如果行情数据值不存在直接跳过
                                    {
                                        continue;
                                    }
                                }
                                else if (identity == EIdentity.Member)
                                {
                                    if (dicInfo == null || !dicInfo.ContainsKey(rowdr["AlertOption"].ToString()) || tempdicMemberComm == null)  //如果行情数据值不存在直接跳过
                                    {
                                        continue;
                                    }
                                }
                                // Condition codes: "0"/"1"/"2" compare the buy price as greater,
                                // equal or less than the threshold, and "3"/"4"/"5" do the same
                                // with the sell price. Both sides go through StrToDecimal, so
                                // "1.50" and "1.5" compare equal.
                                switch (rowdr["AlertCondition"].ToString())
                                {
                                    case "0":
                                        if (identity == EIdentity.Client)
                                        {
                                            // Example: a buy price of 101.2 and a threshold of
                                            // "100" pass. The message becomes the commodity name,
                                            // the Chinese text for "buy price greater than", and
                                            // "100".
                                            if (ConvertType.StrToDecimal(tempdicComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString()) > ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "买价大于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        else
                                        {
                                            if (ConvertType.StrToDecimal(tempdicMemberComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString()) > ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicMemberComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "买价大于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        break;
                                    case "1":
                                        if (identity == EIdentity.Client)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString()) == ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "买价等于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        else if (identity == EIdentity.Member)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicMemberComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString()) == ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicMemberComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "买价等于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        break;
                                    case "2":
                                        if (identity == EIdentity.Client)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString()) < ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "买价小于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        else if (identity == EIdentity.Member)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicMemberComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString()) < ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicMemberComm[rowdr["AlertOption"].ToString()].BuyPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "买价小于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        break;
                                    case "3":
                                        if (identity == EIdentity.Client)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicComm[rowdr["AlertOption"].ToString()].SellPrice.ToString()) > ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicComm[rowdr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "卖价大于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        else
                                        {
                                            if (ConvertType.StrToDecimal(tempdicMemberComm[rowdr["AlertOption"].ToString()].SellPrice.ToString()) > ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicMemberComm[rowdr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "卖价大于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        break;
                                    case "4":
                                        if (identity == EIdentity.Client)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicComm[rowdr["AlertOption"].ToString()].SellPrice.ToString()) == ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicComm[rowdr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "卖价等于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        else
                                        {
                                            if (ConvertType.StrToDecimal(tempdicMemberComm[rowdr["AlertOption"].ToString()].SellPrice.ToString()) == ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicMemberComm[rowdr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "卖价等于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        break;
                                    case "5":
                                        if (identity == EIdentity.Client)
                                        {
                                            if (ConvertType.StrToDecimal(tempdicComm[rowdr["AlertOption"].ToString()].SellPrice.ToString()) < ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicComm[rowdr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "卖价小于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        else
                                        {
                                            if (ConvertType.StrToDecimal(tempdicMemberComm[rowdr["AlertOption"].ToString()].SellPrice.ToString()) < ConvertType.StrToDecimal(AlertYJZ))
                                            {
                                                currentValue = tempdicMemberComm[rowdr["AlertOption"].ToString()].SellPrice.ToString();
                                                alertMessage = dicInfo[rowdr["AlertOption"].ToString()].CommodityName + "卖价小于" + AlertYJZ.ToString();
                                                AlertHandle(j);
                                            }
                                        }
                                        break;
                                }
                                break;
                            case "1":
                                // Members check the labels named RiskText, RealMarginText and
                                // MemberHoldPLText for types "1", "2" and "3". Other users check
                                // label index 0, 1 or 2 in AlertTypeOfOther.
                                if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)QuoteService.Enum.EIdentity.Member)
                                {
                                    AlertTypeOfOtherMember("RiskText", AlertYJZ, j);
                                }
                                else
                                {
                                    AlertTypeOfOther(AlertYJZ, j, 0);
                                }
                                break;
                            case "2":
                                if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)QuoteService.Enum.EIdentity.Member)
                                {
                                    AlertTypeOfOtherMember("RealMarginText", AlertYJZ, j);
                                }
                                else
                                {
                                    AlertTypeOfOther(AlertYJZ, j, 1);
                                }
                                break;
                            case "3":
                                if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)QuoteService.Enum.EIdentity.Member)
                                {
                                    AlertTypeOfOtherMember("MemberHoldPLText", AlertYJZ, j);
                                }
                                else
                                {
                                    AlertTypeOfOther(AlertYJZ, j, 2);
                                }
                                break;
                            case "4":
                                // Type "4" has no Member branch, and both identities read
                                // labCurDayFLValue.
                                AlertTypeOfOther(AlertYJZ, j, 3);
                                break;
                        }
                    }
                    // alertRowid becomes the one-based number of the next row and wraps to 1 after
                    // the last grid row. With three grid rows it goes 2, 3, then 1.
                    j = j + 1;
                    if (j >= dgvAlertInfo.Rows.Count)
                    {
                        alertRowid = 1;
                    }
                    else
                    {
                        alertRowid = j + 1;
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // The error is logged and the pass stops. The next callback starts again from the
                // first row.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("取实时数据查看预警是否启用出错，错误原因：" + e.Message);
            }
        }
        /// <summary>
        /// 预警处理
        /// </summary>
        /// <param name="alertRowID">预警行ID</param>
        private void AlertHandle(int alertRowID)
        {
            // Decides whether the matched row may fire now. The row's TriggedTime and the
            // per-AlertID count in alertCounts together limit repeats within a time window. Every
            // fire stamps the grid and the XML and shows the alert.
            try
            {
                String repeateCounts = alertCurrentRow["RepeatCount"].ToString();//预警次数限制
                String[] resourcestring = null;
                // The LimitPeriod code picks one of these resource strings, and its text is parsed
                // below as a number of seconds. Each AlertInterval resource must therefore hold a
                // plain number that fits in a short.
                resourcestring = new String[]
                            {
                                ReaderResourceObject.GetResourceString("AlertInterval1"),
                                ReaderResourceObject.GetResourceString("AlertInterval2"),
                                ReaderResourceObject.GetResourceString("AlertInterval3"),
                                ReaderResourceObject.GetResourceString("AlertInterval4"),
                                ReaderResourceObject.GetResourceString("AlertInterval5"),
                                ReaderResourceObject.GetResourceString("AlertInterval6"),
                                ReaderResourceObject.GetResourceString("AlertInterval7"),
                                ReaderResourceObject.GetResourceString("AlertInterval8")
                            }; //创建资源数组 
                string timeInterval = resourcestring[ConvertType.StrToShort(alertCurrentRow["LimitPeriod"].ToString())].ToString();
                String triggedTime = alertCurrentRow["TriggedTime"].ToString();//最近的一次触发时间
                // The count starts at 0 for an AlertID that has not fired since the dictionary was
                // created. It lives only in memory, while TriggedTime is persisted in the XML.
                alertCount = alertCounts.ContainsKey(alertCurrentRow["AlertID"].ToString()) ? alertCounts[alertCurrentRow["AlertID"].ToString()] : 0;

                // A row with no recorded trigger always fires, whatever its repeat limit.
                if (triggedTime == "")//第一次触发
                {
                    alertCount++;
                    AlertUpdateTriggedTime(alertRowID);
                    AlertShowMessage();
                }
                else
                {
                    DateTime currentValue = Convert.ToDateTime(triggedTime);
                    currentValue = currentValue.AddSeconds(ConvertType.StrToShort(timeInterval));
                    // The full date and time of the window end is compared with the current
                    // server date and time. Example: a last trigger of 10:00:00 with a 60-second
                    // interval gives 10:01:00. At 10:00:30 the repeat limit applies; from 10:01:00
                    // the count restarts. An end pushed past midnight falls on the next day.
                    if (DateTime.Compare(Convert.ToDateTime(dateTime), currentValue) >= 0)//当前时间大于条件时间间隔的最后时间，重置预警次数，并触发预警
                    {
                        // The window has passed, so this fire counts as the first of a new window.
                        alertCount = 0;
                        alertCount++;
                        AlertUpdateTriggedTime(alertRowID);
                        AlertShowMessage();
                    }
                    else//否则判断预警次数是否达到上限，达到上限则取消触发，否则触发，预警次数加一
                    {
                        // alertCount holds the count of the current alert row, loaded from and
                        // stored to alertCounts by AlertID. RepeatCount is read here as the limit
                        // itself, not as a resource index.
                        if (alertCount < ConvertType.StrToShort(repeateCounts))
                        {
                            // TriggedTime moves to now on every fire, so the window is measured
                            // from the latest fire. With RepeatCount 3 and a 60 s interval, three
                            // fires spaced under 60 s apart reach count 3. After that the row
                            // stays silent until 60 s pass with no fire, and the count then
                            // restarts at 1.
                            alertCount++;
                            AlertUpdateTriggedTime(alertRowID);
                            AlertShowMessage();
                        }
                    }
                }
                // Written back even when nothing fired, so the count carries over into the next
                // pass for this AlertID.
                alertCounts[alertCurrentRow["AlertID"].ToString()] = alertCount;
            }
            catch (Exception e)
            {
                // A missing column, a bad interval text or an unparsable trigger time ends here
                // with only a log entry.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("预警处理出错，错误原因：" + e.Message);
            }
        }
        /// <summary>
        /// 预警更新触发时间
        /// </summary>
        /// <param name="alertRowID">预警行ID</param>
        private void AlertUpdateTriggedTime(int alertRowID)
        {
            // Puts the pass's dateTime into the grid row at alertRowID and into the XML row with
            // the current AlertID. The next pass reads the new value from the file when
            // AlertHandle checks the window.
            try
            {
                //修改预警表的最近触发时间
                dgvAlertInfo.Rows[alertRowID].Cells["TriggedTime"].Value = dateTime;

                //更新xml文件中的最近触发时间
                String[] colname = new String[] { "TriggedTime" };
                String[] colvalue = new String[] { dateTime };
                // The XML row is matched by AlertID, not by position. A false return shows a modal
                // message box, which holds up the alert pass until it is closed.
                if (alertView.UpdateXmlRow(colname, colvalue, "AlertID", alertCurrentRow["AlertID"].ToString()))
                {
                }
                else
                {
                    MyMessageBox messageBox = new MyMessageBox(ReaderResourceObject.GetResourceString("ReminderMessage"), ReaderResourceObject.GetResourceString("UpdateTriggedTimeError"), (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    messageBox.ShowDialog();
                    messageBox.Dispose();
                }
            }
            catch (Exception e)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新最近触发时间出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 预警类型为会员对监控数据的预警处理(担保物、可用资金，客户权益)
        /// </summary>
        /// <param name="strLableName">控件label</param>
        /// <param name="YuJingFZ">阈值</param>
        /// <param name="alertRowID">当前预警行，比较什么从预警列表取（预警条件、预警对象）</param>
        private void AlertTypeOfOtherMember(String strLableName,String YuJingFZ, int alertRowID)
        {
            // Reads one account figure from a Member label chosen by name and compares it with the
            // threshold under condition codes "0", "1" and "2". An unknown name leaves the value
            // empty. Any other code does nothing, and every exception is dropped silently.
            try
            {
                String strvalue = String.Empty;
                switch (strLableName)
                {
                    case "RiskText"://风险度
                        strvalue = this.labOrderFrozenFeeValue.Text;
                        break;
                    case "RealMarginText"://总资金/担保物
                         strvalue = this.labCurDayMarginValue.Text;
                        break;
                    case "MemberHoldPLText":  //可用资金/可用
                         strvalue = this.labCurRealFundValue.Text;
                        break;
                    default:
                        break;
                }
                // Trailing percent text is cut off, so "85.5%" becomes "85.5". A '%' at position 0
                // is not stripped.
                if (strvalue.IndexOf("%") > 0)
                {
                    strvalue = strvalue.Substring(0, strvalue.IndexOf("%"));
                }
                // "Greater" is written as threshold < value. With threshold "80" and value "85.5",
                // condition "0" fires and condition "2" does not.
                switch (alertCurrentRow["AlertCondition"].ToString())
                {
                    case "0"://大于
                        if (ConvertType.StrToDecimal(YuJingFZ) < ConvertType.StrToDecimal(strvalue))
                        {
                            currentValue = strvalue;
                            // The message uses the grid's AlertOption cell text at alertRowID,
                            // which assumes the grid and the XML table list rows in the same
                            // order.
                            alertMessage = dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "大于" + YuJingFZ.ToString();
                            AlertHandle(alertRowID);
                        }
                        break;
                    case "1"://等于
                        // Equality is a plain string match on the label text, so "80" does not
                        // equal "80.00", unlike the decimal tests for "0" and "2".
                        if (YuJingFZ.Equals(strvalue))
                        {
                            currentValue = strvalue;
                            alertMessage = dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "等于" + YuJingFZ.ToString();
                            AlertHandle(alertRowID);
                        }
                        break;
                    case "2"://小于
                        if (ConvertType.StrToDecimal(YuJingFZ) > ConvertType.StrToDecimal(strvalue))
                        {
                            currentValue = strvalue;
                            alertMessage = dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "小于" + YuJingFZ.ToString();
                            AlertHandle(alertRowID);
                        }
                        break;
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 预警类型为其他
        /// </summary>
        private void AlertTypeOfOther(String YuJingFZ, int alertRowID, int alert)
        {
            // Non-member version of the account check. The alert argument 0 to 3 picks the
            // fund-risk, current-capital, real-fund or day-P/L label, and the comparison rules are
            // the same as in AlertTypeOfOtherMember.
            try
            {
                String strvalue = String.Empty;
                switch (alert)
                {
                    case 0:
                        strvalue = this.labFundRiskValue.Text.Trim();
                        // The risk label must contain '%'. Without it, Substring gets -1 and
                        // throws, and the empty catch ends the check with no alert.
                        strvalue = strvalue.Substring(0, strvalue.IndexOf("%"));
                        break;
                    case 1:
                        // The other labels are only trimmed, so a unit suffix left in their text
                        // would make StrToDecimal see a non-numeric string.
                        strvalue = this.labCurrentCapitalValue.Text.Trim();
                        break;
                    case 2:
                        strvalue = this.labCurRealFundValue.Text.Trim();
                        break;
                    case 3:
                        strvalue = this.labCurDayFLValue.Text.Trim();
                        break;
                    default:
                        break;
                }
                switch (alertCurrentRow["AlertCondition"].ToString())
                {
                    case "0":
                            if (ConvertType.StrToDecimal(YuJingFZ) < ConvertType.StrToDecimal(strvalue))
                            {
                                currentValue = strvalue;
                                alertMessage = dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "大于" + YuJingFZ.ToString();
                                AlertHandle(alertRowID);
                            }
                            break;
                    case "1":
                            if (YuJingFZ.Equals(strvalue))
                            {
                                currentValue = strvalue;
                                alertMessage = dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "等于" + YuJingFZ.ToString();
                                AlertHandle(alertRowID);
                            }
                            break;
                    case "2":
                            if (ConvertType.StrToDecimal(YuJingFZ) > ConvertType.StrToDecimal(strvalue))
                            {
                                currentValue = strvalue;
                                alertMessage = dgvAlertInfo.Rows[alertRowID].Cells["AlertOption"].Value.ToString() + "小于" + YuJingFZ.ToString();
                                AlertHandle(alertRowID);
                            }
                            break;
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// 预警信息的输出
        /// </summary>
        private void AlertShowMessage()
        {
            // Follows the two-character AlertMode flag: position 0 controls the popup and position
            // 1 the sound. Both can fire for the same alert.
            try
            {
                if ((alertCurrentRow["AlertMode"].ToString()).Substring(0, 1) == "0")
                {
                    WriteMessage();
                    // When AlertMessageFlag is false a new AlertMessage form is created and
                    // placed. Otherwise the existing popup is rebound from a pool thread.
                    if (!AlertMessageFlag)
                    {
                        alertMessageForm = new AlertMessage(this);
                        Rectangle workingRectangle = new Rectangle();
                        AlertSystemApi.SystemParametersInfo(0x0030, 0, ref workingRectangle, 0);//取屏幕工作区域的大小

                        Rectangle bounds = alertMessageForm.Bounds;                                                    //获取窗口的大小值

                        // The offsets are work-area size minus form size, which puts the form in
                        // the bottom-right corner. For example, a 1920x1040 area and a 300x200
                        // form give 1620, 840. The work area's own left and top are not added.
                        int width = workingRectangle.Width - bounds.Width;

                        int height = workingRectangle.Height - bounds.Height;                                        //计算窗口要放置的位置值

                        alertMessageForm.Show();

                        // The form is moved only after Show, so the window size and handle used by
                        // MoveWindow belong to the displayed form.
                        AlertSystemApi.MoveWindow(alertMessageForm.Handle.ToInt32(), width, height, alertMessageForm.Width, alertMessageForm.Height, 1);//显示窗体
                    }
                    else
                    {
                   
                        // The refresh is queued rather than run here. CallbackYuJingMessage sends
                        // back to the same context, and that call waits until the current alert
                        // pass returns.
                        WaitCallback callback = new WaitCallback(CallbackYuJingMessage);
                        ThreadPool.QueueUserWorkItem(callback);
                    }
                }
                if ((alertCurrentRow["AlertMode"].ToString()).Substring(1, 1) == "0")
                {
                    // The sound file path is taken from the row's SYDZ column.
                    AlertSystemApi.PlaySound(alertCurrentRow["SYDZ"].ToString(), 0, 0x00020001);//播放声音文件
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 预警信息绑定方法
        /// </summary>
        /// <param name="o"></param>
        private void AlertMessgeBind(object o)
        {
            // Runs on the context thread through Send. It creates the popup form if none exists
            // yet, then refreshes its contents.
            if (alertMessageForm == null)
            {
                alertMessageForm = new AlertMessage(this);
            }
            alertMessageForm.BindData();
        }
        #region 简单输出方法
        /// <summary>
        /// 为了防止程序加载过程中预警窗口进行预警
        /// </summary>
        private void HandleCreated()
        {
            // Polls every 100 ms on the calling pool thread until the main form has a window
            // handle, so nothing is sent to the context before the form exists. It never returns
            // if the handle is never created.
            while (!(this.IsHandleCreated))
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 预警输出Callback方法
        /// </summary>
        /// <param name="state"></param>
        private void CallbackYuJingMessage(object state)
        {
            // YuJingMessageflag is checked on entry and raised while the wait and the bind run, so
            // that overlapping refreshes are skipped.
            try
            {
                if (YuJingMessageflag)
                    return;

                YuJingMessageflag = true;
                //防止停顿
                HandleCreated();
                SendOrPostCallback sendOrPostMarket = new SendOrPostCallback(AlertMessgeBind);
                // Send blocks this pool thread until AlertMessgeBind has finished on the form's
                // context.
                synchronizationContest.Send(sendOrPostMarket, state);//唤起callback

            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Clearing the flag in finally lets the next refresh through even after an
                // exception.
                YuJingMessageflag = false;
            }
        }

        #endregion
        #endregion
	}
}
