/*
 * Carries one transfer application code as a condition. TransferApplyID defaults to an empty
 * string, so an unset value reads as empty rather than null.
 */
namespace IssueService.VO.IssueOperateVO
{
    public class IssueTransferRevokeConditionVO
    {
        #region -----静态方法-----
        public IssueTransferRevokeConditionVO()
        { 
        }
        #endregion -----静态方法-----

        #region -----公共字段-----

        //转让申请编码
        private string TAI = string.Empty;

        #endregion -----公共字段-----

        #region -----公共属性-----
        
        /// <summary>
        /// 转让申请编码
        /// </summary>
        public  string TransferApplyID
        {
            get { return TAI; } 
            set { TAI = value; } 
        }



        #endregion -----公共属性-----
    }
}
