/*
 * Fetches the logged-in user's orders from the trade server and keeps a merged copy in memory,
 * with an encrypted local buffer file as a cache. QueryOrderSync and QueryOrderAsync both end in
 * QueryOrderInfo. The first call loads the buffer file; after that, each request carries the
 * update time from the previous reply (or from the file), and the returned orders are merged into
 * the OrderData list by order number. A background thread started by ListenStart checks once a
 * minute and rewrites the buffer file when new orders have arrived and the list holds more than
 * 500 entries. The two private flags are the state shared between the query path and that thread.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System.Threading;
using System.IO;
using TimebargainService.VO;
using TimebargainService.Enum;
using System.Reflection;
using Crypt.Util;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// isFirstQuery makes the buffer-file load happen on the first query of each instance only;
    /// isNeedWriteLocal is set by HandleOrderInfo whenever a reply holds orders and cleared by
    /// Listen when it writes the file.
    /// </summary>
    public class OrderQueryService
    {
        /// <summary>
        /// 首次查询
        /// </summary>
        private bool isFirstQuery = true;

        /// <summary>
        /// 是否需要写本地
        /// </summary>
        private bool isNeedWriteLocal;

        /// <summary>
        /// 同步查询委托
        /// </summary>
        /// <returns>委托实体</returns>
        public List<OrderResultCollectionVO> QueryOrderSync()
        {
            try
            {
                List<OrderResultCollectionVO> orderList = this.QueryOrderInfo();

                return orderList;
            }
            catch (Exception ex)
            {
                // Exceptions become a null result; QueryOrderInfo also returns null for a missing
                // user, a failed reply or a reply without orders, so null alone does not tell
                // these cases apart.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询委托失败：{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询委托，通过回调函数返回查询结果
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryOrderAsync(WaitCallback callback)
        {
            // Unlike the async order entry point, a null callback here is logged and ignored
            // instead of thrown.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询委托失败，参数callback为空");
                return;
            }

            // Only CallBack is set, because the query needs no input besides the current user and
            // the stored update time.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;

            WaitCallback waiter = new WaitCallback(QueryOrderInfoState);
            ThreadPool.QueueUserWorkItem(waiter, waitCallStateVO);
        }
        /// <summary>
        /// 异步查询委托需要的上下文信息
        /// </summary>
        /// <param name="o">WaitCallStateVO回调状态实体</param>
        private void QueryOrderInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<OrderResultCollectionVO> orderList = this.QueryOrderInfo();
                // The callback is invoked even when the query result is null; exceptions from the
                // query or from the callback are caught below and only logged.
                waitCallStateVO.CallBack(orderList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return;
            }
        }
        /// <summary>
        /// 查询委托
        /// </summary>
        /// <returns>委托实体</returns>
        private List<OrderResultCollectionVO> QueryOrderInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托查询出错，用户信息为空");
                return null;
            }
            //获取当前用户数据
            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托查询出错，内存中没有用户数据");
                return null;
            }
            // On the first query the buffer file is read before the request is built, so the
            // update time stored in the file is the one sent to the server.
            if (this.isFirstQuery)
            {
                this.ReadOrderBufferInfo();
                this.isFirstQuery = false;
            }

            //发送请求
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = curUserInfo.UserID;
            // The update time kept in user data is sent back with each request; it is advanced
            // below from each reply that carries a result collection.
            orderQueryRequestVO.UpdateTime = userData.OrderUpdateTime;
            orderQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            OrderQueryResponseVO repOrderQueryVO = (OrderQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(orderQueryRequestVO);
            if (repOrderQueryVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托查询出错,返回包为空");
                return null;
            }
            // A negative RetCode marks a failed query: the result is stored through SetRetMessage,
            // logged, and the stored orders and update time stay unchanged.
            if (repOrderQueryVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(repOrderQueryVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("委托查询出错:{0}", repOrderQueryVO.Result.RetMessage.ToString()));
                return null;
            }
            // The stored update time moves forward only when the reply carries a result
            // collection; otherwise it is kept and null is returned.
            if (repOrderQueryVO.ResultList != null && repOrderQueryVO.ResultList.ResultCollection != null)
            {
                userData.OrderUpdateTime = repOrderQueryVO.Result.UpdateTime;

                //处理数据
                List<OrderResultCollectionVO> orderList = this.HandleOrderInfo(userData, repOrderQueryVO.ResultList.ResultCollection);
                return orderList;
            }
            return null;
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repOrderInfoList">返回包中的委托</param>
        /// <returns>委托实体</returns>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            orderList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];

            // Any reply with orders marks the list for rewriting to disk; the flag is set before
            // the merge, which empties repOrderInfoList.
            if (repOrderInfoList.Count > 0)
            {
                //表示查询出需要更新的委托
                this.isNeedWriteLocal = true;
            }
            //如果本地数据文件有数据，则本次数据只在本地数据基础上进行更新
            if (orderList.Count > 0)
            {
                // Same merge by OrderNo as in the order path: stored orders 1, 2, 3 and a reply
                // with 2 and 4 give 1, the new 2, 3, then 4. The reply list is emptied as it is
                // consumed.
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO orderInfo = repOrderInfoList[0];
                    bool hasThisOrder = false;
                    for (int i = 0; i < orderList.Count; i++)
                    {
                        if (orderInfo.OrderNo == orderList[i].OrderNo)
                        {
                            orderList[i] = orderInfo;
                            hasThisOrder = true;
                            break;
                        }
                    }
                    if (!hasThisOrder)
                    {
                        orderList.Add(orderInfo);
                    }

                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repOrderInfoList.Count > 0)
                {
                    // With nothing stored yet, the reply list object itself becomes the stored
                    // list.
                    orderList = repOrderInfoList;
                }
                else
                {
                    // An empty reply with nothing stored returns null and leaves the empty entry
                    // created above.
                    return null;
                }
            }
            userData.HtDataInfo[(EUserDataName.OrderData).ToString()] = orderList;
            return orderList;
        }

        /// <summary>
        /// 写委托本地缓存
        /// </summary>
        /// <param name="orderInfoList">当前委托数据</param>
        /// <param name="fileName">本地缓存文件名</param>
        private void WriteOrderBufferInfo(List<OrderResultCollectionVO> orderInfoList, string fileName)
        {
            FileStream fs = null;
            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("写入委托缓存出错，内存中没有用户数据");
                return;
            }
            // Every file in the Config folder whose name contains orderBuffer.buf is removed, for
            // any trade day or user, before the new file is created.
            DirectoryInfo theFolder = new DirectoryInfo(string.Format("{0}/TimebargainModule/Config", System.Environment.CurrentDirectory));
            FileInfo[] fileInfo = theFolder.GetFiles();
            for (int i = 0; i < fileInfo.Length; i++)
            {
                if (fileInfo[i].Name.Contains("orderBuffer.buf"))
                {
                    fileInfo[i].Delete();
                }
            }

            // FileMode.Create replaces any file of that name that still exists.
            fs = new FileStream(fileName, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs);

            //写入更新时间
            writer.Write(SimpleCrypt.EncryptionStr(userData.OrderUpdateTime.ToString()));
            foreach (OrderResultCollectionVO orderInfo in orderInfoList)
            {
                string[] info = new string[]{
                    orderInfo.OrderNo.ToString(),
                    orderInfo.OrderTime.ToString(),
                    orderInfo.Status.ToString()  ,
                    orderInfo.BuySell.ToString() ,
                    orderInfo.OrderTransfer.ToString()  ,
                    orderInfo.TransferMode.ToString()  ,
                    orderInfo.TimeTransferFlag.ToString()  ,
                    orderInfo.TransferPrice.ToString()  ,
                    orderInfo.TransferHoldID   ,
                    orderInfo.CommodityID.ToString()   ,
                    orderInfo.OrderPrice.ToString()    ,
                    orderInfo.OrderQuantity.ToString()   ,
                    orderInfo.FrozenFund.ToString()   ,
                    orderInfo.BalanceQty.ToString()  ,
                    orderInfo.TransferFlag.ToString(),
                    orderInfo.BillOrderType.ToString(),
                    orderInfo.WithdrawTime.ToString() };

                for (int i = 0; i < info.Length; i++)
                {
                    // A null entry is written as a plain empty string without encryption, so every
                    // order still takes seventeen strings in the file.
                    if (info[i] != null)
                    {
                        writer.Write(SimpleCrypt.EncryptionStr(info[i]));
                    }
                    else
                    {
                        writer.Write("");
                    }
                }

                //赋值转换之后，就做刷新处理，避免数据丢失
                writer.Flush();
            }
            // The writer and stream are closed only on this path; an exception during writing
            // propagates to Listen, which logs it.
            writer.Close();
            fs.Close();
        }

        /// <summary>
        /// 委托查询线程启动
        /// </summary>
        public void ListenStart()
        {
            // The thread runs an endless loop, so it is a background thread and does not keep the
            // process alive after the UI closes.
            Thread threadListen = new Thread(this.Listen);
            threadListen.IsBackground = true;
            threadListen.Start();
        }

        /// <summary>
        /// 每分钟检查数据是否超过一定数量，如果超过，刷新本地缓存
        /// </summary>
        private void Listen()
        {
            // User data is fetched once before the loop, but the OrderData entry is read again on
            // each pass, so a list replaced by HandleOrderInfo is picked up.
            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            while (true)
            {
                // Until user data and an order list exist, the thread just waits another minute
                // and checks again.
                if (userData == null || userData.HtDataInfo == null || !userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
                {
                    System.Threading.Thread.Sleep(60000);
                    continue;
                }
                try
                {
                    List<OrderResultCollectionVO> orderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
                    // The lock is held for the whole check and file write, so other code that
                    // locks the same list waits until the file is complete.
                    lock (orderInfoList)
                    {
                        // Both conditions must hold: orders arrived since the last write and more
                        // than 500 entries are stored. The flag is cleared before writing, so a
                        // failed write is not retried until another reply brings orders.
                        if (this.isNeedWriteLocal && orderInfoList.Count > 500)
                        {
                            this.isNeedWriteLocal = false;
                            // The file name joins the Config folder, the trade day, the user ID
                            // and orderBuffer.buf with underscores, which matches the pattern the
                            // delete step in WriteOrderBufferInfo looks for.
                            string fileName = string.Format("{0}/TimebargainModule/Config/{1}_{2}_{3}", System.Environment.CurrentDirectory, TimebargainMemoryData.GetInstance().TradeDay, userData.UserID, "orderBuffer.buf");

                            this.WriteOrderBufferInfo(orderInfoList, fileName);
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Any error in the check or the write is logged and the loop goes on with the
                    // next minute's check.
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("监听本地委托出错");
                }
                // 等待下一次检查
                System.Threading.Thread.Sleep(60000);
            }
        }

        /// <summary>
        /// 读取本地委托
        /// </summary>
        private void ReadOrderBufferInfo()
        {
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            try
            {
                //获取当前用户数据
                UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
                // Without user data, a dictionary or a configured buffer path nothing is loaded
                // and no OrderData entry is created here; HandleOrderInfo creates it later.
                if (userData == null || userData.HtDataInfo == null || string.IsNullOrEmpty(userData.OrderBufferPath))
                {
                    return;
                }
                if (!File.Exists(userData.OrderBufferPath))
                {
                    // When no buffer file exists, an empty OrderData list is registered so later
                    // merges have a list to update.
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderList);
                    return;
                }

                using (FileStream fs = new FileStream(userData.OrderBufferPath, FileMode.Open))
                {
                    using (BinaryReader reader = new BinaryReader(fs))
                    {
                        // The first string in the file is the update time, which becomes the value
                        // sent with the next query.
                        userData.OrderUpdateTime = SimpleCrypt.DecryptionStr(reader.ReadString());
                        // The stored list is replaced by the one being filled, so entries read
                        // below appear in user data immediately.
                        userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderList;
                        // The loop stops only when a read throws, for example at the end of the
                        // file; the catch below logs that, records completed so far stay in the
                        // list, and a partly read record is dropped.
                        while (true)
                        {
                            OrderResultCollectionVO orderInfo = new OrderResultCollectionVO();
                            BindingFlags flag = BindingFlags.NonPublic | BindingFlags.Instance;
                            // Each record fills every non-public instance field of type String,
                            // one decrypted string per field, in the order reflection lists them;
                            // fields of other types keep their default values, so the file must
                            // hold exactly one string per such field in that order.
                            FieldInfo[] filedInfo = orderInfo.GetType().GetFields(flag);
                            foreach (FieldInfo field in filedInfo)
                            {
                                if (field.FieldType.Name.Equals("String"))
                                {
                                    string name = field.Name;
                                    field.SetValue(orderInfo, SimpleCrypt.DecryptionStr(reader.ReadString()));
                                }
                            }
                            orderList.Add(orderInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("读取委托本地缓存失败： " + ex.Message);
            }
        }
    }
}
