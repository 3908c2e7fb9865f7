/*
 * Keeps an in-memory list of the user's orders current through incremental queries to the
 * "IssueTrader" communicator, and saves it to an encrypted local file. QueryOrderSync and
 * QueryOrderAsync both go through QueryOrderInfo, which loads the file on its first call. It then
 * asks for changes since userData.OrderUpdateTime and merges them by order number into the list
 * stored under the OrderData key of the user's HtDataInfo. A reply with new orders sets
 * isNeedWriteLocal. The background thread started by ListenStart checks that flag once a minute
 * and rewrites the file, which ReadOrderBufferInfo reads back together with the update time.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Crypt.Util;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueService.Enum;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service
{
    /// <summary>
    /// 委托查询服务
    /// </summary>
    public class OrderQueryService
    {
        /// <summary>
        /// Static, so merges from every instance into the shared order list are serialized on this
        /// one object.
        /// </summary>
        private static readonly object orderDataLock = new object();
        /// <summary>
        /// Per instance: the local buffer file is read only by the first QueryOrderInfo call made
        /// on this instance.
        /// </summary>
        private bool isFirstQuery = true;
        /// <summary>
        /// Set by HandleOrderInfo when a reply carries at least one order, and cleared by Listen
        /// when it writes the file, so the file is rewritten only after new data has arrived.
        /// </summary>
        private bool isNeedWriteLocal = false; 
        /// <summary>
        /// 同步委托查询
        /// </summary>
        public List<OrderResultCollectionVO> QueryOrderSync()
        {
            // Returns a copy of the merged order list. It returns null on any failure, when the
            // reply has no result list, or when both the reply and the cache are empty; exceptions
            // are logged.
            try
            {
                List<OrderResultCollectionVO> repOrderInfoList = QueryOrderInfo();
                return repOrderInfoList;
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询委托失败：{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步委托查询
        /// </summary>
        public void QueryOrderAsync(WaitCallback callback)
        {
            // Queues QueryOrderInfo on the thread pool and returns at once; the callback receives
            // the list or null. A null callback is logged and nothing is queued.
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询委托失败，参数callback为空");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Worker for QueryOrderAsync; an exception from the query or from the callback is logged,
        /// and the callback is not called again.
        /// </summary>
        private void QueryOrderInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;

                List<OrderResultCollectionVO> repOrderInfoList = QueryOrderInfo();
                waitCallStateVO.CallBack(repOrderInfoList);
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }

        }

        private List<OrderResultCollectionVO> QueryOrderInfo()
        {

            UserInfoVO currentUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (currentUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return null;
            }
            // The file must be loaded before the request is built, because it can set
            // userData.OrderUpdateTime, which becomes the starting point of this incremental
            // query.
            if (isFirstQuery)
            {
                ReadOrderBufferInfo();
                isFirstQuery = false;
            }


            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = currentUserInfoVO.UserID;
            // Only changes since this time are requested; after a successful reply with a result
            // list, the reply's UpdateTime is stored back so the next call continues from there.
            orderQueryRequestVO.UpdateTime = userData.OrderUpdateTime;
            orderQueryRequestVO.SessionID = currentUserInfoVO.UserLogoedInfo.SessionID;

            OrderQueryResponseVO orderQueryResponseVO = (OrderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(orderQueryRequestVO);
            if (orderQueryResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错,返回包为空");
            }
            else if (orderQueryResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", orderQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("委托查询出错:{0}", orderQueryResponseVO.Result.RetMessage.ToString()));
            }
            else
            {
                if (orderQueryResponseVO.ResultList != null && orderQueryResponseVO.ResultList.ResultCollection != null)
                {
                    // Stored before merging. A reply whose result list is null leaves the old time
                    // in place, so the same changes are asked for again next time.
                    userData.OrderUpdateTime = orderQueryResponseVO.Result.UpdateTime;
                    lock (orderDataLock)
                    {
                        List<OrderResultCollectionVO> repOrderInfoList = HandleOrderInfo(userData, orderQueryResponseVO.ResultList.ResultCollection);
                        // The copy lets callers read the list without holding orderDataLock while
                        // the cached list keeps changing.
                        return repOrderInfoList == null ? null : new List<OrderResultCollectionVO>(repOrderInfoList);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 处理返回的委托信息
        /// </summary>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // Merges a reply into the cached list: each incoming order replaces the cached entry
            // with the same OrderNo or is appended. Example: cache [1, 2] and reply [2', 3] give
            // [1, 2', 3]. The reply list is emptied as it is consumed. When the cache is empty,
            // the reply list itself becomes the cache. Null is returned only when both are empty,
            // and an empty list stays stored.
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();

            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }

            orderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            if (repOrderInfoList.Count > 0)    //收到新的委托返回数据，需要写入本地缓存
            {
                isNeedWriteLocal = true;
            }

            if (orderInfoList.Count > 0)
            {
                // Items are taken from the front and removed, so each reply entry is compared
                // against the cache, including entries appended earlier in this loop. Duplicate
                // OrderNos within one reply end up as one entry holding the last of them, e.g.
                // cache [1] and reply [3, 3'] give [1, 3'].
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO orderInfo = repOrderInfoList[0];
                    bool isContain = false;
                    for (int i = 0; i < orderInfoList.Count; i++)
                    {
                        if (orderInfo.OrderNo == orderInfoList[i].OrderNo)
                        {
                            orderInfoList[i] = orderInfo;
                            isContain = true;
                            break;
                        }
                    }

                    if (!isContain)
                    {
                        orderInfoList.Add(orderInfo);
                    }

                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repOrderInfoList.Count > 0)
                {
                    // No copy is made: from here on the caller's reply list object is the cached
                    // list.
                    orderInfoList = repOrderInfoList;
                }
                else
                {
                    return null;
                }
            }

            // The key is reassigned so that the case where the reply list became the cache is
            // stored; in the merge case it is the same object again.
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
            return orderInfoList;
        }

        /// <summary>
        /// Rewrites the buffer file. First every file in the Config folder whose name contains
        /// "orderBuffer.buf" is deleted, so buffers from other trade days or users are removed as
        /// well. The layout is the encrypted update time, then nine length-prefixed strings per
        /// order in the fixed field order below, each encrypted with SimpleCrypt.EncryptionStr.
        /// Nothing is written when there is no user data.
        /// </summary>
        private void WriteOrderBufferInfo(List<OrderResultCollectionVO> orderInfoList, string fileName)
        {
            FileStream fs = null;

            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("写入委托缓存出错，内存中没有用户数据");
            }
            else
            {
                // The same folder as the fileName built in Listen; GetFiles throws if the folder
                // does not exist, and Listen's catch logs that.
                DirectoryInfo directoryInfo = new DirectoryInfo(string.Format("{0}/IssueModule/Config", System.Environment.CurrentDirectory));
                FileInfo[] arrInfo = directoryInfo.GetFiles();
                for (int i = 0; i < arrInfo.Length; i++)
                {
                    FileInfo fi = arrInfo[i];
                    if (fi.Name.Contains("orderBuffer.buf"))
                    {
                        fi.Delete();
                    }
                }

                fs = new FileStream(fileName, FileMode.Create);
                BinaryWriter w = new BinaryWriter(fs);
                w.Write(SimpleCrypt.EncryptionStr(System.Convert.ToString(userData.OrderUpdateTime)));
                foreach (OrderResultCollectionVO orderInfo in orderInfoList)
                {
                    string[] orderInfos =
						{
							System.Convert.ToString(orderInfo.OrderNo),
							System.Convert.ToString(orderInfo.OrderTime),
							System.Convert.ToString(orderInfo.Status),
							System.Convert.ToString(orderInfo.BSFlag),
							System.Convert.ToString(orderInfo.CommodityID),
							System.Convert.ToString(orderInfo.OrderPrice),
							System.Convert.ToString(orderInfo.OrderQuantity),
							System.Convert.ToString(orderInfo.BalanceQty),
							System.Convert.ToString(orderInfo.WithdrawTime),
						};
                    for (int i = 0; i < orderInfos.Length; i++)
                    {
                        if (orderInfos[i] != null)
                        {
                            w.Write(SimpleCrypt.EncryptionStr(orderInfos[i]));
                        }
                        else
                        {
                            // A null field is written as an unencrypted empty string, so each
                            // order still takes nine strings.
                            w.Write("");
                        }
                    }
                    w.Flush();
                }
                w.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// 监听本地缓存线程开始
        /// </summary>
        public void ListenStart()
        {
            // Starts the periodic file writer on a background thread, which does not keep the
            // process alive; each call starts another thread.
            Thread thread = new Thread(new ThreadStart(Listen));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs forever, waking once a minute. userData is read once when the thread starts, so the
        /// loop always works on that object; until its HtDataInfo holds the OrderData key, the loop
        /// only sleeps.
        /// </summary>
        private void Listen()
        {
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();

            while (true)
            {
                if (userData == null || userData.HtDataInfo==null||!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
                {
                    Thread.Sleep(60000);
                    continue;
                }
                try
                {
                    List<OrderResultCollectionVO> repOrderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
                    lock (repOrderInfoList)
                    {
                        // Writes only when new orders have arrived since the last write and the
                        // list holds more than 500 orders. The flag is cleared before writing, so
                        // a failed write is not retried until another reply brings orders.
                        if (isNeedWriteLocal && repOrderInfoList.Count>500)
                        {
                            isNeedWriteLocal = false;
                            // The name has the form
                            // CurrentDirectory/IssueModule/Config/{TradeDay}_{UserID}_orderBuffer.buf,
                            // with the current trade day and user ID filled in.
                            string fileName = string.Format("{0}/IssueModule/Config/{1}_{2}_{3}", System.Environment.CurrentDirectory,
                                IssueMemoryData.GetInstance().TradeDay, userData.UserID, "orderBuffer.buf");
                            WriteOrderBufferInfo(repOrderInfoList, fileName);
                        }
                    }
                }
                catch(System.Exception)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("监听本地委托出错");
                }
                Thread.Sleep(60000);
            }
        }

        /// <summary>
        /// Loads the file at userData.OrderBufferPath into the OrderData entry. Without user data,
        /// HtDataInfo or a path, it does nothing; when the file does not exist, it stores an empty
        /// list. Read errors, such as a truncated file, are logged.
        /// </summary>
        private void ReadOrderBufferInfo()
        {
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            try
            {
                UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
                if (userData == null || userData.HtDataInfo == null || string.IsNullOrEmpty(userData.OrderBufferPath))
                {
                    return;
                }

                if (!File.Exists(userData.OrderBufferPath))   //缓存文件不存在
                {
                    // An empty list is registered so that Listen and HandleOrderInfo find the
                    // OrderData key.
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderInfoList);
                    return;
                }

                using (FileStream fs = new FileStream(userData.OrderBufferPath, FileMode.Open))
                using (BinaryReader r = new BinaryReader(fs))
                {
                    // The first string is the update time; it replaces userData.OrderUpdateTime
                    // only after all orders have been read.
                    string updateTime = SimpleCrypt.DecryptionStr(r.ReadString());

                    // Reads one order record per pass until the stream ends.
                    while (fs.Position < fs.Length)
                    {
                        OrderResultCollectionVO orderInfo = new OrderResultCollectionVO();
                        // Fields are filled by reflection. Each non-public instance field of type
                        // String takes the next decrypted string, in the order GetFields returns
                        // the fields; fields of other types keep their defaults and use up no
                        // strings.
                        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.NonPublic;
                        FieldInfo[] fiArr = orderInfo.GetType().GetFields(bindingFlags);
                        foreach (FieldInfo fi in fiArr)
                        {
                            if (fi.FieldType.Name.Equals("String"))
                            {
                                fi.SetValue(orderInfo, SimpleCrypt.DecryptionStr(r.ReadString()));
                            }
                        }
                        orderInfoList.Add(orderInfo);
                    }
                    userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
                    userData.OrderUpdateTime = updateTime;
                }
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("读取委托本地缓存失败： " + e.Message);
            }
        }
    }
}
