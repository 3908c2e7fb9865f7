/*
 * Fetches the current user's trades from the quote server in increments. It keeps them in a cached
 * list in the user's UserDataVO under the TradeData text key and mirrors them in an encrypted file
 * named per trading day and user. The first query for a user, flagged by IsFirstCheckUser, loads
 * that file into the cache and raises LastTradeID from it. Every request sends LastTradeID, and
 * HandleTradeInfo drops already-held rows, inserts the rest at the front, writes them to the file
 * once writing is on and raises LastTradeID. Every query returns a copy of the full cache from
 * GetTraderInfo, and the async variants deliver that list to a WaitCallback on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Crypt.Util;
using SYSCommon;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon.Library;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using SYSCommon.VO.CommonVO;
using System.Threading;

namespace QuoteService.Service
{
    /// <summary>
    /// 成交信息查询数据处理类
    /// </summary>
    public class TradeQueryService
    {
        /// <summary>
        /// Static, so all instances share it; it guards HandleTradeInfo and GetTraderInfo.
        /// </summary>
        private static readonly object tradeListLock = new object();

        /// <summary>
        /// 同步获取成交信息
        /// </summary>
        public List<TradeInfoCollectionVO> QueryTradeSync()
        {
            // Any exception is logged by its message and replaced by an empty list.
            try
            {
                List<TradeInfoCollectionVO> list = this.QueryTradeInfo();
                return list;
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new List<TradeInfoCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查询成交信息
        /// </summary>
        /// <param name="callBack">处理返回数据的回调函数</param>
        public void QueryTradeAsync(WaitCallback callBack)
        {
            // Checked before queuing, so the caller gets the exception rather than a pool thread.
            if (callBack == null)
                throw new ArgumentException("成交异步查询出错，参数callBack值为空");

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callBack;

            //启动异步线程，查询成交信息
            WaitCallback waitCallback = (new WaitCallback(this.QueryTradeInfoState));
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 成交异步查询线程
        /// </summary>
        /// <param name="o">参数值</param>
        private void QueryTradeInfoState(object o)
        {
            // QueryTradeAsync queues a newly created state object, so this guard, which lies
            // outside the try, is not caught here.
            if (o == null)
                throw new ArgumentException("成交异步查询出错，参数值为空");

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // QueryTradeSync already converts query failures into an empty list; the catch
                // below covers the cast and the callback.
                List<TradeInfoCollectionVO> rspTradeInfoData = QueryTradeSync();

                stateVO.CallBack(rspTradeInfoData);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询成交信息
        /// </summary>
        private List<TradeInfoCollectionVO> QueryTradeInfo()
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
                throw new Exception("成交查询出错，用户信息为空");

            QuoteService.VO.UserDataVO userData = QuoteService.QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
                throw new Exception("成交查询出错，没有在内存中找到用户数据");

            // 读缓存
            List<TradeInfoCollectionVO> traderInfoList = new List<TradeInfoCollectionVO>();
            // Only the first query for a user reads the cache file. The flag is cleared even when
            // the file is missing or empty, so later queries rely on memory alone.
            if (userData.IsFirstCheckUser)
            {
                this.ReadTradeBuff(userData, traderInfoList);
                userData.IsFirstCheckUser = false;

                if (traderInfoList != null && traderInfoList.Count > 0)
                {
                    // The loaded list is stored only when it is non-empty; otherwise
                    // HandleTradeInfo creates the entry on its first merge.
                    userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.TradeData.ToString(), traderInfoList);
                }
            }
            // 成交信息查询请求包
            TradeQueryRequestVO reqVO = new TradeQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            // LastTradeID, raised from the file and from each merged batch, is sent with every
            // request, together with Record from user data.
            reqVO.LastTradeID = userData.LastTradeID;
            reqVO.Record = userData.Record;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            TradeQueryResponseVO tradeRepVO = (TradeQueryResponseVO)QuoteService.QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
            List<TradeInfoCollectionVO> rspTradeInfoList = new List<TradeInfoCollectionVO>();
            if (tradeRepVO == null)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("成交查询出错，返回包为空");
            }
            else if (tradeRepVO.Result.RetCode < 0)
            {
                // On a negative code the message is overwritten with SysErrorCode's text for that
                // code and logged, and the cache is left as it was.
                tradeRepVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(tradeRepVO.Result.RetCode.ToString());
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("成交查询出错:{0}({1})", tradeRepVO.Result.RetMessage.ToString(), tradeRepVO.Result.RetCode.ToString()));
            }
            else
            {
                // A null trade list is skipped; the list HandleTradeInfo returns is replaced on
                // the next line by a fresh copy.
                if(tradeRepVO.ResultList.TradeInfoList != null)
                rspTradeInfoList = this.HandleTradeInfo(userData, tradeRepVO.ResultList.TradeInfoList);
            }
            // Runs for every outcome, so a failed or null reply still returns the trades cached
            // earlier.
            rspTradeInfoList = this.GetTraderInfo(userData);
            return rspTradeInfoList;
        }

        /// <summary>
        /// 异步多次查询成交信息
        /// </summary>
        public void QueryMuchTradeAsync(WaitCallback callBack)
        {
            if (callBack == null)
                throw new ArgumentException("成交异步查询出错，参数callBack值为空");

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callBack;

            //启动异步线程，查询成交信息
            WaitCallback waitCallback = (new WaitCallback(this.QueryMuchTradeInfoState));
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 异步多次查询成交
        /// </summary>
        private void QueryMuchTradeInfoState(object o)
        {
            if (o == null)
                throw new ArgumentException("成交异步查询出错，参数值为空");

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                List<TradeInfoCollectionVO> rspTradeInfoData;
                try
                {
                    // Failures are caught here and replaced by an empty list so the callback still
                    // runs; an exception from the callback falls to the outer catch and is only
                    // logged.
                    rspTradeInfoData = this.QueryMuchTradeInfo();
                }
                catch (Exception queryEx)
                {
                    QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(queryEx.Message.ToString());
                    rspTradeInfoData = new List<TradeInfoCollectionVO>();
                }

                stateVO.CallBack(rspTradeInfoData);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 多次查询成交
        /// </summary>
        private List<TradeInfoCollectionVO> QueryMuchTradeInfo()
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
                throw new Exception("成交查询出错，用户信息为空");

            QuoteService.VO.UserDataVO userData = QuoteService.QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
                throw new Exception("成交查询出错，没有在内存中找到用户数据");


            // 读缓存
            List<TradeInfoCollectionVO> traderInfoList = new List<TradeInfoCollectionVO>();
            // Same one-time file load as the single query; whichever of the two runs first for the
            // user performs it.
            if (userData.IsFirstCheckUser)
            {
                this.ReadTradeBuff(userData, traderInfoList);
                userData.IsFirstCheckUser = false;

                if (traderInfoList != null && traderInfoList.Count > 0)
                {
                    userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.TradeData.ToString(), traderInfoList);
                }
            }
            // 成交信息查询请求包
            TradeQueryRequestVO reqVO = new TradeQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.LastTradeID = userData.LastTradeID;
            reqVO.Record = userData.Record;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<TradeInfoCollectionVO> rspTradeInfoList = new List<TradeInfoCollectionVO>();
            // At most four requests go out, all with the unchanged LastTradeID. A null or failed
            // reply stops the loop at once, without the error-code lookup the single query does.
            int i = 0;
            while (i < 4)
            {
                TradeQueryResponseVO tradeRepVO = (TradeQueryResponseVO)QuoteService.QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
                if (tradeRepVO == null || tradeRepVO.Result.RetCode < 0)
                {
                    QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("成交多次查询出错");
                    break;
                }
                // Only empty replies use up attempts, and each one, the fourth included, is
                // followed by a one-second wait; a non-empty reply is merged and ends the loop.
                if (tradeRepVO.ResultList.TradeInfoList.Count == 0)
				{
					i++;
                    Thread.Sleep(1000);
				}
				else
				{
					rspTradeInfoList = this.HandleTradeInfo(userData, tradeRepVO.ResultList.TradeInfoList);
					break;
				}
                
            }
            rspTradeInfoList = this.GetTraderInfo(userData);
            return rspTradeInfoList;
        }

        /// <summary>
        /// 从内存数据获取成交数据
        /// </summary>
        private List<TradeInfoCollectionVO> GetTraderInfo(QuoteService.VO.UserDataVO userData)
        {
            // Empty, never null, when nothing is stored yet.
            List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();
            lock (tradeListLock)
            {
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.TradeData.ToString()))
            {
                // Shallow copy taken under the lock: callers get their own list while later merges
                // insert into the cached one.
                tradeInfoList = new List<TradeInfoCollectionVO>((List<TradeInfoCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.TradeData.ToString()]);
            }
            }
            return tradeInfoList;
        }

        /// <summary>
        /// 更新内存中的成交数据
        /// </summary>
        private List<TradeInfoCollectionVO> HandleTradeInfo(QuoteService.VO.UserDataVO userData, List<TradeInfoCollectionVO> repTradeInfoList)
        {
            // The trim, the insert, the file write and the LastTradeID update all run under the
            // lock, so GetTraderInfo never copies a partly merged list.
            lock (tradeListLock)
            {
            // The cached list is kept newest-first: new trades are inserted at index 0.
            List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.TradeData.ToString()))
            {
                tradeInfoList = (List<TradeInfoCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.TradeData.ToString()];
            }
            else
            {
                // A fresh list is stored and read back, so the cache entry and the local variable
                // are one object, which the InsertRange below fills.
                userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.TradeData.ToString(), new List<TradeInfoCollectionVO>());
                tradeInfoList = (List<TradeInfoCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.TradeData.ToString()];
            }

            // With an empty cache there is no head to compare against, so the whole reply is kept.
            if (tradeInfoList.Count > 0)
            {
                // Leading reply rows whose TradeNO is not above the cached head are dropped, and
                // the check stops at the first larger one. Example: head 105 and reply [103, 105,
                // 106, 107] leave [106, 107]. The rows are removed from the reply list itself, so
                // the file write and LastTradeID loop below see only the trimmed batch.
                while (repTradeInfoList.Count > 0 && repTradeInfoList[0].TradeNO <= tradeInfoList[0].TradeNO)
                {
                    // 删除多余数据
                    repTradeInfoList.RemoveAt(0);
                }
            }

            // 组装成交缓存路径
            string tradeBufferFilePath = string.Format("{0}/QuoteModule/Config/{1}_{2}_{3}", System.Environment.CurrentDirectory, QuoteService.QuoteMemoryData.GetInstance().TradeDay, CommonMemoryData.GetInstance().CurUserID, "trade.buf");
            // The trimmed batch goes in front of the cached rows, in the order the reply listed
            // it.
            tradeInfoList.InsertRange(0, repTradeInfoList);
            // Once writing is on, only the new batch is appended. Before that, nothing is written
            // until the cache holds 500 rows, and then the whole cache is written at once.
            // Example: 498 cached plus 3 new makes 501, so all 501 are written, the flag is set
            // and later batches are appended.
            if (userData.IsWriteFile)
            {
                this.WriteTradeInfo(tradeBufferFilePath, repTradeInfoList);
            }
            else if (tradeInfoList.Count >= 500 && !userData.IsWriteFile)
            {
                this.WriteTradeInfo(tradeBufferFilePath, tradeInfoList);
                userData.IsWriteFile = true;
            }

            if (tradeInfoList != null && tradeInfoList.Count > 0)
            {
                // The highest trade number held becomes the resume point for the next request;
                // after a logon that read the cache file back, element 0 is the head of the
                // file's first block, not the newest trade. The trades held before this batch are
                // already counted in it.
                foreach (TradeInfoCollectionVO tradeInfo in repTradeInfoList)
                {
                    // Math.Max keeps LastTradeID from going down, and an empty batch leaves it
                    // unchanged.
                    userData.LastTradeID = Math.Max(userData.LastTradeID, tradeInfo.TradeNO);
                }
            }

            // Returns the cached list itself, not a copy.
            return tradeInfoList;
            }
        }

        /// <summary>
        /// 读交易缓存文件TraderBufferInfo数据
        /// </summary>
        private void ReadTradeBuff(QuoteService.VO.UserDataVO userData, List<TradeInfoCollectionVO> tradeBufferList)
        {
            // The file name joins the trading day, the current user ID and trade.buf, under
            // QuoteModule/Config in the working directory; HandleTradeInfo builds the same path
            // for writing.
            string strBufferFileName = string.Format("{0}/QuoteModule/Config/{1}_{2}_{3}", System.Environment.CurrentDirectory, QuoteService.QuoteMemoryData.GetInstance().TradeDay, CommonMemoryData.GetInstance().CurUserID, "trade.buf");
            //如果缓存文件不存在不创建，待公司数据返回时再创建就可以了
            FileInfo curTradeBufferFilePath = new FileInfo(strBufferFileName);
            // Without a file, nothing is loaded and IsWriteFile keeps its value.
            if (curTradeBufferFilePath.Exists)
            {
                // An existing file, even an empty one, turns writing on, so later batches are
                // appended instead of waiting for 500 rows.
                userData.IsWriteFile = true;
                //读取缓存
                this.ReadInfo(tradeBufferList, strBufferFileName);
                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    userData.IsWriteFile = true;
                    // The file holds each written block newest-first, so the newest trade is the
                    // largest number read; the next query resumes after it. The cached list keeps
                    // the file's order, while new trades go in at the front.
                    foreach (TradeInfoCollectionVO tradeInfo in tradeBufferList)
                    {
                        userData.LastTradeID = Math.Max(userData.LastTradeID, tradeInfo.TradeNO);
                    }
                }
            }

            //删除当前目录下除当天交易日日期，用户账户相同之外的其他交易文件（删除trade）文件
            string[] tradeBufferFiles = Directory.GetFiles(Directory.GetCurrentDirectory() + "\\", "*" + CommonMemoryData.GetInstance().CurUserID + "_trade.buf", SearchOption.TopDirectoryOnly);
            foreach (string strBufferFile in tradeBufferFiles)
            {
                FileInfo fileInfo = new FileInfo(strBufferFile);
                if (fileInfo.Name != strBufferFileName.Substring(strBufferFileName.LastIndexOf("\\") + 1))
                {
                    fileInfo.Delete();
                }
            }
        }

        /// <summary>
        /// 读交易缓存文件TraderBufferInfo数据
        /// </summary>
        /// <param name="tradeBufferList"></param>
        /// <param name="strBufferFileName"></param>
        private void ReadInfo(List<TradeInfoCollectionVO> tradeBufferList, string strBufferFileName)
        {
            // Opened with FileMode.Open; ReadTradeBuff calls this only after checking that the
            // file exists.
            FileStream fileStream = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fileStream);
            try
            {
                // The file carries no row count, so the loop runs until a read throws. The empty
                // catch turns end of file, or any other failure, into the end of the list and
                // keeps the rows read so far.
                while (true)
                {
                    TradeInfoCollectionVO entity = new TradeInfoCollectionVO();
                    BindingFlags flag = BindingFlags.NonPublic | BindingFlags.Instance;
                    // Non-public instance fields are filled by reflection. Each field of type
                    // String takes one decrypted string, in the order GetFields returns them, and
                    // fields of other types keep their defaults.
                    FieldInfo[] fields = entity.GetType().GetFields(flag);
                    foreach (FieldInfo field in fields)
                    {
                        if (field.FieldType.Name.Equals("String"))
                        {
                            field.SetValue(entity, SimpleCrypt.DecryptionStr(br.ReadString()));
                        }
                    }
                    // A row is added only after all its string fields were read, so a row cut off
                    // at end of file is dropped.
                    tradeBufferList.Add(entity);
                    entity = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Both the reader and the stream are closed whether reading ended normally or by
                // exception.
                br.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// 写交易缓存文件TraderBufferInfo数据
        /// </summary>
        /// <param name="strBufferFileName"></param>
        /// <param name="tradeInfoList"></param>
        private void WriteTradeInfo(string strBufferFileName, List<TradeInfoCollectionVO> tradeInfoList)
        {
            FileStream fileStream = null;

            // An existing file is appended to, so each call adds a block after the earlier ones;
            // otherwise a new file is created.
            if (File.Exists(strBufferFileName))
            {
                fileStream = new FileStream(strBufferFileName, FileMode.Append);
            }
            else
            {
                fileStream = new FileStream(strBufferFileName, FileMode.Create);
            }

            BinaryWriter bw = null;
            bw = new BinaryWriter(fileStream);

            foreach (TradeInfoCollectionVO entity in tradeInfoList)
            {
                // Each trade becomes sixteen strings in this fixed order, all made with ToString
                // except TradetTargetID.
                string[] arrList = { 
                                       entity.TradeNO.ToString(),
                                       entity.OrderNO.ToString(),
                                       entity.TradeTime.ToString(),
                                       entity.BuySell.ToString(),
                                       entity.OrderType.ToString(),
                                       entity.CommodityID.ToString(),
                                       entity.TradePrice.ToString(),
                                       entity.TradeQuantity.ToString(),
                                       entity.ClosePL.ToString(),
                                       entity.TradeFee.ToString(),
                                       entity.HoldingPrice.ToString(),
                                       entity.OpenTime.ToString(),
                                       entity.OpenPrice.ToString(),
                                       entity.TradeOperateType.ToString(),
                                       entity.HoldNO.ToString(),
                                       entity.TradetTargetID
                                   };

                foreach (String item in arrList)
                {
                    // Non-null values are encrypted before writing, while a null is written as an
                    // unencrypted empty string. BinaryWriter prefixes each string with its length,
                    // which lets ReadString split them again.
                    if (item != null)
                    {
                        bw.Write(SimpleCrypt.EncryptionStr(item));
                    }
                    else
                    {
                        bw.Write("");
                    }
                }
                // Flushed after each trade, so every completed row reaches the stream before the
                // next one starts.
                bw.Flush();
            }

            bw.Close();
            fileStream.Close();
        }
    }
}
