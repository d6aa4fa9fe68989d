using System;
using System.Collections.Generic;
using Xunit;

namespace CitizenPortal.Tests
{
    public class MISReportsTests : IDisposable
    {
        const string Page = "/Grievances/G2GV2/MISReports.aspx";

        public MISReportsTests()
        {
            Dispose();
            Site.Sql("INSERT INTO GrievanceDetails (Department, ApplicantName, DistrictCode, Status, CreatedOn, CreatedBy) VALUES " +
                "(1, 'MIS Alpha', '1', 1, '2011-02-03 10:00', 'MISTest'), (1, 'MIS Beta', '4', 4, '2011-02-10 23:00', 'MISTest'), " +
                "(2, 'MIS Gamma', '1', 5, '2011-02-28 18:00', 'MISTest'), (2, 'MIS Delta', '1', 1, '2011-03-05 09:00', 'MISTest')");
        }

        public void Dispose() => Site.Sql("DELETE FROM GrievanceDetails WHERE CreatedBy = 'MISTest'; DELETE FROM ReportFilterTb WHERE UserID = ''");

        // Posts the page as its filter button's script does.
        static string Show(string report, string from, string to, string district = "0")
        {
            var site = new Site().SignIn("Clerk");
            site.Get(Page);
            return site.Post(Page, new Dictionary<string, string> { ["ASPxComboBox1"] = report, ["txtfrmdate"] = from, ["txttodate"] = to,
                ["ASPxComboBoxDistrict"] = district, ["HiddenField1"] = "Y" });
        }

        [Fact]
        public void ListsTheReportsOfTheUsersRoleAndTheDistricts()
        {
            var site = new Site().SignIn("Clerk");
            site.Get(Page);
            Assert.Contains("<option value=\"0\">-Select-</option><option value=\"1\">Grievance Register</option><option value=\"2\">Department-wise Grievance Status</option>", site.Html);
            Assert.Contains("<option value=\"0\">-All-</option>", site.Html);
            Assert.Contains("<option value=\"4\">Srinagar</option>", site.Html);
            Assert.DoesNotContain("Dehradun", site.Html);
            site.SignIn("DeptUser1").Get(Page);
            Assert.Contains("<option value=\"2\">Department-wise Grievance Status</option>", site.Html);
            Assert.DoesNotContain("Grievance Register", site.Html);
        }

        [Fact]
        public void GridReportShowsTheGrievancesOfTheRangeNarrowedByItsFilter()
        {
            var html = Show("1", "01/02/2011", "28/02/2011");
            Assert.Contains("<span id=\"lblTitle\">Grievance Register</span>", html);
            Assert.Contains("<td>MIS Alpha</td><td>Revenue Department</td><td>Jammu</td><td>Grievance Submitted</td>", html);
            Assert.Contains("<td>MIS Gamma</td>", html);
            Assert.DoesNotContain("MIS Delta", html);
            Assert.Contains("value=\"28/02/2011\"", html);

            Site.Sql("INSERT INTO ReportFilterTb (UserID, MenuID, ReportID, FilterCondition) VALUES ('', '', 1, 'Status = ''Grievance Disposed''')");
            html = Show("1", "01/02/2011", "28/02/2011");
            Assert.Contains("<td>MIS Beta</td>", html);
            Assert.DoesNotContain("MIS Alpha", html);

            Site.Sql("UPDATE ReportFilterTb SET FilterCondition = 'Status = Disposed' WHERE UserID = ''");  // a query that fails shows its cause, not an empty report
            Assert.Contains("Unknown column &#39;Disposed&#39;", Assert.Throws<Exception>(() => Show("1", "01/02/2011", "28/02/2011")).Message);
        }

        [Fact]
        public void ChartReportCountsEachDepartmentsGrievancesOfTheRangeAndDistrict()
        {
            var html = Show("2", "01/02/2011", "28/02/2011");
            Assert.Contains("<span id=\"lblTitle\">Department-wise Grievance Status</span>", html);
            Assert.Contains("<tr><td>Health Department</td><td style=\"width:100%\"><div style=\"width:50%; background:#4472c4\">&nbsp;</div></td><td>1</td></tr>" +
                "<tr><td>Revenue Department</td><td style=\"width:100%\"><div style=\"width:100%; background:#4472c4\">&nbsp;</div></td><td>2</td></tr>", html);
            Assert.Contains("<td>Revenue Department</td><td>1</td><td>0</td><td>0</td><td>1</td><td>0</td><td>2</td>", html);

            html = Show("2", "01/02/2011", "28/02/2011", "1");
            Assert.Contains("<td>Revenue Department</td><td>1</td><td>0</td><td>0</td><td>0</td><td>0</td><td>1</td>", html);
            Assert.Contains("<td>Health Department</td><td>0</td><td>0</td><td>0</td><td>0</td><td>1</td><td>1</td>", html);
        }

        [Theory]
        [InlineData("0", "01/02/2011", "28/02/2011", "Please Select Report to continue!")]
        [InlineData("1", "", "28/02/2011", "Please Enter From Date!")]
        [InlineData("1", "01/02/2011", "", "Please Enter To Date!")]
        [InlineData("1", "01/03/2011", "28/02/2011", "From date must be less than equal to ToDate!")]
        public void EachCheckGivesItsAlertAndNoReport(string report, string from, string to, string alert)
        {
            var html = Show(report, from, to);
            Assert.Contains("alert('" + alert + "');", html);
            Assert.Contains("<span id=\"lblTitle\"></span>", html);
            Assert.DoesNotContain("MIS Alpha", html);
        }
    }
}
