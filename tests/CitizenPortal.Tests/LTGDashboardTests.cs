using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using Xunit;

namespace CitizenPortal.Tests
{
    public class LTGDashboardTests
    {
        // Stored grievances of 2001 (no other rows are that old): departments 5, 7, 4 all pending (101, 60, 30) in Baramulla,
        // department 6 all disposed in Anantnag; Higher Education (3) in Srinagar: pending today and 20 days ago, disposed, rejected.
        static LTGDashboardTests()
        {
            Site.Sql(@"DELETE FROM GrievanceDetails WHERE CreatedBy = 'LTGTest';
INSERT INTO GrievanceDetails (Department, DistrictCode, GrievanceType, Status, CreatedOn, CreatedBy)
  SELECT 5, '6', 2, 1 + seq % 3, '2001-03-05', 'LTGTest' FROM seq_1_to_101
  UNION ALL SELECT 7, '6', 2, 1, '2001-03-05', 'LTGTest' FROM seq_1_to_60
  UNION ALL SELECT 4, '6', 2, 2, '2001-03-05', 'LTGTest' FROM seq_1_to_30
  UNION ALL SELECT 6, '5', 1, 4, '2001-04-05', 'LTGTest' FROM seq_1_to_30
  UNION ALL VALUES (3, '4', 3, 1, NOW(), 'LTGTest'), (3, '4', 3, 3, NOW() - INTERVAL 20 DAY, 'LTGTest'),
    (3, '4', 3, 4, '2001-04-05', 'LTGTest'), (3, '4', 3, 5, '2001-04-05', 'LTGTest');");
        }

        const string Page = "/LTGDashboard.aspx", Report = "/LTGDashboard/Reports/DeptAgePendencyReport.aspx";

        /// <summary>The data rows of a grid: the row's style, then its cells.</summary>
        static string[][] Grid(string html, string id)
        {
            var body = Regex.Match(html, "id=\"" + id + "\".*?<tbody>(.*?)</tbody>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(body, "<tr(.*?)>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => new[] { r.Groups[1].Value }.Concat(Regex.Matches(r.Groups[2].Value, "<td>(.*?)</td>").Cast<Match>().Select(c => c.Groups[1].Value)).ToArray())
                .ToArray();
        }

        static string Label(string html, string id) => Regex.Match(html, "id=\"" + id + "\">(.*?)<").Groups[1].Value;

        [Fact]
        public void DashboardShowsTheBestAndWorstDepartmentsAndDistricts()
        {
            var site = new Site().SignIn("Clerk");
            var html = site.Get(Page);
            Assert.Equal(new[] { "Forest Department", "100.00" }, Grid(html, "BT6PD")[0].Skip(1));
            Assert.Contains(Grid(html, "TP6PD"), r => r[1] == "Rural Development Department" && r[2] == "0.00");
            Assert.Equal(new[] { "Anantnag", "0.00" }, Grid(html, "TP5PD")[0].Skip(1));
            Assert.Equal(new[] { "Baramulla", "100.00" }, Grid(html, "BT5PD")[0].Skip(1));
            Assert.Contains("GetData('TP6PD');GetData2('BT6PD');GetData('TP5PD');GetData2('BT5PD');", html);
            int total = int.Parse(Label(html, "lblTotalGrievance"));
            Assert.True(total >= 225);
            Assert.Equal(total, int.Parse(Label(html, "lblGrievanceInProcess")) + int.Parse(Label(html, "lblGrievanceDisposed")) + int.Parse(Label(html, "lblGrievanceRejected")));
        }

        [Fact]
        public void AsUserSeesOnlyTheirDepartment()
        {
            var site = new Site().SignIn("AS.HigherEducation");
            var html = site.Get(Page);
            Assert.Equal(new[] { "4", "2", "1", "1", "25.00 %" },
                new[] { "lblTotalGrievance", "lblGrievanceInProcess", "lblGrievanceDisposed", "lblGrievanceRejected", "lblGrievancePercentage" }.Select(id => Label(html, id)));
            Assert.Equal(new[] { "Higher Education Department", "50.00" }, Grid(html, "TP6PD").Single().Skip(1));
            Assert.Equal(new[] { "Higher Education Department", "50.00" }, Grid(html, "BT6PD").Single().Skip(1));
            Assert.DoesNotContain("TP5PD", html);
            new Site().SignIn("Clerk").Get(Page);  // another user loads the dashboard in between
            Assert.Equal("Higher Education Department", JArray.Parse(site.PageMethod(Page + "/PieChart1", "{}")).Single()["name"]);
            Assert.Equal("Higher Education Department", JArray.Parse(site.PageMethod(Page + "/PieChart2", "{}")).Single()["name"]);

            html = site.Get(Report);
            var row = Grid(html, "DAPR").Single();
            Assert.Equal(new[] { "Higher Education Department", "4", "1", "1", "1", "1", "0", "2" }, row.Skip(1));
            Assert.Contains("background-color:#BAE8E8", row[0]);
            Assert.Contains("GetDAPR('DAPR');", html);
        }

        [Fact]
        public void PageMethodsReturnTheDataOfTheirFlag()
        {
            var site = new Site().SignIn("Clerk");
            site.Get(Page);
            var months = JArray.Parse(site.PageMethod(Page + "/YearReport", "{}"));
            Assert.Equal(191, (int)months.Single(m => (string)m["name"] == "Mar - 2001")["y"]);
            Assert.Equal(32, (int)months.Single(m => (string)m["name"] == "Apr - 2001")["y"]);

            var years = JObject.Parse(site.PageMethod(Page + "/YearWiseGrievances", "{}"));
            int i = years["xAxis"]["categories"].Select(c => (string)c).ToList().IndexOf("2001");
            Assert.Equal(new[] { "Total Grievances:223", "Disposed:31", "Grievance Reverted:1", "Pending:191" },
                years["series"].Select(s => s["name"] + ":" + s["data"][i]));

            string First(string method) => JArray.Parse(site.PageMethod(Page + "/" + method, "{}"))[0]["name"].ToString();
            Assert.Equal("Forest Department", First("PieChart2"));
            Assert.Equal("Anantnag", First("PieChart3"));
            Assert.Equal("Baramulla", First("PieChart4"));
            Assert.Contains(JArray.Parse(site.PageMethod(Page + "/PieChart1", "{}")), d => (string)d["name"] == "Rural Development Department" && (double)d["y"] == 0);

            var type2 = (string)Site.Sql("SELECT GrievanceName FROM GrievanceTypeMaster WHERE GrievanceID = 2");
            Assert.True((double)JArray.Parse(site.PageMethod(Page + "/OverAllGrievances", "{}")).Single(d => (string)d["name"] == type2)["y"] >= 191);
            Assert.InRange(JArray.Parse(site.PageMethod(Page + "/BCGOPieChart", "{}")).Sum(d => (double)d["y"]), 99.9, 100.1);
        }

        [Fact]
        public void DashboardShowsTheEightChartsAndTheyFollowNewGrievances()
        {
            string[] charts = { "YearReport", "YearWiseGrievances", "PieChart1", "PieChart2", "PieChart3", "PieChart4", "BCGOPieChart", "OverAllGrievances" };
            using (var browser = Site.Browser("Clerk"))
            {
                string[] Charts()
                {
                    browser.Navigate().GoToUrl(Site.Web + Page);
                    return charts.Select(c => browser.FindElement(By.CssSelector("#" + c + " td")).FindElement(By.XPath("ancestor::table")).Text).ToArray();
                }
                string[] before = Charts();
                Assert.Contains("Mar - 2001 191", before[0]);
                try
                {
                    Site.Sql("INSERT INTO GrievanceDetails (Department, DistrictCode, GrievanceType, Status, CreatedOn, CreatedBy) VALUES (2, '3', 4, 1, '2002-06-01', 'LTGChart')");
                    string[] after = Charts();
                    Assert.Contains("Jun - 2002 1", after[0]);
                    Assert.Contains("2002 1 0 0 1", after[1]);
                    Assert.NotEqual(before[7], after[7]);  // one more of its type
                }
                finally { Site.Sql("DELETE FROM GrievanceDetails WHERE CreatedBy = 'LTGChart'"); }
            }
        }

        [Fact]
        public void UsersLoadingTheReportAtOnceEachGetTheirOwnRows()
        {
            HttpClient asUser = new Site().SignIn("AS.HigherEducation").Client, clerk = new Site().SignIn("Clerk").Client;
            var pages = Enumerable.Range(0, 60).Select(i => (i % 2 == 0 ? asUser : clerk).GetStringAsync(Site.Web + Report)).ToArray();
            for (int i = 0; i < pages.Length; i += 2)
            {
                Assert.Equal("Higher Education Department", Grid(pages[i].Result, "DAPR").Single()[1]);
                Assert.Contains(Grid(pages[i + 1].Result, "DAPR"), r => r[2] == "Forest Department");
            }
        }

        [Fact]
        public void AgePendencyReportColoursEachRowByItsPendingCount()
        {
            var site = new Site().SignIn("Clerk");
            var rows = Grid(site.Get(Report), "DAPR");
            string Colour(string dept) => Regex.Match(rows.Single(r => r[2] == dept)[0], "#\\w+").Value;
            Assert.Equal("#FB7756", Colour("Power Development Department"));
            Assert.Equal("#FACD60", Colour("Forest Department"));
            Assert.Equal("#FDFA66", Colour("Public Works Department"));
            Assert.Equal("#BAE8E8", Colour("Rural Development Department"));
            Assert.Equal(new[] { "101", "0", "0", "0", "0", "101", "101" }, rows.Single(r => r[2] == "Power Development Department").Skip(3));
        }
    }
}
