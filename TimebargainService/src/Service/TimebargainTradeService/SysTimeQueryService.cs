/*
 * Asks the server for the system time through the communicator registered as "TimebargainTrader",
 * either blocking or on a thread pool thread with the response passed to a callback. Each call
 * depends on the previous one. The number returned in a response's Result is kept in
 * lastSystimeNumber, passed through CommonMemoryData's Encrypt.Encrpt and sent as the EncryptCode
 * of the next request. Calls made at the same time, including async ones on pool threads, read and
 * write this one field. The whole response object is returned, or null when no user or user data
 * is available or an exception occurs.
 */
using System;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    ///<summary>
    ///系统时间查询部分-维护查询信息。
    ///</summary>
    public class SysTimeQueryService
    {
        ///<summary>
        ///上次查询系统时间用的编号。
        ///</summary>
        private int lastSystimeNumber = 0;

        ///<summary>
        ///同步查询系统时间
        ///</summary>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            // Exceptions are logged and become a null return, including a FormatException when
            // Result.Number is not an integer. In that case the parse fails before assignment, so
            // lastSystimeNumber keeps its previous value.
            try
            {
                SysTimeQueryResponseVO sysTimeQueryResponeVO = QuerySysTimeInfo();
                return sysTimeQueryResponeVO;
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询系统时间出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        ///<summary>
        ///异步查询系统时间
        ///</summary>
        public void QuerySysTimeByAsync(System.Threading.WaitCallback callback)
        {
            // A null callback is logged and nothing is queued, so no result is delivered.
            if (null == callback)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询系统时间出错，参数callback值为空");
                return;
            }
            //保存数据
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;

            //定义回调函数
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(QuerySysTimeInfoState);
            //进入异步处理
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        ///<summary>
        ///异步查询系统时间-异步查询系统时间委托方法。
        ///</summary>
        private void QuerySysTimeInfoState(object o)
        {
            try
            {
                // The object is expected to be the WaitCallStateVO queued above. An exception here
                // or in QuerySysTimeInfo is logged and the callback is not called.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                //系统时间查询
                SysTimeQueryResponseVO sysTimeQueryResponeVO = QuerySysTimeInfo();
                // The callback gets the response object, which may be null, on the pool thread.
                waitCallStateVO.CallBack(sysTimeQueryResponeVO);
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        ///<summary>
        ///系统时间查询。
        ///</summary>
        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            //得到当前用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("系统时间查询出错，用户信息为空");
                return null;
            }

            //得到当前用户数据
            VO.UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            // Both the common user info and this service's user data must be present; the user
            // data is only checked, not read, before the request is built.
            if (null == userData)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("系统时间查询出错,内存中没有用户数据");
                return null;
            }

            //封装请求包
            SysTimeQueryRequestVO sysTimeQueryRequestVO = new SysTimeQueryRequestVO();
            sysTimeQueryRequestVO.UserID = userInfo.UserID;
            sysTimeQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            //加密传输
            if (lastSystimeNumber != 0)
            {
                // Once a response has supplied a non-zero number such as 12345, the next request
                // carries Encrpt(12345) converted to text.
                sysTimeQueryRequestVO.EncryptCode = CommonMemoryData.GetInstance().Encrypt.Encrpt(lastSystimeNumber).ToString();
            }
            else
            {
                // The first query, or any query after a response whose Number was null or "0",
                // sends an empty EncryptCode.
                sysTimeQueryRequestVO.EncryptCode = "";
            }
            SysTimeQueryResponseVO sysTimeQueryResponeVO = (SysTimeQueryResponseVO)TimebargainMemoryData.GetInstance()
                .TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(sysTimeQueryRequestVO);
            // A missing response or Result is logged and the response is returned as is, so a
            // caller may get a non-null response whose Result is null. lastSystimeNumber is not
            // updated in this case.
            if (null == sysTimeQueryResponeVO || null == sysTimeQueryResponeVO.Result)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("系统时间查询出错，返回包为空");
                return sysTimeQueryResponeVO;
            }

            //如果操作失败
            if (sysTimeQueryResponeVO.Result.RetCode < 0)
            {
                // A negative RetCode is recorded via SetRetMessage and logged, but the response is
                // still returned and its Number is still saved below.
                TimebargainMemoryData.GetInstance().SetRetMessage(sysTimeQueryResponeVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询系统时间出错:{0}", sysTimeQueryResponeVO.Result.RetMessage.ToString()));
            }
            //保存查询编号
            if (sysTimeQueryResponeVO.Result.Number != null)
                lastSystimeNumber = int.Parse(sysTimeQueryResponeVO.Result.Number);
            else
                lastSystimeNumber = 0;

            // By here lastSystimeNumber holds the parsed Number, or 0 when Number was null, ready
            // for the next call.
            return sysTimeQueryResponeVO;
        }
    }
}
