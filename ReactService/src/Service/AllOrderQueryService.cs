/*
 * Fetches the current user's orders for the trade day from the server and merges them into the
 * list kept in the user's in-memory data under the OrderData key. It hands that list back either
 * directly or through a thread-pool callback. Every query path takes the static orderQueryLock,
 * loads a per-day, per-user file cache on the first query of the session, sends a request carrying
 * the last stored update time, merges the reply by order number, and then re-reads the stored
 * list. Once the merged list passes 500 orders, it is written once to a cache file of encrypted
 * strings together with the update time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using SYSCommon.Enum;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.VO;
using ReactService.Enum;
using System.Threading;

namespace ReactService.Service
{
    public class AllOrderQueryService
    {
        /// <summary>
        /// Static, so it serializes cache loading, the server request and the merge across every
        /// instance of this class, not just one.
        /// </summary>
        private static readonly object orderQueryLock = new object();

        #region 当日委托浏览

        /// <summary>
        /// 当日委托浏览同步查询
        /// </summary>
        /// <returns></returns>
        public List<OrderInfoCollectionVO> QueryAllOrderSync()
        {
            // Any exception, including a missing user or missing user data, is logged and turned
            // into an empty list, so synchronous callers never see a throw from the query.
            try
            {
                List<OrderInfoCollectionVO> retValue = QueryAllOrderInfo();

                return retValue;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());

                return new List<OrderInfoCollectionVO>();
            }
        }

        /// <summary>
        /// 当日委托浏览异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryAllOrderAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException(string.Format("当日委托指令浏览异步查询出错，参数callback值为空"));
            }

            // The callback travels inside the state object. The worker unwraps it and calls it
            // with the result list as its object argument.
            WaitCallStateVO waitCallState = new WaitCallStateVO();//新建WaitCall参数结构体
            waitCallState.CallBack = callback;
            WaitCallback waitcallback = new WaitCallback(QueryAllOrderInfoState);

            // Returns at once; the query and the callback both run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitcallback, waitCallState); 
        }

        /// <summary>
        /// 内部当日委托浏览状态查询
        /// </summary>
        /// <param name="o"></param>
        private void QueryAllOrderInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException(string.Format("当日委托指令浏览异步查询出错，参数为空"));
            }

            // On any failure the error is only logged and the callback is not called, so a caller
            // waiting on it gets no signal.
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<OrderInfoCollectionVO> retValue = QueryAllOrderInfo();
            
                callState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Shared body of the single-shot query: it checks the session, loads the file cache once,
        /// sends one request and returns the stored order list whatever the reply was.
        /// </summary>
        private List<OrderInfoCollectionVO> QueryAllOrderInfo()
        {
            #region 进入查询前准备工作

            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();//获取当前用户
            if (userInfo == null)
            {
                throw new Exception(string.Format("当日委托指令浏览查询出错，用户信息为空"));
            }

            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();//获取当前登陆用户
            if (userData == null)
            {
                throw new Exception(string.Format("当日委托指令浏览查询出错，内存中没有用户数据"));
            }

            // Everything from the first-check flag to the final read runs under the lock, so two
            // concurrent queries cannot both load the cache or merge into the list at the same
            // time.
            lock (orderQueryLock)
            {
            List<OrderInfoCollectionVO> orderBufferList = new List<OrderInfoCollectionVO>();

            // Only the first query reads the file cache, and the flag is cleared even when no file
            // exists, so the disk is not tried again. An empty buffer adds no key; the OrderData
            // entry is then created by the first successful merge.
            if (userData.IsFirstCheckUserOrder)
            {
                ReadOrderBuffer(userData, orderBufferList);
                userData.IsFirstCheckUserOrder = false;

                if (orderBufferList != null && orderBufferList.Count > 0)
                {
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderBufferList);
                }
            }

            OrderQueryRequestVO orderQueryReq = new OrderQueryRequestVO();
            orderQueryReq.UserID = userInfo.UserID;
            // Sends the last stored update time; a successful reply replaces it below, so the next
            // request carries the newer value. When the cache was read, this value comes from the
            // companion time file.
            orderQueryReq.UpdateTime = userData.WeekOrderUpdateTime;
            orderQueryReq.SessionID = userInfo.UserLogoedInfo.SessionID;

            //发送当日委托查询请求
            OrderQueryResponseVO rep = (OrderQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(orderQueryReq);

            List<OrderInfoCollectionVO> retValue = new List<OrderInfoCollectionVO>();

            if (rep == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("当日委托指令浏览查询出错,返回包为空"));
              
            }
            else if (rep.Result.RetCode < 0)
            {
                // The reply's message is overwritten with the text looked up from the error code's
                // string form before it is logged.
                rep.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(rep.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("当日委托指令浏览查询出错:{0}({1})",
                        rep.Result.RetMessage.ToString(),
                        rep.Result.RetCode.ToString())); 
            }
            else
            {
                // The update time only advances on a non-negative return code, so null or error
                // replies leave the next request carrying the same time.
                userData.WeekOrderUpdateTime = rep.Result.UpdateTime;
                retValue = HandleAllOrderInfo(userData, userInfo, rep.ResultList.OrderList);
            }

            // The result is always taken from the store. After a null or error reply the caller
            // still gets the orders already held, or an empty list if none were ever stored. The
            // list returned is the stored object itself, not a copy.
            retValue = GetOrderInfo(userData);

            return retValue;
            }
            #endregion
        }


        /// <summary>
        /// 多次当日委托浏览异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryMuchAllOrderAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException(string.Format("当日委托指令浏览异步查询出错，参数callback值为空"));
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();//新建WaitCall参数结构体
            waitCallState.CallBack = callback;
            WaitCallback waitcallback = new WaitCallback(QueryMuchAllOrderInfoState);

            ThreadPool.QueueUserWorkItem(waitcallback, waitCallState);
        }

        /// <summary>
        /// 内部多次当日委托浏览状态查询
        /// </summary>
        /// <param name="o"></param>
        private void QueryMuchAllOrderInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException(string.Format("当日委托指令浏览异步查询出错，参数为空"));
            }

            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<OrderInfoCollectionVO> retValue = QueryMuchAllOrderInfo();

                callState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same as the single-shot query, except that it repeats the request while the server
        /// returns no orders.
        /// </summary>
        private List<OrderInfoCollectionVO> QueryMuchAllOrderInfo()
        {
            #region 进入查询前准备工作

            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();//获取当前用户
            if (userInfo == null)
            {
                throw new Exception(string.Format("当日委托指令浏览查询出错，用户信息为空"));
            }

            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();//获取当前登陆用户
            if (userData == null)
            {
                throw new Exception(string.Format("当日委托指令浏览查询出错，内存中没有用户数据"));
            }

            lock (orderQueryLock)
            {
            List<OrderInfoCollectionVO> orderBufferList = new List<OrderInfoCollectionVO>();

            if (userData.IsFirstCheckUserOrder)
            {
                ReadOrderBuffer(userData, orderBufferList);
                userData.IsFirstCheckUserOrder = false;

                if (orderBufferList != null && orderBufferList.Count > 0)
                {
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderBufferList);
                }
            }

            OrderQueryRequestVO orderQueryReq = new OrderQueryRequestVO();
            orderQueryReq.UserID = userInfo.UserID;
            orderQueryReq.UpdateTime = userData.WeekOrderUpdateTime;
            orderQueryReq.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<OrderInfoCollectionVO> retValue = new List<OrderInfoCollectionVO>();

            int i = 0;
            // At most four requests: i starts at 0 and the loop runs while i <= 3. An empty reply
            // every time means four requests and four one-second sleeps, about four seconds,
            // before falling through with the store unchanged.
            while (i <= 3)
            {
                //发送当日委托查询请求
                OrderQueryResponseVO rep = (OrderQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(orderQueryReq);

                // A null reply or a negative return code ends the retries at once without touching
                // the update time.
                if (rep == null || rep.Result.RetCode < 0)
                {
                    ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("多次当日委托指令浏览查询出错"));
             
                    break;
                 
                }

                if (rep.ResultList.OrderList.Count == 0)
                {
                    i += 1;

                    Thread.Sleep(1000);
               
                }
                else
                {
                    // The first non-empty reply advances the update time and is merged, then the
                    // loop stops.
                    userData.WeekOrderUpdateTime = rep.Result.UpdateTime;
                    retValue = HandleAllOrderInfo(userData, userInfo, rep.ResultList.OrderList);

                    break;
                }
            }

            // As in the single-shot query, the stored list is returned whichever way the loop
            // ended.
            retValue = GetOrderInfo(userData);

            return retValue;
            }
            #endregion
        }


        #region 内部方法

        /// <summary>
        /// Returns the list stored under the OrderData key, or a new empty list when the key is
        /// absent; that empty list is not stored.
        /// </summary>
        private List<OrderInfoCollectionVO> GetOrderInfo(UserDataVO userData)
        {
            List<OrderInfoCollectionVO> retValue = new List<OrderInfoCollectionVO>();

            if (userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                retValue = (List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            }

            return retValue;
        }

        /// <summary>
        /// Merges a reply into the stored list in place and returns that same stored list. If the
        /// key is missing, it first creates and stores an empty list.
        /// </summary>
        private List<OrderInfoCollectionVO> HandleAllOrderInfo(UserDataVO userData, UserInfoVO userInfo, List<OrderInfoCollectionVO> repOrderInfoList)
        {
            List<OrderInfoCollectionVO> weekOrderInfoList = new List<OrderInfoCollectionVO>();

            if (userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                weekOrderInfoList = (List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderInfoCollectionVO>());
                weekOrderInfoList = (List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            }

            // The cache file name is TradeDay, user ID and a constant joined by underscores, with
            // no directory, so it resolves against the current working directory.
            string strBufferFileName = string.Format("{0}_{1}_{2}", ReactMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERBUFFER);

            if (repOrderInfoList != null)
            {
                // An empty store takes the whole reply as it is, with no de-duplication inside the
                // reply itself.
                if (weekOrderInfoList.Count == 0)
                {
                    weekOrderInfoList.AddRange(repOrderInfoList);
                }
                else if (weekOrderInfoList.Count > 0)
                {
                    // Each reply order replaces the stored order with the same OrderNO in its
                    // position, or is appended if none matches. For example, stored [1, 2] and
                    // reply [2', 3] give [1, 2', 3].
                    for (int i = 0; i < repOrderInfoList.Count; i++)
                    {
                        bool isInclude = false;//是否包含

                        for (int j = 0; j < weekOrderInfoList.Count; j++)
                        {
                            if (repOrderInfoList[i].OrderNO == weekOrderInfoList[j].OrderNO)
                            {
                                weekOrderInfoList[j] = repOrderInfoList[i];
                                isInclude = true;
                                break;
                            }
                        }

                        if (!isInclude)//如果未包含，则添加
                        {
                            weekOrderInfoList.Add(repOrderInfoList[i]);
                        }
                    }
                }
            }

            // The cache is written once per session, the first time the merged list holds more
            // than 500 orders: 501 qualifies, 500 does not. The flag is also set when a cache file
            // was found at load, so an existing file is not rewritten. Orders merged after the
            // write do not reach the file.
            if (weekOrderInfoList.Count > 500 && !userData.IsWriteFileOrder)
            {
                WriteWeekOrderInfo(weekOrderInfoList, strBufferFileName);

                string strFileChcek = string.Format("{0}_{1}_{2}", ReactMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERTIMEBUFFER);

                // The caller stores the reply's update time before merging, so the time written
                // here matches the snapshot just written.
                WriteOrderTimeInfo(userData.WeekOrderUpdateTime, strFileChcek);
                userData.IsWriteFileOrder = true;
            }

            return weekOrderInfoList;
        }

        /// <summary>
        /// 写入当日委托时间文件
        /// </summary>
        /// <param name="updateTime"></param>
        /// <param name="strBufferFileName"></param>
        private void WriteOrderTimeInfo(string updateTime, string strBufferFileName)
        {
            FileStream bufferFile = null;
            BinaryWriter bufferWriter = null;

            bufferFile = new FileStream(strBufferFileName, FileMode.Create);
            bufferWriter = new BinaryWriter(bufferFile);

            // Written as a single length-prefixed string, the form BinaryReader.ReadString in
            // ReadOrderBuffer reads back. FileMode.Create replaces any earlier file.
            bufferWriter.Write(updateTime);

            bufferWriter.Close();
            bufferFile.Close();

        }

        /// <summary>
        /// 写入当日委托文件
        /// </summary>
        /// <param name="weekOrderList"></param>
        /// <param name="strBufferFileName"></param>
        private void WriteWeekOrderInfo(List<OrderInfoCollectionVO> weekOrderList, string strBufferFileName)
        {
            FileStream bufferFile = null;
            BinaryWriter bufferWriter = null;

            bufferFile = new FileStream(strBufferFileName, FileMode.Create);
            bufferWriter = new BinaryWriter(bufferFile);

            foreach (OrderInfoCollectionVO orderInfo in weekOrderList)
            {
                // Each order becomes exactly 18 strings in this fixed order. ReadInfo reads
                // strings back with no count or separator, so the number and order of these values
                // must line up with the non-public string fields it fills by reflection.
                string[] paraValueList = new string[18] ;
                paraValueList[0] = orderInfo.OrderNO.ToString();
                paraValueList[1] = orderInfo.HoldNO.ToString();
                paraValueList[2] = orderInfo.OrderTime.ToString();
                paraValueList[3] = orderInfo.OrderState.ToString();
                paraValueList[4] = orderInfo.BuySell.ToString();
                paraValueList[5] = orderInfo.OrderType.ToString();
                paraValueList[6] = orderInfo.CommodityID.ToString();
                paraValueList[7] = orderInfo.OrderPrice.ToString();
                paraValueList[8] = orderInfo.OrderQuantity.ToString();
                paraValueList[9] = orderInfo.FrozenAddFee.ToString();
                paraValueList[10] = orderInfo.WithDrawTime.ToString();
                paraValueList[11] = orderInfo.StopLossPrice.ToString();
                paraValueList[12] = orderInfo.StopProfitPrice.ToString();
                paraValueList[13] = orderInfo.CommissionType.ToString();
                paraValueList[14] = orderInfo.OrderFirmID;
                paraValueList[15] = orderInfo.OrderValidDays.ToString();
                paraValueList[16] = orderInfo.FrozenFee.ToString();
                paraValueList[17] = orderInfo.FrozenMargin.ToString();

                foreach (var item in paraValueList)
                {
                    // Each value is encrypted and written length-prefixed. A null value is written
                    // as an empty string without encryption, which keeps the 18-per-order layout.
                    if (item != null)
                    {
                        bufferWriter.Write(Crypt.Util.SimpleCrypt.EncryptionStr(item));
                    }
                    else
                    {
                        bufferWriter.Write("");
                    }
                }
                
                bufferWriter.Flush();
            }

            bufferWriter.Close();
            bufferFile.Close();

        }

        /// <summary>
        /// Loads the cached orders and update time for this trade day and user, if present. It then
        /// deletes any other "*&lt;TradeDay&gt;_reactOrder.buf" in the current directory, meaning other
        /// users' caches for the same day.
        /// </summary>
        private void ReadOrderBuffer(UserDataVO userData, List<OrderInfoCollectionVO> orderBuffer)
        {
            string strWeekOrderFileName = string.Format("{0}_{1}_{2}", ReactMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERBUFFER);

            FileInfo weekOrderFile = new FileInfo(strWeekOrderFileName);

            if (weekOrderFile.Exists)
            {
                // Marks the cache as already written, so HandleAllOrderInfo will not overwrite
                // this file during the session.
                userData.IsWriteFileOrder = true;//下次不用再写
                ReadInfo(orderBuffer, strWeekOrderFileName);
            }

            string strOrderTimeFileName = string.Format("{0}_{1}_{2}", ReactMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERTIMEBUFFER);

            FileInfo orderTimeFile = new FileInfo(strOrderTimeFileName);

            if (orderTimeFile.Exists)
            {
                FileStream bufferFile = new FileStream(strOrderTimeFileName, FileMode.Open);
                BinaryReader bufferReader = new BinaryReader(bufferFile);
                // Restores the update time saved with the cache, so the first request carries the
                // snapshot's time. If only the order file exists, the in-memory time is left as it
                // was.
                userData.WeekOrderUpdateTime = bufferReader.ReadString();

                bufferReader.Close();
                bufferFile.Close();
            }

            //清除旧信息
            String[] filenames = Directory.GetFiles(Directory.GetCurrentDirectory() + "\\", "*" + ReactMemoryData.GetInstance().TradeDay + "_" + Constans.ORDERBUFFER);

            foreach (String filename in filenames)
            {
                FileInfo file = new FileInfo(filename);

                // The built name has no backslash, so LastIndexOf returns -1 and Substring(0)
                // yields the whole name, which is compared with each found file's bare name. Only
                // this user's file is kept.
                if (file.Name != strWeekOrderFileName.Substring(strWeekOrderFileName.LastIndexOf("\\") + 1))
                {
                    file.Delete();
                }
            }
        }
     
        /// <summary>
        /// Rebuilds orders from the cache file until reading fails, appending each complete order
        /// to the given list.
        /// </summary>
        private void ReadInfo(List<OrderInfoCollectionVO> orderBufferList, string strBufferFileName)
        {
            FileStream bufferFile = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader bufferReader = new BinaryReader(bufferFile);

            try
            {
                // The loop has no exit condition of its own. It ends when ReadString throws at the
                // end of the file, or on any other error, and the empty catch swallows that
                // exception. An order whose strings run out partway is dropped, because it is
                // added only after all its fields are read.
                while (true)
                {
                    OrderInfoCollectionVO tmpOrder = new OrderInfoCollectionVO(); // 设置为特定类型

                    System.Reflection.BindingFlags instFlags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // Only non-public instance fields of type String are filled, one decrypted
                    // string each, in the order reflection lists them. Fields of other types keep
                    // whatever the constructor gave them.
                    System.Reflection.FieldInfo[] fields = tmpOrder.GetType().GetFields(instFlags);

                    foreach (System.Reflection.FieldInfo field in fields)
                    {

                        if (field.FieldType.Name.Equals("String"))
                        {

                            field.SetValue(tmpOrder, Crypt.Util.SimpleCrypt.DecryptionStr(bufferReader.ReadString()));

                        }

                    }

                    orderBufferList.Add(tmpOrder);

                    tmpOrder = null;

                }

            }
            catch (Exception)
            {
               
            }
            finally
            {
                // Closed in finally, so the file is released whether the loop ends at end of file
                // or on another error.
                bufferReader.Close();
                bufferFile.Close();
            }

        }
        #endregion

        #endregion

    }
}
