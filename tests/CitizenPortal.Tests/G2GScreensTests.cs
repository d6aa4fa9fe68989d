using System.Linq;
using System.Collections.Generic;
using OpenQA.Selenium;
using Xunit;

namespace CitizenPortal.Tests
{
    public class G2GScreensTests : System.IDisposable
    {
        static string Grievance(int dept, int status, string name, string createdOn = "1999-11-20") =>
            Site.Sql($"INSERT INTO GrievanceDetails (Department, ApplicantName, MobileNo, GrievanceDetail, Status, CreatedOn, CreatedBy) VALUES ({dept}, '{name}', '9000000001', 'Road repair', {status}, '{createdOn}', 'G2GTest'); SELECT LAST_INSERT_ID()").ToString();

        public void Dispose() => Site.Sql("DELETE FROM GrievanceDetails WHERE CreatedBy = 'G2GTest'; DELETE FROM G2GUsers WHERE UserID = 'DCSubKathua'");

        [Fact]
        public void DCSubUserListsTheDCsAndSearchesTheSubUsersOfTheDCsDistrict()
        {
            Site.Sql("INSERT INTO G2GUsers (UserID, Username, FirstName, LastName, Role, Department, DistrictCode) " +
                "VALUES ('DCSubKathua', 'DCSubKathua', 'Tehsildar', 'Kathua', 'DCSubUser', 4, '2')");
            var site = new Site().SignIn("DCSubJammu");
            string dcs = site.PageMethod("/WebApp/G2G/DCSubUser.aspx/GetDept_DCUser", "{}");
            Assert.Contains("\"DeptID\": \"2\",\n    \"DepartmentName\": \"DC Kathua\"", dcs);
            Assert.DoesNotContain("Dehradun", dcs);
            site.Get("/WebApp/G2G/DCSubUser.aspx");
            site.Post("/WebApp/G2G/DCSubUser.aspx", new Dictionary<string, string> { ["ddlDepartment"] = "2", ["btnSearchRec"] = "Search" });
            Assert.Contains("<td>DCSubKathua</td>", site.Html);
            Assert.DoesNotContain("DCSubJammu", site.Html);
            site.Post("/WebApp/G2G/DCSubUser.aspx", new Dictionary<string, string> { ["ddlDepartment"] = "3", ["btnSearchRec"] = "Search" });
            Assert.Contains("alert('No Data Found As Per Search Filters.');", site.Html);
        }

        [Fact]
        public void DeptRegistrationChecksEachFieldStoresAndReloadsForUpdate()
        {
            Site.Sql("DELETE FROM DeptRegistration WHERE DepartmentName = 'DeptUser2'");
            var site = new Site().SignIn("DeptUser2");
            site.Get("/WebApp/G2G/DeptRegistration.aspx");
            Assert.Contains("value=\"Submit\"", site.Html);
            var form = new Dictionary<string, string> { ["txtHeadDept"] = "Dr. Mehta", ["txtMobileNo"] = "9811111111", ["txtNodalOfficerName"] = "S. Rao",
                ["txtEmailID"] = "health@portal.local", ["txtContactInfo"] = "Civil Secretariat", ["txtDesignation"] = "", ["btnSubmit"] = "Submit" };
            site.Post("/WebApp/G2G/DeptRegistration.aspx", form);
            Assert.Contains("alert('Please Enter Designation!');", site.Html);
            form["txtEmailID"] = "";
            site.Post("/WebApp/G2G/DeptRegistration.aspx", form);
            Assert.Contains("alert('Please Enter Email ID!');", site.Html);
            form["txtEmailID"] = "health@portal.local";
            form["txtDesignation"] = "Commissioner";
            form["txtContactInfo"] = string.Concat(Enumerable.Repeat("Civil Secretariat, ", 20));  // longer than the table holds
            site.Post("/WebApp/G2G/DeptRegistration.aspx", form);
            Assert.Contains("alert('Department details could not be saved!');", site.Html);
            form["txtContactInfo"] = "Civil Secretariat";
            site.Post("/WebApp/G2G/DeptRegistration.aspx", form);
            Assert.Contains("alert('Department added successfully!');", site.Html);

            site.Get("/WebApp/G2G/DeptRegistration.aspx");
            Assert.Contains("value=\"Update\"", site.Html);
            Assert.Contains("value=\"Commissioner\"", site.Html);
            form["txtHeadDept"] = "Dr. Kapoor";
            form["btnSubmit"] = "Update";
            site.Post("/WebApp/G2G/DeptRegistration.aspx", form);
            Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM DeptRegistration WHERE DepartmentName = 'DeptUser2'").ToString());

            site.SignIn("Clerk").Get("/WebApp/G2G/DepartmentProfileData.aspx");
            Assert.Contains("<td>Dr. Kapoor</td>", site.Html);
            site.Post("/WebApp/G2G/DepartmentProfileData.aspx", new Dictionary<string, string> { ["btnBack"] = "Back" });
            Assert.Equal("/WebApp/G2G/G2GDashBoard.aspx", site.Location);
        }

        [Fact]
        public void DeptSummaryCountsByDepartmentAndFiltersByDatesAndDepartment()
        {
            string pending = Grievance(5, 1, "Summary Pending"), disposed = Grievance(5, 4, "Summary Disposed");
            Grievance(6, 5, "Summary Rejected", "1998-01-10");
            var site = new Site().SignIn("Clerk");
            site.Get("/WebApp/G2G/DeptSummary.aspx");
            Assert.Contains("<option value=\"5\">Power Development Department</option>", site.Html);
            Assert.Contains("<td>Rural Development Department</td>", site.Html);

            site.Post("/WebApp/G2G/DeptSummary.aspx", new Dictionary<string, string> { ["txtFromDate"] = "01/11/1999", ["txtToDate"] = "30/11/1999", ["ddlDepartment"] = "-Select-", ["btnSearch"] = "Search" });
            Assert.Contains("<td>Power Development Department</td><td>2</td><td>1</td><td>1</td><td>0</td>", site.Html);
            Assert.DoesNotContain("<td>Rural Development Department</td>", site.Html);
            site.Post("/WebApp/G2G/DeptSummary.aspx", new Dictionary<string, string> { ["txtFromDate"] = "01/01/1998", ["txtToDate"] = "31/12/1998", ["ddlDepartment"] = "6", ["btnSearch"] = "Search" });
            Assert.Contains("<td>Rural Development Department</td>", site.Html);
            Assert.DoesNotContain("<td>Power Development Department</td>", site.Html);
            site.Post("/WebApp/G2G/DeptSummary.aspx", new Dictionary<string, string> { ["txtFromDate"] = "31/13/1998", ["txtToDate"] = "31/12/1998", ["btnSearch"] = "Search" });
            Assert.Contains("alert('Please Enter Valid Dates!');", site.Html);

            using (var browser = Site.Browser("Clerk"))  // its home page: the summary; a click on a count opens its grievances
            {
                browser.FindElement(By.XPath("//table[@id='grdView']//tr[td[2]='Power Development Department']/td[4]")).Click();
                string rows = browser.FindElement(By.CssSelector("#tblDetail tr")).FindElement(By.XPath("..")).Text;
                Assert.Contains(pending + " Summary Pending", rows);
                Assert.DoesNotContain("Summary Disposed", rows);
            }
        }

        [Fact]
        public void DepartmentUserSeesOnlyTheirDepartment()
        {
            Grievance(2, 1, "Health Complaint");
            Grievance(4, 1, "Works Complaint");
            var site = new Site().SignIn("DeptUser2");
            site.Get("/WebApp/G2G/DeptSummary.aspx");
            Assert.Contains("<td>Health Department</td>", site.Html);
            Assert.DoesNotContain("<td>Public Works Department</td>", site.Html);

            site.Get("/WebApp/G2G/G2GDeptDashboard.aspx");
            Assert.Equal("/WebApp/G2GV2/DeptDashboard.aspx", site.Location);
            string rows = site.PageMethod("/WebApp/G2G/G2GDeptDashboard.aspx/GetDataFromDB", "{}");
            Assert.Contains("\"Applicant Name\": \"Health Complaint\"", rows);
            Assert.DoesNotContain("Works Complaint", rows);
        }
    }
}
