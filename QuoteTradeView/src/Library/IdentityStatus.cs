/*
 * Decides whether business menus may be enabled for the current user by running a chain of checks:
 * connection state, identity-specific quote data, commodity data, account info, and finally the
 * account status. Each failed check sets a user-facing message in ErrorMessage and returns false
 * at once. Only the status switch can return true.
 */
using System;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.Enum;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService.Handle;
using UtilCommon;
using QuoteService.Enum;
using QuoteService;


namespace QuoteTradeView.Library
{
    class IdentityStatus
    {
        /// <summary>
        /// 身份和状态条件
        /// </summary>
        public bool IdentityStatusToEnableMenu(out string ErrorMessage)
        {
            // Starts false so every early return and the catch block report "disabled" without
            // setting it again.
            bool boolenableMenu = false;
            ErrorMessage = "";
            string strMemberStatus = string.Empty;
            try
            {
                // Checked first because every later check reads data held in memory.
                if (QuoteMemoryData.GetInstance().ConnectStatus != EConnectStatus.Connect)
                {
                    ErrorMessage = "您当前的连接状态异常,不能进行业务操作!";
                    return boolenableMenu;
                }

                // The identity type is stored as a string and converted to an int before the enum
                // cast.
                EIdentity enumIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                // Clients need the plain quote collection and members need the member collection.
                // Any other identity skips quote-data checks entirely and goes straight to the
                // commodity check.
                if (enumIdentity == EIdentity.Client)
                {
                    Dictionary<string, CommDataCollectionVO> curCommDataCollectionVO =(Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection ();

                    if (curCommDataCollectionVO == null)
                    
                    {
                        ErrorMessage = "行情数据异常,不能进行业务操作!";
                        return boolenableMenu;
                    }
                }
                else if (enumIdentity == EIdentity.Member)
                {
                    Dictionary<string, CommDataMemberCollectionVO> curCommDataMemberCollectionVO =
                         (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();

                    if (curCommDataMemberCollectionVO == null)
                    {
                        ErrorMessage = "行情数据异常,不能进行业务操作!";
                        return boolenableMenu;
                    }
                }

                Dictionary<string, CommodityCollectionVO> curCommodityCollectionVO =
                    (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                if (curCommodityCollectionVO == null)
                {
                    ErrorMessage = "商品数据异常,不能进行业务操作!";
                    return boolenableMenu;
                }

                FirmInfoQueryResultVO curFirmInfoQueryResultVO = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();

                // A negative RetCode is treated like a missing result, so both block the menu with
                // the same account message.
                if (curFirmInfoQueryResultVO == null || curFirmInfoQueryResultVO.RetCode < 0)
                {
                    ErrorMessage = "账户信息异常,不能进行业务操作!";
                    return boolenableMenu;
                }
  
                // The firm info is fetched again here. Non-null is assumed only because the check
                // above passed.
                FirmInfoQueryResultVO memberVO = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();
                strMemberStatus = memberVO.AccountStatus;

                // An empty status string is rejected here, since Enum.Parse would throw on it.
                if (string.IsNullOrEmpty(strMemberStatus))
                {
                    ErrorMessage = "账户信息异常,不能进行业务操作!";
                    return boolenableMenu;
                }

                // Enum.Parse throws on any text that is not an EMemberStatus name. The catch block
                // then turns that into ErrorMessage and returns false.
                EMemberStatus enumMemberStatus = (EMemberStatus)Enum.Parse(typeof(EMemberStatus), strMemberStatus);
                // Only U and F enable the menu. 未激活 and D get their own messages, and every other
                // value falls to default.
                switch (enumMemberStatus)
                {
                    case EMemberStatus.U:
                        boolenableMenu = true;
                        break;
                    case EMemberStatus.未激活:
                        ErrorMessage = "您当前的状态为未激活,不能进行业务操作!";
                        boolenableMenu = false;
                        break;
                    case EMemberStatus.F:
                        boolenableMenu = true;
                        break;
                    case EMemberStatus.D:
                        ErrorMessage = "您当前的状态为终止,不能进行业务操作!";
                        boolenableMenu = false;
                        break;
                    default:
                        ErrorMessage = "您当前为非正常状态,不能进行业务操作!";
                        boolenableMenu = false;
                        break;
                }

                return boolenableMenu;
            }
            catch (Exception ex)
            {
                // Any exception from the handlers or parsing becomes the returned message, with
                // the result still false.
                ErrorMessage = ex.Message;
                return boolenableMenu;
            }
        }

    }
}
