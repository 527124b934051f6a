using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace GrassPlantInfo.Tests
{
    /// <summary>
    /// The started site (./start.sh) at http://127.0.0.1:8080/.
    /// </summary>
    public class SiteLoginTests
    {
        [Fact]
        public void HomeUrlServesTheLoginPage()
        {
            using (var client = new HttpClient())
            {
                string page = client.GetStringAsync("http://127.0.0.1:8080/").Result;
                Assert.Contains("name=\"LoginName\"", page);
                Assert.Contains("/UserLogin/Login", page);
            }
        }
    }
}
