using System.Collections;

namespace SaleService.VO
{
    /// <summary>
    /// 用户内存数据（按 EUserDataName 存放的各类数据）
    /// </summary>
    public class UserDataVO
    {
        private Hashtable htDataInfo = new Hashtable();

        /// <summary>
        /// 用户数据
        /// </summary>
        public Hashtable HtDataInfo
        {
            get { return htDataInfo; }
            set { htDataInfo = value; }
        }
    }
}
