using System.Linq;
using System.Xml.Linq;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService;
using BankService.Service;
using BankService.VO;
using CommunicateHttpXML.Communicate;
using SYSCommon.Library;
using UtilLog.Enum;
using Xunit;

namespace Client.Tests.Bank
{
    /// <summary>
    /// The Bank services that change funds, registrations and account data, and the error paths
    /// they share (user 1001, fund password 123456, bank 001 password 888888).
    /// </summary>
    [Collection("TradeServer")]
    public class BankOperationTests
    {
        /// <summary>
        /// Shared across the "TradeServer" collection; xUnit runs the tests of one collection one
        /// at a time, so they never race on the server's state.
        /// </summary>
        private readonly TradeServerFixture fixture;

        /// <summary>
        /// xUnit builds a new instance for every test, so this logon and the singleton setup are
        /// redone before each one, undoing whatever the previous test replaced.
        /// </summary>
        public BankOperationTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Bank");
            BankMemoryData.GetInstance().BankCommunicate = fixture.Communicate("Bank");
            BankMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO();
        }

        /// <summary>
        /// Reads a table through Records, which returns a copy of the list, and takes the first
        /// record of user 1001 whose match field equals value. First throws if there is none. A
        /// missing attribute gives null.
        /// </summary>
        private string Field(string table, string match, string value, string field)
        {
            return (string)fixture.Server.Records("Bank", table).First(r => (string)r.Attribute("U") == "1001" && (string)r.Attribute(match) == value).Attribute(field);
        }

        /// <summary>
        /// Goes through the client's balance query rather than the server's tables, so it also
        /// checks that the reply parses. It uses bank 001's fund and bank passwords.
        /// </summary>
        private double BankBalance()
        {
            BalanceQueryConditionVO condition = new BalanceQueryConditionVO { BankID = "001", FundPassword = "123456", BankPassword = "888888" };
            return new BalanceQueryService().QueryBalanceBySync(condition).Result.BankBalance;
        }

        /// <summary>
        /// Moving 1000 in takes the bank balance from 50000, the figure the refused-password test
        /// leaves untouched, to 49000. It also takes pool 1's OF field from 20000 to 21000.
        /// </summary>
        [Fact]
        public void InFundsMovesMoneyFromTheBankIntoThePool()
        {
            InFundsConditionVO condition = new InFundsConditionVO { BankID = "001", FundPassword = "123456", BankPassword = "888888", FundspoolNumber = "1", AmountMoney = "1000" };
            Assert.Equal(0, new InFundsService().InFundsBySync(condition).Result.RetCode);
            Assert.Equal(49000, BankBalance());
            Assert.Equal("21000", Field("Fundspools", "FPID", "1", "OF"));
        }

        /// <summary>
        /// Moving 2000 out raises the bank balance from 50000 to 52000 and lowers pool 1's B field
        /// in TotalFunds from 20000 to 18000.
        /// </summary>
        [Fact]
        public void OutFundsMovesMoneyFromThePoolToTheBank()
        {
            OutFundsConditionVO condition = new OutFundsConditionVO { BankID = "001", FundPassword = "123456", BankPassword = "888888", FundspoolNumber = "1", AmountMoney = "2000" };
            Assert.Equal(0, new OutFundsService().OutFundsBySync(condition).Result.RetCode);
            Assert.Equal(52000, BankBalance());
            Assert.Equal("18000", Field("TotalFunds", "FPID", "1", "B"));
        }

        /// <summary>
        /// Moving 500 takes it from pool 1's TF (20000 to 19500) and adds it to pool 2's (5000 to
        /// 5500), so the total across the two pools stays the same.
        /// </summary>
        [Fact]
        public void FundsTransferMovesMoneyBetweenTheUsersPools()
        {
            FundsTransferConditionVO condition = new FundsTransferConditionVO { OutFundspoolNumber = 1, InFundspoolNumber = 2, TransferMoney = "500", FundPassword = "123456" };
            Assert.Equal(0, new FundsTransferService().FundsTransferBySync(condition).Result.RetCode);
            Assert.Equal("19500", Field("Fundspools", "FPID", "1", "TF"));
            Assert.Equal("5500", Field("Fundspools", "FPID", "2", "TF"));
        }

        /// <summary>
        /// Pool 2's OF drops by 100, from 5000 to 4900. The allotment also adds a row to
        /// TransferFunds, which then holds 2 records.
        /// </summary>
        [Fact]
        public void FundsAllotMovesMoneyBetweenOwnersPoolsAndIsRecorded()
        {
            FundsAllotConditionVO condition = new FundsAllotConditionVO { OutFundspoolNumber = "2", OutFundspoolNumberBelongMan = "1001", InFundspoolNumber = "1", InFundspoolNumberBelongMan = "1001", TransferMoney = "100", FundPassword = "123456" };
            Assert.Equal(0, new FundsAllotService().FundsAllotBySync(condition).Result.RetCode);
            Assert.Equal("4900", Field("Fundspools", "FPID", "2", "OF"));
            Assert.Equal(2, fixture.Server.Records("Bank", "TransferFunds").Count);
        }

        /// <summary>
        /// Bank 003 shows up in the registration query after signing and is gone after unsigning,
        /// leaving 2 entries. Each of the two operations writes to RegestFlow, which ends with 3
        /// records.
        /// </summary>
        [Fact]
        public void RegestBankSignsANewBankAndDeleteRegestBankUnsignsIt()
        {
            RegestBankConditionVO regest = new RegestBankConditionVO { BankID = "003", FundPassword = "123456", BankCardNumber = "6217000099887766", UserType = "2", CardType = "1", CardID = "110101198001011234", AccountName = "张三" };
            Assert.Equal(0, new RegestBankService().RegestBankBySync(regest).Result.RetCode);
            RegestInfoQueryResponseVO signed = new RegestInfoQueryService().QueryRegestRecordsBySync();
            Assert.Equal("6217000099887766", signed.ResultList.RegestInfoList.Single(r => r.BankID == "003").BankCardNumber);

            DeleteRegestBankConditionVO delete = new DeleteRegestBankConditionVO { BankID = "003", FundPassword = "123456" };
            Assert.Equal(0, new DeleteRegestBankService().DeleteRegestBankBySync(delete).Result.RetCode);
            Assert.Equal(2, new RegestInfoQueryService().QueryRegestRecordsBySync().ResultList.RegestInfoList.Count);
            Assert.Equal(3, fixture.Server.Records("Bank", "RegestFlow").Count);
        }

        [Fact]
        public void ChangeRegestInfoUpdatesTheRegistration()
        {
            ChangeRegestInfoConditionVO condition = new ChangeRegestInfoConditionVO { BankID = "001", BankCardNumber = "6222020200112233445", BoundEmail = "new@example.com", FundPassword = "123456" };
            Assert.Equal(0, new ChangeRegestInfoService().ChangeRegestInfoBySync(condition).Result.RetCode);
            Assert.Equal("new@example.com", Field("Regest", "BI", "001", "MB"));
        }

        /// <summary>
        /// Only BankID is sent. The PB flag must both clear on 001 and set on 002, so the check
        /// reads both rows.
        /// </summary>
        [Fact]
        public void SetPrimaryBankMovesThePrimaryFlag()
        {
            Assert.Equal(0, new SetPrimaryBankService().SetPrimaryBankBySync(new SetPrimaryBankConditionVO { BankID = "002" }).Result.RetCode);
            Assert.Equal("0", Field("Regest", "BI", "001", "PB"));
            Assert.Equal("1", Field("Regest", "BI", "002", "PB"));
        }

        [Fact]
        public void ChangeUserInfoIsReadBackByAccountInfoQuery()
        {
            ChangeUserInfoConditionVO condition = new ChangeUserInfoConditionVO { UserType = "2", CardType = "1", CardID = "110101199001011111", AccountName = "张三丰" };
            Assert.Equal(0, new ChangeUserInfoService().ChangeUserInfoBySync(condition).Result.RetCode);
            AccountInfoQueryResponseVO account = new AccountInfoQueryService().AccountInfoQueryBySync();
            Assert.Equal("张三丰", account.Result.AccountName);
            Assert.Equal("110101199001011111", account.Result.CardID);
        }

        /// <summary>
        /// Checks the stored FP field of user 1001's Accounts row, not a later logon with the new
        /// password.
        /// </summary>
        [Fact]
        public void ChangeFundPasswordChecksTheOldOneAndStoresTheNewOne()
        {
            ChangeFundPasswordConditionVO condition = new ChangeFundPasswordConditionVO { OldPassword = "123456", NewPassword = "999999" };
            Assert.Equal(0, new ChangeFundPasswordService().ChangeFundPasswordBySync(condition).Result.RetCode);
            Assert.Equal("999999", Field("Accounts", "U", "1001", "FP"));
        }

        /// <summary>
        /// -6 is the server's BadPassword code. The message must match the local SysErrorCode text
        /// for -6. The unchanged 50000 balance shows the refused deposit moved nothing.
        /// </summary>
        [Fact]
        public void WrongFundPasswordIsRefusedWithTheLocalTextAndChangesNothing()
        {
            InFundsConditionVO condition = new InFundsConditionVO { BankID = "001", FundPassword = "000000", FundspoolNumber = "1", AmountMoney = "1000" };
            InFundsResponseVO response = new InFundsService().InFundsBySync(condition);
            Assert.Equal(-6, response.Result.RetCode);
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-6"), response.Result.RetMessage);
            Assert.Equal(50000, BankBalance());
        }

        /// <summary>
        /// Port 1 on the loopback address is expected to have no listener, so the service gets no
        /// reply and returns null. The constructor restores BankCommunicate for the next test.
        /// </summary>
        [Fact]
        public void NoReplyIsReturnedAsNull()
        {
            BankMemoryData.GetInstance().BankCommunicate = new HTTPCommunicate("http://127.0.0.1:1/", "http://127.0.0.1:1/", ELogIdentify.BankInterface);
            Assert.Null(new InFundsService().InFundsBySync(new InFundsConditionVO { BankID = "001", FundPassword = "123456", AmountMoney = "1" }));
        }

        /// <summary>
        /// Removing user 1001's entry makes the service return an empty response object (Result is
        /// null) instead of null. The constructor puts the entry back before the next test.
        /// </summary>
        [Fact]
        public void FundsRecordsQueryWithoutTheUsersDataSendsNothingAndGivesAnEmptyResponse()
        {
            BankMemoryData.GetInstance().HtUserDataInfo.Remove("1001");
            InoutFundsflowQueryResponseVO response = new InoutFundsflowQueryService().QueryFundsRecordsBySync(new InoutFundsflowQueryConditionVO());
            Assert.NotNull(response);
            Assert.Null(response.Result);
        }
    }
}
