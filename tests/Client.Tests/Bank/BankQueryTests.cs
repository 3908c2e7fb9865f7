/*
 * Calls each Bank query service synchronously and checks one or two fields of its result against
 * the records the trade-server fixture holds for user 1001. xUnit builds a new instance for every
 * test, so the constructor runs before each one: it logs on, points the BankMemoryData singleton
 * at the fixture's Bank communicator and resets the cached data for user 1001. The services take
 * no communicator or user argument, so they rely on that shared singleton state. The async test
 * also clears the current user in CommonMemoryData, which is shared across tests.
 */
using System;
using System.Threading;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService;
using BankService.Service;
using BankService.VO;
using SYSCommon;
using TMAPService.Service;
using Xunit;

namespace Client.Tests.Bank
{
    /// <summary>
    /// Each Bank query service against the stand-in's seed records (user 1001, fund password 123456).
    /// </summary>
    [Collection("TradeServer")]
    public class BankQueryTests
    {
        public BankQueryTests(TradeServerFixture fixture)
        {
            fixture.LogOn("Bank");
            BankMemoryData.GetInstance().BankCommunicate = fixture.Communicate("Bank");
            // Assigning through the indexer replaces any earlier entry for 1001, so each test
            // starts from an empty UserDataVO rather than what a previous test cached.
            BankMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO();
        }

        [Fact]
        public void AccountInfoQueryReadsTheDecryptedCardID()
        {
            AccountInfoQueryResponseVO response = new AccountInfoQueryService().AccountInfoQueryBySync();
            Assert.Equal("张三", response.Result.AccountName);
            // CardID is compared in its plain, readable form.
            Assert.Equal("110101198001011234", response.Result.CardID);
        }

        [Fact]
        public void UserTypeAndMarketInfoQueriesReadTheAccount()
        {
            Assert.Equal(1, new UserTypeQueryService().QueryUserTypeBySync().Result.FundAccountType);
            // The flag is a string, and "0" is the value the fixture's account gives.
            Assert.Equal("0", new MarketInfoQueryService().MarketInfoQueryBySync().Result.MarketBalanceNeedFundsPassword);
        }

        [Fact]
        public void BanksCardTypesAndSpecialBanksAreListed()
        {
            Assert.Equal("工商银行", new BanksInfoQueryService().QueryBanksInfoBySync().ResultList.BanksInfoList[0].BankName);
            Assert.Equal(2, new CardTypeQueryService().CardTypeQueryBySync().ResultList.CardTypeInfoList.Count);
            // Assert.Single fails unless exactly one special bank is listed, and returns that one
            // so its BankID can be checked.
            Assert.Equal("002", Assert.Single(new SpecialBankURLQueryService().SpecialBankURLQueryBySync().ResultList.SpecialBanksInfoList).BankID);
        }

        [Fact]
        public void BelongerQueryListsTheUsersOwners()
        {
            // The owner list must hold a single entry, whose BelongMan is the user ID itself.
            Assert.Equal("1001", Assert.Single(new BelongerQueryService().BelongerQueryBySync().ResultList.BelongerManInfoList).BelongMan);
        }

        [Fact]
        public void RegestInfoQueryListsTheUsersBanksWithDecryptedCardNumbers()
        {
            RegestInfoQueryResponseVO response = new RegestInfoQueryService().QueryRegestRecordsBySync();
            Assert.Equal(2, response.ResultList.RegestInfoList.Count);
            Assert.Equal("6222020200112233445", response.ResultList.RegestInfoList[0].BankCardNumber);
        }

        [Fact]
        public void FundspoolQueriesListTheUsersPools()
        {
            Assert.Equal(2, new FundspoolInfoQueryService().FundspoolInfoQueryBySync().ResultList.FundspoolInfoList.Count);
            Assert.Equal(2, new TotalFundsQueryService().TotalFundsQueryBySync().ResultList.TotalFundsInfoList.Count);
            // Unlike the list queries, this one takes a condition naming one pool and the fund
            // password; pool 2 is expected to hold a single entry with 5000 outable.
            FundspoolFundinfoQueryConditionVO condition = new FundspoolFundinfoQueryConditionVO { FundspoolID = "2", FundPassword = "123456" };
            Assert.Equal(5000, Assert.Single(new FundspoolFundinfoQueryService().FundspoolFundinfoQueryBySync(condition).ResultList.FundspoolFundInfoList).OutableFunds);
        }

        [Fact]
        public void BalanceQueryGivesTheBankBalance()
        {
            // The balance query needs the bank ID together with both the fund and the bank
            // password.
            BalanceQueryConditionVO condition = new BalanceQueryConditionVO { BankID = "001", FundPassword = "123456", BankPassword = "888888" };
            Assert.Equal(50000, new BalanceQueryService().QueryBalanceBySync(condition).Result.BankBalance);
        }

        [Fact]
        public void FeeQueryGivesTheBanksFee()
        {
            // A 100 amount with InoutType 1 at bank 001 is expected to cost a fee of 2.
            FeeQueryConditionVO condition = new FeeQueryConditionVO { BankID = "001", InoutType = 1, InoutMoney = 100 };
            Assert.Equal(2, new FeeQueryService().QueryFeeBySync(condition).Result.Fee);
        }

        [Fact]
        public void FlowQueriesListTheUsersRecords()
        {
            // This condition takes page number and page size as strings, and the total count comes
            // back as a string; one page of 100 rows holds both records.
            InoutFundsflowQueryResponseVO inout = new InoutFundsflowQueryService().QueryFundsRecordsBySync(new InoutFundsflowQueryConditionVO { CurPageNumber = "1", RowsOfPage = "100" });
            Assert.Equal("2", inout.Result.TotalRecordCount);
            TransferFundsflowQueryConditionVO transfer = new TransferFundsflowQueryConditionVO { StartDate = "2026-01-01", EndDate = "2026-01-31" };
            Assert.Single(new TransferFundsflowQueryService().TransferFundsflowQueryBySync(transfer).ResultList.TransferFundsRecordList);
            // FundsflowQueryConditionVO takes page number and size as ints, and FundPoolIndex
            // picks the pool.
            FundsflowQueryConditionVO funds = new FundsflowQueryConditionVO { FundPoolIndex = "1", CurPageNumber = 1, RowsOfPage = 100 };
            Assert.Equal(2, new FundsflowQueryService().QuoteFundsflowQuerySycn(funds).ResultList.FundsflowQueryList.Count);
            DeleteregestBankflowQueryConditionVO regest = new DeleteregestBankflowQueryConditionVO { StartDate = "2026-01-01", EndDate = "2026-01-31" };
            Assert.Equal("0", Assert.Single(new DeleteregestBankflowQueryService().DeleteregestBankQueryBySync(regest).ResultList.DeleteregestBankRecordInfoList).OperationType);
        }

        [Fact]
        public void FundsflowAsyncQueryWithNoUserLoggedOnGivesTheCallbackAnEmptyResponse()
        {
            // With no current user the async query is still expected to call back, handing over a
            // response whose Result is null.
            CommonMemoryData.GetInstance().CurUserID = null;
            object delivered = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The callback may run on another thread, so the event signals the test thread and
                // delivered is read only after the wait.
                new FundsflowQueryService().QuoteFundsflowQueryAsync(new FundsflowQueryConditionVO(), o => { delivered = o; done.Set(); });
                // The wait is capped at 10 seconds, so a callback that never comes fails the test
                // instead of hanging it.
                Assert.True(done.WaitOne(10000));
            }
            Assert.Null(Assert.IsType<FundsflowQueryResponseVO>(delivered).Result);
        }

        [Fact]
        public void SystimeAndTransferDetailQueriesAnswer()
        {
            // The server's current date is expected to match the local date formatted yyyy-MM-dd.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), new SystimeQueryService().SystimeQueryBySync().Result.CurrentUniversalDate);
            Assert.Equal("5000", Assert.Single(new TransferFundsDetailQueryService().TransferFundsDetailQueryBySync().ResultList.TransferFundsRecordList).TransferMoney);
        }
    }
}
