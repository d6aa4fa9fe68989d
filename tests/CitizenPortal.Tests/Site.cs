using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;
using OpenQA.Selenium.Chrome;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CitizenPortal.Tests
{
    /// <summary>A browser of the running site: keeps its cookies, posts its forms back, signs in.</summary>
    public class Site
    {
        static readonly int Offset = int.Parse(Environment.GetEnvironmentVariable("PORT_OFFSET") ?? "0");
        public static readonly string Web = "http://127.0.0.1:" + (8080 + Offset);
        public static readonly string Services = "http://127.0.0.1:" + (8081 + Offset);
        public static readonly string Stubs = "http://127.0.0.1:" + (8082 + Offset);

        /// <summary>The services' App_Data folder (their mail pickup folder and log).</summary>
        public static string ServicesAppData
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "002_CitizenPortalServices"))) dir = dir.Parent;
                return Path.Combine(dir.FullName, "002_CitizenPortalServices/site/App_Data");
            }
        }

        public readonly HttpClient Client;
        public HttpResponseMessage Last;
        public string Html = "";

        public Site()
        {
            Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            Client.Timeout = TimeSpan.FromMinutes(3);
        }

        public Site SignIn(string id)
        {
            Get("/CitizenPLWebLTGA/WebForm1.aspx?Mode=Test&PKey=LocalTestKey&Id=" + id);
            return this;
        }

        public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, Web + path), path);

        /// <summary>Posts the last page's form back with its hidden fields, changed by the given fields; with a file, as multipart.</summary>
        public string Post(string path, Dictionary<string, string> fields, string fileField = null, string fileName = null, byte[] file = null)
        {
            var form = Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>").Cast<Match>()
                .Select(m => new { n = Attr(m.Value, "name"), v = WebUtility.HtmlDecode(Attr(m.Value, "value")) })
                .Where(x => x.n != null).GroupBy(x => x.n).ToDictionary(g => g.Key, g => g.First().v ?? "");
            foreach (var f in fields) form[f.Key] = f.Value;
            HttpContent content = new FormUrlEncodedContent(form);
            if (file != null)
            {
                var multipart = new MultipartFormDataContent();
                foreach (var f in form) multipart.Add(new StringContent(f.Value), f.Key);
                multipart.Add(new ByteArrayContent(file), fileField, fileName);
                content = multipart;
            }
            return Send(new HttpRequestMessage(HttpMethod.Post, Web + path) { Content = content }, path);
        }

        /// <summary>Calls a page method as the page's script does: a POST with a JSON body; returns "d".</summary>
        public string PageMethod(string path, string json)
        {
            var req = new HttpRequestMessage(HttpMethod.Post, Web + path) { Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json") };
            Send(req, path);
            return Newtonsoft.Json.Linq.JObject.Parse(Html)["d"].ToString();
        }

        string Send(HttpRequestMessage req, string path)
        {
            Last = Client.SendAsync(req).Result;
            Html = Last.Content.ReadAsStringAsync().Result;
            if ((int)Last.StatusCode >= 500) throw new Exception(path + ": " + Last.StatusCode + "\n" + Html);
            return Html;
        }

        public string Location => Last.Headers.Location?.ToString();

        static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>A headless Chromium (Debian's chromium and chromium-driver) signed in as the user, for what the pages' scripts do.</summary>
        public static ChromeDriver Browser(string id)
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking",
                "--disable-component-update", "--disable-sync");
            var browser = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver"), options);
            browser.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(20);
            browser.Navigate().GoToUrl(Web + "/CitizenPLWebLTGA/WebForm1.aspx?Mode=Test&PKey=LocalTestKey&Id=" + id);
            return browser;
        }

        /// <summary>Runs SQL on the site's database (for rows that another screen would have stored).</summary>
        public static object Sql(string sql)
        {
            using (var con = new MySqlConnection("Server=127.0.0.1;Port=" + (3307 + Offset) + ";Database=citizenportal;User ID=root;Password=;AllowUserVariables=true"))
            {
                con.Open();
                return new MySqlCommand(sql, con).ExecuteScalar();
            }
        }
    }
}
