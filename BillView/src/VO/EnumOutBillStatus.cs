namespace BillView.VO
{
    /// <summary>
    /// 出库申请状态 (ApplyOutBillCollectionVO.State)
    /// </summary>
    public enum EnumOutBillStatus
    {
        /// <summary>
        /// 未审核：只能撤销
        /// </summary>
        NotPassCheck = 0,
        /// <summary>
        /// 审核通过、已设置配送费用：可撤销，可确认配送费
        /// </summary>
        IsPassCheck = 1
    }
}
