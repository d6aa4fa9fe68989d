using Xunit;

namespace CitizenPortal.Tests
{
    public class SignInTests
    {
        [Fact]
        public void TestModeSignInFillsTheSessionAndGoesToTheHomePage()
        {
            var site = new Site().SignIn("DeptUser1");
            Assert.Equal("/WebApp/G2G/G2GDeptDashboard.aspx", site.Location);
            site.Get("/CitizenPLWebLTGA/UnderConstruction.aspx");
            Assert.Contains("Welcome Revenue Officer", site.Html);
            Assert.Contains("value=\"LOGOUT\"", site.Html);
        }

        [Fact]
        public void WrongPKeyOrUnknownIdSignsNobodyIn()
        {
            var site = new Site();
            site.Get("/CitizenPLWebLTGA/WebForm1.aspx?Mode=Test&PKey=wrong&Id=DeptUser1");
            Assert.Null(site.Location);
            site.Get("/CitizenPLWebLTGA/WebForm1.aspx?Mode=Test&PKey=LocalTestKey&Id=NoSuchUser");
            Assert.Null(site.Location);
            site.Get("/CitizenPLWebLTGA/UnderConstruction.aspx");
            Assert.Contains("DEPARTMENT LOGIN", site.Html);
        }

        [Fact]
        public void LogoutClearsTheSessionAndGoesToDefault()
        {
            var site = new Site().SignIn("DeptUser1");
            site.Get("/CitizenPLWebLTGA/UnderConstruction.aspx");
            site.Post("/CitizenPLWebLTGA/UnderConstruction.aspx", new System.Collections.Generic.Dictionary<string, string> { ["header$btnLogIn"] = "LOGOUT" });
            Assert.Equal("/Default.aspx", site.Location);
            site.Get("/CitizenPLWebLTGA/UnderConstruction.aspx");
            Assert.Contains("DEPARTMENT LOGIN", site.Html);
        }
    }
}
