/*
 * Asks the server to send a verification code for a commodity and warehouse through the shared
 * "IssueDelivery" communicator, either synchronously or on a thread-pool thread. Both public entry
 * points reject null arguments and then call IssueVerifycodeApplyInfo. That method builds the
 * request from the current user ID and session ID plus the condition's CommodityID and
 * WarehouseID. Only a reply with a RetCode of zero or more is returned; every failure becomes
 * null. The async path wraps the condition and callback in a WaitCallStateVO and passes that
 * result to the callback.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发送验证码服务
    /// </summary>
    public class IssueVerifycodeApplyService
    {

        /// <summary>
        /// 同步发送验证码
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        public IssueVerifycodeApplyResponseVO IssueVerifycodeApplyBySync(IssueVerifycodeApplyConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步发送验证码出错，参数condition值为null");
                return null;
            }

            // Exceptions are logged and reported as null, including those from a login without
            // session info or a reply without Result.
            try
            {
                return IssueVerifycodeApplyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步发送验证码出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步发送验证码
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void IssueVerifycodeApplyByAsync(IssueVerifycodeApplyConditionVO condition, System.Threading.WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步发送验证码出错，参数为null");
                return;
            }
            // The thread pool delivers one state object, so the condition and callback are packed
            // together here.
            WaitCallStateVO callVO = new WaitCallStateVO();
            callVO.RequestCondition = condition;
            callVO.CallBack = callback;

            System.Threading.WaitCallback wc = new System.Threading.WaitCallback(IssueVerifycodeApplyInfoState);

            System.Threading.ThreadPool.QueueUserWorkItem(wc, callVO);

        }

        /// <summary>
        /// Runs on a thread-pool thread. A thrown exception is logged and the callback is then not
        /// called. Exceptions from the callback itself are caught and logged here too.
        /// </summary>
        private void IssueVerifycodeApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO callVO = (WaitCallStateVO)o;

                IssueVerifycodeApplyConditionVO condition = (IssueVerifycodeApplyConditionVO)callVO.RequestCondition;

                IssueVerifycodeApplyResponseVO retVo = IssueVerifycodeApplyInfo(condition);

                callVO.CallBack(retVo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// A null result stands for any of three cases: no logged-in user, no reply, or a negative
        /// RetCode. The log or the message stored by SetRetMessage tells which one occurred.
        /// </summary>
        private IssueVerifycodeApplyResponseVO IssueVerifycodeApplyInfo(IssueVerifycodeApplyConditionVO condition)
        {
            //交易商当前登陆信息
            UserInfoVO userVo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发送验证码出错，用户信息为空");
                return null;
            }

            IssueVerifycodeApplyRequestVO request = new IssueVerifycodeApplyRequestVO();

            //交易员代码
            request.UserID = userVo.UserID;

            request.CommodityID = condition.CommodityID;

            request.WarehouseID = condition.WarehouseID;

            //交易商会话ID
            request.SessionID = userVo.UserLogoedInfo.SessionID.ToString();

            IssueVerifycodeApplyResponseVO response = (IssueVerifycodeApplyResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);

            // Set only in the success branch, so it stays null for both a missing reply and a
            // server-reported error.
            IssueVerifycodeApplyResponseVO retVo= null;

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发送验证码出错，返回包为空");
            }
            else
            {
                // A negative code is saved under the "IssueDelivery" key through SetRetMessage and
                // logged, and the reply is then discarded.
                if (response.Result.RetCode < 0)
                {
                    //公共错误信息赋值
                    IssueMemoryData.GetInstance().SetRetMessage( "IssueDelivery", response.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发送验证码出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    retVo = response;
                }
            }
            return retVo;
        }
    }
}
