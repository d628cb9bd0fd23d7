using CytaTro.Server.DraroTec;
using Xunit;

namespace CytaTro.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Builds()
        {
            Assert.Equal(BradeVanServiceHostingMode.SelfHosted, new DraroTecHostingConfig().Mode);
        }
    }
}
