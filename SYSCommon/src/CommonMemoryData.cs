/*
 * Holds state shared by the whole program: the current user ID, a map of logged-in users, the skin
 * folder, the system config, the market ID, a checksum helper and a profit/loss setting. One
 * lazily created instance is reached through GetInstance. After login, callers fill HtUserInfo and
 * set CurUserID, and GetCurUserInfo then looks that ID up in the map. Lookups return null instead
 * of throwing when the ID is null or absent.
 */
using System;
using System.Collections.Generic;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using UtilCommon;

namespace SYSCommon
{
    /// <summary>
    /// 整个程序共用的内存数据（当前登录用户、系统配置），单件模式。
    /// 登录后由外壳程序填写 HtUserInfo 和 CurUserID。
    /// </summary>
    public class CommonMemoryData
    {
        /// <summary>
        /// The field is volatile so other threads see a fully built instance when the unlocked
        /// check below lets them skip the lock.
        /// </summary>
        private static volatile CommonMemoryData instance = null;

        private string curUserID = string.Empty;
        private Dictionary<string, UserInfoVO> htUserInfo = new Dictionary<string, UserInfoVO>();
        /// <summary>
        /// This path is resolved once, when the single instance is constructed.
        /// </summary>
        private string skinColorURL = EnvironmentUtil.GetFullPath("Skin/");
        private SysConfigInfoVO sysConfigInfo = new SysConfigInfoVO();
        private string marketID = string.Empty;
        private SystimeEncrypt encrypt = new SystimeEncrypt();
        private long plCountType;

        private CommonMemoryData()
        {
        }

        /// <summary>
        /// 获得单件
        /// </summary>
        public static CommonMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(CommonMemoryData))
                {
                    // This second check is needed because another thread may have created the
                    // instance while this one waited for the lock.
                    if (instance == null)
                    {
                        instance = new CommonMemoryData();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 当前用户ID
        /// </summary>
        public string CurUserID
        {
            get { return curUserID; }
            set { curUserID = value; }
        }

        /// <summary>
        /// 已登录的用户，用户ID到用户信息
        /// </summary>
        public Dictionary<string, UserInfoVO> HtUserInfo
        {
            // There is no setter, so callers add and remove entries on this shared dictionary
            // itself.
            get { return htUserInfo; }
        }

        /// <summary>
        /// 皮肤图片的目录（以分隔符结尾）
        /// </summary>
        public string SkinColorURL
        {
            get { return skinColorURL; }
        }

        /// <summary>
        /// 系统配置
        /// </summary>
        public SysConfigInfoVO SysConfigInfo
        {
            get { return sysConfigInfo; }
        }

        /// <summary>
        /// 市场代码，商品代码的前缀
        /// </summary>
        public string MarketID
        {
            get { return marketID; }
            set { marketID = value; }
        }

        /// <summary>
        /// 系统时间查询的校验码计算
        /// </summary>
        public SystimeEncrypt Encrypt
        {
            get { return encrypt; }
        }

        /// <summary>
        /// 盈亏计算方式
        /// </summary>
        public long PLCountType
        {
            get { return plCountType; }
            set { plCountType = value; }
        }

        /// <summary>
        /// 取得指定用户的信息，未登录时返回 null
        /// </summary>
        public UserInfoVO GetUserInfo(string userID)
        {
            UserInfoVO userInfo;
            // The null check matters because Dictionary.TryGetValue throws on a null key.
            if (userID != null && htUserInfo.TryGetValue(userID, out userInfo))
            {
                return userInfo;
            }
            return null;
        }

        /// <summary>
        /// 取得当前用户的信息，未登录时返回 null
        /// </summary>
        public UserInfoVO GetCurUserInfo()
        {
            // This returns null whenever CurUserID has no entry in HtUserInfo, for example before
            // any user is added.
            return GetUserInfo(curUserID);
        }
    }
}
