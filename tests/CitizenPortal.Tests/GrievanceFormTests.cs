using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CitizenPortal.Tests
{
    public class GrievanceFormTests
    {
        const string Form = "/WebApp/Kiosk/Grievance/GrievanceForm.aspx";
        static readonly Random Rnd = new Random();

        static string NewMobile() => "9" + Rnd.Next(100000000, 999999999);

        public static string LastSms(string mobile) =>
            new WebClient().DownloadString(Site.Stubs + "/SMSGateway.ashx?mobileno=" + mobile).Trim().Split('\n').Last();

        /// <summary>Reads the captcha image as a person does: at each place, the letter that drawn there in the captcha's font looks the same.</summary>
        static string Captcha(Site site)
        {
            byte[] png = site.Client.GetByteArrayAsync(Site.Web + "/Job/CaptchaGenerator.ashx").Result;
            using (var image = new Bitmap(new MemoryStream(png)))
                return new string(Enumerable.Range(0, 5).Select(i => "ABCDEFGHJKLMNPQRSTUVWXYZ23456789".OrderBy(c => Distance(image, c, i)).First()).ToArray());
        }

        static int Distance(Bitmap image, char c, int place)
        {
            using (var glyph = new Bitmap(image.Width, image.Height))
            using (var g = Graphics.FromImage(glyph))
            using (var font = new Font(FontFamily.GenericMonospace, 18, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.DrawString(c.ToString(), font, Brushes.DarkBlue, 6 + 24 * place, 6);
                int d = 0;
                for (int x = 6 + 24 * place; x < 30 + 24 * place; x++)
                    for (int y = 0; y < image.Height; y++)
                        if (image.GetPixel(x, y).ToArgb() != glyph.GetPixel(x, y).ToArgb()) d++;
                return d;
            }
        }

        static Dictionary<string, string> Filled(string mobile) => new Dictionary<string, string>
        {
            ["ddlGrievancetype"] = "3", ["ddlDeptType"] = "2", ["ddlCitizenType"] = "Resident", ["ddlCountry"] = "88", ["txtAppName"] = "Asha Devi", ["txtMobileNo"] = mobile, ["ddlGender"] = "Female",
            ["txtAddressLine1"] = "House 12, Gandhi Nagar", ["ddlDistrict"] = "2",
            ["Earlier"] = "rbtnNo", ["txtGrievance"] = "Ration card not issued for six months", ["txtToDate"] = "34", ["btnSubmit"] = "Submit"
        };

        static string SendOtp(Site site, string mobile)
        {
            site.Post(Form, new Dictionary<string, string> { ["txtMobNo"] = mobile, ["txtCaptchaText1"] = Captcha(site), ["BtnSendOTP"] = "Send OTP" });
            return Regex.Match(LastSms(mobile), @"your OTP for registering grievance is : (\d{6}) ").Groups[1].Value;
        }

        /// <summary>Chooses the region as the browser does: the list posts back at once and the page lists the region's districts.</summary>
        static void PickJammu(Site site) => site.Post(Form, new Dictionary<string, string> { ["__EVENTTARGET"] = "ddlRegion", ["ddlRegion"] = "1" });

        /// <summary>Submits the filled form with the captcha read anew; returns the AppID the page sends the user on with.</summary>
        static string Submit(Site site, Dictionary<string, string> fields, string fileName = null, byte[] file = null)
        {
            fields["txtCaptchaCode"] = Captcha(site);
            site.Post(Form, fields, "FU1", fileName, file);
            return Regex.Match(site.Html, @"location.href='/WebApp/Kiosk/Grievance/Acknowledgment.aspx\?SvcID=701&AppID=(\d+)'").Groups[1].Value;
        }

        static string Stored(string appId, string columns) => (string)Site.Sql("SELECT CONCAT_WS('|', " + columns + ") FROM GrievanceDetails WHERE AppID = '" + appId + "'");

        [Fact]
        public void CitizenVerifiesOtpAndLodgesGrievanceWithPdf()
        {
            var site = new Site();
            string mobile = NewMobile();
            site.Get(Form);
            Captcha(site);  // the browser shows the captcha
            site.Post(Form, new Dictionary<string, string> { ["txtMobNo"] = mobile, ["txtCaptchaText1"] = "WRONG", ["BtnSendOTP"] = "Send OTP" });
            Assert.Contains("Incorrect Captcha Code", site.Html);
            Assert.DoesNotContain("value=\"WRONG\"", site.Html);
            string first = SendOtp(site, mobile);
            Assert.Contains("OTP Sent On Your Mobile No", site.Html);
            string latest = "", digits = "";
            for (int i = 0; i < 6; i++)  // the number asks for an OTP again in other browsers: only the latest one counts
            {
                var elsewhere = new Site();
                elsewhere.Get(Form);
                latest = SendOtp(elsewhere, mobile);
                digits += latest + Site.Sql("SELECT SMSID FROM OTPInfo WHERE MobileNo = '" + mobile + "' ORDER BY OTPInfoID DESC LIMIT 1");
            }
            Assert.Contains("9", digits);  // every digit may occur in the OTPs and their SMS IDs

            site.Post(Form, new Dictionary<string, string> { ["txtOTP"] = first, ["BtnVerifyOTP"] = "Verify OTP" });
            Assert.Contains("OTP Varification Failed", site.Html);
            Assert.DoesNotContain("btnSubmit", site.Html);
            site.Post(Form, new Dictionary<string, string> { ["txtOTP"] = latest, ["BtnVerifyOTP"] = "Verify OTP" });
            Assert.Contains("OTP Verified Sucessfully", site.Html);
            Assert.Contains("value=\"" + mobile + "\" name=\"txtMobileNo\"", site.Html);

            PickJammu(site);
            var fields = Filled(mobile);
            fields.Remove("txtMobileNo");  // disabled: the browser does not send it
            Assert.Equal("", Submit(site, fields, "notes.pdf", Encoding.ASCII.GetBytes("plain text")));
            Assert.Contains("File must be .jpg or .jpeg or .pdf !", site.Html);
            Assert.Equal("", Submit(site, fields, "big.pdf", Encoding.ASCII.GetBytes("%PDF" + new string(' ', 1048576))));
            Assert.Contains("File should not be greater than 1MB !", site.Html);

            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << >> endobj\n%%EOF\n");
            string appId = Submit(site, fields, "ration card.pdf", pdf);
            Assert.Contains("Your Grievance ID is " + appId, site.Html);
            Assert.Equal("Asha Devi|" + mobile + "|Asha Devi|2|1|No|2|3", Stored(appId, "ApplicantName, MobileNo, CreatedBy, DistrictCode, Region, LodgedEarlier, Department, GrievanceType"));
            Assert.Contains("\"Application ID\": " + appId + ",", new Site().SignIn("DeptUser2").PageMethod("/WebApp/G2G/G2GDeptDashboard.aspx/GetDataFromDB", "{}"));
            string link = Stored(appId, "UploadedFile");
            Assert.StartsWith("/GrievanceUpload/" + mobile + "_", link);
            Assert.Equal(pdf, site.Client.GetByteArrayAsync(Site.Web + link).Result);
            Assert.Contains("registered with Grievance No " + appId + ".", LastSms(mobile));
        }

        [Fact]
        public void CallCentreGetsAnAlertForEachEmptyFieldAndWrongCaptchaThenLodgesForTheCaller()
        {
            var site = new Site().SignIn("CALLEXECUTIVE1");
            site.Get(Form);
            Assert.DoesNotContain("txtMobNo", site.Html);
            Assert.Contains("<option value=\"2\">DC Kathua</option>", site.Html);
            PickJammu(site);
            string mobile = NewMobile();
            var cases = new Dictionary<string, string[]>
            {
                ["Please Select Department From List!"] = new[] { "ddlDeptType", "0" },
                ["Please Enter Other Department Name!"] = new[] { "ddlDeptType", "332" },
                ["Please Enter Citizen Type From List!"] = new[] { "ddlCitizenType", "0" },
                ["Please Enter Applicant Name!"] = new[] { "txtAppName", "" },
                ["Please Enter/Generate Mobile No/Complint ID!"] = new[] { "txtMobileNo", "" },
                ["Please Select Gender From List!"] = new[] { "ddlGender", "0" },
                ["Please Enter Address1!"] = new[] { "txtAddressLine1", "" },
                ["Please Select District From List!"] = new[] { "ddlDistrict", "-Select-" },
                ["Please Select Region From List!"] = new[] { "ddlRegion", "0", "ddlDistrict", "-Select-" },
                ["Please Enter Other Country Name!"] = new[] { "ddlCountry", "OtherCountry" },
                ["Please Select Have You Logged Grievance Earlier?"] = new[] { "Earlier", "" },
                ["Please Enter Earlier Logged Grievance ID!"] = new[] { "Earlier", "rbtnYes" },
                ["Please Enter Grievance Detail!"] = new[] { "txtGrievance", "" },
                ["Incorrect Captcha Code. Please Re-Enter Captcha Code!"] = new[] { "txtCaptchaCode", "WRONG" },
            };
            foreach (var c in cases)
            {
                var fields = Filled(mobile);
                fields["txtCaptchaCode"] = Captcha(site);
                for (int i = 0; i < c.Value.Length; i += 2) fields[c.Value[i]] = c.Value[i + 1];
                site.Post(Form, fields);
                Assert.True(site.Html.Contains("alert('" + c.Key + "');"), c.Key + "\n" + Regex.Match(site.Html, "alert\\([^)]*\\)").Value + site.Html.Substring(site.Html.IndexOf("<h2>")));
            }
            Assert.Equal(0L, Site.Sql("SELECT COUNT(*) FROM GrievanceDetails WHERE MobileNo = '" + mobile + "'"));

            PickJammu(site);
            string appId = Submit(site, Filled(mobile));
            Assert.Equal("Asha Devi|CALLEXECUTIVE1", Stored(appId, "ApplicantName, CreatedBy"));
            Assert.Contains("registered with Grievance No " + appId + ".", LastSms(mobile));

            PickJammu(site);  // a complaint ID typed with slashes names the upload's folder without them
            appId = Submit(site, Filled("CC/" + mobile), "letter.pdf", Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n"));
            Assert.Matches("^/GrievanceUpload/CC" + mobile + "_[0-9_]+//letter.pdf$", Stored(appId, "UploadedFile"));
        }

        [Fact]
        public void DcLodgesWithoutOtpUnderItsOwnDistrictAndRegion()
        {
            var site = new Site().SignIn("DCJammu");
            site.Get(Form);
            Assert.DoesNotContain("txtMobNo", site.Html);
            Assert.Contains("<select name=\"ddlDC\" id=\"ddlDC\" class=\"aspNetDisabled\">", site.Html);
            Assert.Contains("<option selected=\"selected\" value=\"1\">DC Jammu</option>", site.Html);
            Assert.Contains("<option selected=\"selected\" value=\"1\">Jammu</option>", site.Html);
            Assert.DoesNotContain(">Kashmir<", site.Html);

            site.Post(Form, new Dictionary<string, string> { ["btnRandomNo"] = "Generate ID" });
            string complaintId = Regex.Match(site.Html, "value=\"(\\d{10})\" name=\"txtMobileNo\"").Groups[1].Value;
            var fields = Filled(null);
            fields.Remove("txtMobileNo");
            string appId = Submit(site, fields);
            Assert.Equal("Asha Devi|" + complaintId + "|DCJammu|1", Stored(appId, "ApplicantName, MobileNo, CreatedBy, Jurisdiction"));
        }
    }
}
