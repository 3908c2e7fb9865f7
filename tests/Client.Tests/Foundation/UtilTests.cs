/*
 * Checks how the text-to-number converters handle bad input and that DES encryption round-trips.
 * On bad text the one-argument forms give -1 and the two-argument form gives its default.
 */
using Crypt.Util;
using UtilCommon;
using Xunit;

namespace Client.Tests.Foundation
{
    public class UtilTests
    {
        [Fact]
        public void OneArgumentConversionsGiveMinusOneOnBadText()
        {
            Assert.Equal(-1, ConvertType.StrToLong("abc"));
            Assert.Equal(-1, ConvertType.StrToInt(""));
            Assert.Equal(-1, ConvertType.StrToDouble(null));
            // With a default given, bad text gives that default (7) instead of -1.
            Assert.Equal(7, ConvertType.StrToShort("x", 7));
            Assert.Equal(12, ConvertType.StrToLong("12"));
        }

        [Fact]
        public void DesRoundTripsAndHidesThePlainText()
        {
            // Uses non-ASCII text, so the round trip must keep the characters as well as the
            // bytes.
            string cipher = DESCrypt.Encrypt("资金密码123");
            Assert.NotEqual("资金密码123", cipher);
            Assert.Equal("资金密码123", DESCrypt.Decrypt(cipher));
        }
    }
}
