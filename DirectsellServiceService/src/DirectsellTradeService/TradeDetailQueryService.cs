/*
 * Fetches trade details for the current user step by step and keeps a growing per-user list of
 * trades in memory and in a local encrypted buffer file. Both public entry points lead into
 * QueryTradeInfo; the async one queues a thread-pool item that calls the sync path and passes its
 * result, or null, to the callback. On the user's first query, ReadTradeBuff restores trades from
 * the buffer file for the current trade day and deletes that user's files from other days; each
 * later request sends the LastTradeID kept from the previous step. HandleTradeInfo drops returned
 * trades that are already held, appends the rest to the list stored in HtDataInfo under the
 * TradeData key, and decides when the buffer file is written. The state shared between calls lives
 * in UserDataVO: IsFirstCheckUser, LastTradeID, IsWriteTradeFile and the cached list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Reflection;
using SYSCommon.VO.CommonVO;
using DirectsellService.VO.DirectsellTradeVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;
using DirectsellService.VO;
using DirectsellService.Enum;

namespace DirectsellService.Service.DirectsellTradeService
{
    /// <summary>
    /// 成交明细查询服务
    /// </summary>
    public class TradeDetailQueryService
    {

        /// <summary>
        /// 成交明细的同步查询方法
        /// </summary>
        ///<param name="tradeDetailQueryConditionVO">成交明细请求条件</param>
        /// <returns>成交明细信息</returns>
        public List<TradeDetailResultCollectionVO> QueryTradeSync(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // A null condition is rejected before the try and returns null. The async worker
            // relies on this, since it passes on whatever its as-cast yields.
            if (tradeDetailQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("同步查询成交明细出错,参数为空");
                return null;
            }
            try
            {
                // A missing user or user data, an empty response or a negative RetCode also ends
                // as null, as does any exception, so a null result does not tell these cases
                // apart.
                return QueryTradeInfo(tradeDetailQueryConditionVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("同步查询成交明细出错：{0}",ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 成交明细的异步查询方法
        /// </summary>
        /// <param name="callBack">回调方法</param>
        /// <param name="tradeDetailQueryConditionVO">成交明细请求条件</param>
        public void QueryTradeAsync(WaitCallback callBack, TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // The condition is checked before the callback, so a call with both values null logs
            // only the condition message.
            if (tradeDetailQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步查询成交明细出错，参数tradeDetailQueryConditionVO值为空");
                return;
            }
            if (callBack == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步查询成交明细出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            waitCallStateVO.RequestCondition = tradeDetailQueryConditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeInfoState),waitCallStateVO);
        }

        /// <summary>
        ///  成交明细的异步调用方法
        /// </summary>
        /// <param name="o">状态对象</param>
        private void QueryTradeInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                TradeDetailQueryConditionVO queryTradeConditionVO = waitCallStateVO.RequestCondition as TradeDetailQueryConditionVO;
                // QueryTradeSync is used here instead of QueryTradeInfo, so query errors become
                // null and the callback still runs. A RequestCondition that is not a
                // TradeDetailQueryConditionVO becomes null through the as-cast, and the callback
                // then receives null. Only an exception from the cast to WaitCallStateVO or from
                // the callback itself reaches the catch below.
                List<TradeDetailResultCollectionVO> resultList = QueryTradeSync(queryTradeConditionVO);
                waitCallStateVO.CallBack(resultList);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 成交明细的请求方法
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO">成交明细请求条件</param>
        /// <returns>成交明细结果集</returns>
        private List<TradeDetailResultCollectionVO> QueryTradeInfo(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = DirectsellMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交查询出错，没有在内存中找到用户数据");
                return null;
            }
            //成交明细返回的数据集
            List<TradeDetailResultCollectionVO> tradeDetailResultList = new List<TradeDetailResultCollectionVO>();
            TradeDetailQueryRequestVO tradeDetailQueryRequestVO = new TradeDetailQueryRequestVO();
            //第一次查询并且没有完成的进行恢复缓存中的数据到成交明细中
            if (userData.IsFirstCheckUser)
            {
                //恢复缓存中的数据
                ReadTradeBuff(userData,tradeDetailResultList); 
                // The flag is cleared right after the restore, so the next call takes the else
                // branch even if the request below fails.
                userData.IsFirstCheckUser=false;
                if (tradeDetailResultList != null &&tradeDetailResultList.Count > 0)
                {
                    // The restored trades become the cached list. The file flag makes
                    // HandleTradeInfo append only newly returned trades to the existing file
                    // instead of rewriting it.
                    userData.HtDataInfo.Add(EUserDataName.TradeData.ToString(), tradeDetailResultList); 
                    //缓存文件已有这些成交，之后只追加新的成交
                    userData.IsWriteTradeFile = true;
                }
                else
                {
                    // When nothing is restored, the request starts from LastTradeID 0 with
                    // RecordCount -1. On this first pass the caller's condition is not read at
                    // all.
                    userData.LastTradeID = 0;
                    tradeDetailQueryRequestVO.RecordCount = -1;
                }
            }
            //非了第一次查询并且是没有完成的使用传入的条件
            else
            {
                // On later calls RecordCount is the only value taken from the caller's condition.
                tradeDetailQueryRequestVO.RecordCount = tradeDetailQueryConditionVO.RecordCount;             
            }
            tradeDetailQueryRequestVO.UserID = userInfoVO.UserID;
            // LastTradeID comes from UserDataVO. ReadTradeBuff sets it from the buffer file, and
            // HandleTradeInfo sets it from the previous response.
            tradeDetailQueryRequestVO.LastTradeID = userData.LastTradeID;
            tradeDetailQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            TradeDetailQueryResponseVO tradeDetailQueryResponseVO = (TradeDetailQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(tradeDetailQueryRequestVO);
            // A missing response and a negative RetCode both return null and leave the cached list
            // unchanged. The negative case also stores the server message through SetRetMessage. A
            // null RetMessage would throw at ToString, and QueryTradeSync turns that into null as
            // well.
            if (tradeDetailQueryResponseVO == null || tradeDetailQueryResponseVO.Result == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交查询出错，返回包为空");
                return null;
            }
            if (tradeDetailQueryResponseVO.Result.RetCode < 0)
            {
                DirectsellMemoryData.GetInstance().SetRetMessage(tradeDetailQueryResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("成交查询出错:{0}", tradeDetailQueryResponseVO.Result.RetMessage.ToString()));
                return null;
            }
            List<TradeDetailResultCollectionVO> repTradeDetailList = tradeDetailQueryResponseVO.ResultList.ResultCollection;
            return HandleTradeInfo(userData, repTradeDetailList);          
        }

        /// <summary>
        /// 读取成交缓冲文件
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="tradeBufferList">成交数据集</param>
        private void ReadTradeBuff(UserDataVO userData, List<TradeDetailResultCollectionVO> tradeBufferList)
        {
            // The buffer file name is TradeDay_UserID_TRADEBUFFER, resolved against the current
            // directory, so each user has one file per trading day.
            string buffFileName = String.Format("{0}_{1}_{2}", DirectsellMemoryData.GetInstance().TradeDay, userData.UserID, Constans.TRADEBUFFER);
            FileInfo buffFile = new FileInfo(buffFileName);
            //读取当前帐号的成交数据缓冲，并且设置为最后成交明细ID
            if (buffFile.Exists)
            {
                ReadInfo(tradeBufferList, buffFileName);
                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    // LastTradeID is taken from the last record in the file, which is the last one
                    // written.
                    userData.LastTradeID = tradeBufferList[tradeBufferList.Count - 1].TradeNo;
                }
                else
                {
                    userData.LastTradeID = 0;     
                }
            }
            //清除掉当前交易员其他交易日的成交数据缓存
            string[] files = Directory.GetFiles(Directory.GetCurrentDirectory() + "\\", "*_" + userData.UserID + "_" + Constans.TRADEBUFFER, SearchOption.TopDirectoryOnly);
            foreach (string fileName in files)
            {
                FileInfo oFile = new FileInfo(fileName);
                // buffFileName contains no backslash, so LastIndexOf returns -1 and Substring(0)
                // gives the whole name. Every matching file for this user with a different name is
                // deleted, even when the current day's file does not exist.
                if (oFile.Name != buffFileName.Substring(buffFileName.LastIndexOf("\\") + 1))
                {
                    oFile.Delete();
                }
            }
        }

        /// <summary>
        /// 把缓冲文件的数量映射到成交数据集对象交数据集
        /// </summary>
        /// <param name="tradeBufferList">成交数据集</param>
        /// <param name="strBufferFileName">缓冲文件</param>
        private void ReadInfo(List<TradeDetailResultCollectionVO> tradeBufferList,String strBufferFileName)
        {
            // FileMode.Open needs an existing file, and ReadTradeBuff checks that before calling.
            FileStream fileStream = new FileStream(strBufferFileName, FileMode.Open);
            //二进制读取对象
            BinaryReader binaryReader = new BinaryReader(fileStream);
            // The loop has no exit condition. Reading stops when ReadString throws, normally at
            // the end of the stream, and the catch returns with the records read so far. Any other
            // read or decryption error ends the read the same way.
            try
            {
                //读取到文件尾部
                while (true)
                {
                    // A record is added only after all its fields are read, so a record cut off at
                    // the end of the file is dropped.
                    TradeDetailResultCollectionVO oTradeInfo = new TradeDetailResultCollectionVO();
                    //把二进制文件数据映射到成交数据对象中
                    BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // Each record fills the non-public instance String fields in the order
                    // GetFields returns them, one decrypted string per field. Fields of other
                    // types keep their defaults. Because the file holds only strings, reading
                    // depends on this order matching the order WriteTradeBufferInfo writes its
                    // values.
                    FieldInfo[] objPropertyInfo = oTradeInfo.GetType().GetFields(bindingFlags);
                    foreach (FieldInfo propertyInfo in objPropertyInfo)
                    {
                        if (propertyInfo.FieldType.Name.Equals("String"))
                        {
                            propertyInfo.SetValue(oTradeInfo, Crypt.Util.SimpleCrypt.DecryptionStr(binaryReader.ReadString()));
                        }
                    }
                    //把成交数据添加到数据集中
                    tradeBufferList.Add(oTradeInfo);
                    oTradeInfo = null;
                }
            }
            catch (Exception)
            {
                //已经读取完文件
                return;
            }
            finally
            {
                // The finally closes the reader and the stream both on the end-of-file return and
                // on any other exit.
                binaryReader.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// 成交返回数据的处理
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repTradeInfoList">成交返回列表</param>
        /// <returns></returns>
        public List<TradeDetailResultCollectionVO> HandleTradeInfo(UserDataVO userData, List<TradeDetailResultCollectionVO> repTradeInfoList)
        {
            //成交数据集
            List<TradeDetailResultCollectionVO> tradeInfoList = new List<TradeDetailResultCollectionVO>();
            // The cached list is fetched, or created under the TradeData key. The same list object
            // is changed below and stored back at the end.
            if (userData.HtDataInfo.ContainsKey(EUserDataName.TradeData.ToString()))
            {
                tradeInfoList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.TradeData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(EUserDataName.TradeData.ToString(), new List<TradeDetailResultCollectionVO>()); 
                tradeInfoList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.TradeData.ToString()];
            }
            //去除成交缓存数据与服务端交互的数据重复的部分，返回数据条数大于一条数时
            if (tradeInfoList.Count > 0 && repTradeInfoList.Count > 0 )
            {
                Dictionary<long, TradeDetailResultCollectionVO> htTradeInfo=new Dictionary<long, TradeDetailResultCollectionVO>();
                foreach (TradeDetailResultCollectionVO resultCollectionVO in tradeInfoList)
                {
                    // Dictionary.Add throws on a TradeNo that repeats in the cached list. That
                    // exception reaches QueryTradeSync, and the whole query returns null.
                    htTradeInfo.Add(resultCollectionVO.TradeNo, resultCollectionVO);
                }
                for (int i = 0; i < repTradeInfoList.Count; i++)
                {
                    if (htTradeInfo.ContainsKey(repTradeInfoList[i].TradeNo))
                    {
                        // Matches are removed from repTradeInfoList in place, and i steps back so
                        // the element shifted into slot i is checked too. Example: with cached
                        // trades 5 and 6 and a response of 5, 6, 7, trade 5 is removed at index 0,
                        // i returns to 0, trade 6 is removed there, and only 7 is left.
                        repTradeInfoList.RemoveAt(i);
                        i--;
                    }
                }
            }
            //写入成交缓冲
            string fileName = String.Format("{0}_{1}_{2}", DirectsellMemoryData.GetInstance().TradeDay, userData.UserID, Constans.TRADEBUFFER);
            if (userData.IsWriteTradeFile)
            {
                // Once the file holds the cached trades, only the new trades left after removing
                // duplicates are appended, and this happens before the merge below.
                WriteTradeBufferInfo(repTradeInfoList, fileName);
            }
            //把返回的数据集合并
            if (repTradeInfoList.Count > 0)
            {
                tradeInfoList.AddRange(repTradeInfoList);
                // LastTradeID is taken from the first remaining returned trade. When every
                // returned trade was a duplicate, it stays unchanged.
                userData.LastTradeID = repTradeInfoList[0].TradeNo;
            }
            if (tradeInfoList.Count > 500 && userData.IsWriteTradeFile == false)
            {
                // The first time the list grows past 500 with no file written yet, the whole list
                // is written, new trades included, and later calls only append. Example: 480
                // cached trades plus 30 new ones give 510, so all 510 are written once.
                WriteTradeBufferInfo(tradeInfoList, fileName);
                userData.IsWriteTradeFile = true;
            }
            userData.HtDataInfo[EUserDataName.TradeData.ToString()] = tradeInfoList;
            return tradeInfoList;
        }

        /// <summary>
        /// 写入成交缓冲文件
        /// </summary>
        /// <param name="tradeInfoList">成交返回列表</param>
        /// <param name="fileName">成交文件名</param>
        private void WriteTradeBufferInfo(List<TradeDetailResultCollectionVO> tradeInfoList, String fileName)
        {
            //根据文件是否存在选择数据流来源，如果存在就使用FileMode.Append，如果不存在就使用FileMode.Create
            FileStream objFileStream = null;
            if (File.Exists(fileName))
            {
                objFileStream = new FileStream(fileName, FileMode.Append);
            }
            else
            {
                objFileStream = new FileStream(fileName, FileMode.Create);
            }
            BinaryWriter objBinaryWriter = new BinaryWriter(objFileStream);
            //把成交列表数据流中
            foreach (TradeDetailResultCollectionVO reqExchangeBillInfo in tradeInfoList)
            {
                // Each trade is written as 20 strings in this fixed order. String members such as
                // TradeTime or TransferHoldID may be null here.
                string[] listFieldValue = { reqExchangeBillInfo.TradeNo.ToString(), reqExchangeBillInfo.OrderNo.ToString(), reqExchangeBillInfo.TradeTime, reqExchangeBillInfo.BuySell.ToString(), reqExchangeBillInfo.CommodityID.ToString(), reqExchangeBillInfo.OrderTransfer.ToString(), reqExchangeBillInfo.TradePrice.ToString(), reqExchangeBillInfo.TradeQty.ToString(), reqExchangeBillInfo.TradeAmount.ToString(), reqExchangeBillInfo.TransferHoldPrice.ToString(), reqExchangeBillInfo.TransferTradeDay, reqExchangeBillInfo.TransferPL.ToString(), reqExchangeBillInfo.TransferAddedTax.ToString(), reqExchangeBillInfo.TradeFee.ToString(), reqExchangeBillInfo.AddCommFee.ToString(), reqExchangeBillInfo.TransferHoldID, reqExchangeBillInfo.TradeType.ToString(), reqExchangeBillInfo.PendingUserID, reqExchangeBillInfo.OrderType.ToString(), reqExchangeBillInfo.PendingOrderNo.ToString() };
                foreach (string writeWin in listFieldValue)
                {
                    // Non-null values are encrypted. Null is written as an empty string without
                    // encryption, so every record still has 20 entries.
                    if (writeWin != null)
                    {
                        objBinaryWriter.Write(Crypt.Util.SimpleCrypt.EncryptionStr(writeWin));
                    }
                    else
                    {
                        objBinaryWriter.Write("");
                    }
                }
                // Flushing after each trade pushes that record to the file before the next one is
                // built.
                objBinaryWriter.Flush();
            }
            objBinaryWriter.Close();
            objFileStream.Close();
        }
    }
}
