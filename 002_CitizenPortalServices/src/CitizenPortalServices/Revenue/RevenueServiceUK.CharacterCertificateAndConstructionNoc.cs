/*
 * Accepts two kinds of citizen applications over a WCF call, a character certificate request and a
 * construction NOC request, and stores each through ForestBLL. Both methods take the same path.
 * They read the session tuple header for the kiosk ID, stamp creator and time onto the incoming
 * object, and serialize that object into its own JSONData. They then pass it, with a list of
 * parameter names, to the BLL insert. When the returned table has a first row, that row supplies
 * the application ID, the applicant's name and mobile, and the mail addressing, which drive one
 * SMS and one HTML confirmation mail. Each method returns a JSON ServiceResult whose Status stays
 * Error and intStatus 0 unless a row came back.
 */
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;

namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : IRevenueServiceUK
    {
        /// <summary>
        /// Saves one character certificate application and notifies the applicant. If the table has
        /// at least one result row, the returned JSON carries the AppID from that row, Status
        /// Success and intStatus 1. If the table is empty, it carries an empty AppID, Status Error
        /// and intStatus 0, and no SMS or mail is sent.
        /// </summary>
        public string InsertCharacterCertificateData(CharacterCertificate_DT Data)
        {
            // Session data arrives as a message header named Session in the namespace
            // SessionTuple, holding a list of string pairs. MessageHeaders.GetHeader throws if the
            // header is absent, so a call without it fails before anything is stored.
            List<Tuple<string, string>> headerValues = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            string Culture = GetCulture(headerValues);
            // The kiosk ID becomes CreatedBy on the stored record and is passed again as the last
            // SendMail argument, so the record and the mail call carry the same creator value.
            string _Kioskid = GetKioskID(headerValues);
            // Parameter names handed to the BLL insert together with Data. The names include
            // JSONData and CreatedBy, the two fields this method fills in before the call.
            string[] ParaName = { "ServiceID", "ProfileID", "CertificateType", "ApplicantName", "FatherName", "MotherName", "Gender", "EduQualification", "Purpose", "PenaltyDesc", "CourtPunishment", "MobileNo", "EmailID", "AadhaarNo", "Area", "FullAddress1", "FullAddress2", "RoadStreetName", "Landmark", "Locality", "State", "District", "Block", "Panchayat", "Pincode", "Image", "JSONData", "CreatedBy" };
            DataTable dtstatus = null;
            ForestBLL bObj = new ForestBLL();

            // The result starts pessimistic, as an error with no AppID. Only the success branch
            // below overwrites these three fields, and intStatus 1/0 mirrors the Success/Error
            // string.
            ServiceResult objResult = new ServiceResult();
            objResult.AppID = "";
            objResult.Status = enumStatus.Error.ToString();
            objResult.intStatus = 0;
            // Creator and time are stamped before serialization so they appear inside the JSON
            // snapshot. CreatedOn uses DateTime.Now formatted by the thread's current culture, not
            // by the Culture value read from the header.
            Data.CreatedBy = _Kioskid;
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is cleared first so the snapshot serialized next holds an empty JSONData
            // instead of whatever the caller sent. This keeps the stored JSON from nesting an
            // earlier copy of itself.
            Data.JSONData = "";
            JavaScriptSerializer oser = new JavaScriptSerializer();
            Data.JSONData = oser.Serialize(Data);
            // The insert returns a table whose first row, when present, carries the saved record's
            // AppID plus the applicant and mail details read below. Any rows after the first are
            // ignored.
            dtstatus = bObj.InsertCharacterCertificateData(Data, ParaName);
            string status = dtstatus.Rows.Count > 0 ? dtstatus.Rows[0]["Result"].ToString() : "";
            string MailID = "";
            string MailBody = "";
            string CCMailID,BCCMailID, Subject ;
            string ApplicantMobile;
            CCMailID = Subject = BCCMailID= MailBody = "";
            // Every column in this block is read by name from the first row. A missing column
            // makes the DataRow indexer throw, which ends the call without returning the result
            // object.
            if (dtstatus.Rows.Count > 0)
            {
                string _Appid = "";
              
                    // Success is recorded before the notifications, but the caller sees it only if
                    // the SMS and mail steps below return normally, because the result is
                    // serialized after them.
                    _Appid = dtstatus.Rows[0]["AppID"].ToString();
                    objResult.AppID = _Appid;
                    objResult.Status = enumStatus.Success.ToString();
                    objResult.intStatus = 1;
                // Recipient, copy and blind-copy addresses and the subject come from the insert's
                // result row, not from Data.EmailID, so the returned row decides who receives the
                // confirmation.
                MailID = dtstatus.Rows[0]["MailID"].ToString();
                CCMailID = dtstatus.Rows[0]["CCMailID"].ToString();
                BCCMailID = dtstatus.Rows[0]["BCCMailID"].ToString();
                Subject = dtstatus.Rows[0]["Subject"].ToString();
                MailBody = dtstatus.Rows[0]["MailText"].ToString();

                // Convert.ToString turns a DBNull mobile into an empty string rather than
                // throwing. DBNull values concatenated into the SMS text below likewise become
                // empty.
                ApplicantMobile = Convert.ToString(dtstatus.Rows[0]["MobileNo"]);
                // The SMS is plain text built from the raw Name, DateTime and AppID of the row,
                // with no encoding. For example, Name "N" and AppID "CC1" yield "Dear N , Your
                // Application for Character Certificate ... Your Application ID is CC1. ...".
                string SMStext = "Dear " + dtstatus.Rows[0]["Name"] + " , Your Application for Character Certificate has been saved successfully on " + dtstatus.Rows[0]["DateTime"] + ". Your Application ID is " + dtstatus.Rows[0]["AppID"] + ". From -LORDETEC, Renmetra Govt.";

                // The SMS goes out before the mail is built, so a mail failure cannot undo it,
                // while an exception from SendSMS would skip the mail.
                SendSMS(ApplicantMobile, SMStext);
                // Inline HTML template with two placeholders, @Name and @AppID, filled in below.
                // Everything outside the placeholders is fixed and identical for every applicant
                // of this service.
                MailBody = @"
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
                            <img src='http://portal.example/WebAppUK/img/dranera_state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Character Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application For Character Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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
                                either through Online Payment Gateway after Login into  <a href ='http://portal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> DRANERA COMMON APPLICATION PORTAL</a> portal through above login details.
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
                // Both values are HTML-encoded so characters such as < and & in a name display as
                // text; for example, "A & B" becomes "A &amp; B". AppID is substituted first, so a
                // literal "@AppID" inside a name stays as typed, while "@Name" inside an AppID
                // would be replaced as well. String.Replace changes every occurrence, not just the
                // first.
                MailBody = MailBody.Replace("@AppID", WebUtility.HtmlEncode(dtstatus.Rows[0]["AppID"].ToString())).Replace("@Name", WebUtility.HtmlEncode(dtstatus.Rows[0]["Name"].ToString()));
                // Passes the fixed "467" argument together with the AppID and kiosk ID. The NOC
                // method makes the same call with "2504" in that position.
                SendMail(MailID,CCMailID, BCCMailID, Subject, MailBody, "467", dtstatus.Rows[0]["AppID"].ToString(),_Kioskid );
            }
            // A fresh serializer turns the result into the JSON string the client receives. The
            // caller gets this text whether or not the insert produced a row.
            return new JavaScriptSerializer().Serialize(objResult);
        }

        /// <summary>
        /// Saves one construction NOC application and notifies the applicant. It follows the same
        /// steps as InsertCharacterCertificateData, with a different parameter list, BLL call, SMS
        /// text and mail template. The returned JSON follows the same Success/Error rule based on
        /// the first result row.
        /// </summary>
        public string InsertConstructionNocData(ConstructionNoc_DT Data)
        {
            // Same Session header requirement as the certificate path: a request without that
            // header throws here, before any insert.
            List<Tuple<string, string>> headerValues = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            string Culture = GetCulture(headerValues);
            string _Kioskid = GetKioskID(headerValues);
            // The list starts with ProfileID before ServiceID, the reverse of the certificate
            // list. It covers four corner points, each given as latitude and longitude with a base
            // value plus Minute and Second parts, followed by location and zone fields. JSONData
            // and CreatedBy again match the fields set below.
            string[] ParaName = { "ProfileID", "ServiceID", "ConstPurpose", "ApplicantName", "EmailID", "MobileNo", "AadhaarNo", "Area","AerialDistance", "FullConstDetail", "FullAddressDetail", "Cornor1Latd", "Cornor1Long", "Cornor2Latd", "Cornor2Long", "Cornor3Latd", "Cornor3Long", "Cornor4Latd", "Cornor4Long", "Image", "Sign", "JSONData", "CreatedBy",
                "LocationLand","District","Taluka","Block","Thana","GramPanchayat","Village","Circle","Division","Range","ThaneNo","Khata","Cornor1LatdMinute","Cornor1LongMinute","Cornor2LatdMinute","Cornor2LongMinute",
                "Cornor3LatdMinute","Cornor3LongMinute","Cornor4LatdMinute","Cornor4LongMinute","Cornor1LatdSecond","Cornor1LongSecond","Cornor2LatdSecond","Cornor2LongSecond","Cornor3LatdSecond","Cornor3LongSecond",
                "Cornor4LatdSecond","Cornor4LongSecond","FallsOutside","HaveNationalPark","WLSSituated","EcoSensitiveZone","OtherArea"};
            DataTable dtstatus = null;
            ForestBLL bObj = new ForestBLL();

            // Same pessimistic default as the certificate path: Error and intStatus 0 unless a row
            // comes back.
            ServiceResult objResult = new ServiceResult();
            objResult.AppID = "";
            objResult.Status = enumStatus.Error.ToString();
            objResult.intStatus = 0;
            // Stamped before serialization so the kiosk ID and the creation time are part of the
            // JSON snapshot.
            Data.CreatedBy = _Kioskid;
            Data.CreatedOn = DateTime.Now.ToString();
            // Cleared before serializing for the same reason as in the certificate path: the
            // snapshot must not carry a caller-supplied JSONData.
            Data.JSONData = "";
            JavaScriptSerializer oser = new JavaScriptSerializer();
            Data.JSONData = oser.Serialize(Data);
            // Only the first returned row is read. An empty table leaves the error result in place
            // and sends nothing.
            dtstatus = bObj.InsertConstructionNocData(Data, ParaName);
            string status = dtstatus.Rows.Count > 0 ? dtstatus.Rows[0]["Result"].ToString() : "";
            string MailID = "";
            string MailBody = "";
            string CCMailID, BCCMailID, Subject;
            CCMailID = Subject = BCCMailID = MailBody = "";
            if (dtstatus.Rows.Count > 0)
            {
                string _Appid = "";
              
                    // The AppID from the row is the only identifier returned to the caller. The
                    // same value feeds the SMS, the mail placeholder and the SendMail call.
                    _Appid = dtstatus.Rows[0]["AppID"].ToString();
                    objResult.AppID = _Appid;
                    objResult.Status = enumStatus.Success.ToString();
                    objResult.intStatus = 1;
                // Mail addressing again comes from the result row rather than from Data.EmailID.
                MailID = dtstatus.Rows[0]["MailID"].ToString();
                CCMailID = dtstatus.Rows[0]["CCMailID"].ToString();
                BCCMailID = dtstatus.Rows[0]["BCCMailID"].ToString();
                Subject = dtstatus.Rows[0]["Subject"].ToString();
                MailBody = dtstatus.Rows[0]["MailText"].ToString();

                // The mobile comes from the result row, not from Data.MobileNo, and a DBNull value
                // becomes an empty string.
                string ApplicantMobile = Convert.ToString(dtstatus.Rows[0]["MobileNo"]);
                string SMStext = "Dear " + dtstatus.Rows[0]["Name"] + " , Your NOC For Building Near Reserve Forest Application has been saved successfully on " + dtstatus.Rows[0]["DateTime"] + ". Your Application ID is " + dtstatus.Rows[0]["AppID"] + ". From -LORDETEC, Renmetra Govt.";
                // The SMS is sent before the mail is composed, as in the certificate path, so an
                // exception here would prevent the mail.
                SendSMS(ApplicantMobile, SMStext);

                // Same layout as the certificate template with the service wording changed. The
                // @Name and @AppID placeholders are filled in below.
                MailBody = @"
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
                            <img src='http://portal.example/WebAppUK/img/dranera_state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using NOC For Building Near Reserve Forest Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your NOC For Building Near Reserve Forest Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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
                                either through Online Payment Gateway after Login into  <a href ='http://portal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> DRANERA COMMON APPLICATION PORTAL</a> portal through above login details.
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
                // Encoding and replacement order match the certificate path: AppID first, then
                // Name, each HTML-encoded, with every occurrence replaced.
                MailBody = MailBody.Replace("@AppID", WebUtility.HtmlEncode(dtstatus.Rows[0]["AppID"].ToString())).Replace("@Name", WebUtility.HtmlEncode(dtstatus.Rows[0]["Name"].ToString()));
                // Differs from the certificate call only in the fixed "2504" argument and in the
                // row it reads the AppID from.
                SendMail(MailID, CCMailID, BCCMailID, Subject, MailBody, "2504", dtstatus.Rows[0]["AppID"].ToString(),_Kioskid );
            }
            // The caller receives this JSON even when no row came back, in which case it carries
            // Status Error and an empty AppID.
            return new JavaScriptSerializer().Serialize(objResult);
        }
    }
}
