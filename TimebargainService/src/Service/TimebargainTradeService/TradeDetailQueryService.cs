/*
 * Retrieves the user's trade details from the server and caches them on the user's UserDataVO,
 * backed by an encrypted file per trade day in the current directory. The first query loads that
 * file into the cache and deletes other days' files; later requests carry LastTradeID.
 * HandleTradeInfo drops trades already cached and adds the rest to memory, appending them to the
 * file once it exists. The file is first written when the cache passes 500 records.
 * IsFirstCheckUser, IsWriteTradeFile, LastTradeID and the TradeData entry of HtDataInfo carry this
 * state between calls. Results reach callers directly or through a thread-pool callback.
 */
using System;
using System.Collections.Generic;
using TimebargainService.VO;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainService.VO.TimebargainTradeVO;
using System.IO;
using System.Reflection;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 类名：TradeDetailQueryService
    /// 功能：成交查询相关
    /// 版本：1.0
    /// 日期：2010-06-08
    /// </summary>
    public class TradeDetailQueryService
    {
        /// <summary>
        /// 成交明细的查询（同步方式查询数据）
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO"></param>
        public List<TradeDetailResultCollectionVO> QueryTradeSync(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Both a null condition and a failed query return null here, not an empty list, so
            // callers must check for null.
            if (tradeDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询成交明细出错,参数为空");
                return null;
            }
            try
            {
                List<TradeDetailResultCollectionVO> repTradeResultList = this.QueryTradeInfo(tradeDetailQueryConditionVO);
                return repTradeResultList;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询成交明细出错：{0}", ex.Message.ToString()));
                // An exception in the dedup, file or response handling returns null after its
                // message is logged.
                return null;
            }             
        }

        /// <summary>
        /// 异步查询成交明细
        /// </summary>
        /// <param name="callBack"></param>
        /// <param name="tradeDetailQueryConditionVO"></param>
        public void QueryTradeAsync(System.Threading.WaitCallback callBack, TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Invalid arguments are only logged. Nothing is queued, and the callback is never
            // called.
            if (tradeDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询成交明细出错，参数tradeDetailQueryConditionVO值为空");
            }
            else if (callBack == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询成交明细出错，参数callBack值为空");
            }
            else
            {
                WaitCallStateVO state = new WaitCallStateVO();
                state.CallBack = callBack;
                state.RequestCondition = tradeDetailQueryConditionVO;
                System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(CallTradeState);
                // QueryTradeInfo and the callback both run on a thread-pool thread.
                System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, state);
            }
        }

        /// <summary>
        /// 异步查询成交(方法体等待调用)
        /// </summary>
        /// <param name="o"></param>
        private void CallTradeState(object o)
        {
            try
            {
                // There is no null check on o. A null state throws on the next line, and the catch
                // below logs it.
                WaitCallStateVO state = (WaitCallStateVO)o;
                TradeDetailQueryConditionVO tradeDetailQueryConditionVO = (TradeDetailQueryConditionVO)state.RequestCondition;
                List<TradeDetailResultCollectionVO> repTradeResultList = this.QueryTradeInfo(tradeDetailQueryConditionVO);
                // The callback receives null when QueryTradeInfo fails, and otherwise the cache
                // list itself.
                state.CallBack(repTradeResultList);//调用回调函数
            }
            catch (Exception ex)
            {
                // Exceptions, including ones thrown by the callback, are logged here so they never
                // escape the pool thread.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询成交数据
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO"></param>
        /// <returns></returns>
        private List<TradeDetailResultCollectionVO> QueryTradeInfo(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Each early return below gives null, which QueryTradeSync and the callback pass
            // straight on.
            UserInfoVO UserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交查询出错，用户信息为空");
                return null;
            }
            // userData holds the cache and flags that persist across queries for this user.
            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交查询出错，没有在内存中找到用户数据");
                return null;
            }

            List<TradeDetailResultCollectionVO> tradeBufferList = new List<TradeDetailResultCollectionVO>();
            TradeDetailQueryRequestVO tradeDetailQueryRequestVO = new TradeDetailQueryRequestVO();
            // Only the first query consults the disk file. IsFirstCheckUser is cleared whether or
            // not the file had data, so later calls never reread it.
            if (userData.IsFirstCheckUser == true)
            {
                this.ReadTradeBuff(userData, tradeBufferList);                              //从本地磁盘里读取成交缓存文件
                userData.IsFirstCheckUser = false;                                          //改变是否第一次查询成交的标志
                // When the file had trades, they become the cache, and IsWriteTradeFile is set so
                // that later batches are appended. LastTradeID was already set from the file, and
                // RecordCount is left unassigned.
                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    userData.HtDataInfo.Add(TimebargainService.Enum.EUserDataName.TradeData.ToString(), tradeBufferList);
                    //缓存文件已有这些成交，之后只追加新的成交
                    userData.IsWriteTradeFile = true;
                }
                else
                {
                    userData.LastTradeID = 0;
                    tradeDetailQueryRequestVO.RecordCount = -1;                             //用户第一次查询时，且本地缓存没有数据时则查询全部
                }
            }
            else
            {
                // Later queries pass the caller's RecordCount, and the request carries LastTradeID
                // as the point the cache has reached.
                tradeDetailQueryRequestVO.RecordCount = tradeDetailQueryConditionVO.RecordCount;//传递查询条数 
            }
            tradeDetailQueryRequestVO.UserID = UserInfoVO.UserID;
            tradeDetailQueryRequestVO.LastTradeID = userData.LastTradeID;
            tradeDetailQueryRequestVO.SessionID = UserInfoVO.UserLogoedInfo.SessionID;

            //得到返回的XML包
            TradeDetailQueryResponseVO tradeDetailQueryResponseVO =
            (TradeDetailQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[SYSCommon.Enum.ECommunicateName.TimebargainTrader.ToString()].GetRepsonseVOByRequestVO(tradeDetailQueryRequestVO);
            // A missing response or Result returns null. The cache and flags changed above stay
            // changed.
            if (tradeDetailQueryResponseVO == null || tradeDetailQueryResponseVO.Result == null)
            {                
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交查询出错，返回包为空");
                return null;
            }
            // A negative RetCode stores the Result via SetRetMessage and returns null without
            // touching the cache.
            if (tradeDetailQueryResponseVO.Result.RetCode < 0)
            {
                //设置Result的返回结果
                TimebargainMemoryData.GetInstance().SetRetMessage(tradeDetailQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("成交查询出错:{0}", tradeDetailQueryResponseVO.Result.RetMessage.ToString()));
                return null;
            }
            // HandleTradeInfo merges the server's collection into the cache, updating LastTradeID
            // and the file along the way.
            List<TradeDetailResultCollectionVO> repTradeInfoList = this.HandleTradeInfo(userData, tradeDetailQueryResponseVO.ResultList.ResultCollection);
            return repTradeInfoList;            
        }

        /// <summary>
        /// 成交查询开始查询时，读取成交缓存文件信息
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="tradeBufferList"></param>
        private void ReadTradeBuff(UserDataVO userData, List<TradeDetailResultCollectionVO> tradeBufferList)
        {
            // The name is relative, so the file sits in the current directory, e.g.
            // "<tradeDay>_<userId>_timebargainTradeBuffer.buf".
            string strBufferFileName = string.Format("{0}_{1}_{2}", TimebargainMemoryData.GetInstance().TradeDay, userData.UserID, Constans.TRADEBUFFER);
            // A missing file means there is no buffer for this day yet. LastTradeID is then left
            // alone here, and QueryTradeInfo resets it to 0 because the list stays empty.
            FileInfo fileinfo = new FileInfo(strBufferFileName);
            if (fileinfo.Exists)//如果没有文件表示第一次登录，不存在文件缓存
            {
                this.ReadInfo(tradeBufferList, strBufferFileName);
                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    // LastTradeID becomes the TradeNo of the last record in file order. For
                    // example, records 101, 102, 105 give 105.
                    userData.LastTradeID = tradeBufferList[tradeBufferList.Count - 1].TradeNo;//获取文件缓存里最大的成交订单号
                }
                else
                {
                    userData.LastTradeID = 0;
                }
            }

            //删除不是当前交易日的成交文件缓存
            string[] FileNames = Directory.GetFiles(Directory.GetCurrentDirectory() + @"\", "*_" + userData.UserID + "_" + Constans.TRADEBUFFER, SearchOption.TopDirectoryOnly);
            // The pattern matches this user's buffer files for every trade day in the current
            // directory. All but the current day's file are deleted, even when the current day's
            // file does not exist.
            foreach (string FileName in FileNames)
            {
                FileInfo fileInfo = new FileInfo(FileName);                    
                // strBufferFileName contains no backslash, so LastIndexOf returns -1 and
                // Substring(0) compares against the whole name.
                if (fileInfo.Name != strBufferFileName.Substring(strBufferFileName.LastIndexOf(@"\") + 1))
                {
                    fileInfo.Delete();
                }
            }
        }

        /// <summary>
        /// 读取本地磁盘的成交缓存文件,文件格式为交易日_USERID_timebargainTradeBuffer.buf，并将数据封装到tradeBufferList
        /// </summary>
        /// <param name="tradeBufferList"></param>
        /// <param name="strBufferFileName"></param>
        private void ReadInfo(List<TradeDetailResultCollectionVO> tradeBufferList, string strBufferFileName)
        {
            // FileMode.Open requires the file to exist. ReadTradeBuff calls this only after
            // checking Exists.
            FileStream fileStream = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                // The loop has no exit condition. It ends when ReadString reaches the end of the
                // stream and throws EndOfStreamException. The empty catch absorbs that, and any
                // other read or decrypt error as well.
                while (true)
                {
                    // A fresh VO is filled per record and added only after all its fields are
                    // read, so a record cut off at the end of the file is dropped.
                    TradeDetailResultCollectionVO tmp = new TradeDetailResultCollectionVO();
                    //得到私有变量
                    BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
                    // Each private instance field of type String receives the next string from the
                    // file after DecryptionStr. Fields of other types are not set here.
                    FieldInfo[] fieldSS = tmp.GetType().GetFields(bf);
                    foreach (FieldInfo field in fieldSS)
                    {
                        if (field.FieldType.Name.Equals("String"))
                        {
                            field.SetValue(tmp, Crypt.Util.SimpleCrypt.DecryptionStr(binaryReader.ReadString()));
                        }
                    }
                    tradeBufferList.Add(tmp);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The reader and stream are closed on every path, including the exception that
                // ends the loop.
                binaryReader.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// 处理返回的成交数据，并加入到成交缓冲区中
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="repTradeInfoList"></param>
        /// <returns>返回处理过的数据</returns>
        public List<TradeDetailResultCollectionVO> HandleTradeInfo(UserDataVO userData, List<TradeDetailResultCollectionVO> repTradeInfoList)
        {
            // The cache is the List stored under the TradeData key of HtDataInfo. If it is absent,
            // an empty one is created and stored first, so the code below always works on the
            // stored instance.
            List<TradeDetailResultCollectionVO> repTradeInfoListTmp = new List<TradeDetailResultCollectionVO>();

            if (userData.HtDataInfo.ContainsKey(TimebargainService.Enum.EUserDataName.TradeData.ToString()))
            {
                repTradeInfoListTmp = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[TimebargainService.Enum.EUserDataName.TradeData.ToString()];                
            }
            else
            {
                userData.HtDataInfo.Add(TimebargainService.Enum.EUserDataName.TradeData.ToString(), new List<TradeDetailResultCollectionVO>());
                repTradeInfoListTmp = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[TimebargainService.Enum.EUserDataName.TradeData.ToString()];
                
            }

            //遍历成批次返回的成交数据
            if (repTradeInfoListTmp.Count > 0 && repTradeInfoList.Count > 0)//去除成交重复数据
            {
                // Dedup runs only when both the cache and the batch are non-empty. Add throws
                // ArgumentException if the cache already holds two records with the same TradeNo.
                Dictionary<long, TradeDetailResultCollectionVO> listTmp = new Dictionary<long, TradeDetailResultCollectionVO>();

                foreach (TradeDetailResultCollectionVO item in repTradeInfoListTmp)
                {
                    listTmp.Add(item.TradeNo, item);
                }

                for (int i = 0; i < repTradeInfoList.Count; i++)
                {
                    // Removing shifts the next record into index i, so i-- makes the loop recheck
                    // that index. For example, a batch of TradeNo 7, 8, 9 with 7 and 8 cached
                    // leaves only 9. The response's list is modified in place.
                    if (listTmp.ContainsKey(repTradeInfoList[i].TradeNo))
                    {
                        repTradeInfoList.RemoveAt(i);
                        i--;
                    }
                }
            }
            //获取成交缓存文件的存储路径
            string strBufferFileName = string.Format("{0}_{1}_{2}", TimebargainMemoryData.GetInstance().TradeDay, userData.UserID, Constans.TRADEBUFFER);
            
            //已写过成交缓存文件时，将新返回的数据追加到文件中
            if (userData.IsWriteTradeFile == true)
            {
                // Once the file exists, only the new, deduplicated trades are appended, before
                // they join the cache, so no record is written twice.
                this.WriteTradeBufferInfo(repTradeInfoList, strBufferFileName);
            }

            //将返回数据累加到内存集合里
            if (repTradeInfoList.Count > 0)
            {
                repTradeInfoListTmp.AddRange(repTradeInfoList);
                userData.LastTradeID = repTradeInfoList[0].TradeNo;
            }

            // The first write dumps the whole cache once it exceeds 500 records. For example, 480
            // cached plus 30 new gives 510, so all 510 are written and the flag is set, and the
            // next batch of 5 goes through the append above.
            if (repTradeInfoListTmp.Count > 500 && userData.IsWriteTradeFile == false)
            {
                this.WriteTradeBufferInfo(repTradeInfoListTmp, strBufferFileName);
                userData.IsWriteTradeFile = true;//如果超过500条数据则写入文件，此标志是为了防止回补数据时不重复写入
            }
            // This stores back the same instance fetched above. The returned list is that cache,
            // so the caller and later queries share and grow one object.
            userData.HtDataInfo[TimebargainService.Enum.EUserDataName.TradeData.ToString()] = repTradeInfoListTmp;
            return repTradeInfoListTmp;
        }

        /// <summary>
        /// 写入成交缓冲区文件
        /// 写入内容：每条成交依次加密写入成交订单号、委托订单号、成交时间、成交方向、委托转让标志、商品代码、成交价、成交数量、成交金额、转让持仓价、转让成交盈亏、转让成交增值税额、手续费、附加费、转让持仓号、成交类型
        /// </summary>
        /// <param name="tradeInfoList"></param>
        /// <param name="fileName"></param>
        private void WriteTradeBufferInfo(List<TradeDetailResultCollectionVO> tradeInfoList, string fileName)
        {
            // Append adds to an existing file, and Create starts a new one.
            FileStream fileStream = null;
            if (File.Exists(fileName))
            {
                fileStream = new FileStream(fileName, FileMode.Append);
            }
            else
            {
                fileStream = new FileStream(fileName, FileMode.Create);
            }
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);
            //将tradeInfoList里的Vo信息转换为字符串
            foreach (TradeDetailResultCollectionVO TradeResultCollectionVO in tradeInfoList)
            {
                // Each trade becomes 16 strings in this fixed order. Records follow one another
                // with no count or separator between them.
                string[] contargetTmCollect ={TradeResultCollectionVO.TradeNo.ToString(),
                                              TradeResultCollectionVO.OrderNo.ToString(),
                                              TradeResultCollectionVO.TradeTime,
                                              TradeResultCollectionVO.BuySell.ToString(),
                                              TradeResultCollectionVO.OrderTransfer.ToString(),
                                              TradeResultCollectionVO.CommodityID.ToString(),
                                              TradeResultCollectionVO.TradePrice.ToString(),
                                              TradeResultCollectionVO.TradeQty.ToString(),
                                              TradeResultCollectionVO.TradeAmount.ToString(),
                                              TradeResultCollectionVO.TransferHoldPrice.ToString(),
                                              TradeResultCollectionVO.TransferPL.ToString(),
                                              TradeResultCollectionVO.TransferAddedTax.ToString(),
                                              TradeResultCollectionVO.TradeFee.ToString(),
                                              TradeResultCollectionVO.AddCommFee.ToString(),
                                              TradeResultCollectionVO.TransferHoldID,
                                              TradeResultCollectionVO.TradeType.ToString()};
                foreach (string str in contargetTmCollect)
                {
                    // A null value, possible for TradeTime and TransferHoldID since they are not
                    // converted with ToString, is written as an unencrypted empty string, so each
                    // record still has 16 strings.
                    if (str != null)
                    {
                        binaryWriter.Write(Crypt.Util.SimpleCrypt.EncryptionStr(str));
                    }
                    else
                    {
                        binaryWriter.Write("");
                    }
                }
                // Flushing after each record pushes it to the stream before the next one is built.
                binaryWriter.Flush();
            }
            binaryWriter.Close();
            fileStream.Close();
        }
    }
}
