/*
 * Tests DataGen's licence check and key decoding from outside: stored licences go in through the
 * shared settings object, and malformed keys must decode to -1 and fail validation. IsLicensedWith
 * is the only place here that changes settings, and it reloads them afterwards.
 */
using Xunit;

namespace phd {
    // One class: every test here shares Properties.Settings.Default.
    public class LicenceTests {
        static bool IsLicensedWith(string email, string key, string hash) {
            Properties.Settings settings = Properties.Settings.Default;
            try {
                settings.LicenseEmail = email;
                settings.LicenseKey = key;
                settings.LicenseHash = hash;
                return DataGen.IsLicensed();
            } finally {
                // Runs in finally so the values set above are discarded even when IsLicensed
                // throws; without it one test's licence would leak into the next through the
                // shared Default instance.
                settings.Reload();
            }
        }

        [Fact]
        public void NoStoredLicenceIsNotLicensed() {
            Assert.False(IsLicensedWith("", "", ""));
        }

        [Fact]
        public void HashThatDoesNotMatchIsRefused() {
            Assert.False(IsLicensedWith("user@example.com", "L5AZ-1234", "0"));
        }

        [Fact]
        public void MatchingHashWithMalformedKeyIsRefused() {
            string email = "user@example.com", key = "L5AZ-1234";
            Assert.False(IsLicensedWith(email, key, Hasher.HashString("#$%_" + email + key + "_345")));
        }

        [Theory]
        [InlineData("")]                      // empty
        [InlineData("L5AZ-1234")]             // shorter than 20 characters
        [InlineData("1L5AZ-G8NS-2YWT-RB4V")]  // first character outside the key alphabet
        [InlineData("L111-1111-1111-1111-111")] // characters the key alphabet lacks
        public void MalformedKeyDecodesToMinusOneAndIsNotValid(string key) {
            Assert.Equal(-1, DataGen.GetUserKeyId(key));
            Assert.False(DataGen.IsValid(key));
        }
    }
}
