/*
 * Carries the fields of one userinfo_query result as raw strings and exposes them through
 * read-only properties, most of which return the string unchanged. BT and CS are converted to
 * short with ConvertType.StrToShort, while P, M and UM go through DESCrypt.Decrypt on every read,
 * so those fields hold the form Decrypt takes and no decrypted copy is kept. ToString renders
 * RETCODE, MESSAGE and a subset of the fields as adjacent tags for display.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using Crypt.Util;
using UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResultVO
{
    /// <summary>
    /// 登录用户(系统中个人)的信息VO
    /// </summary>
    public class UserInfoQueryResultVO : ResultVO
    {
        /// <summary>
        /// UUN, UM and UE are read only by UserLoginID, UserPhone and UserEmail, and are left out
        /// of the ToString output.
        /// </summary>
        private string UUN;
        private string UM;
        private string UE;

        /// <summary>
        /// Each of these fields is returned by exactly one property below.
        /// </summary>
        private string U;
        private string UN;
        private string BI;
        private string BN;
        private string BT;
        private string AI;
        private string AN;
        private string AMN;
        private string IAF;
        private string CS;
        private string FA;
        private string CM;
        private string P;
        private string M;
        private string F;
        private string PC;
        private string E;
        private string CT;
        private string MT;
        private string FI;

        /// <summary>
        /// Tags are concatenated with no separator or escaping, so a value containing "&lt;" is
        /// written verbatim; a null field appears as an empty element such as
        /// "&lt;BN&gt;&lt;/BN&gt;" because string concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbResultVO = new StringBuilder();

            // RETCODE and MESSAGE are not declared in this class, so they come from the ResultVO
            // base, and they are written first, ahead of the user fields.
            sbResultVO.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sbResultVO.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sbResultVO.Append("<U>" + U + "</U>");
            sbResultVO.Append("<UN>" + UN + "</UN>");
            sbResultVO.Append("<BI>" + BI + "</BI>");
            sbResultVO.Append("<BN>" + BN + "</BN>");
            sbResultVO.Append("<BT>" + BT + "</BT>");
            sbResultVO.Append("<AI>" + AI + "</AI>");
            sbResultVO.Append("<AN>" + AN + "</AN>");
            sbResultVO.Append("<AMN>" + AMN + "</AMN>");
            sbResultVO.Append("<IAF>" + IAF + "</IAF>");
            sbResultVO.Append("<CS>" + CS + "</CS>");
            sbResultVO.Append("<FA>" + FA + "</FA>");
            // PC follows FA directly: CM, P, M and F are skipped, which also keeps the encrypted
            // phone and mobile values out of the dump.
            sbResultVO.Append("<PC>" + PC + "</PC>");
            sbResultVO.Append("<E>" + E + "</E>");
            sbResultVO.Append("<CT>" + CT + "</CT>");
            sbResultVO.Append("<MT>" + MT + "</MT>");
            sbResultVO.Append("<FI>" + FI + "</FI>");
            return sbResultVO.ToString();
        }

        /// <summary>
        /// 登录用户
        /// </summary>
        public string UserID
        {
            get { return U; }
        }

        /// <summary>
        /// 登录用户名称
        /// </summary>
        public string UserName
        {
            get { return UN; }
        }

        /// <summary>
        /// 用户所属会员商（此时为0）
        /// </summary>
        public string BelongID
        {
            get { return BI; }
        }

        /// <summary>
        /// 用户所属会员商名称
        /// </summary>
        public string BelongName
        {
            get { return BN; }
        }

        /// <summary>
        /// 用户所属会员商类型（1是会员商）
        /// </summary>
        public short BelongType
        {
            // BT is parsed on each access rather than stored as a number; the summary above gives
            // 1 for the member-vendor type.
            get { return ConvertType.StrToShort(BT); }
        }

        /// <summary>
        /// 用户所属代理商（此时为0）
        /// </summary>
        public string BelongAgent
        {
            get { return AI; }
        }

        /// <summary>
        /// 用户所属代理商名称
        /// </summary>
        public string BelongAgentNumber
        {
            get { return AN; }
        }

        /// <summary>
        /// 用户所属会员商前台编号
        /// </summary>
        public string BelongMemberNumber
        {
            get { return AMN; }
        }

        /// <summary>
        /// 是否隶属交易商（此时为false）
        /// </summary>
        public string IsBelongFirm
        {
            get { return IAF; }
        }

        /// <summary>
        /// 用户当前状态（0：休眠；1：活跃；2：锁定）
        /// </summary>
        public short CurState
        {
            // Per the summary, the text "0", "1" or "2" maps to dormant, active or locked; the
            // string is parsed again on every read.
            get { return ConvertType.StrToShort(CS); }
        }

        /// <summary>
        /// 用户所属地址
        /// </summary>
        public string BelongAddress
        {
            get { return FA; }
        }

        /// <summary>
        /// 用户所属联系人
        /// </summary>
        public string LinkMan
        {
            get { return CM; }
        }

        /// <summary>
        /// 用户所属电话
        /// </summary>
        public string Phone
        {
            // Decryption runs on every read of Phone, so repeated reads repeat the DES work and
            // any failure inside Decrypt surfaces at this property access.
            get { return DESCrypt.Decrypt(P); }
        }

        /// <summary>
        /// 用户所属手机
        /// </summary>
        public string Mobile
        {
            get { return DESCrypt.Decrypt(M); }
        }

        /// <summary>
        /// 用户所属传真
        /// </summary>
        public string Fax
        {
            get { return F; }
        }

        /// <summary>
        /// 用户所属邮编
        /// </summary>
        public string PostCode
        {
            get { return PC; }
        }

        /// <summary>
        /// 用户所属邮箱
        /// </summary>
        public string Email
        {
            get { return E; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime
        {
            get { return MT; }
        }

        /// <summary>
        /// 该会员归属的资金清算会员
        /// </summary>
        public string FundsClearningID
        {
            get { return FI; }
        }

        public string UserLoginID
        {
            get { return UUN; }
        }

        /// <summary>
        /// Like Phone and Mobile, UserPhone decrypts its field on each read, whereas UserLoginID
        /// and UserEmail return UUN and UE unchanged.
        /// </summary>
        public string UserPhone
        {
            get { return DESCrypt.Decrypt(UM); }
        }

        public string UserEmail
        {
            get { return UE; }
        }


    }
}
