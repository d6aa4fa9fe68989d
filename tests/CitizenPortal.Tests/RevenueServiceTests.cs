using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace CitizenPortal.Tests
{
    /// <summary>RevenueServiceUK called over SOAP as a kiosk client calls it (Session header with the kiosk ID).</summary>
    public class RevenueServiceTests
    {
        const string Kiosk = "kiosk7";
        static readonly string Url = Site.Services + "/CitizenPortalServices/Revenue/RevenueServiceUK.svc";
        static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };
        static readonly Random Rnd = new Random();

        /// <summary>Calls an operation; a Dictionary argument is sent as a model (its fields in data-contract order).</summary>
        static XElement Call(string op, params (string Name, object Value)[] args)
        {
            string body = string.Concat(args.Select(a => a.Value is Dictionary<string, string> d
                ? $"<{a.Name} xmlns:a=\"http://schemas.datacontract.org/2004/07/CitizenPortalLib.DataStructs\">" +
                  string.Concat(d.OrderBy(f => f.Key, StringComparer.Ordinal).Select(f => $"<a:{f.Key}>{SecurityElement.Escape(f.Value)}</a:{f.Key}>")) + $"</{a.Name}>"
                : $"<{a.Name}>{SecurityElement.Escape((string)a.Value)}</{a.Name}>"));
            string xml = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Header><Session xmlns=\"SessionTuple\">" +
                "<TupleOfstringstring xmlns=\"http://schemas.datacontract.org/2004/07/System\"><m_Item1>ID</m_Item1><m_Item2>" + Kiosk + "</m_Item2></TupleOfstringstring>" +
                $"</Session></s:Header><s:Body><{op} xmlns=\"http://tempuri.org/\">{body}</{op}></s:Body></s:Envelope>";
            var req = new HttpRequestMessage(HttpMethod.Post, Url) { Content = new StringContent(xml, Encoding.UTF8, "text/xml") };
            req.Headers.Add("SOAPAction", $"\"http://tempuri.org/IRevenueServiceUK/{op}\"");
            var res = Client.SendAsync(req).Result;
            string text = res.Content.ReadAsStringAsync().Result;
            Assert.True(res.IsSuccessStatusCode, op + ": " + text);
            return XElement.Parse(text).Descendants(XName.Get(op + "Response", "http://tempuri.org/")).Single();
        }

        static string Result(string op, params (string, object)[] args) => Call(op, args).Value;

        static string Sms(string mobile) => Client.GetStringAsync(Site.Stubs + "/SMSGateway.ashx?mobileno=" + mobile).Result;

        /// <summary>The mails written to the given address (the services' pickup folder).</summary>
        static string Mails(string to)
        {
            string mail = Path.Combine(Site.ServicesAppData, "Mail");
            return string.Concat(Directory.GetFiles(mail, "*.eml").Select(File.ReadAllText).Where(m => m.Contains("To: " + to)));
        }

        [Fact]
        public void LookupsAnswerWhatTheMastersHoldForTheCodeGiven()
        {
            Assert.Contains("{\"StateCode\":\"05\",\"StateName\":\"Uttarakhand\"}", Result("GetState", ("prefix", "")));
            string districts = Result("GetUKDistrict", ("prefix", ""), ("StateCode", "05"));
            Assert.Contains("{\"DistrictCode\":\"060\",\"DistrictName\":\"Dehradun\"}", districts);
            Assert.DoesNotContain("Jammu", districts);
            Assert.Equal("[{\"BlockCode\":\"0601\",\"BlockName\":\"Doiwala\"},{\"BlockCode\":\"0602\",\"BlockName\":\"Raipur\"},{\"BlockCode\":\"0603\",\"BlockName\":\"Vikasnagar\"}]",
                Result("GetUKBlock", ("prefix", ""), ("DistrictCode", "060")));
            Assert.Equal("[{\"PanchayatCode\":\"060201\",\"PanchayatName\":\"Maldevta\"}]", Result("GetUKPanchayat", ("prefix", ""), ("SubDistrictCode", "0602")));
            Assert.Contains("Jolly Grant", Result("GetVillage", ("prefix", ""), ("SubDistrictCode", "0601")));
            Assert.Equal("[]", Result("GetVillage", ("prefix", ""), ("SubDistrictCode", "0661")));
            Assert.Contains("{\"DivisionCode\":\"D01\",\"DivisionName\":\"Dehradun Forest Division\"}", Result("GetDivisionList"));
            Assert.Equal(new[] { "Angling Permit", "Trekking Entrance Permit" },
                Call("GetServiceName", ("prefix", ""), ("SvcName", "Permit")).Descendants().Where(e => e.Name.LocalName == "string").Select(e => e.Value));
            Assert.Equal("", Result("DoWork"));
        }

        [Fact]
        public void RentAndSaleDeedsAreStoredAndTheirDetailsReturnedToTheirParties()
        {
            var rent = new Dictionary<string, string> { ["TenantName"] = "Sita Bisht", ["TenantAadhaarUIDNumber"] = "111122223333", ["TenantDOB"] = "15/08/1990",
                ["TenantRentPlaceAddr"] = "12 Rajpur Road", ["TenantDistID"] = "060", ["TenantStateID"] = "05", ["TenantPrmntAddrLine1"] = "Village Doiwala",
                ["LandlordName"] = "Mohan Rawat", ["LandlordAadhaarUIDNumber"] = "999988887777", ["LandlordRentPlaceAddr"] = "Mall Road",
                ["LandlordDistID"] = "066", ["LandlordStateID"] = "05", ["HouseProperty"] = "2 BHK", ["TotalRentAmntPM"] = "8000" };
            string appID = Json(Result("HouseRent", ("OBJModel", rent)))["AppID"].ToString();
            var deed = Json(Result("RentHouseDtl", ("AppID", appID), ("UID", "999988887777")));
            Assert.Equal("Mall Road, Nainital, Uttarakhand", deed["OwnerFullAddrs"].ToString());
            Assert.Equal("12 Rajpur Road, Dehradun, Uttarakhand", deed["TenantFullAddrs"].ToString());
            Assert.Equal("Dehradun", deed["Rentcity"].ToString());
            Assert.Equal((DateTime.Today.Year - 1990 - (DateTime.Today < new DateTime(DateTime.Today.Year, 8, 15) ? 1 : 0)).ToString(), deed["tenantage"].ToString());
            Assert.Equal("Sita Bisht", deed["Tenantsignature"].ToString());
            Assert.Empty(Json(Result("RentHouseDtl", ("AppID", appID), ("UID", "123412341234")))["TenantName"].ToString());

            var sale = new Dictionary<string, string> { ["VendeeName"] = "Anil Joshi", ["VendeeAadhaarUIDNumber"] = "123412341234", ["VendorName"] = "Kamla Devi",
                ["VendorPresentAddress"] = "Jwalapur", ["VendorDistID"] = "068", ["VendorStateID"] = "05", ["HouseFullAddress"] = "House 7",
                ["HouseCity"] = "Ranipur", ["AdvnsAmnt"] = "500000", ["DefaultCaseROI"] = "9" };
            appID = Json(Result("SaleOfHouse", ("OBJModel", sale)))["AppID"].ToString();
            var agreement = Json(Result("SaleOfHouseDtl", ("AppID", appID), ("UID", "123412341234")));
            Assert.Equal("Jwalapur, Haridwar, Uttarakhand", agreement["VendorRentPlace"].ToString());
            Assert.Equal("House 7, Ranipur", agreement["SaleHouseFullAddress"].ToString());
            Assert.Equal("500000", agreement["AdvanceAmountInNumber"].ToString());
            Assert.Equal("9", agreement["RateOfInterest"].ToString());
            Assert.Empty(Json(Result("SaleOfHouseDtl", ("AppID", appID), ("UID", "111122223333")))["VendeeName"].ToString());
        }

        [Fact]
        public void SendSMSDeliversTheMessageToTheGateway()
        {
            string mobile = "97" + Rnd.Next(10000000, 99999999);
            Call("SendSMS", ("MobileNo", mobile), ("Message", "Your permit is ready"));
            Assert.Equal(mobile + "\tYour permit is ready\n", Sms(mobile));
        }

        /// <summary>
        /// An application with every column of its table filled is stored as sent (CreatedBy: the kiosk; the detail XML built from
        /// its rows), answered Success with its AppID, and, where the operation notifies, the SMS and the mail reach the applicant.
        /// </summary>
        [Theory]
        [InlineData("HouseRent", "OBJModel", "HouseRentDeed", "TenantName", null, null, "")]
        [InlineData("SaleOfHouse", "OBJModel", "SaleOfHouse", "VendeeName", null, null, "")]
        [InlineData("BirthCertificate", "Data", "BirthRegistration", "BName", null, null, "")]
        [InlineData("DeathCertificate", "Data", "DeathRegistration", "Name", null, null, "")]
        [InlineData("InsertUKInComeCertificate", "ObjUKIncomeCertificate_DT", "UKIncomeCertificate", "FullName", null, null, "")]
        [InlineData("InsertAnglingData", "Data", "AnglingForm", "FullName", "MobileNo", "EmailID", "HeirsDXML=1,Amit,Ram,25,M,PAN,AB1#2,Sunil,Shyam,40,M,Voter,CD2")]
        [InlineData("InsertTrackingData", "Data", "TrackingForm", "FullName", "MobileNo", "EmailID", "HeirsDXML=1,Asha,F,28,Indian,PAN,X1")]
        [InlineData("InsertUttrajiviCertificateData", "Data", "UttrajiviCertificate", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertBirthCertificateData", "Data", "BirthCertificate", "ApplicantName", "ApplicantMobileNo", null, "")]
        [InlineData("InsertCastCertificateData", "Data", "CastCertificate", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertDrugData", "Data", "DrugLicence", "ApplicantName", "MobileNo", "EmailID", "PatentXML=1,Amrit Ras,Giloy,100 ml;LabelNameXML=1,Amrit")]
        [InlineData("InsertDrugLoanData", "Data", "DrugLoanLicence", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertCharacterCertificateData", "Data", "CharacterCertificate", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertConstructionNocData", "Data", "ConstructionNoc", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertDeathCertificateData", "Data", "DeathCertificate", "ApplicantName", "ApplicantMobileNo", null, "")]
        [InlineData("InsertDisabilityPensionData", "Data", "DisabilityPension", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertSawMillData", "Data", "SawMill", "MDName", "MDMobileNo", "MDEMailID", "")]
        [InlineData("InsertSolvencyCertificateData", "Data", "SolvencyCertificate", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertFellingPermissionData", "Data", "TreeFellingPermission", "ApplicantName", "Mobileno", "Emailid",
            "TreeFelledExempted=1,Sal,10,1,2,3,4,5,6,7,8,North,Good;TreeFelledNonExempted=1,Teak,4,South,Dry,2")]
        [InlineData("InsertContractorData", "Data", "ContractorRegistration", "ApplicantName", "MobileNo", "EmailId", "HeirsDXML=1,Vijay Rana,Om Rana,Dehradun,9811111111,50")]
        [InlineData("InsertDisasterCompensationData", "Data", "DisasterCompensation", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertDomicileData", "Data", "DomicileForm", "ApplicantName", null, null, "")]
        [InlineData("InsertFreedomFighterData", "Data", "FreedomFighterCertificate", "ApplicantName", "MobileNo", null, "")]
        [InlineData("InsertIncomeCertificateData", "Data", "IncomeCertificate", "ApplicantName", "MobileNo", "EmailID", "")]
        [InlineData("InsertResidentCertificateData", "Data", "ResidentCertificate", "ApplicantName", "MobileNo", "EmailID", "")]
        public void ApplicationIsStoredAnsweredAndNotified(string op, string param, string table, string nameColumn, string mobileColumn, string mailColumn, string fields)
        {
            string[] columns = Site.Sql($"SELECT GROUP_CONCAT(COLUMN_NAME) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'citizenportal' AND TABLE_NAME = '{table}'").ToString().Split(',');
            string[] setByService = { "AppID", "CreatedBy", "CreatedOn", "JSONData", "IsActive", "IsVarified" };
            string run = Rnd.Next(100000, 999999).ToString();
            var data = columns.Where(c => !setByService.Contains(c, StringComparer.OrdinalIgnoreCase)).ToDictionary(c => c, c => c + " " + run);
            foreach (var f in fields.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) data[f.Split('=')[0]] = f.Substring(f.IndexOf('=') + 1);
            foreach (string photo in new[] { "Image", "Sign" }.Where(data.ContainsKey)) data[photo] = Convert.ToBase64String(new byte[98000]);  // ~130 KB, as a passport photo
            if (mobileColumn != null) data[mobileColumn] = "98" + Rnd.Next(10000000, 99999999);
            if (mailColumn != null) data[mailColumn] = table + run + "@example.org";

            var answer = Json(Result(op, (param, data)));
            Assert.Equal("Success", answer["Status"].ToString());
            string appID = answer["AppID"].ToString();
            foreach (var f in data.Where(f => columns.Contains(f.Key)))
            {
                object stored = Site.Sql($"SELECT `{f.Key}` FROM {table} WHERE AppID = {appID}");
                if (f.Key.EndsWith("XML") && f.Key != "HeirsDXML") Assert.StartsWith("<DocumentElement>", stored.ToString());
                else Assert.Equal(f.Value, stored);
            }
            Assert.Equal(Kiosk, Site.Sql($"SELECT CreatedBy FROM {table} WHERE AppID = {appID}"));
            if (columns.Contains("JSONData")) Assert.Contains("\"" + nameColumn + "\":\"" + data[nameColumn] + "\"", Site.Sql($"SELECT JSONData FROM {table} WHERE AppID = {appID}").ToString());
            if (data.ContainsKey("HeirsDXML")) Assert.Contains(">" + data["HeirsDXML"].Split(',')[1] + "</", Site.Sql($"SELECT {data.Keys.Single(k => k.EndsWith("DetailXML"))} FROM {table} WHERE AppID = {appID}").ToString());
            if (mobileColumn != null) Assert.Contains("Dear " + data[nameColumn] + " , Your ", Sms(data[mobileColumn]));
            if (mobileColumn != null) Assert.Contains("Your Application ID is " + appID + ".", Sms(data[mobileColumn]));
            if (mailColumn != null) Assert.Matches("Dear " + data[nameColumn] + ",(.|\n)*<b>" + appID + "</b>", Mails(data[mailColumn]));
        }

        [Fact]
        public void ADetailRowWithABlankFieldKeepsEachValueInItsColumn()
        {
            string Stored(string op, string table, Dictionary<string, string> data, string column) =>
                Site.Sql($"SELECT {column} FROM {table} WHERE AppID = {Json(Result(op, ("Data", data)))["AppID"]}").ToString();
            var partner = new Dictionary<string, string> { ["ApplicantName"] = "Vijay Rana", ["MobileNo"] = "9811111111", ["HeirsDXML"] = "1,Vijay Rana,,Dehradun,9811111111,50" };
            Assert.Matches("<FatherName />\\s*<Address>Dehradun</Address>", Stored("InsertContractorData", "ContractorRegistration", partner, "PartnerDetailXML"));
            var trees = new Dictionary<string, string> { ["ApplicantName"] = "Ravi Negi", ["Mobileno"] = "9822222222", ["TreeFelledExempted"] = "1,Sal,10,,2,3,4,5,6,7,8,North,Good",
                ["TreeFelledNonExempted"] = "1,Teak,4,,Dry,2" };
            Assert.Matches("<No0to10 />\\s*<No10to20>2</No10to20>.*<PositionOfTrees />\\s*<ConditionofTrees>Dry</ConditionofTrees>",
                Stored("InsertFellingPermissionData", "TreeFellingPermission", trees, "CONCAT(TreeFelledExemptedXML, TreeFelledNonExemptedXML)"));
        }

        [Fact]
        public void AMailThatCannotBeSentIsLogged()
        {
            var data = new Dictionary<string, string> { ["ApplicantName"] = "Asha Rawat", ["EmailID"] = "asha.rawat" + Rnd.Next(1000, 9999), ["MobileNo"] = "9811122233" };
            Assert.Equal("Success", Json(Result("InsertIncomeCertificateData", ("Data", data)))["Status"].ToString());
            Assert.Contains(" to " + data["EmailID"] + " not sent", File.ReadAllText(Path.Combine(Site.ServicesAppData, "services.log")));
        }

        static Newtonsoft.Json.Linq.JObject Json(string s) => Newtonsoft.Json.Linq.JObject.Parse(s);
    }
}
