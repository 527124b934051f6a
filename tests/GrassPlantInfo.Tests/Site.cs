using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace GrassPlantInfo.Tests
{
    /// <summary>
    /// A browser session on the started site (./start.sh): http://127.0.0.1:8080/, or GRASS_SITE.
    /// </summary>
    public class Site : IDisposable
    {
        public static readonly string Root = Environment.GetEnvironmentVariable("GRASS_SITE") ?? "http://127.0.0.1:8080/";
        private readonly HttpClient client;

        public Site()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(Root) };
        }

        /// <summary>A site signed in as the seeded administrator.</summary>
        public static Site SignedIn(string loginName = "admin", string password = "123456")
        {
            var site = new Site();
            var r = site.PostJson("UserLogin/Login", "LoginName", loginName, "Password", password);
            if ((int)r["Code"] != 1) { throw new InvalidOperationException("login failed: " + r); }
            return site;
        }

        /// <summary>A name no earlier run has used: prefix and eight random hex digits.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public HttpResponseMessage Get(string path)
        {
            return client.GetAsync(path).Result;
        }

        public string GetString(string path)
        {
            return Get(path).Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts name/value pairs as a form and returns the answer's text.</summary>
        public string Post(string path, params string[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < fields.Length; i += 2) { pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1])); }
            return client.PostAsync(path, new FormUrlEncodedContent(pairs)).Result.Content.ReadAsStringAsync().Result;
        }

        public JToken PostJson(string path, params string[] fields)
        {
            return JToken.Parse(Post(path, fields));
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
