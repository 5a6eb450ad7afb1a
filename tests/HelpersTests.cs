/*
 * Tests the registry and hash helpers against the current user's registry. Each test starts with
 * the Constants.gRoot tree deleted, writes and reads values through CRegistry, and compares
 * strings from CHash.
 */
namespace SetSpellcheck.Tests {
    using Microsoft.Win32;
    using SetSpellcheck.Helpers;
    using Xunit;

    public class HelpersTests {

        public HelpersTests() {
            // xUnit builds a new instance for every test, so this clears the tree before each one;
            // false keeps a missing tree from throwing.
            Registry.CurrentUser.DeleteSubKeyTree(Constants.gRoot, false);
        }

        [Fact]
        public void TurnOffThenOnGoesThroughTheStoredHash() {
            // Set without its create flag fails on a missing key, so the key is made first.
            Registry.CurrentUser.CreateSubKey(Constants.gRoot).Dispose();

            Assert.True(CRegistry.Set(Constants.gRoot, Constants.gDisabledKey, "TRUE"));
            Assert.True(CRegistry.Set(Constants.gRoot, Constants.gPassKey, CHash.SHA1Hash("secret")));
            Assert.Equal("TRUE", CRegistry.Get(Constants.gRoot, Constants.gDisabledKey));

            string stored = CRegistry.Get(Constants.gRoot, Constants.gPassKey);
            Assert.Equal(CHash.SHA1Hash("secret"), stored);
            Assert.NotEqual(CHash.SHA1Hash("wrong"), stored);

            Assert.True(CRegistry.Set(Constants.gRoot, Constants.gDisabledKey, "FALSE"));
            Assert.Equal("FALSE", CRegistry.Get(Constants.gRoot, Constants.gDisabledKey));
        }

        [Fact]
        public void SetCreatesAMissingKeyOnlyWhenAsked() {
            // A missing key reads back as an empty string, and Set returns false without creating
            // it.
            Assert.Equal("", CRegistry.Get(Constants.gRoot, Constants.gDisabledKey));
            Assert.False(CRegistry.Set(Constants.gRoot, Constants.gDisabledKey, "TRUE"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Constants.gRoot));

            Assert.True(CRegistry.Set(Constants.gRoot, Constants.gDisabledKey, "TRUE", true));
            Assert.Equal("TRUE", CRegistry.Get(Constants.gRoot, Constants.gDisabledKey));
            // Creating the key for one value leaves other values unset, read as empty.
            Assert.Equal("", CRegistry.Get(Constants.gRoot, Constants.gPassKey));
        }

        [Fact]
        public void SHA1HashGivesAFixedString() {
            // The comparison is exact, so any change in how SHA1Hash turns its digest into text
            // fails here.
            Assert.Equal("??>6G\u0006?j?>%qxP?l????", CHash.SHA1Hash("abc"));
        }
    }
}
