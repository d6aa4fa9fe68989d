/*
 * Two WCF service operations save a citizen application, one for a death certificate and one for a
 * disability pension, then notify the applicant. Each reads a session list from an incoming
 * message header, stamps the record with the kiosk ID and the current time, and stores a JSON
 * snapshot of the record inside itself. It then hands the record and a list of parameter names to
 * ForestBLL. If the insert returns a row, that row supplies the application ID and the contact
 * details for an SMS and an HTML confirmation mail. Both operations reply with a serialized
 * ServiceResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Activation;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : CitizenPortalLib.ServiceInterface.IRevenueServiceUK
    {

        /// <summary>
        /// Saves a death-certificate application and returns a JSON ServiceResult. On success AppID
        /// holds the new application ID, Status is "Success" and intStatus is 1. When the insert
        /// returns no rows, the defaults set below are returned unchanged and no SMS or mail is
        /// sent.
        /// </summary>
        public string InsertDeathCertificateData(DeathCertificate_DT Data)
        {
            // MessageHeaders.GetHeader looks for a header named "Session" in the "SessionTuple"
            // namespace and deserializes it as a list of string pairs. It throws if the caller
            // sent no such header, so every client of this operation must attach it.
            List<Tuple<string, string>> lstSessionTuple = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            // The same session list goes first to GetCulture and then to GetKioskID. The kiosk ID
            // becomes CreatedBy on the record and is also passed to SendMail.
            GetCulture(lstSessionTuple);
            string strKioskID = GetKioskID(lstSessionTuple);

            // Names handed to the insert together with Data. For this service they cover
            // registration, the deceased person, cause and place of death, address and the
            // applicant. Here JSONData comes before CreatedBy, and Image comes just before
            // JSONData.
            string[] paramArr = new string[]{ "ServiceID","ProfileID","RegType",
                                                "DeceasedName","DeceasedFatherName","DeceasedMotherName","DateOfDead","DeceasedGender",
                                                                "DeceasedAadhaarNo","DeceasedReligion","DeceasedNationality","CauseOfDeath","DeathPlace",
                                                                "isSameAddress","DeathAddress","isDeathMedically","MedicalCare","DiseaseName","RealDeathCause",
                                                    "isaddicted","Description","Area", "FullAddress1", "FullAddress2",
                                                                "RoadStreetName", "LandMark", "Locality",
                                                                "State", "District", "Block", "Panchayat",
                                                                "Pincode","ApplicantName","ApplicantMobileNo","ApplicantAddress","ApplicantPincode","Image","JSONData","CreatedBy"};

            DataTable dtResult = null;
            ForestBLL objForestBLL = new ForestBLL();
            // The result starts as a failure (empty AppID, "Error", 0) and changes only inside the
            // row check below.
            ServiceResult result = new ServiceResult();
            result.AppID = "";
            result.Status = "Error";
            result.intStatus = 0;
            // CreatedBy and CreatedOn are set before the serialization step, so both values appear
            // in the JSON snapshot as well as in their own fields.
            Data.CreatedBy = strKioskID;
            // DateTime.Now is the server's local time, and ToString formats it with the thread's
            // current culture at this point, which is after GetCulture has run.
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is emptied before Data serializes itself, so any value the caller put there
            // does not end up nested inside the new snapshot. The snapshot always shows JSONData
            // as "".
            Data.JSONData = "";
            // JavaScriptSerializer writes the public members of Data into one JSON string, and
            // that string is stored on the same object it describes.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // The insert returns a DataTable, and only its first row is read from here on.
            dtResult = objForestBLL.InsertDeathCertificateData(Data, paramArr);
            string strResult = dtResult.Rows.Count > 0 ? dtResult.Rows[0]["Result"].ToString() : "";
            string MailID = "";
            // The mail fields all start as empty strings and receive real values only when a row
            // comes back.
            string strMailText = "", CCMailID, BCCMailID, Subject;
            CCMailID = BCCMailID = Subject = strMailText;
            // Every column read below must exist in the returned row, or the DataRow indexer
            // throws ArgumentException. A column holding DBNull becomes "" through ToString.
            if (dtResult.Rows.Count > 0)
            {
                string appId = "";
                appId = dtResult.Rows[0]["AppID"].ToString();
                result.AppID = appId;
                // Status is set to Success before the SMS and mail are attempted, so the reply
                // reports the save whatever those notifications do.
                result.Status = "Success";
                result.intStatus = 1;
                // The recipient, CC, BCC and subject for the mail come from the returned row, not
                // from the submitted Data.
                MailID = dtResult.Rows[0]["MailID"].ToString();
                CCMailID = dtResult.Rows[0]["CCMailID"].ToString();
                BCCMailID = dtResult.Rows[0]["BCCMailID"].ToString();
                Subject = dtResult.Rows[0]["Subject"].ToString();
                strMailText = dtResult.Rows[0]["MailText"].ToString();
                // The SMS text joins the Name, DateTime and AppID columns of the returned row, and
                // the message goes to that row's MobileNo.
                SendSMS(dtResult.Rows[0]["MobileNo"].ToString(), "Dear " + dtResult.Rows[0]["Name"].ToString() + " , Your Application for Death Certificate has been saved successfully on " + dtResult.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dtResult.Rows[0]["AppID"].ToString() + ". From -LORDETEC, Renmetra Govt.");
                // The confirmation mail is a verbatim string with @Name and @AppID as
                // placeholders. The HTML attributes use single quotes, so the verbatim literal
                // needs no doubled quotes.
                strMailText = @"
<!DOCTYPE>
<html>
<head>
    <title> Dranera - Confirmation Email </title>
   </head>
   <body style ='font - family: monospace; background - color #E0E0E0;'>
    <div style = 'margin:5% 5%; border:2px solid #e0e0e0; width:711px; padding:0 2%; background-color:#fff;'>
         <table style = 'width:100%; padding:1% 0;'>
                <tr>
                    <td align = 'left' style = 'text-align:left;'>
                            <img src='http://portal-test.example/WebAppUK/img/state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
                              </td>
                              <td align='right'>
                                     &nbsp;
                                          </td>
                                      </tr>
                                  </table>
                                  <div style = 'position relative; background #10A5DF; border 1px solid #0C7FB5;'>
             <h1 style ='color #fff; font-size 16px !important; font-weight bold; line-height normal; text-align center; text-shadow 0 1px 2px rgba(0, 0, 0, 0.4); text-transform uppercase; font-family arial;'> Your application has been submitted successfully.</h1>
            </div>
               <div style ='margin 5% 5% 0;'>
                          <p>
                              Dear @Name,
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 15pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Death Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application For Death Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 15pt; font-family Calibri, sans-serif; color maroon; font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                Your Application ID. is <b>@AppID</b>.
            </p>
            </div>
            <div class='MsoNormal'
                 style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <ul>
                    <li>
                        Make payment againt the Application No.
                        <ul>
                            <li>
                                either through Online Payment Gateway after Login into  <a href ='http://portal-test.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> DRANERA COMMON APPLICATION PORTAL</a> portal through above login details.
                            </li>
                            <li>
                                or at any CSC (<a href = '#' target= '_blank'> Janaseba Kendra in Dranera</a>).
                            </li>
                        </ul>
                    </li>
            </ul>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
            <div class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <span style = 'color rgb(13, 13, 13);'> Regards </span>
            </div>
            <div class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <span style = 'color rgb(13, 13, 13); font-weight bold;'>
                    Dranera Common Application Portal<br />
                    Dranera Govt.
                </span>
            </div>
    </div>
</body>
</html>
";
                // Both values are HTML-encoded before they go into the markup, so a name such as
                // "A & B" appears as "A &amp; B" and shows as text. @AppID is replaced first, so
                // "@AppID" typed inside a name is left as it is.
                strMailText = strMailText.Replace("@AppID", System.Net.WebUtility.HtmlEncode(dtResult.Rows[0]["AppID"].ToString())).Replace("@Name", System.Net.WebUtility.HtmlEncode(dtResult.Rows[0]["Name"].ToString()));
                // The filled template is sent as the body, with this service's fixed code literal
                // followed by the application ID and the kiosk ID.
                SendMail(MailID, CCMailID, BCCMailID, Subject, strMailText, "2512", dtResult.Rows[0]["AppID"].ToString(), strKioskID);
            }
            // The reply is the ServiceResult serialized to a JSON string, not the object itself.
            return new JavaScriptSerializer().Serialize(result);
        }
        /// <summary>
        /// Saves a disability-pension application and works the same way as
        /// InsertDeathCertificateData. It differs only in the record type, the parameter names, the
        /// insert method, the SMS and mail wording, and the code literal passed to SendMail. A
        /// change to the shared flow therefore has to be made in both methods.
        /// </summary>
        public string InsertDisabilityPensionData(DisabilityPension_DT Data)
        {
            // The same "Session"/"SessionTuple" header is required here, and a call without it
            // throws before anything is saved.
            List<Tuple<string, string>> lstSessionTuple = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(lstSessionTuple);
            string strKioskID = GetKioskID(lstSessionTuple);

            // Parameter names for the pension record: personal details, disability type and
            // percentage, address, family and income, residence, and bank account. Unlike the
            // death list, JSONData comes before Image here, and CreatedBy comes last.
            string[] paramArr = new string[]{ "ServiceID","ProfileID",
                                                                "ApplicantName","FatherName","MotherName","DOB","Gender","AadhaarNo","Cast","SubCast","MobileNo","EmailID",
                                                                "DisablityType","DisablityPcent","YrsInUK",
                                                    "Area", "FullAddress1", "FullAddress2",
                                                                "RoadStreetName", "LandMark", "Locality",
                                                                "State", "District", "Block", "Panchayat",
                                                                "PostOffice","PoliceStn","Pincode",
                                                                "isBooFamily","Income",
                                                                "isAssistance","ResidenceYrs","ResidenceType",
                                                                "BankPostOffice","BankBranch","AccountNo","IFSCode","JSONData","Image","CreatedBy"};

            DataTable dtResult = null;
            ForestBLL objForestBLL = new ForestBLL();
            // The failure defaults match the death-certificate path, so clients can check
            // intStatus the same way for both services.
            ServiceResult result = new ServiceResult();
            result.AppID = "";
            result.Status = "Error";
            result.intStatus = 0;
            // As above, CreatedBy and CreatedOn are filled in before serialization so that the
            // snapshot includes them.
            Data.CreatedBy = strKioskID;
            Data.CreatedOn = DateTime.Now.ToString();
            // Clearing JSONData first keeps the snapshot from holding an earlier JSON string
            // inside itself.
            Data.JSONData = "";
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // The pension record goes to its own insert method, which returns a table read the
            // same way as in the death path.
            dtResult = objForestBLL.InsertDisabilityPensionData(Data, paramArr);
            string strResult = dtResult.Rows.Count > 0 ? dtResult.Rows[0]["Result"].ToString() : "";
            string MailID = "";
            string strMailText = "", CCMailID, BCCMailID, Subject;
            CCMailID = BCCMailID = Subject = strMailText;
            // No returned row means an Error reply with no SMS or mail. Otherwise row 0 must
            // provide AppID, MailID, CCMailID, BCCMailID, Subject, MailText, MobileNo, Name and
            // DateTime.
            if (dtResult.Rows.Count > 0)
            {
                string appId = "";
                appId = dtResult.Rows[0]["AppID"].ToString();
                result.AppID = appId;
                result.Status = "Success";
                result.intStatus = 1;
                MailID = dtResult.Rows[0]["MailID"].ToString();
                CCMailID = dtResult.Rows[0]["CCMailID"].ToString();
                BCCMailID = dtResult.Rows[0]["BCCMailID"].ToString();
                Subject = dtResult.Rows[0]["Subject"].ToString();
                strMailText = dtResult.Rows[0]["MailText"].ToString();
                // The SMS is built the same way as for death certificates, naming the Disability
                // Pension service instead.
                SendSMS(dtResult.Rows[0]["MobileNo"].ToString(), "Dear " + dtResult.Rows[0]["Name"].ToString() + " , Your Application for Disability Pension has been saved successfully on " + dtResult.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dtResult.Rows[0]["AppID"].ToString() + ". From -LORDETEC, Renmetra Govt.");
                // The template matches the death-certificate mail except for the two lines that
                // name the service, so layout changes have to be copied to both.
                strMailText = @"
<!DOCTYPE>
<html>
<head>
    <title> Dranera - Confirmation Email </title>
   </head>
   <body style ='font - family: monospace; background - color #E0E0E0;'>
    <div style = 'margin:5% 5%; border:2px solid #e0e0e0; width:711px; padding:0 2%; background-color:#fff;'>
         <table style = 'width:100%; padding:1% 0;'>
                <tr>
                    <td align = 'left' style = 'text-align:left;'>
                            <img src='http://portal-test.example/WebAppUK/img/state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
                              </td>
                              <td align='right'>
                                     &nbsp;
                                          </td>
                                      </tr>
                                  </table>
                                  <div style = 'position relative; background #10A5DF; border 1px solid #0C7FB5;'>
             <h1 style ='color #fff; font-size 16px !important; font-weight bold; line-height normal; text-align center; text-shadow 0 1px 2px rgba(0, 0, 0, 0.4); text-transform uppercase; font-family arial;'> Your application has been submitted successfully.</h1>
            </div>
               <div style ='margin 5% 5% 0;'>
                          <p>
                              Dear @Name,
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 15pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Disability Pension Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application For Disability Pension is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 15pt; font-family Calibri, sans-serif; color maroon; font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                Your Application ID. is <b>@AppID</b>.
            </p>
            </div>
            <div class='MsoNormal'
                 style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <ul>
                    <li>
                        Make payment againt the Application No.
                        <ul>
                            <li>
                                either through Online Payment Gateway after Login into  <a href ='http://portal-test.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> DRANERA COMMON APPLICATION PORTAL</a> portal through above login details.
                            </li>
                            <li>
                                or at any CSC (<a href = '#' target= '_blank'> Janaseba Kendra in Dranera</a>).
                            </li>
                        </ul>
                    </li>
            </ul>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
            <div class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <span style = 'color rgb(13, 13, 13);'> Regards </span>
            </div>
            <div class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <span style = 'color rgb(13, 13, 13); font-weight bold;'>
                    Dranera Common Application Portal<br />
                    Dranera Govt.
                </span>
            </div>
    </div>
</body>
</html>
";
                // The placeholders are encoded and replaced in the same order as the death path:
                // @AppID first, then @Name.
                strMailText = strMailText.Replace("@AppID", System.Net.WebUtility.HtmlEncode(dtResult.Rows[0]["AppID"].ToString())).Replace("@Name", System.Net.WebUtility.HtmlEncode(dtResult.Rows[0]["Name"].ToString()));
                // This call differs from the death path only in its fixed code literal and in the
                // body text.
                SendMail(MailID, CCMailID, BCCMailID, Subject, strMailText, "2513", dtResult.Rows[0]["AppID"].ToString(), strKioskID);
            }
            // The serialized ServiceResult carries the application ID on success and the failure
            // defaults otherwise.
            return new JavaScriptSerializer().Serialize(result);
        }

    }
}
