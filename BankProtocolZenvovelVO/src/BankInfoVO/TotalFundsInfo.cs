/*
 * Holds one set of fund totals as four unparsed strings (name, balance, available and frozen
 * funds) behind read-only properties that no code here assigns. ToString writes them as tagged
 * text in the order FPN, B, AF, FF.
 */
namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    using System.Text;

    public class TotalFundsInfo
    {
        private string AF;
        private string B;
        private string FF;
        private string FPN;

        public override string ToString()
        {
            return new StringBuilder().Append("<FPN>" + this.FPN + "</FPN>").Append("<B>" + this.B + "</B>").Append("<AF>" + this.AF + "</AF>").Append("<FF>" + this.FF + "</FF>").ToString();
        }

        public string AvailableFunds
        {
            get
            {
                return this.AF;
            }
        }

        public string Balance
        {
            get
            {
                return this.B;
            }
        }

        public string FrozenFunds
        {
            get
            {
                return this.FF;
            }
        }

        public string FundsFoolName
        {
            get
            {
                return this.FPN;
            }
        }
    }
}
