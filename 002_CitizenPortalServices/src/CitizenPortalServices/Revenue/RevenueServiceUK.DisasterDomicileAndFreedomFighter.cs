/*
 * Records three kinds of citizen applications (disaster compensation, domicile and freedom fighter
 * certificate) as operations of a WCF service, and answers each call with a JSON-serialized
 * ServiceResult. Each operation reads a list of session tuples from an incoming message header and
 * passes it to GetCulture and GetKioskID. It then stamps the form object with the kiosk ID and the
 * current time and hands the object, with a column-name array, to a BLL insert method that returns
 * a DataTable. The result starts as an error and becomes a success carrying the AppID only when
 * that table has at least one row. The disaster and freedom fighter operations then use that first
 * row to address an SMS and an HTML email, while the domicile operation sends neither.
 */
using System;
using System.Web;
using System.Web.Hosting;
using CitizenPortalLib;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DAL;
using CitizenPortalLib.ServiceInterface;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using System.ServiceModel.Activation;
using System.Web.Script.Serialization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web.Security;
using System.Web.Configuration;
using System.ServiceModel.Security;

namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : IRevenueServiceUK
    {
               
        /// <summary>
        /// Method for InsertDisasterCompensationData
        /// </summary> 
        ///  param DisasterCompensation_DT

        public string InsertDisasterCompensationData(DisasterCompensation_DT Data)
        {
            // Saves a disaster compensation form through ForestBLL and, on success, notifies the
            // applicant by SMS and email using fields from the row the insert returns. The header
            // is looked up by the name "Session" in the namespace "SessionTuple". WCF's GetHeader
            // throws a MessageHeaderException when that header is absent, so every call must carry
            // it before anything else here runs.
            List<Tuple<string, string>> SessionTuple = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            // GetCulture receives the session values before any date is formatted.
            // DateTime.Now.ToString() further down therefore uses whatever thread culture is
            // current after this call.
            GetCulture(SessionTuple);
            // The kiosk ID becomes CreatedBy on the record and is also passed to SendMail, so the
            // saved row and the mail are both tied to the calling kiosk.
            string KIOSKID = GetKioskID(SessionTuple);

            // Column names handed to the insert call together with the form object. The list
            // includes JSONData, Image and CreatedBy, so those properties must be filled before
            // the call. Editing this list changes what the BLL receives, independently of the form
            // type's properties.
            String[] Columns = { "ServiceID", "ProfileID", "ApplicantName", "FatherName", "DOB", "Gender", "AadhaarNo", "MobileNo", "EmailID", "Area", "FullAddress1", "FullAddress2", "RoadStreetName", "LandMark", "Locality", "State", "District", "Block", "Panchayat", "Pincode", "DisasterType", "DisasterName", "DisasterDate", "NoOfPatient", "DeathToll", "AffectedArea", "DamageRs", "DamagePcent", "JSONData", "Image", "CreatedBy" };
            DataTable dt = null;

            ForestBLL bllObj = new ForestBLL();

            // Default outcome: if the insert yields no rows, the caller receives an empty AppID,
            // Status "Error" and intStatus 0 exactly as set here.
            ServiceResult objServiceResult = new ServiceResult();
            objServiceResult.AppID = "";
            objServiceResult.Status = "Error";
            objServiceResult.intStatus = 0;

            // CreatedBy and CreatedOn are assigned before serialization so that both appear inside
            // the JSON snapshot stored in JSONData.
            Data.CreatedBy = KIOSKID;
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is blanked before the object serializes itself, so the snapshot holds an
            // empty JSONData. Without this step, an object that arrived with JSON text in that
            // field would embed the old text inside the new snapshot.
            Data.JSONData = "";
            var jsonSerializer = new JavaScriptSerializer();
            Data.JSONData = jsonSerializer.Serialize(Data);



            // Everything after this point depends on the returned table. Its first row is read for
            // AppID, Result, MailID, CCMailID, BCCMailID, Subject, MailText, MobileNo, Name and
            // DateTime, and DataRow throws an ArgumentException for any column name the table
            // lacks.
            dt = bllObj.InsertDisasterCompensationData(Data, Columns);

            // The row-count check keeps Rows[0] from being indexed when the table is empty; in
            // that case Result becomes an empty string.
            string Result = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";

          
            string mailTo = "", mailCC = "", mailBCC = "", mailSubject = "", mailBody = "";
            // Only the first row is read, and any further rows are ignored. With zero rows the SMS
            // and email are skipped and the error default is returned.
            if (dt.Rows.Count > 0)
            {
                String appID = "";
                // The AppID comes from the returned row, not from the request. The identifier
                // given back to the caller, sent by SMS and placed in the email is therefore the
                // one the insert returned.
                appID = dt.Rows[0]["AppID"].ToString();
                objServiceResult.AppID = appID;
                objServiceResult.Status = "Success";
                objServiceResult.intStatus = 1;

                //////////   SEND SMS/EMAIL //////////

                mailTo = dt.Rows[0]["MailID"].ToString();
                // The copy, blind-copy and subject values are read from the returned row, so the
                // data layer decides how the email is addressed, not the submitted form.
                mailCC = dt.Rows[0]["CCMailID"].ToString();
                mailBCC = dt.Rows[0]["BCCMailID"].ToString();
                mailSubject = dt.Rows[0]["Subject"].ToString();
                mailBody = dt.Rows[0]["MailText"].ToString();


                // The SMS uses the MobileNo and Name from the returned row, not from Data. For
                // example, a row with Name "Asha" and AppID "X1" produces a message starting "Dear
                // Asha , Your Application for Disaster Compensation" and containing "Your
                // Application ID is X1." SendSMS runs before the email is assembled, so if it
                // throws, no email is sent and no result is returned.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Application for Disaster Compensation has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Uttrakhand Govt.");

                /////////// EMAIL STARTS //////////////
                    mailBody = @"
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
                            <img src='http://portal-test.example/WebAppUK/img/dranera_state_logo.png' alt='Uttrakhand Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Disaster Compensation Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application For Disaster Compensation is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                    // The @AppID and @Name placeholders in the template are replaced with
                    // HTML-encoded row values, so markup characters in a name cannot alter the
                    // email; a Name of "Ravi & Sons" is inserted as "Ravi &amp; Sons".
                    // String.Replace substitutes every occurrence, so a placeholder may appear
                    // more than once in the template.
                    mailBody = mailBody.Replace("@AppID", HttpUtility.HtmlEncode(dt.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(dt.Rows[0]["Name"].ToString()));

                    // The mail is sent with the fixed code "2514", the new AppID and the kiosk ID.
                    // The freedom fighter path passes a different code in the same position, so
                    // this argument must change whenever the call is copied for another service.
                    SendMail(mailTo, mailCC, mailBCC, mailSubject, mailBody, "2514", dt.Rows[0]["AppID"].ToString(), KIOSKID);
            /////////// EMAIL ENDS //////////////

            }

            // The serialized ServiceResult is the only return value. Nothing returned by the SMS
            // or email calls is kept, so a success here means only that the insert produced a row.
            return new JavaScriptSerializer().Serialize(objServiceResult);
        }

        /// <summary>
        /// Method for InsertDomicileData
        /// </summary> 
        ///  param DomicileForm_DT

        public string InsertDomicileData(DomicileForm_DT Data)
        {
            // Saves a domicile form through DomicileFormBLL and reports only the outcome; unlike
            // the other two operations, it sends no SMS or email. The same
            // "Session"/"SessionTuple" header must be present, or GetHeader throws before any work
            // is done.
            List<Tuple<string, string>> SessionTuple = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(SessionTuple);
            string KIOSKID = GetKioskID(SessionTuple);

            // This list names CreatedOn, CreatedBy and IsActive but neither JSONData nor Image,
            // and it begins with AadhaarNumber instead of ServiceID. It is handed to the insert
            // call together with the form object.
            String[] Columns = { "AadhaarNumber", "ApplicantName", "FatherHusbandName", "MotherName", "Gender", "DOB", "BirthPlace", "FatherBirthPlace", "MobileNo", "EmailID", "ReasonForDomicile", "AddressLine1", "AddressLine2", "StateName", "DistrictName", "SubDistrictName", "GramPanchayatName", "Pincode", "IsResidentofUK", "YearsInUK", "HasMomDadProperty", "DescribeProperty", "DescribeValue", "isParentEarningUK", "IfNoDescribe", "FromWhen", "TypeOfBussiness", "isParentWorkingGovt", "IfYesDistrict", "GovtDepartment", "GovtPost", "ProfileID", "CreatedOn", "CreatedBy", "IsActive" };
            DataTable dt = null;
            string appID = "";

            // These error defaults, with an empty AppID, are returned untouched when the insert
            // returns no rows.
            ServiceResult objServiceResult = new ServiceResult();
            objServiceResult.AppID = "";
            objServiceResult.Status = "Error";
            objServiceResult.intStatus = 0;

            Data.CreatedBy = KIOSKID;
            // Here CreatedOn receives a DateTime value rather than text, so its formatting is left
            // to whatever consumes the object. No JSON snapshot is taken for this form.
            Data.CreatedOn = DateTime.Now;

            DomicileFormBLL bllObj = new DomicileFormBLL();

            // Only AppID is read from the returned table, and with zero rows the block below is
            // skipped.
            dt = bllObj.InsertDomicileData(Data, Columns);
            if (dt.Rows.Count > 0)
            {
                appID = dt.Rows[0]["AppID"].ToString();
                objServiceResult.AppID = appID;
                objServiceResult.Status = "Success";
                objServiceResult.intStatus = 1;
            }

            return new JavaScriptSerializer().Serialize(objServiceResult);
        }

        /// <summary>
        /// Method for InsertFreedomFighterData
        /// </summary> 
        /// param FreedomFighterCertificate_DT

        public string InsertFreedomFighterData(FreedomFighterCertificate_DT Data)
        {
            // Saves a freedom fighter certificate form through ForestBLL, the same BLL class the
            // disaster operation uses, and follows the same sequence. That sequence is: session
            // header, culture, kiosk ID, stamping, JSON snapshot, insert, and then SMS and email
            // from the first returned row.
            List<Tuple<string, string>> SessionTuple = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            GetCulture(SessionTuple);
            string KIOSKID = GetKioskID(SessionTuple);

            // Column names for this form, including CertificateType and the freedom fighter's own
            // name and father's name. Image, JSONData and CreatedBy are listed, so JSONData must
            // be filled before the insert.
            String[] Columns = { "ServiceID", "ProfileID", "CertificateType", "ApplicantName", "DOB", "FatherName", "MotherName", "Gender", "MobileNo", "AadhaarNo", "FreedomFighterName", "FreedomFighterFatherName", "Area", "FullAddress1", "FullAddress2", "RoadStreetName", "Landmark", "Locality", "State", "District", "Block", "Panchayat", "Pincode", "Image", "JSONData", "CreatedBy" };
            DataTable dt = null;

            ForestBLL bllObj = new ForestBLL();

            ServiceResult objServiceResult = new ServiceResult();
            objServiceResult.AppID = "";
            objServiceResult.Status = "Error";
            objServiceResult.intStatus = 0;

            // CreatedOn is stored as text formatted with the culture current after GetCulture ran.
            // Both stamps are set before serialization so that they appear in the snapshot.
            Data.CreatedBy = KIOSKID;
            Data.CreatedOn = DateTime.Now.ToString();
            // The same ordering rule as in the disaster path applies: JSONData is blanked and then
            // the whole object is serialized. The stored snapshot therefore contains CreatedBy and
            // CreatedOn but an empty JSONData.
            Data.JSONData = "";
            var jsonSerializer = new JavaScriptSerializer();
            Data.JSONData = jsonSerializer.Serialize(Data);

            dt = bllObj.InsertFreedomFighterData(Data, Columns);

            // The row-count guard avoids indexing an empty table, in which case Result becomes an
            // empty string.
            string Result = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";

          
            string mailTo = "", mailCC = "", mailBCC = "", mailSubject = "", mailBody = "";
            // With an empty table nothing below runs and the caller gets the error default;
            // otherwise only Rows[0] is used.
            if (dt.Rows.Count > 0)
            {
                String appID = "";
                appID = dt.Rows[0]["AppID"].ToString();
                objServiceResult.AppID = appID;
                objServiceResult.Status = "Success";
                objServiceResult.intStatus = 1;

                //////////   SEND SMS/EMAIL //////////

                mailTo = dt.Rows[0]["MailID"].ToString();
                mailCC = dt.Rows[0]["CCMailID"].ToString();
                mailBCC = dt.Rows[0]["BCCMailID"].ToString();
                mailSubject = dt.Rows[0]["Subject"].ToString();
                mailBody = dt.Rows[0]["MailText"].ToString();

                // The SMS text matches the disaster path except that it names the Freedom Fighter
                // Certificate service. It is built from the returned row's MobileNo, Name,
                // DateTime and AppID, and it is sent before the email.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Application for Freedom Fighter Certificate has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Uttrakhand Govt.");

                /////////// EMAIL STARTS //////////////


                    mailBody = @"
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
                            <img src='http://portal-test.example/WebAppUK/img/dranera_state_logo.png' alt='Uttrakhand Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Freedom Fighter Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application For Freedom Fighter Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                    // The same HTML-encoded placeholder substitution as in the disaster path. Any
                    // new placeholder added to the template needs its own Replace here, or it is
                    // sent literally.
                    mailBody = mailBody.Replace("@AppID", HttpUtility.HtmlEncode(dt.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(dt.Rows[0]["Name"].ToString()));

                    // Passes "467" where the disaster path passes "2514"; keep this argument
                    // distinct when editing either call.
                    SendMail(mailTo, mailCC, mailBCC, mailSubject, mailBody, "467", dt.Rows[0]["AppID"].ToString(), KIOSKID);

                /////////// EMAIL ENDS //////////////

            }

            // Returns the serialized ServiceResult, whose success status reflects only that the
            // insert returned a row.
            return new JavaScriptSerializer().Serialize(objServiceResult);
        }
    }
}
