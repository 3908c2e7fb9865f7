/*
 * Wrapper exposing the REC list of CardTypeInfoVO entries read-only;
 * CardTypeQueryResponseVO.ToString checks it for null, then iterates it.
 */
using System.Collections.Generic;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    public class CardTypeQueryResultListVO
    {
        private List<CardTypeInfoVO> REC;

        /** 卡类型信息列表对象。集合元素为：CardTypeInfoVO对象 */
        public List<CardTypeInfoVO> CardTypeInfoList
        {
            get { return REC; }
        }
    }
}
