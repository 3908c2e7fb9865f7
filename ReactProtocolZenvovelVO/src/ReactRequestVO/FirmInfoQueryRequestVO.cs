/*
 * Builds the member basic information request sent under firm_info, carrying a user account and a
 * session, and pairs it with a FirmInfoQueryResponseVO. UserID stores text unchanged, while
 * SessionID keeps its value as decimal text and converts it back with ConvertType.StrToLong on
 * each read.
 */
#region

using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class FirmInfoQueryRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易商账号，字符型
        /// </summary>
        private String U;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        public override ResponseVO GetResponseVO()
        {
            return new FirmInfoQueryResponseVO();
        }

        #endregion

        #region 是否需要安全通讯

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        #endregion

        #region 属性与赋值函数

        /// <summary>
        /// 交易商账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // Setting 7 stores "7" in SI, the text ToString prints.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        #endregion

        #region 设置协议名

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firm_info.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();

            // The header reads protocolName, so it depends on SetProtocolName having assigned it.
            // Null fields print as empty tags.
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            stb.Append("<U>" + U + "</U>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}
