/*
 * Takes a birth or caste certificate application from a service call, stamps it with the kiosk ID
 * read from the incoming "Session" message header and with the current time, and stores it through
 * ForestBLL. Before the insert, the record is serialized to JSON into its own JSONData field, so
 * the stored data also holds a snapshot of the whole form. When the insert returns a row, that row
 * supplies the application ID, the mail recipients, the subject, the applicant's name and mobile
 * number. The method then sends an SMS and an HTML confirmation mail built from an inline
 * template. Both methods return a JSON-serialized ServiceResult whose Status stays "Error" and
 * intStatus 0 unless a row came back.
 */
using CitizenPortal.Services;
using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using System.Net.Mail;
using System.ServiceModel;
using System.Data;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using CitizenPortalLib;

namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : CitizenPortalLib.ServiceInterface.IRevenueServiceUK
    {
        // Submit ServiceProvider Birth Certificate Application Data while ServiceProvider SignIn.
        public string InsertBirthCertificateData(BirthCertificate_DT Data)
        {
            // Reads the session list that the caller attaches as a message header named "Session"
            // in namespace "SessionTuple". MessageHeaders.GetHeader throws when the message has no
            // such header, so a call without a session fails here, before anything is stored or
            // sent.
            List<Tuple<string, string>> SessionTuple = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            string PortalCulture = GetCulture(SessionTuple);
            // The kiosk ID from the session becomes CreatedBy on the record and is also passed to
            // SendMail, so the mail is tied to the same kiosk that created the application.
            string KioskId = GetKioskID(SessionTuple);

            // Names of record fields handed to ForestBLL together with Data. The list includes
            // JSONData and CreatedBy, which this method fills in just below, so those two values
            // reach the insert through the same record.
            String[] mKeys = new String[] {"ServiceID","ProfileID", "RegType", "ChildName", "ChildDOB", "ChildGender", "ChildWeight",
            "BirthPlace", "ChildAadhaarNo", "DeliveryType", "DeliveryFacility", "ApplicantName", "ApplicantMobileNo",
            "Religion", "Nationality", "FatherName", "FatherEducation", "FatherOccupation", 
            "MotherName", "MotherMAge", "MotherBAge", "TotalChild", "MotherEducation", "MotherOccupation", 
            "ApplicantAddress", "Area", "FullAddress1", "FullAddress2", "RoadStreetName", "LandMark", "Locality", "State", "District", "Block",
         "Panchayat", "Pincode","ApplicantPincode", "Image", "JSONData", "CreatedBy" };
            DataTable dt = null;
            ForestBLL mBLL = new ForestBLL();
            // The result starts in the failure shape: empty AppID, Status "Error", intStatus 0. It
            // switches to success only inside the row check below, so an insert that returns no
            // rows is reported as an error rather than thrown.
            ServiceResult mResultStatus = new ServiceResult();
            mResultStatus.AppID = "";
            mResultStatus.Status = "Error";
            mResultStatus.intStatus = 0;
            // CreatedBy and CreatedOn are set before serialization, so both appear in the JSON
            // snapshot as well as on the record itself. CreatedOn comes from
            // DateTime.Now.ToString(), so its text format follows the culture of the server
            // thread.
            Data.CreatedBy = KioskId;
            Data.CreatedOn = System.DateTime.Now.ToString();

            // JSONData is cleared before Serialize(Data) reads the object. The snapshot therefore
            // holds an empty JSONData instead of nesting whatever text the caller sent in that
            // field. The serialized text then replaces it, so the record carries a JSON copy of
            // every other field.
            Data.JSONData = "";
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // ForestBLL performs the insert and returns a DataTable, and only its first row is
            // read. Its columns AppID, MailID, CCMailID, BCCMailID, Subject, MobileNo, Name and
            // DateTime drive the notifications. dt.Rows is read directly, so this relies on a
            // table always coming back.
            dt = mBLL.InsertBirthCertificateData(Data, mKeys);
            string strResult = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";
            string MailID = string.Empty;
            string CCMailId = string.Empty;
            string BCCMailId = string.Empty;
            string Subject = string.Empty;
            string strMailBody = string.Empty;

            // A returned row is the only success signal used here, and its values are not
            // otherwise checked. Any row marks the application as saved and triggers both the SMS
            // and the mail. An empty table skips both and leaves the error result.
            if (dt.Rows.Count > 0)
            {
                string sAppID;

                // The AppID column goes into the result as text. The same column is read again for
                // the SMS text, the mail placeholder and the SendMail argument, so all three show
                // the same ID.
                sAppID = dt.Rows[0]["AppID"].ToString();
                mResultStatus.AppID = sAppID;
                mResultStatus.Status = "Success";
                mResultStatus.intStatus = 1;
                // Recipient, copy and blind-copy addresses and the subject come from the returned
                // row, not from the submitted form, so who gets notified is decided by the stored
                // data.
                MailID = dt.Rows[0]["MailID"].ToString();
                CCMailId = dt.Rows[0]["CCMailID"].ToString();
                BCCMailId = dt.Rows[0]["BCCMailID"].ToString();
                Subject = dt.Rows[0]["Subject"].ToString();
                strMailBody = dt.Rows[0]["MailText"].ToString();
                // The SMS is plain text, so the Name column is inserted unencoded, unlike in the
                // mail body. The SMS is sent before the mail, and both happen before the method
                // builds its JSON reply.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Application for Birth Certificate has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");
                // The mail body is this literal HTML template with two placeholders, @Name and
                // @AppID, which are filled in below. Any layout change to the confirmation mail
                // for this service is made here.
                strMailBody = @"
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Birth Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application For Birth Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // Placeholders are replaced by plain string search, @AppID first and then @Name.
                // The name is HTML-encoded so characters in it cannot change the markup; for
                // example "A & B" becomes "A &amp; B". The AppID is inserted without encoding.
                strMailBody = strMailBody.Replace("@AppID", dt.Rows[0]["AppID"].ToString()).Replace("@Name", System.Net.WebUtility.HtmlEncode(dt.Rows[0]["Name"].ToString()));
                // Passes the row's addresses and subject, the filled body, the fixed string
                // "2511", the application ID and the kiosk ID. The caste path uses the same call
                // with "505" in that position, so this string is what tells the two services apart
                // at this point.
                SendMail(MailID, CCMailId, BCCMailId, Subject, strMailBody, "2511", dt.Rows[0]["AppID"].ToString(), KioskId);
            }
            // Serializes the ServiceResult to a JSON string. On success it carries the row's AppID
            // with Status "Success" and intStatus 1; otherwise it carries the initial empty AppID,
            // "Error" and 0.
            return new JavaScriptSerializer().Serialize(mResultStatus);
        }

        // Submit ServiceProvider Cast Certificate Application Data while ServiceProvider SignIn.
        public string InsertCastCertificateData(CastCertificate_DT Data)
        {
            // This is the same session header read as in InsertBirthCertificateData, so a message
            // without the "Session" header throws here before any insert.
            List<Tuple<string, string>> SessionTuple = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            string PortalCulture = GetCulture(SessionTuple);
            string KioskId = GetKioskID(SessionTuple);
            // Field names for the caste record, handed to ForestBLL with Data. This list includes
            // MobileNo and EmailID from the form, but the SMS and mail targets below still come
            // from the row the insert returns.
            String[] mKeys = new String[] {"ServiceID","ProfileID", "ApplicantName", "FatherName",
            "MotherName", "DOB", "Gender", "Religion", "Cast", "SubCast", "MobileNo", "EmailID", "AadhaarNo", "Area", "FullAddress", 
            "State", "District", "Block", "Panchayat","PatwariArea", "MunicipalityArea", "Pincode", "Image", "JSONData", "CreatedBy"};
            DataTable dt = null;
            ForestBLL mBLL = new ForestBLL();
            // The result starts in the same error state as the birth path, so a call that stores
            // nothing returns Status "Error", intStatus 0 and an empty AppID.
            ServiceResult mResultStatus = new ServiceResult();
            mResultStatus.AppID = "";
            mResultStatus.Status = "Error";
            mResultStatus.intStatus = 0;
            // The kiosk ID and timestamp are stamped before the JSON snapshot is taken, so both
            // are captured in it. CreatedOn again uses the server thread's culture for its format.
            Data.CreatedBy = KioskId;
            Data.CreatedOn = System.DateTime.Now.ToString();

            // JSONData is emptied first so the serializer does not embed caller-supplied text in
            // that field. The snapshot of the remaining fields is then stored back into it.
            Data.JSONData = "";
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // Calls the caste insert on ForestBLL. As on the birth path, only the first row of the
            // returned table is used, and that row must carry the same notification columns.
            dt = mBLL.InsertCastCertificateData(Data, mKeys);
            string strResult = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";
            string MailID = string.Empty;
            string CCMailId = string.Empty;
            string BCCMailId = string.Empty;
            string Subject = string.Empty;
            string strMailBody = string.Empty;

            // Any returned row counts as success. It sets the AppID, Status "Success" and
            // intStatus 1, and fires both notifications; an empty table leaves the error result
            // and sends nothing.
            if (dt.Rows.Count > 0)
            {
                string sAppID;

                sAppID = dt.Rows[0]["AppID"].ToString();
                mResultStatus.AppID = sAppID;
                mResultStatus.Status = "Success";
                mResultStatus.intStatus = 1;
                MailID = dt.Rows[0]["MailID"].ToString();
                CCMailId = dt.Rows[0]["CCMailID"].ToString();
                BCCMailId = dt.Rows[0]["BCCMailID"].ToString();
                Subject = dt.Rows[0]["Subject"].ToString();
                strMailBody = dt.Rows[0]["MailText"].ToString();
                // The SMS text is built from the row's Name, DateTime and AppID columns. The name
                // is inserted as is, because the text is not HTML.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Cast Certificate Application has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");
                // The template has the same layout as the birth certificate mail; only the service
                // wording differs. A layout change meant for both services has to be made in both
                // literals.
                strMailBody = @"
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Cast Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Cast Certificate Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // Fills @AppID as given and @Name HTML-encoded, in that order, so a name
                // containing angle brackets or ampersands shows as text instead of being read as
                // markup.
                strMailBody = strMailBody.Replace("@AppID", dt.Rows[0]["AppID"].ToString()).Replace("@Name", System.Net.WebUtility.HtmlEncode(dt.Rows[0]["Name"].ToString()));
                // Identical to the birth path except for the fixed string "505". The row's AppID
                // and the session's kiosk ID are passed alongside the filled body and the row's
                // recipients.
                SendMail(MailID, CCMailId, BCCMailId, Subject, strMailBody, "505", dt.Rows[0]["AppID"].ToString(), KioskId);
            }
            // Returns the serialized ServiceResult. Callers tell success from failure by Status or
            // intStatus, since AppID is empty whenever no row was returned.
            return new JavaScriptSerializer().Serialize(mResultStatus);
        }
       
    }
}
