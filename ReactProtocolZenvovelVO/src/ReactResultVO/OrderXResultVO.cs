/*
 * Carries the return code and message of an order request plus the elapsed time TR, which
 * ElapsedTime parses to Int64 on each read and ToString writes back as raw text.
 */
using System;
using System.Text;
using CommunicateInterface;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    public class OrderXResultVO : ResultVO
    {
        private String TR = null;//花费时间
        public Int64 ElapsedTime
        {
            get { return ConvertType.StrToLong(TR); }
        }
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strVar.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            strVar.Append("<TR>" + TR + "</TR>");//花费时间
            return strVar.ToString();
        }
    }
}
