/*
 * Carries the transfer apply ID for a transfer confirmation, defaulting to an empty string rather
 * than null.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 过户确认条件
    /// </summary>
    public class IssueTransferSureConditionVO
    {
        public string TransferApplyID
        {
            get { return TAI; }
            set { TAI = value; }
        }
        
        private string TAI = string.Empty; 
    }
}
