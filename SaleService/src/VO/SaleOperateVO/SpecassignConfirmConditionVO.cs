/*
 * Carries the UploadID a confirmation request sends; it defaults to an empty string rather than
 * null.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SpecassignConfirmConditionVO
    {
        /// <summary>
        /// 大宗配售批次号
        /// </summary>
        public string UploadID
        {
            get { return _UploadID; }
            set { _UploadID = value; }
        }
        private string _UploadID = string.Empty;
    }
}
