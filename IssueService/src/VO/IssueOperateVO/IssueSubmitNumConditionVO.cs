namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 上报清算结果条件
    /// </summary>
    public class IssueSubmitNumConditionVO
    {
        /// <summary>
        /// Both fields default to empty, never null, unless set to null explicitly.
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
        
        public string SelectNo
        {
            get { return N; }
            set { N = value; }
        }
        
        private string DAI = string.Empty; //Delivery apply ID    (交收申请ID)
        private string N = string.Empty;   //select no           (上报批次号)
    }
}
