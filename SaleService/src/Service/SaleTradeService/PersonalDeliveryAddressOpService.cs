/*
 * Sends a personal delivery address operation, chosen by the condition's OperateType, over the
 * "SaleDelivery" channel. QueryInfo copies the condition's fields into a new request together with
 * the current user's ID and session. QueryServiceBySync calls QueryInfo directly.
 * QueryServiceByAsync queues QueryInfoState on the thread pool, which calls QueryInfo and passes
 * the response to the callback. Unlike the query services, bad arguments to the entry points are
 * logged and answered with null or no action instead of an exception.
 */
using System;
using System.Threading;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using SYSCommon;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleService.VO.SaleOperateVO;


namespace SaleService.Service.SaleTradeService
{
    /// <summary>
    /// 个人收获地址管理服务类
    /// </summary>
    public class PersonalDeliveryAddressOpService
    {
        #region 同步维护个人收货地址
        /// <summary>
        /// 同步维护个人收货地址
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public PersonalDeliveryAddressOpResponseVO QueryServiceBySync(PersonalDeliveryAddressOpConditionVO condition)
        {
            // A null condition and any exception from QueryInfo both come back as null after
            // logging.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步个人收获地址出错，参数condition值为null");
                return null;
            }
            try
            {
                return QueryInfo(condition);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                return null;
            }
        }
        #endregion

        #region 异步维护个人收货地址

        /// <summary>
        /// 异步维护个人收货地址
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QueryServiceByAsync(PersonalDeliveryAddressOpConditionVO condition, WaitCallback callback)
        {
            // One combined check: if either the condition or the callback is null, the call is
            // logged and dropped, and the callback never runs.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步个人收获地址出错，参数为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback queryInfoState = new WaitCallback(QueryInfoState);
            ThreadPool.QueueUserWorkItem(queryInfoState, waitCallStateVO);
        }

        /// <summary>
        /// 异步维护个人收货地址
        /// </summary>
        /// <param name="state"></param>
        private void QueryInfoState(Object state)
        {
            // The state is the WaitCallStateVO built above. If the operation or the callback
            // throws, the error is only logged and the callback is not called.
            if (state == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = state as WaitCallStateVO;
                PersonalDeliveryAddressOpConditionVO condition = waitCallStateVO.RequestCondition as PersonalDeliveryAddressOpConditionVO;
                PersonalDeliveryAddressOpResponseVO responseVO = QueryInfo(condition);
                waitCallStateVO.CallBack(responseVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 具体操作
        /// <summary>
        /// 维护个人收货地址
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private PersonalDeliveryAddressOpResponseVO QueryInfo(PersonalDeliveryAddressOpConditionVO condition)
        {
            // Without a current user, no request is sent and null is returned. A user whose
            // UserLogoedInfo is null throws when SessionID is read, and the entry points catch
            // that.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("个人收货地址维护出错，用户信息为空"));
                return null;
            }
            // Every address field is copied as given, with no validation in this method.
            PersonalDeliveryAddressOpRequestVO request = new PersonalDeliveryAddressOpRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            request.OperateType = condition.OperateType;
            request.AddressID = condition.AddressID;
            request.Telephone = condition.Telephone;
            request.DeliveryPerson = condition.DeliveryPerson;
            request.ProvinceID = condition.ProvinceID;
            request.CityID = condition.CityID;
            request.CountryID = condition.CountryID;
            request.CityName = condition.CityName;
            request.DetailAddress = condition.DetailAddress;
            request.IsDefault = condition.IsDefault;
            
            PersonalDeliveryAddressOpResponseVO response = (PersonalDeliveryAddressOpResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询交收申请出错，返回包为空"));
            }
            else if (response.Result.RetCode < 0)
            {
                // On a negative RetCode, the server message is replaced by the text SysErrorCode
                // holds for that code. The response is still returned so the caller can read
                // RetCode.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询交收申请出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }
            return response;
        }
        #endregion
    }
}
