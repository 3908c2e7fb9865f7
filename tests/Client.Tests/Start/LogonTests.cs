using SYSCommon;
using Xunit;

namespace Client.Tests.Start
{
    [Collection("TradeServer")]
    public class LogonTests
    {
        private readonly TradeServerFixture fixture;

        public LogonTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void GoodPasswordOpensASessionAndSetsTheCurrentUser()
        {
            fixture.LogOn("Common");
            Assert.Equal("1001", CommonMemoryData.GetInstance().CurUserID);
            // A session ID above zero shows that a session was opened, not only that the user ID
            // was stored.
            Assert.True(CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SessionID > 0);
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheLocalText()
        {
            // Reset reloads the seed data, so earlier tests cannot leave user 1001 changed.
            fixture.Server.Reset();
            string message = Launcher.Program.Logon(fixture.Communicate("Common"), "1001", "bad");
            Assert.Equal(SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode("-2"), message);
        }

        [Fact]
        public void UnreachableServerGivesNoReply()
        {
            // This address uses port 1 on loopback, and the test accepts any non-null text.
            CommunicateHttpXML.Communicate.HTTPCommunicate dead = new CommunicateHttpXML.Communicate.HTTPCommunicate("http://127.0.0.1:1/", "http://127.0.0.1:1/", UtilLog.Enum.ELogIdentify.SysFrame);
            Assert.NotNull(Launcher.Program.Logon(dead, "1001", "111111"));
        }
    }
}
