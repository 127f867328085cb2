/*
 * Checks the MD5 text of a password and DES round trips, both with an explicit key and with the
 * default key.
 */
using Pelbevio.eTax.Common.Security;
using Xunit;

namespace Pelbevio.eTax.Tests
{
    /// <summary>Common.Security: the hashes the sign-in stores and the DES text the config files hold.</summary>
    public class SecurityTests
    {
        [Fact]
        public void Md5OfDefaultPasswordIsLowerHex()
        {
            // The expected digest is fixed lowercase hex; any change in casing or input encoding
            // fails it.
            Assert.Equal("81dc9bdb52d04dc20036dbd8313ed055", MD5Service.GetMD5FromString("1234"));
        }

        [Fact]
        public void DesTextDecodesBackWithItsKey()
        {
            string cipher = DESService.DESEnCodeWithKey("OnlineVerify\\DB", "12345678");
            // The ciphertext is hex text only.
            Assert.Matches("^[0-9A-Fa-f]+$", cipher);
            Assert.Equal("OnlineVerify\\DB", DESService.DESDeCodeWithKey(cipher, "12345678"));
            // This round trip uses the default key.
            Assert.Equal("abc", DESService.DESDeCode(DESService.DESEnCode("abc")));
        }
    }
}
