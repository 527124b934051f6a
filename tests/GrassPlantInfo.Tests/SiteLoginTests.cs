using Xunit;

namespace GrassPlantInfo.Tests
{
    public class SiteLoginTests
    {
        [Fact]
        public void HomeUrlServesTheLoginPage()
        {
            using (var site = new Site())
            {
                string page = site.GetString("");
                Assert.Contains("name=\"LoginName\"", page);
                Assert.Contains("/UserLogin/Login", page);
            }
        }
    }
}
