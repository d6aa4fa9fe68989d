using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CitizenPortal.Tests
{
    public class JKServiceTests
    {
        /// <summary>Calls an operation of JKService as a SOAP client does, with the Session header; returns its result.</summary>
        static string Call(string operation, string parameters)
        {
            string envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Header><Session xmlns=\"SessionTuple\">" +
                "<TupleOfstringstring xmlns=\"http://schemas.datacontract.org/2004/07/System\"><m_Item1>ID</m_Item1><m_Item2>kiosk1</m_Item2></TupleOfstringstring>" +
                "</Session></s:Header><s:Body><" + operation + " xmlns=\"http://tempuri.org/\">" + parameters + "</" + operation + "></s:Body></s:Envelope>";
            var request = new HttpRequestMessage(HttpMethod.Post, Site.Services + "/eDistrict/CommonServices/JKService.svc") { Content = new StringContent(envelope, Encoding.UTF8, "text/xml") };
            request.Headers.Add("SOAPAction", "\"http://tempuri.org/IJKService/" + operation + "\"");
            string xml = new HttpClient().SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            return XDocument.Parse(xml).Descendants(XName.Get(operation + "Result", "http://tempuri.org/")).Single().Value;
        }

        static string Texts(string operation, string parameters = "") => string.Join(",", JArray.Parse(Call(operation, parameters)).Select(x => x["Value"] + ":" + x["Text"]));

        [Fact]
        public void MastersComeAsJsonListsOfValueAndText()
        {
            Assert.Contains("01:Jammu and Kashmir,02:Ladakh", Texts("GetState"));
            Assert.Equal("5:Anantnag,6:Baramulla,1:Jammu,2:Kathua,4:Srinagar,3:Udhampur", Texts("GetDistrict", "<prefix/><StateCode>01</StateCode>"));
            Assert.Equal("", Texts("GetDistrict", "<prefix/><StateCode>02</StateCode>"));
            Assert.Equal("101:Bishnah,102:Marh", Texts("GetBlock", "<prefix/><DistrictCode>1</DistrictCode>"));
            Assert.Equal("10101:Arnia,10102:Kotli Shah Doulat", Texts("GetPanchayat", "<prefix/><SubDistrictCode>101</SubDistrictCode>"));
            Assert.StartsWith("7:Forest Department,2:Health Department,3:Higher Education Department,332:Other Department,", Texts("BindDept", "<prefix/>"));
            Assert.StartsWith("1:Service Delivery,2:Corruption,", Texts("GetGrievanceTypes"));
        }

        [Fact]
        public void InsertGrievanceDataStoresTheGrievanceAnswersSuccessAndSendsAnSms()
        {
            string mobile = "8" + new System.Random().Next(100000000, 999999999);
            var result = JObject.Parse(Call("InsertGrievanceData", "<Data xmlns:a=\"http://schemas.datacontract.org/2004/07/CitizenPortalLib.DataStructs\">" +
                "<a:Address1>Main Road, Bishnah</a:Address1><a:ApplicantName>Ravi Kumar</a:ApplicantName><a:CitizenType>Resident</a:CitizenType>" +
                "<a:CreatedBy>kiosk1</a:CreatedBy><a:Department>2</a:Department><a:DistrictCode>1</a:DistrictCode><a:Gender>Male</a:Gender>" +
                "<a:GrievanceDetail>No doctor at the health centre</a:GrievanceDetail><a:GrievanceType>3</a:GrievanceType><a:MobileNo>" + mobile + "</a:MobileNo>" +
                "<a:StateCode>01</a:StateCode></Data>"));
            Assert.Equal("Success", (string)result["Status"]);
            string appId = (string)result["AppID"];
            Assert.Equal("3|2|Ravi Kumar|" + mobile + "|kiosk1", Site.Sql("SELECT CONCAT_WS('|', GrievanceType, Department, ApplicantName, MobileNo, CreatedBy) FROM GrievanceDetails WHERE AppID = " + appId));
            Assert.Contains("\"GrievanceDetail\":\"No doctor at the health centre\"", (string)Site.Sql("SELECT JSONData FROM GrievanceDetails WHERE AppID = " + appId));
            Assert.Contains("Your Grievance ID is " + appId + ".", GrievanceFormTests.LastSms(mobile));
        }

        [Fact]
        public void AFaultLeavesItsExceptionInTheServicesLog()
        {
            string log = Path.Combine(Site.ServicesAppData, "services.log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            Assert.Throws<System.InvalidOperationException>(() => Call("InsertGrievanceData", ""));  // a fault: no result
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                reader.BaseStream.Seek(before, SeekOrigin.Begin);
                Assert.Contains("System.NullReferenceException", reader.ReadToEnd());
            }
        }
    }
}
