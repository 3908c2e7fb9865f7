/*
 * Fetches the current user's trade details from the trading server and keeps them as a growing
 * list in the user's in-memory data, mirrored to an encrypted file in the working directory.
 * QueryTradeInfo does the work for both the sync and the thread-pool entry points. On a user's
 * first query it loads the current trade day's file, deletes the user's other buffer files, and
 * then sends LastTradeID with the request. HandleTradeInfo drops trades already held and appends
 * the rest to the stored list and to the file; it starts the file once the list passes 500
 * entries. WriteTradeBufferInfo and ReadInfo share one record layout of encrypted strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using IssueService.Enum;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using Crypt.Util;

namespace IssueService.Service
{
    /// <summary>
    /// 成交明细查询
    /// </summary>
    public class TradeDetailQueryService
    {
        /// <summary>
        /// The lock is static, so queries from every instance and every thread-pool worker merge
        /// into the shared stored list one at a time.
        /// </summary>
        private static readonly object tradeDataLock = new object();
        /// <summary>
        /// 成交明细查询(同步)
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO">成交明细条件</param>
        /// <returns>成交明细列表</returns>
        public List<TradeDetailResultCollectionVO> QueryTradeSync(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Unlike the conditional-order service, a null condition here is logged and answered
            // with null instead of thrown.
            if (tradeDetailQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询成交明细出错,参数为空");
                return null;
            }

            try
            {
                List<TradeDetailResultCollectionVO> resultList = QueryTradeInfo(tradeDetailQueryConditionVO);
                return resultList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(String.Format("同步查询成交明细出错：{0}", ex.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 成交明细查询(异步)
        /// </summary>
        /// <param name="callBack">成交明细查询(异步)</param>
        /// <param name="tradeDetailQueryConditionVO">成交明细条件</param>
        public void QueryTradeAsync(WaitCallback callBack, TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Bad arguments are logged and the call returns without queuing anything, so the
            // callback is never called.
            if (tradeDetailQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询成交明细出错，参数tradeDetailQueryConditionVO值为空");
                return;
            }
            if (callBack == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询成交明细出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            waitCallState.RequestCondition = tradeDetailQueryConditionVO;
            WaitCallback waitCallback = new WaitCallback(QueryTradeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }
        /// <summary>
        /// 成交明细查询(异步)
        /// </summary>
        /// <param name="waitCallback">waitCallk状态</param>
        private void QueryTradeInfoState(object o)
        {
            // Null results from QueryTradeInfo reach the callback as null; an exception is only
            // logged, and the callback is not called.
            try
            {
                WaitCallStateVO waitState = (WaitCallStateVO)o;
                TradeDetailQueryConditionVO tradeConditionVO = (TradeDetailQueryConditionVO)waitState.RequestCondition;
                List<TradeDetailResultCollectionVO> resultList = QueryTradeInfo(tradeConditionVO);
                waitState.CallBack(resultList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 成交明细查询
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO">成交明细条件</param>
        /// <returns>成交明细列表</returns>
        private List<TradeDetailResultCollectionVO> QueryTradeInfo(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            UserInfoVO compareInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (compareInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("成交查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("成交查询出错，没有在内存中找到用户数据");
                return null;
            }

            List<TradeDetailResultCollectionVO> tradeBufferList = new List<TradeDetailResultCollectionVO>();
            TradeDetailQueryRequestVO tradeDetailQueryReq = new TradeDetailQueryRequestVO();
            // Only the first query for a user reads the buffer file; after that, the stored list
            // in HtDataInfo is the starting point.
            if (userData.IsFirstCheckUser)
            {
                //读缓存成交文件
                ReadTradeBuff(userData, tradeBufferList);
                userData.IsFirstCheckUser = false;
                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    //将读取的缓存文件的数据写入内存
                    userData.HtDataInfo.Add(EUserDataName.TradeData.ToString(), tradeBufferList);
                    //缓存文件已有这些成交，之后只追加新的成交
                    userData.IsWriteTradeFile = true;
                }
                else
                {
                    // With no buffered trades, the query starts from trade ID 0 and sends
                    // RecordCount -1. When the file had trades, RecordCount is not set here at
                    // all.
                    userData.LastTradeID = 0;
                    tradeDetailQueryReq.RecordCount = -1;
                }
            }
            else
            {
                tradeDetailQueryReq.RecordCount = tradeDetailQueryConditionVO.RecordCount;
            }

            tradeDetailQueryReq.UserID = compareInfo.UserID;
            // LastTradeID comes from the buffer file on a first query and from the handling of the
            // previous reply afterwards.
            tradeDetailQueryReq.LastTradeID = userData.LastTradeID;
            tradeDetailQueryReq.SessionID = compareInfo.UserLogoedInfo.SessionID;
            TradeDetailQueryResponseVO tradeDetailQueryResp = (TradeDetailQueryResponseVO)IssueMemoryData.GetInstance().
                IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(tradeDetailQueryReq);
            if (tradeDetailQueryResp == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("成交查询出错，返回包为空");
                return null;
            }
            // A negative RetCode is stored with SetRetMessage and logged, and no list is returned,
            // so the stored trades are left unchanged.
            if (tradeDetailQueryResp.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", tradeDetailQueryResp.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(String.Format("成交查询出错:{0}", tradeDetailQueryResp.Result.RetMessage.ToString()));
                return null;
            }

            //处理返回包
            lock (tradeDataLock)
            {
                List<TradeDetailResultCollectionVO> resultList = HandleTradeInfo(userData, tradeDetailQueryResp.ResultList.ResultCollection);
                return new List<TradeDetailResultCollectionVO>(resultList);
            }
        }
        /// <summary>
        /// 读工作目录成交明细的缓存文件
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="tradeBufferList">成交明细数据</param>
        private void ReadTradeBuff(UserDataVO userData, List<TradeDetailResultCollectionVO> tradeBufferList)
        {
            // The name is relative, so it resolves against the current directory. It joins the
            // trade day, the user ID and the buffer suffix with underscores, which is the same
            // name HandleTradeInfo writes to.
            string strBufferFileName = String.Format("{0}_{1}_{2}",
                IssueMemoryData.GetInstance().TradeDay,
                userData.UserID, Constans.TRADEBUFFER);
            FileInfo file = new FileInfo(strBufferFileName);
            if (file.Exists)
            {
                ReadInfo(tradeBufferList, strBufferFileName);
                // LastTradeID becomes the TradeNo of the file's last record; an existing but empty
                // file resets it to 0.
                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    userData.LastTradeID = tradeBufferList[tradeBufferList.Count - 1].TradeNo;
                }
                else
                {
                    userData.LastTradeID = 0;
                }
            }

            // Every file for this user in the current directory that doesn't carry the current
            // trade day's name is deleted.
            string[] files = Directory.GetFiles(Directory.GetCurrentDirectory() + "\\", "*_" + userData.UserID + "_" + Constans.TRADEBUFFER, SearchOption.TopDirectoryOnly);
            foreach (string s in files)
            {
                FileInfo f = new FileInfo(s);
                // strBufferFileName normally has no backslash, so LastIndexOf returns -1 and
                // Substring(0) compares against the whole name. With trade day D and user U, only
                // D_U_ plus the suffix survives.
                if (f.Name != strBufferFileName.Substring(strBufferFileName.LastIndexOf("\\") + 1))
                    f.Delete();
            }
        }
        /// <summary>
        /// 读取成交明细数据
        /// </summary>
        /// <param name="tradeBufferList">成交明细数据列表</param>
        /// <param name="strBufferFileName">成交明细文件</param>
        private void ReadInfo(List<TradeDetailResultCollectionVO> tradeBufferList, string strBufferFileName)
        {
            // FileMode.Open needs the file to exist, which ReadTradeBuff checks before calling.
            FileStream fs = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            try
            {
                // The loop has no exit of its own: it ends when a read past the end of the file
                // throws and the empty catch swallows it. A record cut short by the end of the
                // file is dropped, because it is added only after all its fields are read.
                while (true)
                {
                    TradeDetailResultCollectionVO tradeDetailResultCol = new TradeDetailResultCollectionVO();
                    BindingFlags BindFlags = BindingFlags.
                         Instance | BindingFlags.NonPublic;
                    // Every non-public string field is filled in the order reflection returns it,
                    // which is the order WriteTradeBufferInfo writes them in.
                    FieldInfo[] fieldInfos = tradeDetailResultCol.GetType().GetFields(BindFlags);
                    foreach (FieldInfo field in fieldInfos)
                    {
                        // Only String fields are read; fields of other types keep their defaults.
                        if (field.FieldType.Name.Equals("String"))
                        {
                            field.SetValue(tradeDetailResultCol, SimpleCrypt.DecryptionStr(br.ReadString()));
                        }
                    }
                    tradeBufferList.Add(tradeDetailResultCol);
                    tradeDetailResultCol = null;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                br.Close();
                fs.Close();
            }
        }
        /// <summary>
        /// 处理返回包
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repTradeInfoList">成交明细返回结果集</param>
        /// <returns>成交明细列表</returns>
        public List<TradeDetailResultCollectionVO> HandleTradeInfo(UserDataVO userData, List<TradeDetailResultCollectionVO> repTradeInfoList)
        {
            List<TradeDetailResultCollectionVO> tradeList = new List<TradeDetailResultCollectionVO>();
            // The TradeData list is fetched or created in HtDataInfo, so later additions go
            // straight into the stored list.
            if (userData.HtDataInfo.ContainsKey(EUserDataName.TradeData.ToString()))
            {
                tradeList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.TradeData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(EUserDataName.TradeData.ToString(), new List<TradeDetailResultCollectionVO>());
                tradeList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.TradeData.ToString()];
            }
            // Existing trades are keyed by TradeNo, so the stored list must have no repeated
            // TradeNo, or Dictionary.Add throws.
            if (tradeList.Count > 0 && repTradeInfoList.Count > 0)
            {
                //将数据放入方便快速查找的Hashtable
                Dictionary<Int64, TradeDetailResultCollectionVO> tradeHt = new Dictionary<Int64, TradeDetailResultCollectionVO>();
                foreach (TradeDetailResultCollectionVO tradeVO in tradeList)
                {
                    tradeHt.Add(tradeVO.TradeNo, tradeVO);
                }
                //过滤返回数据中的重复项
                for (int i = 0; i < repTradeInfoList.Count; i++)
                {
                    if (tradeHt.ContainsKey(repTradeInfoList[i].TradeNo))
                    {
                        // Removing in place shifts the next item into slot i, and the decrement
                        // makes the loop check it. With reply TradeNos 5, 6 and 7 and with 6
                        // already stored, 6 is removed and 7 is checked next. This also trims the
                        // reply's own ResultCollection.
                        repTradeInfoList.RemoveAt(i);
                        i--;
                    }
                }
            }
            string strFileName = String.Format("{0}_{1}_{2}", IssueMemoryData.GetInstance().TradeDay, userData.UserID, Constans.TRADEBUFFER);
            // Once the file exists, only the filtered new trades are appended, and this happens
            // before they join the stored list.
            if (userData.IsWriteTradeFile)
            {
                WriteTradeBufferInfo(repTradeInfoList, strFileName);
            }
            if (repTradeInfoList.Count > 0)
            {
                tradeList.AddRange(repTradeInfoList);
                // LastTradeID becomes the TradeNo of the first trade in the filtered reply; an
                // empty reply leaves it unchanged.
                userData.LastTradeID = repTradeInfoList[0].TradeNo;
            }
            // The file is started only when the stored list passes 500 trades. With 480 stored and
            // 30 new, all 510 are written and the flag is set, so the next batch is only appended.
            // The append above ran with the flag still false, so no trade is written twice.
            if (tradeList.Count > 500 && !userData.IsWriteTradeFile)
            {
                WriteTradeBufferInfo(tradeList, strFileName);
                userData.IsWriteTradeFile = true;
            }
            userData.HtDataInfo[EUserDataName.TradeData.ToString()] = tradeList;
            return tradeList;
        }
        private void WriteTradeBufferInfo(List<TradeDetailResultCollectionVO> tradeInfoList, string fileName)
        {
            FileStream fs = null;
            // An existing file is appended to, so records from earlier calls stay in place.
            if (File.Exists(fileName))
            {
                fs = new FileStream(fileName, FileMode.Append);
            }
            else
            {
                fs = new FileStream(fileName, FileMode.Create);
            }
            BinaryWriter bw = new BinaryWriter(fs);

            foreach (TradeDetailResultCollectionVO tradeDetailResultCol in tradeInfoList)
            {
                // This order is the file format: one encrypted string per string field of the
                // result VO, in the declaration order ReadInfo reads them back in.
                string[] objInfoArryay ={tradeDetailResultCol.TradeNo.ToString(),
                    tradeDetailResultCol.OrderNo.ToString(),
                    tradeDetailResultCol.TradeTime,
                    tradeDetailResultCol.BSFlag.ToString(),
                    tradeDetailResultCol.CommodityID.ToString(),
                    tradeDetailResultCol.TradePrice.ToString(),
                    tradeDetailResultCol.TradeQty.ToString(),
                    tradeDetailResultCol.TradePayment.ToString(),
                    tradeDetailResultCol.TransferPrice.ToString(),
                    tradeDetailResultCol.Close_PL.ToString(),
                    tradeDetailResultCol.CloseAddedTax.ToString(),
                    tradeDetailResultCol.TradeFee.ToString(),
                    tradeDetailResultCol.AddCommFee.ToString(),
                    tradeDetailResultCol.StorageFee,
                    tradeDetailResultCol.InsuranceFee,
                    tradeDetailResultCol.TrusteeFee,
                    tradeDetailResultCol.TradeType.ToString()};

                for (int i = 0; i < objInfoArryay.Length; i++)
                {
                    // A null entry is written as an empty string without encryption, so the record
                    // still holds 17 strings and ReadInfo stays aligned.
                    if (objInfoArryay[i] != null)
                    {
                        bw.Write(SimpleCrypt.EncryptionStr(objInfoArryay[i]));
                    }
                    else
                    {
                        bw.Write("");
                    }
                }
                bw.Flush();
            }
            bw.Close();
            fs.Close();
        }
    }
}
