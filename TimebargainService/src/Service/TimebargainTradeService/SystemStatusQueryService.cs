using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 系统状态相关的服务
    /// </summary>
    public class SystemStatusQueryService
    {
        /// <summary>
        /// 同步处理，查询系统最后状态
        /// </summary>
        /// <returns>返回查询结果</returns>
        public SystemStatusQueryResponseVO SystemStatusQuerySync()
        {
            // Unlike the other services, no try/catch wraps this call, so exceptions such as a
            // communication error reach the caller.
            return SystemStatusQuery();
        }

        /// <summary>
        /// 异步处理，查询系统最后状态
        /// <param name="waitCallback">进入队列线程池时传入的数据</param>
        /// </summary>
        public void SystemStatusQueryAsync(System.Threading.WaitCallback waitCallback)
        {
            //进入异步处理
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SystemStatusQueryCallback), waitCallback);
        }

        /// <summary>
        /// 异步处理，查询系统最后状态
        /// <param name="o">异步进入对列需要的回调函数的参数（WaitCallback委托），需要包含CallBack</param>
        /// </summary>
        private void SystemStatusQueryCallback(object o)
        {
            // If o is not a WaitCallback, the as-cast gives null and the call below throws on a
            // pool thread. Exceptions there are caught and logged, since an unhandled one ends
            // the process under the .NET Framework's default policy.
            System.Threading.WaitCallback myWaitCallback = o as System.Threading.WaitCallback;
            try
            {
                myWaitCallback(SystemStatusQuery());
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询系统状态失败：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 查询最后的系统时间，如果失败则返回一个空的实体，并记录日志
        /// <returns>返回实体可能为一个空实体</returns>
        /// </summary>
        private SystemStatusQueryResponseVO SystemStatusQuery()
        {
            //得到当前用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询系统状态失败，用户信息为空");
                // Despite the summary above, failure returns null, not an empty entity.
                return null;
            }

            SystemStatusQueryRequestVO systemStatusQueryRequestVO = new SystemStatusQueryRequestVO();
            systemStatusQueryRequestVO.UserID = userInfo.UserID;
            systemStatusQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            SystemStatusQueryResponseVO systemStatusQueryResponseVO = (SystemStatusQueryResponseVO)TimebargainMemoryData.GetInstance()
                .TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(systemStatusQueryRequestVO);
            if (null == systemStatusQueryResponseVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询系统状态失败,返回包为空");
                return null;
            }
            if (null == systemStatusQueryResponseVO.Result)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询系统状态失败,返回结果为空");
                return null;
            }
            //如果操作失败
            if (systemStatusQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(systemStatusQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询系统状态失败：{0}", systemStatusQueryResponseVO.Result.RetMessage.ToString()));
            }
            // The response is returned even when RetCode < 0, so callers must check Result.RetCode
            // themselves.
            return systemStatusQueryResponseVO;
        }
    }
}
