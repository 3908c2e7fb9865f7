/*
 * Sends one synchronous system-time request for the logged-in user over the "DirectsellTrader"
 * communicator and returns the raw response object. Null comes back when no user is logged in or
 * when any exception is raised, and the exception text is logged with a prefix.
 */
using System;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;
using SYSCommon.VO.CommonVO;

namespace DirectsellService.Service.DirectsellTradeService
{
    /// <summary>
    /// 系统时间查询服务（服务器时间和交易日）
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// 同步查询系统时间；没有用户信息、没有应答或出错时返回 null，返回码小于0时设置错误信息
        /// </summary>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            try
            {
                UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
                if (userInfoVO == null)
                {
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error("系统时间查询出错，用户信息为空");
                    return null;
                }
                SysTimeQueryRequestVO sysTimeQueryRequestVO = new SysTimeQueryRequestVO();
                sysTimeQueryRequestVO.UserID = userInfoVO.UserID;
                sysTimeQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
                sysTimeQueryRequestVO.EncryptCode = "";
                SysTimeQueryResponseVO sysTimeQueryResponseVO = (SysTimeQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(sysTimeQueryRequestVO);
                // The server message is recorded only when the response and its Result are present
                // and RetCode is negative. The response is returned in every case that raises no
                // exception, so callers must still check Result.RetCode themselves.
                if (sysTimeQueryResponseVO != null && sysTimeQueryResponseVO.Result != null && sysTimeQueryResponseVO.Result.RetCode < 0)
                {
                    DirectsellMemoryData.GetInstance().SetRetMessage(sysTimeQueryResponseVO.Result);
                }
                return sysTimeQueryResponseVO;
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("同步查询系统时间出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
    }
}
