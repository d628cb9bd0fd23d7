using CytaTro.UpdateHandling;
using Xunit;

namespace CytaTro.Tests
{
    public class VersionInfoTests
    {
        internal static RoyalVersionInfo Version(int major, int minor, int build = 0, int revision = 0)
        {
            return new RoyalVersionInfo { Major = major, Minor = minor, Build = build, MinorRevision = revision };
        }

        [Fact]
        public void BetaBuildsAndZipUrls()
        {
            // A build counts as beta when a part carries beta or alpha text; an all-numeric
            // version does not.
            Assert.True(RoyalVersionInfo.IsBeta("5.1.2.beta3"));
            Assert.True(RoyalVersionInfo.IsBeta("5.1.alpha"));
            Assert.False(RoyalVersionInfo.IsBeta("5.1.2.3"));
            // "Setup" is dropped and .exe becomes .zip: "App Setup5.1.exe" gives "App 5.1.zip".
            Assert.Equal("https://downloads.invalid/App 5.1.zip", RoyalVersionInfo.GetZipDownloadUrl("https://downloads.invalid/App Setup5.1.exe"));
        }

        [Fact]
        public void NewVersionsAreComparedWithTheLibrary()
        {
            Assert.Equal("1.0.0.0", RoyalVersionInfo.GetAssemblyVersionString());
            Assert.True(RoyalVersionInfo.IsNewVersionAvailable(Version(2, 0)));
            Assert.False(RoyalVersionInfo.IsNewVersionAvailable(Version(1, 0)));
            Assert.True(Version(1, 0, 0, 1).IsPublished);
            Assert.Equal(1201L, Version(1, 2, 0, 1).LongVersion);

            Assert.True(RoyalVersionInfo.IsBetaNewer(Version(2, 0), Version(2, 0, 0, 1)));
            // A beta equal to the release still counts as newer; only a lower one does not.
            Assert.True(RoyalVersionInfo.IsBetaNewer(Version(2, 0), Version(2, 0)));
            Assert.False(RoyalVersionInfo.IsBetaNewer(Version(2, 0), Version(1, 9)));
        }
    }
}
