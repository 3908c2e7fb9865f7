/*
 * Holds a Hashtable of data entries, created empty so the getter returns null only after the
 * setter stores null.
 */
namespace BankService.VO
{
    /// <summary>
    /// 用户修改资料需要查询输入的
    /// </summary>
    public class UserDataVO
    {
        /// <summary>
        /// 获得或设置资料Hashtable集合
        /// </summary>
        public System.Collections.Hashtable HtDataInfo
        {
            get { return htDataInfo; }
            set { htDataInfo = value; }
        }
        private System.Collections.Hashtable htDataInfo = new System.Collections.Hashtable();
    }
}
