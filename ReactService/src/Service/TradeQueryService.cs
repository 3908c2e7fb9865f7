/*
 * Keeps a growing list of the current user's trades, fetched from the server and cached in an
 * encrypted file so a later session can resume. On the first query for a user, that trade day's
 * cache file is read into user data and sets LastTradeID, and the user's other cache files are
 * deleted. Each query asks for trades after LastTradeID. HandleTradeInfo drops repeats, puts the
 * new batch in front of the stored list, writes the file and raises LastTradeID. Callers receive a
 * copy of the stored list from GetTraderInfo. QueryMuchTradeInfo differs only by retrying empty
 * replies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using Crypt.Util;

namespace ReactService.Service
{
    /// <summary>
    /// 成交查询主要逻辑实现
    /// </summary>
    public class TradeQueryService
    {
        /// <summary>
        /// Static, so it is shared by every instance; it guards the stored trade list in
        /// HandleTradeInfo and GetTraderInfo, so concurrent pool-thread queries merge and read one
        /// at a time.
        /// </summary>
        private static readonly object tradeListLock = new object();

        #region 成交查询同步调用
        /// <summary>
        /// 成交查询同步调用
        /// </summary>
        public List<TradeInfoCollectionVO> QueryTradeSync()
        {
            try
            {
                List<TradeInfoCollectionVO> tradeInfoList = QueryTradeInfo();
                return tradeInfoList;
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                // Errors, including a missing user or missing user data, are logged and reported
                // as an empty list.
                return new List<TradeInfoCollectionVO>();
            }
        }
        #endregion

        #region 成交查询异步调用
        /// <summary>
        /// 成交查询异步调用
        /// </summary>
        public void QueryTradeAsync(WaitCallback callBack)
        {
            if (callBack == null)
            {
                throw new ArgumentException("成交异步查询出错，参数callBack值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;

            WaitCallback waitCallback = new WaitCallback(QueryTradeInfoState);
            // Returns at once; the query and the callback run on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void QueryTradeInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("成交异步查询出错，参数值为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<TradeInfoCollectionVO> tradeInfoList = QueryTradeInfo();

                // The callback receives the full stored list, not only the trades fetched by this
                // query.
                waitCallStateVO.CallBack(tradeInfoList);
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 成交查询实现

        /// <summary>
        /// 成交查询主要逻辑实现
        /// </summary>
        private List<TradeInfoCollectionVO> QueryTradeInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("成交查询出错，用户信息为空");
            }

            // A missing entry for the user throws here rather than being created.
            ReactService.VO.UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("成交查询出错，没有在内存中找到用户数据");
            }

            List<TradeInfoCollectionVO> tempTradeInfoList = new List<TradeInfoCollectionVO>();
            //判断是否第一次查询，如果是第一次查询，读取缓存文件
            if (userData.IsFirstCheckUser)
            {
                // Only the first query reads the cache file; the flag is cleared right after, so
                // later queries rely on memory alone.
                ReadTradeBuff(userData, tempTradeInfoList);
                userData.IsFirstCheckUser = false;

                //将缓存文件中读取的成交信息加入到用户数据中
                if (tempTradeInfoList != null && tempTradeInfoList.Count > 0)
                {
                    // The list is stored under the enum name as a string key, the same key
                    // HandleTradeInfo and GetTraderInfo use.
                    userData.HtDataInfo.Add(ReactService.Enum.EUserDataName.TradeData.ToString(), tempTradeInfoList);
                }
            }

            //组织成交查询请求包
            TradeQueryRequestVO tradeQueryReqVO = new TradeQueryRequestVO();
            tradeQueryReqVO.UserID = userInfoVO.UserID;
            // LastTradeID is raised by the cache read and by every merged batch, so the server is
            // asked only for newer trades.
            tradeQueryReqVO.LastTradeID = userData.LastTradeID;
            tradeQueryReqVO.Record = userData.Record;
            tradeQueryReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            TradeQueryResponseVO tradeQueryRespVO = (TradeQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(tradeQueryReqVO);

            List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();

            if (tradeQueryRespVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("成交查询出错，返回包为空");
            }
            else if (tradeQueryRespVO.Result.RetCode < 0)
            {
                tradeQueryRespVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(tradeQueryRespVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("成交查询出错:{0}({1})", tradeQueryRespVO.Result.RetMessage.ToString(), tradeQueryRespVO.Result.RetCode.ToString()));
            }
            else
            {
                if (tradeQueryRespVO.ResultList.TradeInfoList != null)
                {
                    // Only a non-null list is merged; a failed or empty reply leaves the stored
                    // data as it was.
                    tradeInfoList = HandleTradeInfo(userData, tradeQueryRespVO.ResultList.TradeInfoList);
                }
            }
            // The result is always read back from user data, so the caller sees cached and earlier
            // trades together with this batch.
            tradeInfoList = GetTraderInfo(userData);
            return tradeInfoList;
        }
        #endregion

        #region 成交查询异步调用
        /// <summary>
        /// 多次成交查询异步调用
        /// </summary>
        public void QueryMuchTradeAsync(WaitCallback callBack)
        {
            if (callBack == null)
            {
                throw new ArgumentException("成交异步查询出错，参数callBack值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;

            WaitCallback waitCallback = new WaitCallback(QueryMuchTradeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void QueryMuchTradeInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("成交异步查询出错，参数值为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // Same flow as QueryTradeInfoState, but the worker may block for several seconds
                // while it retries.
                List<TradeInfoCollectionVO> tradeInfoList = QueryMuchTradeInfo();

                waitCallStateVO.CallBack(tradeInfoList);
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 多次查询成交实现
        /// <summary>
        /// 查询相同返回包时连续查询
        /// </summary>
        private List<TradeInfoCollectionVO> QueryMuchTradeInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("成交查询出错，用户信息为空");
            }

            ReactService.VO.UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("成交查询出错，没有在内存中找到用户数据");
            }

            List<TradeInfoCollectionVO> tempTradeInfoList = new List<TradeInfoCollectionVO>();
            //判断是否第一次查询，如果是第一次查询，读取缓存文件
            if (userData.IsFirstCheckUser)
            {
                ReadTradeBuff(userData, tempTradeInfoList);

                userData.IsFirstCheckUser = false;

                //将缓存文件中读取的成交信息加入到用户数据中
                if (tempTradeInfoList != null && tempTradeInfoList.Count > 0)
                {
                    userData.HtDataInfo.Add(ReactService.Enum.EUserDataName.TradeData.ToString(), tempTradeInfoList);
                }
            }
            //组织成交查询请求包
            TradeQueryRequestVO tradeQueryReqVO = new TradeQueryRequestVO();
            tradeQueryReqVO.UserID = userInfoVO.UserID;
            tradeQueryReqVO.LastTradeID = userData.LastTradeID;
            tradeQueryReqVO.Record = userData.Record;
            tradeQueryReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();

            // Makes up to four requests with the same LastTradeID. An empty reply waits one second
            // and retries, a non-empty one is merged and ends the loop, and an error ends it at
            // once. If all four replies are empty, the method has slept about four seconds.
            for (int i = 0; i < 4; i++)
            {
                TradeQueryResponseVO tradeQueryRespVO = (TradeQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(tradeQueryReqVO);
                //出错
                if (tradeQueryRespVO == null || tradeQueryRespVO.Result.RetCode < 0)
                {
                    ReactMemoryData.GetInstance().ReactLogger.Error("成交多次查询出错");
                    break;
                }
                //返回包处理
                if (tradeQueryRespVO.ResultList.TradeInfoList == null || tradeQueryRespVO.ResultList.TradeInfoList.Count == 0)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    //处理返回包，并放入用户数据内存对象中
                    tradeInfoList = HandleTradeInfo(userData, tradeQueryRespVO.ResultList.TradeInfoList);
                    break;
                }
            }
            // The stored list is returned even when every attempt was empty or failed.
            tradeInfoList = GetTraderInfo(userData);
            return tradeInfoList;
        }
        #endregion

        #region 成交查询节点操作
        /// <summary>
        /// 查找成交信息
        /// </summary>
        private List<TradeInfoCollectionVO> GetTraderInfo(ReactService.VO.UserDataVO userData)
        {
            // An empty list is returned when no trades have been stored yet.
            List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();

            lock (tradeListLock)
            {
            if (userData.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.TradeData.ToString()))
            {
                // Returns a copy of the list stored in user data, so later merges do not change
                // what callers hold.
                tradeInfoList = new List<TradeInfoCollectionVO>((List<TradeInfoCollectionVO>)userData.HtDataInfo[ReactService.Enum.EUserDataName.TradeData.ToString()]);
            }
            }

            return tradeInfoList;
        }

        /// <summary>
        /// 处理返回包并将成交信息保存在用户数据内存对象中
        /// </summary>
        private List<TradeInfoCollectionVO> HandleTradeInfo(ReactService.VO.UserDataVO userData, List<TradeInfoCollectionVO> repTradeInfoList)
        {
            lock (tradeListLock)
            {
            // Each batch is inserted at the front of the stored list.
            List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();
            // Gets the stored list by reference, creating and registering an empty one on first
            // use, so the insert below changes user data directly.
            if (userData.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.TradeData.ToString()))
            {
                tradeInfoList = (List<TradeInfoCollectionVO>)userData.HtDataInfo[ReactService.Enum.EUserDataName.TradeData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(ReactService.Enum.EUserDataName.TradeData.ToString(), new List<TradeInfoCollectionVO>());

                tradeInfoList = (List<TradeInfoCollectionVO>)userData.HtDataInfo[ReactService.Enum.EUserDataName.TradeData.ToString()];
            }
            // The stored list is newest-first, so its first item has the highest number held.
            // Leading incoming trades at or below it are dropped: stored front 105 and reply [103,
            // 106, 107] leave [106, 107]. Only the front is compared, and the removal shortens the
            // reply's own list, which is then inserted, written and scanned.
            if (tradeInfoList.Count > 0)
            {
                //判断并处理返回包中重复的成交信息
                while (repTradeInfoList.Count > 0 && repTradeInfoList[0].TradeNO <= tradeInfoList[0].TradeNO)
                {
                    repTradeInfoList.RemoveAt(0);
                }
            }

            //缓存文件路径
            string strBufPath = "{0}/ReactModule/Config/{1}_{2}_{3}";
            // The file name combines the trade day and the current user ID, the same name
            // ReadTradeBuff builds.
            string strBufferFileName = string.Format(strBufPath, Environment.CurrentDirectory, ReactMemoryData.GetInstance().TradeDay, CommonMemoryData.GetInstance().CurUserID, "trade.buf");

            //将获取的成交数据插入到监控端内存中
            tradeInfoList.InsertRange(0, repTradeInfoList);

            //将新增的成交信息写入缓存文件
            if (userData.IsWriteFile)
            {
                // Once the file exists, only each new batch is appended, so the file grows one
                // batch at a time.
                WriteTradeInfo(strBufferFileName, repTradeInfoList);
            }
            else
            {
                //将内存中成交信息写入到文件中以备查询续传
                if (tradeInfoList.Count >= 500 && userData.IsWriteFile == false)
                {
                    // Until then nothing is written. When the stored list first reaches 500
                    // trades, it is written whole and IsWriteFile is set. For example, 480 stored
                    // plus a batch of 30 writes all 510, and a later batch of 5 is appended alone.
                    WriteTradeInfo(strBufferFileName, tradeInfoList);
                    userData.IsWriteFile = true;
                }
            }

            //将最大成交ID保存到用户数据中
            if (tradeInfoList != null && tradeInfoList.Count > 0)
            {
                // The next query resumes after the highest trade number held, whatever order a
                // batch came in; the trades held before this batch are already counted in it.
                foreach (TradeInfoCollectionVO tradeInfo in repTradeInfoList)
                {
                    // For example, LastTradeID 105 and batch [106, 107] give 107; an empty batch
                    // leaves it unchanged.
                    userData.LastTradeID = Math.Max(userData.LastTradeID, tradeInfo.TradeNO);
                }
            }

            return tradeInfoList;
            }
        }
        #endregion

        #region 成交缓存读写操作
        private void ReadTradeBuff(ReactService.VO.UserDataVO userData, List<TradeInfoCollectionVO> tradeBufferList)
        {
            //缓存文件路径
            string strBufPath = "{0}/ReactModule/Config/{1}_{2}_{3}";
            // Builds the same path as HandleTradeInfo, so reading and writing agree on the file
            // for the current trade day and user.
            string strBufferFileName = string.Format(strBufPath, Environment.CurrentDirectory, ReactMemoryData.GetInstance().TradeDay, CommonMemoryData.GetInstance().CurUserID, "trade.buf");
            FileInfo fileInfo = new FileInfo(strBufferFileName);

            //判断缓存文件是否存在
            if (fileInfo.Exists)
            {
                // An existing file means later batches are appended at once rather than waiting
                // for the 500-trade dump.
                userData.IsWriteFile = true;

                ReadInfo(tradeBufferList, strBufferFileName);

                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    userData.IsWriteFile = true;
                    // The file holds each written block newest-first, so the newest trade is the
                    // largest number read; the next query resumes after it.
                    foreach (TradeInfoCollectionVO tradeInfo in tradeBufferList)
                    {
                        userData.LastTradeID = Math.Max(userData.LastTradeID, tradeInfo.TradeNO);
                    }
                }
            }

            //读取当前目录下该用户的成交缓存文件，删除与当前缓存文件名不符的文件
            string[] tradeBufferFiles = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory() + @"\", "*" + CommonMemoryData.GetInstance().CurUserID + "_trade.buf", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string str in tradeBufferFiles)
            {
                //文件名不符的文件直接删除
                FileInfo file = new FileInfo(str);
                if (file.Name != strBufferFileName.Substring(strBufferFileName.LastIndexOf(@"\") + 1))
                {
                    file.Delete();
                }
            }
        }

        private void ReadInfo(List<TradeInfoCollectionVO> tradeBufferList, string strBufferFileName)
        {
            // ReadTradeBuff calls this only after checking that the file exists.
            FileStream fs = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            try
            {
                // Records have no count or end marker. Reading repeats until a read throws,
                // normally at end of file, and the empty catch ends the loop. A record cut short
                // is not added, because Add runs only after all of its fields are read.
                while (true)
                {
                    TradeInfoCollectionVO tradeInfo = new TradeInfoCollectionVO();
                    //读取指定文件系统实体，使用反射的方式将文件系统实体对象中的每个字段赋值并将结果保存到客户端类中
                    BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // Each record fills the non-public instance string fields in the order
                    // reflection returns them, reading one encrypted, length-prefixed string per
                    // field; fields of other types keep their defaults.
                    FieldInfo[] fieldInfos = tradeInfo.GetType().GetFields(bindingFlags);
                    foreach (FieldInfo field in fieldInfos)
                    {
                        //只处理成交信息类中的字符串字段
                        if (field.FieldType.Name.Equals("String"))
                        {
                            field.SetValue(tradeInfo, SimpleCrypt.DecryptionStr(br.ReadString()));
                        }
                    }
                    tradeBufferList.Add(tradeInfo);
                    tradeInfo = null;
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

        private void WriteTradeInfo(string strBufferFileName, List<TradeInfoCollectionVO> tradeInfoList)
        {
            FileStream fs = null;
            // Appends when the file exists and creates it otherwise, so repeated calls extend one
            // file.
            if (File.Exists(strBufferFileName))
            {
                fs = new FileStream(strBufferFileName, FileMode.Append);
            }
            else
            {
                fs = new FileStream(strBufferFileName, FileMode.Create);
            }
            BinaryWriter bw = null;
            bw = new BinaryWriter(fs);
            foreach (TradeInfoCollectionVO tradeInfoObj in tradeInfoList)
            {
                // Each trade becomes sixteen strings in this fixed order; every value except the
                // last is converted with ToString, and the last is used as it is.
                string[] strArray ={	tradeInfoObj.TradeNO.ToString() , tradeInfoObj.OrderNO.ToString(), tradeInfoObj.TradeTime.ToString(),
									tradeInfoObj.BuySell.ToString() , tradeInfoObj.OrderType.ToString() , tradeInfoObj.CommodityID.ToString(),
									tradeInfoObj.TradePrice.ToString(), tradeInfoObj.TradeQuantity.ToString(), tradeInfoObj.ClosePL.ToString(),
									tradeInfoObj.TradeFee.ToString(), tradeInfoObj.HoldingPrice.ToString(), tradeInfoObj.OpenTime.ToString(),
									tradeInfoObj.OpenPrice.ToString(), tradeInfoObj.TradeOperateType.ToString() ,tradeInfoObj.HoldNO.ToString(),
									tradeInfoObj.TradetTargetID};
                foreach (string value in strArray)
                {
                    // Each non-null value is encrypted before it is written; a null is written as
                    // an unencrypted empty string, so the record keeps its field count.
                    if (value != null)
                    {
                        bw.Write(SimpleCrypt.EncryptionStr(value));
                    }
                    else
                    {
                        bw.Write("");
                    }
                }
                // Flushed after every trade, so a failure later in the loop leaves the trades
                // already written in the file.
                bw.Flush();
            }
            bw.Close();
            fs.Close();
        }
        #endregion
    }
}
