namespace BillView.MyControl
{
    /// <summary>
    /// 配送已出库: the current user's delivered bills that are already out; the self-pickup page
    /// with its own column file and the delivery mode.
    /// </summary>
    public class AlreadOutDBillQuery : AlreadOutBillQuery
    {
        /// <summary>
        /// 出库方式：配送
        /// </summary>
        private const short Delivery = 2;

        public AlreadOutDBillQuery(BillForm billForm)
            : base(billForm, Constant.OUTDBILLNAME, Constant.OUTDBILLKEY, Delivery)
        {
        }
    }
}
