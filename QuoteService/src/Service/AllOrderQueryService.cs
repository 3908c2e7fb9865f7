/*
 * Fetches the current user's orders for the trading day from the quote server and keeps a merged
 * list of them in the user's in-memory data, with a local file cache for large lists. The sync and
 * async entry points lead to QueryAllOrderInfo or QueryMuchAllOrderInfo. On the first query these
 * load the buffered orders and the last update time from files. They then send a request carrying
 * that update time, pass the returned orders to HandleAllOrderInfo to merge under a lock, and
 * answer with a copy of the merged list from GetOrderInfo. The update time and the first-query and
 * file-written flags live on the shared UserDataVO, so each step reads what earlier ones left
 * there.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using QuoteService.Enum;
using QuoteService.VO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using Crypt.Util;

using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteService.Service
{
    /// <summary> 当日委托指令浏览查询服务 </summary>
    public class AllOrderQueryService
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of the service; it guards the cached
        /// order list while HandleAllOrderInfo merges into it and GetOrderInfo copies it.
        /// </summary>
        private static readonly object orderListLock = new object();

        /// <summary> 委托指令浏览查询服务（同步） </summary>
        /// <returns></returns>
        public List<OrderInfoCollectionVO> QueryAllOrderSync()
        {
            // Failures from QueryAllOrderInfo, such as missing user info or missing user data, are
            // logged and turned into an empty list, so callers of this method never see an
            // exception from the query itself.
            try
            {
                List<OrderInfoCollectionVO> retOrderInfoList = QueryAllOrderInfo();
                return retOrderInfoList;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new List<OrderInfoCollectionVO>();
            }
        }

        /// <summary> 委托指令浏览查询服务（异步） </summary>
        /// <param name="callback"></param>
        public void QueryAllOrderAsync(WaitCallback callback)
        {
            //回调为空抛出异常
            if (callback == null)
            {
                throw new ArgumentException("当日委托指令浏览异步查询出错，参数callback值为空");
            }

            //创建WaitCallState实例对象
            WaitCallStateVO state = new WaitCallStateVO();
            //将回调保存在state实例对象CallBack变量中
            state.CallBack = callback;

            // The work runs on a thread-pool thread, so the callback is invoked there and not on
            // the caller's thread; this method returns before the query starts.
            WaitCallback waitCallback = new WaitCallback(QueryAllOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary> 当日委托指令浏览查询状态 </summary>
        /// <param name="o"></param>
        private void QueryAllOrderInfoState(object o)
        {
            //用户信息为空抛出异常
            if (o == null)
            {
                throw new ArgumentException("当日委托指令浏览异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO state = ((WaitCallStateVO)o);
                List<OrderInfoCollectionVO> retOrderInfoList = QueryAllOrderSync();

                state.CallBack(retOrderInfoList);
            }
            catch (Exception ex)
            {
                // A failed query reaches the callback as an empty list; an exception thrown by the
                // callback itself is only logged here.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the file buffer on the first call, sends one order query, merges any successful
        /// reply into the cache and returns a copy of the cache. Throws when there is no current
        /// user info or no user data; the callers catch it.
        /// </summary>
        private List<OrderInfoCollectionVO> QueryAllOrderInfo()
        {
            //用户信息为空抛出异常
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("当日委托指令浏览查询出错，用户信息为空");
            }
            //内存中用户数据
            UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("当日委托指令浏览查询出错，内存中没有用户数据");
            }

            List<OrderInfoCollectionVO> retOrderInfoList = new List<OrderInfoCollectionVO>();

            //判断是否第一次查询
            if (userData.IsFirstCheckUserOrder)//第一次查询
            {
                //读取当日委托文件数据
                ReadOrderBuffer(userData, retOrderInfoList);

                // Cleared right after the file read, so later calls skip the files and rely on the
                // in-memory list and the saved update time.
                userData.IsFirstCheckUserOrder = false; //设置为非第一次查询

                // Storing the loaded list under the OrderData key makes it the base that
                // HandleAllOrderInfo merges server replies into; an empty file result leaves the
                // key absent, and the merge then creates it.
                if (retOrderInfoList != null && retOrderInfoList.Count > 0)
                {
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), retOrderInfoList);
                }
            }

            //创建收市后委托指令浏览查询请求VO实例对象
            OrderQueryRequestVO requestVO = new OrderQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            // Carries the last update time, which came from the time file on the first call or
            // from the previous successful reply, or the field's existing value when neither
            // exists.
            requestVO.UpdateTime = userData.WeekOrderUpdateTime;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            //返回响应VO实例对象
            OrderQueryResponseVO repOrderQueryVO = (OrderQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(requestVO);

            List<OrderInfoCollectionVO> orderInfoList = new List<OrderInfoCollectionVO>();
            //响应VO实例对象
            if (repOrderQueryVO == null)
            {
                // A missing reply is only logged; the method still returns the cached orders
                // below.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("当日委托指令浏览查询出错,返回包为空");
            }
            else if (repOrderQueryVO.Result.RetCode < 0)
            {
                // The reply's message is replaced with text looked up from the error code before
                // it is logged.
                repOrderQueryVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repOrderQueryVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("当日委托指令浏览查询出错:{0}({1})", repOrderQueryVO.Result.RetMessage.ToString(), repOrderQueryVO.Result.RetCode.ToString()));
            }
            else
            {
                // Saved before the merge, so if HandleAllOrderInfo writes the buffer files, the
                // time file holds this reply's update time.
                userData.WeekOrderUpdateTime = repOrderQueryVO.Result.UpdateTime;

                orderInfoList = HandleAllOrderInfo(userData, userInfo, repOrderQueryVO.ResultList.OrderList);
            }

            //取缓存中数据
            orderInfoList = GetOrderInfo(userData);

            // The result is always the copy from GetOrderInfo, so even after a failed reply
            // callers receive whatever orders the cache already holds, or an empty list if it
            // holds none.
            return orderInfoList;
        }

        /// <summary> 委托指令浏览查询服务（异步）(多次) </summary>
        /// <param name="callback"></param>
        public void QueryMuchAllOrderAsync(WaitCallback callback)
        {
            //回调为空抛出异常
            if (callback == null)
            {
                throw new ArgumentException("当日委托指令浏览异步查询出错，参数callback值为空");
            }

            //创建WaitCallState实例对象
            WaitCallStateVO state = new WaitCallStateVO();
            //将回调保存在state实例对象CallBack变量中
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryMuchAllOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// Like QueryAllOrderInfoState, but the inner try turns a query failure into an empty list
        /// itself, so the callback still runs; the outer catch only logs errors raised by the
        /// callback.
        /// </summary>
        private void QueryMuchAllOrderInfoState(object o)
        {
            //用户信息为空抛出异常
            if (o == null)
            {
                throw new ArgumentException("当日委托指令浏览异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO state = ((WaitCallStateVO)o);
                List<OrderInfoCollectionVO> retOrderInfoList;
                try
                {
                    retOrderInfoList = QueryMuchAllOrderInfo();
                }
                catch (Exception queryEx)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error(queryEx.Message.ToString());
                    retOrderInfoList = new List<OrderInfoCollectionVO>();
                }

                state.CallBack(retOrderInfoList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Does the same first-call file load and builds the same request as QueryAllOrderInfo, but
        /// polls the server until a reply contains orders.
        /// </summary>
        private List<OrderInfoCollectionVO> QueryMuchAllOrderInfo()
        {
            //用户信息为空抛出异常
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("当日委托指令浏览查询出错，用户信息为空");
            }
            //内存中用户数据
            UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("当日委托指令浏览查询出错，内存中没有用户数据");
            }

            List<OrderInfoCollectionVO> retOrderInfoList = new List<OrderInfoCollectionVO>();

            //判断是否第一次查询
            if (userData.IsFirstCheckUserOrder)//第一次查询
            {
                //读取当日委托文件数据
                ReadOrderBuffer(userData, retOrderInfoList);

                userData.IsFirstCheckUserOrder = false; //设置为非第一次查询

                if (retOrderInfoList != null && retOrderInfoList.Count > 0)
                {
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), retOrderInfoList);
                }
            }

            //创建收市后委托指令浏览查询请求VO实例对象
            OrderQueryRequestVO requestVO = new OrderQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.UpdateTime = userData.WeekOrderUpdateTime;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //多次调用委托指令浏览查询
            List<OrderInfoCollectionVO> orderInfoList = new List<OrderInfoCollectionVO>();
            // Makes up to four attempts with the same request. A missing or failed reply stops the
            // loop at once, an empty order list waits one second and retries, and the first
            // non-empty list is merged and ends the loop. Example: three empty replies and then
            // one with orders merge on the fourth attempt after about three seconds; four empty
            // replies end with no merge after about four seconds.
            for (int i = 0; i < 4; i++)
            {
                OrderQueryResponseVO repOrderQueryVO = (OrderQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(requestVO);
                if (repOrderQueryVO == null || repOrderQueryVO.Result.RetCode < 0)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("多次当日委托指令浏览查询出错");
                    break;
                }

                if (repOrderQueryVO.ResultList.OrderList.Count == 0)
                {
                    Thread.Sleep(1000);
                    continue;
                }
                // The stored update time advances only when a reply returned orders; empty replies
                // leave it unchanged.
                userData.WeekOrderUpdateTime = repOrderQueryVO.Result.UpdateTime;

                orderInfoList = HandleAllOrderInfo(userData, userInfo, repOrderQueryVO.ResultList.OrderList);
                break;
            }

            //取缓存中数据
            orderInfoList = GetOrderInfo(userData);

            return orderInfoList;
        }

        /// <summary>
        /// Returns a copy of the cached list, taken under the lock, so callers do not share it
        /// with later merges running on other threads.
        /// </summary>
        private List<OrderInfoCollectionVO> GetOrderInfo(UserDataVO userData)
        {
            List<OrderInfoCollectionVO> retOrderInfoList = new List<OrderInfoCollectionVO>();
            lock (orderListLock)
            {
            // With no OrderData entry yet, for example before any orders were loaded or returned,
            // the result is an empty list.
            if (userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                retOrderInfoList = new List<OrderInfoCollectionVO>((List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()]);
            }
            }

            return retOrderInfoList;
        }

        /// <summary>
        /// Merges the server's orders into the cached list held in the user data, creating that
        /// list on first use, and returns the cached list itself, not a copy; all of it runs under
        /// orderListLock.
        /// </summary>
        private List<OrderInfoCollectionVO> HandleAllOrderInfo(UserDataVO userData, UserInfoVO userInfo, List<OrderInfoCollectionVO> repOrderInfoList)
        {
            lock (orderListLock)
            {
            List<OrderInfoCollectionVO> orderList = new List<OrderInfoCollectionVO>();
            if (userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                orderList = (List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderInfoCollectionVO>());
                orderList = (List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            }

            // The buffer file name is built from the trade day, the user ID and a constant, with
            // no directory, so it resolves against the process's current directory;
            // ReadOrderBuffer builds the same name to find it.
            string strBufferFilePath = string.Format("{0}_{1}_{2}", QuoteMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERBUFFER);

            if (repOrderInfoList != null)
            {
                // An empty cache takes the reply as is. Otherwise each incoming order replaces the
                // first cached order with the same OrderNO, or is appended if there is none.
                // Example: cache [A(old), B] and reply [A(new), C] give [A(new), B, C]. Orders
                // missing from the reply stay in the cache.
                if (orderList.Count == 0)
                {
                    orderList.AddRange(repOrderInfoList);
                }
                else if (orderList.Count > 0)
                {
                    for (int i = 0; i < repOrderInfoList.Count; i++)
                    {
                        bool isExist = false;
                        for (int j = 0; j < orderList.Count; j++)
                        {
                            if (repOrderInfoList[i].OrderNO == orderList[j].OrderNO)
                            {
                                orderList[j] = repOrderInfoList[i];
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            orderList.Add(repOrderInfoList[i]);
                        }
                    }
                }
            }

            // The buffer and time files are written once, when the list first exceeds 500 orders.
            // IsWriteFileOrder then stays true, and ReadOrderBuffer sets it when a buffer file
            // already exists, so later growth is not written. Example: a merge reaching 501 orders
            // writes both files; a later one reaching 800 writes nothing.
            if (orderList.Count > 500 && !userData.IsWriteFileOrder)
            {
                //写临时文件
                WriteWeekOrderInfo(orderList, strBufferFilePath);

                string strBufferTimeFilePath = string.Format("{0}_{1}_{2}", QuoteMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERTIMEBUFFER);

                WriteOrderTimeInfo(userData.WeekOrderUpdateTime, strBufferTimeFilePath);

                userData.IsWriteFileOrder = true;
            }
            return orderList;
            }
        }

        /// <summary> 写时间文件 </summary>
        /// <param name="updateTime"></param>
        /// <param name="strBufferFileName"></param>
        private void WriteOrderTimeInfo(string updateTime, string strBufferFileName)
        {
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;
            // FileMode.Create replaces any earlier file; the string is written length-prefixed,
            // which is the format ReadOrderBuffer reads back with ReadString.
            fileStream = new FileStream(strBufferFileName, FileMode.Create);
            binaryWriter = new BinaryWriter(fileStream);
            binaryWriter.Write(updateTime);
            binaryWriter.Close();
            fileStream.Close();
        }

        /// <summary> 写文件 </summary>
        /// <param name="weekOrderList"></param>
        /// <param name="strBufferFileName"></param>
        private void WriteWeekOrderInfo(List<OrderInfoCollectionVO> weekOrderList, string strBufferFileName)
        {
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;
            // Each order becomes 18 strings in a fixed order, each encrypted with SimpleCrypt and
            // written one after another with no count or separator, so the reader relies on that
            // order and on reaching the end of the file.
            fileStream = new FileStream(strBufferFileName, FileMode.Create);
            binaryWriter = new BinaryWriter(fileStream);
            foreach (OrderInfoCollectionVO tmpOrderInfo in weekOrderList)
            {
                string[] strArray ={ tmpOrderInfo.OrderNO.ToString(),
                   tmpOrderInfo.HoldNO.ToString(),
                  tmpOrderInfo.OrderTime.ToString(),
                 tmpOrderInfo.OrderState.ToString(),
                 tmpOrderInfo.BuySell.ToString(),
                 tmpOrderInfo.OrderType.ToString(),
                 tmpOrderInfo.CommodityID.ToString(),
                 tmpOrderInfo.OrderPrice.ToString(),
                 tmpOrderInfo.OrderQuantity.ToString(),
                 tmpOrderInfo.FrozenAddFee.ToString(),
                tmpOrderInfo.WithDrawTime.ToString(),
                 tmpOrderInfo.StopLossPrice.ToString(),
                  tmpOrderInfo.StopProfitPrice.ToString(),
                 tmpOrderInfo.CommissionType.ToString(),
              tmpOrderInfo.OrderFirmID,
              tmpOrderInfo.OrderValidDays.ToString(),
                tmpOrderInfo.FrozenFee.ToString(),
                tmpOrderInfo.FrozenMargin.ToString()};
                foreach (string strValue in strArray)
                {
                    // OrderFirmID is the one entry used without ToString, so it is the one that
                    // can be null here; a null is written as an empty string without encryption.
                    if (strValue != null)
                    {
                        binaryWriter.Write(SimpleCrypt.EncryptionStr(strValue));
                    }
                    else
                    {
                        binaryWriter.Write("");
                    }
                }
                binaryWriter.Flush();
            }
            binaryWriter.Close();
            fileStream.Close();
        }

        /// <summary> 读取文件数据，并装载到集合中 </summary>
        /// <param name="orderBuffer"></param>
        private void ReadOrderBuffer(UserDataVO userData, List<OrderInfoCollectionVO> orderBuffer)
        {
            // This is the same name HandleAllOrderInfo writes to, so only this user's buffer for
            // the current trade day is loaded.
            string strBufferOrderFilePath = string.Format("{0}_{1}_{2}", QuoteMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERBUFFER);
            FileInfo fileInfo = new FileInfo(strBufferOrderFilePath);
            if (fileInfo.Exists)
            {
                // An existing buffer file counts as already written, which stops
                // HandleAllOrderInfo from writing it again later.
                userData.IsWriteFileOrder = true;

                ReadInfo(orderBuffer, strBufferOrderFilePath);
            }
            string strBufferTimeFilePath = string.Format("{0}_{1}_{2}", QuoteMemoryData.GetInstance().TradeDay, userData.UserID, Constans.ORDERTIMEBUFFER);
            FileInfo fileTimeInfo = new FileInfo(strBufferTimeFilePath);
            if (fileTimeInfo.Exists)
            {
                FileStream fileStream = new FileStream(strBufferTimeFilePath, FileMode.Open);
                BinaryReader binaryReader = new BinaryReader(fileStream);
                try
                {
                    // Restores the update time so the first request carries it; ReadString matches
                    // the length-prefixed string WriteOrderTimeInfo wrote.
                    userData.WeekOrderUpdateTime = binaryReader.ReadString();
                }
                finally
                {
                    binaryReader.Close();
                    fileStream.Close();
                }
            }
            //删除无关文件
            string[] listFileName = Directory.GetFiles(Directory.GetCurrentDirectory() + "\\", "*" + QuoteMemoryData.GetInstance().TradeDay + "_" + Constans.ORDERBUFFER, SearchOption.TopDirectoryOnly);
            // The files listed are those in the current directory whose names end in the trade
            // day, an underscore and the ORDERBUFFER constant; each one whose name differs from
            // this user's buffer name is deleted.
            foreach (string strTmp in listFileName)
            {
                FileInfo fileInfoTemp = new FileInfo(strTmp);
                // When the path holds no backslash, LastIndexOf gives -1 and the whole string is
                // compared with the file name.
                if (fileInfoTemp.Name != strBufferOrderFilePath.Substring(strBufferOrderFilePath.LastIndexOf("\\") + 1))
                {
                    fileInfoTemp.Delete();
                }
            }
        }

        /// <summary> 读文件 </summary>
        /// <param name="orderBufferList"></param>
        /// <param name="strBufferFileName"></param>
        private void ReadInfo(List<OrderInfoCollectionVO> orderBufferList, string strBufferFileName)
        {
            FileStream fileStream = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                // Reads records until a read throws, normally when ReadString hits the end of the
                // file; the catch below ends the loop, and the record being filled at that moment
                // is not added.
                while (true)
                {
                    OrderInfoCollectionVO orderInfoCollectionVO = new OrderInfoCollectionVO();
                    BindingFlags bindingFlags = (BindingFlags.NonPublic | BindingFlags.Instance);
                    // Values are assigned to the VO's non-public instance string fields in the
                    // order reflection returns them, one string per field, so that order has to
                    // line up with the order WriteWeekOrderInfo writes. Fields of other types are
                    // skipped and keep their defaults.
                    FieldInfo[] fieldInfos = orderInfoCollectionVO.GetType().GetFields(bindingFlags);

                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        if (fieldInfo.FieldType.Name.Equals("String"))
                        {
                            string tempStr = fieldInfo.Name;
                            fieldInfo.SetValue(orderInfoCollectionVO, SimpleCrypt.DecryptionStr(binaryReader.ReadString()));
                        }
                    }
                    orderBufferList.Add(orderInfoCollectionVO);
                    orderInfoCollectionVO = null;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // Closes the reader and the stream whether the loop ended at the end of the file
                // or on another error.
                binaryReader.Close();
                fileStream.Close();
            }
        }
    }
}
