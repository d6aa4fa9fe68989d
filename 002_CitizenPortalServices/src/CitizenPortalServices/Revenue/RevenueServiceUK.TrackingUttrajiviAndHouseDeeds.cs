/*
 * Handles six app form operations: trekking entry, income certificate, Uttrajivi certificate and
 * sale-of-house inserts, plus rent-deed and sale-deed detail lookups. Each returns a JSON string
 * built with JavaScriptSerializer. Each of the six first reads a "Session" list of string pairs
 * from the incoming WCF message headers, hands it to GetCulture, and takes a value from
 * GetKioskID. Each insert stamps the request object, passes it with a fixed column-name array to a
 * BLL object, and reports success only when the returned DataTable has a row, taking AppID from
 * row 0. The trekking and Uttrajivi inserts then notify the applicant through SendSMS and
 * SendMail, using contact fields from that same row. The lookups copy row 0 into a result object,
 * or return it unfilled when no row comes back.
 */
using System;
using System.Collections.Generic;
using CitizenPortalLib.ServiceInterface;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data;
using System.Web.Script.Serialization;

namespace CitizenPortal.Services
{
    /// <summary>
    /// This class provides the webservice for UK related service.
    /// </summary>
    public partial class RevenueServiceUK : IRevenueServiceUK
    {
        #region TrackingForm Service
        /*
         * this function is call form App for  Tracking Entrance Form Insert data
         */
        public string InsertTrackingData(CitizenPortalLib.DataStructs.TrackingForm_DT Data)
        {

            // Reads the header named "Session" in the "SessionTuple" namespace from the current
            // WCF operation. OperationContext.Current is only set inside a service call, and
            // GetHeader throws when no header with that name and namespace is present, so a client
            // that omits it gets a fault instead of a JSON reply.
            var session = OperationContext.Current.IncomingMessageHeaders
             .GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            // Called before any work so that whatever GetCulture does with the session is already
            // in effect when the timestamps and messages below are built.
            GetCulture(session);
            // The value from the session is stamped into Data.CreatedBy below and passed on to
            // SendMail, so every saved record and mail is tied to the caller's session.
            var KioskID = GetKioskID(session);

            #region Source Code

            // Field names handed unchanged with Data to ForestBLL.InsertTrackingData. JSONData,
            // CreatedBy and TrackerDetailXML are in this list and are filled in below, so those
            // assignments must stay ahead of the insert call.
            string[] Columns = new string[] { "ServiceID", "Division", "Area", "FromDate", "ToDate",
            "FullName", "FatherSpouseName", "Gender", "Age", "MobileNo", "EmergencyNo",
            "IDProof", "IDProofDetail", "Nationality", "EmailID", "TrackingFee", "JSONData","CreatedBy","TrackerDetailXML","HeirsDXML","TOCode","CircleCode","RangeCode","FDivisioncode" };


            // The result table from the insert; all success handling below reads only its first
            // row.
            DataTable dt = null;
            CitizenPortalLib.BLL.ForestBLL ObjForestBLL = new CitizenPortalLib.BLL.ForestBLL();
         
            // The reply starts as a failure (empty AppID, "Error", 0) and is only switched to
            // success when the insert returns a row, so any path that skips the row check still
            // serializes the failure shape.
            ServiceResult objoutput = new ServiceResult();
            objoutput.AppID = "";
            objoutput.Status = "Error";
            objoutput.intStatus = 0;

            Data.CreatedBy = KioskID;
            // DateTime.Now.ToString() formats local time with the current thread culture's general
            // pattern, so the stored text depends on the culture in effect for this call.
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is cleared before the object serializes itself, so the snapshot stored in
            // JSONData holds an empty JSONData instead of any text the client sent in that field.
            Data.JSONData = "";
            // CreatedBy and CreatedOn are set first and so appear in the snapshot;
            // TrackerDetailXML is assigned on the next line, after serialization, so the snapshot
            // holds whatever value that property carried on arrival.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // Builds the tracker detail XML from the HeirsDXML text sent by the client; both
            // fields are in Columns and go to the insert.
            Data.TrackerDetailXML = GetTrackerDetailXML(Data.HeirsDXML);
       
            // The insert call; the code reads dt.Rows with no null check, so this call must return
            // a table, even an empty one.
            dt = ObjForestBLL.InsertTrackingData(Data, Columns);
            // Guards row 0 with the same row count check; with zero rows the value is an empty
            // string.
            var XMLresult = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";

            // Mail fields start empty and are only filled inside the success branch, so no mail or
            // SMS is attempted when the insert returns no row.
            String Email = "";
            string EmailBody = "", EmailSubject = "", CCMail = "", BCCMail = "";
            // A single row means the application was saved. With zero rows the method skips
            // straight to returning the failure reply, for example
            // {"AppID":"","Status":"Error","intStatus":0} if ServiceResult exposes only these
            // members.
            if (dt.Rows.Count > 0)
            {
                String ApplicationID = "";
                // DataRow indexing by name throws ArgumentException when the column is absent, so
                // the insert result must carry AppID, MailID, CCMailID, BCCMailID, Subject,
                // MailText, MobileNo, Name and DateTime. A DBNull value becomes an empty string
                // through ToString.
                ApplicationID = dt.Rows[0]["AppID"].ToString();
                objoutput.AppID = ApplicationID;
                objoutput.Status = "Success";
                objoutput.intStatus = 1;
                // Recipient, copy lists and subject come from the stored procedure's row, not from
                // the request object, so the address used is whatever the database returns for
                // this application.
                Email = dt.Rows[0]["MailID"].ToString();
                CCMail = dt.Rows[0]["CCMailID"].ToString();
                BCCMail = dt.Rows[0]["BCCMailID"].ToString();
                EmailSubject = dt.Rows[0]["Subject"].ToString();
                EmailBody = dt.Rows[0]["MailText"].ToString();
                // The SMS text is plain concatenation of row values. With Name "N", DateTime "D"
                // and AppID "123" it reads "Dear N , Your Tracking Entrance Application has been
                // saved successfully on D. Your Application ID is 123." followed by the fixed
                // sign-off. The SMS is sent before the mail, so a failure while sending mail does
                // not stop the SMS.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + 
                    " , Your Tracking Entrance Application has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() +
                   ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");

                // Fixed HTML body with two placeholders, @Name and @AppID, filled from the result
                // row just below. Change the markup here to change what the applicant receives by
                // mail.
                EmailBody = @"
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
                            <img src='http://portal-test.example/WebAppUK/img/dranera_state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Trekking Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Trekking Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // String.Replace swaps every occurrence. @AppID is replaced before @Name, so an
                // AppID containing "@Name" would also have that text replaced, but a name
                // containing "@AppID" would not. With AppID "123" and Name "N" the body reads
                // "Dear N," and "Your Application ID. is <b>123</b>.".
                EmailBody = EmailBody.Replace("@AppID", dt.Rows[0]["AppID"].ToString())
                        .Replace("@Name", dt.Rows[0]["Name"].ToString());

                // Passes recipient, CC, BCC, subject, the filled body, a fixed code string, the
                // application ID and the session's KioskID; the code string is different in the
                // Uttrajivi insert.
                SendMail(Email, CCMail, BCCMail, EmailSubject, EmailBody, "464",dt.Rows[0]["AppID"].ToString(), KioskID);
            }

            #endregion
            // The reply is the ServiceResult serialized to JSON text, not a typed object, so
            // callers parse Status or intStatus (1 success, 0 failure) and AppID from the string.
            return new JavaScriptSerializer().Serialize(objoutput);
        }
        #endregion

        #region Income CertificateForm Service
        /*
        * this function is call form App for  Income Certificate Form Insert data
        */
        public string InsertUKInComeCertificate(
            CitizenPortalLib.DataStructs.UKIncomeCertificate_DT ObjUKIncomeCertificate_DT
            )
        {

            // Same session header read as in the other operations; it throws before any insert
            // when the header is missing.
            var session = OperationContext.Current.IncomingMessageHeaders
             .GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(session);
            // Stamped into CreatedBy, which is the last entry in Columns.
            var KioskID = GetKioskID(session);

            #region Source Code

            // Nineteen field names passed with the request object to UKIncomeCertificateBLL;
            // CreatedBy is filled from the session below, and the other values come from the
            // client as sent.
            string[] Columns = new string[] { "AadhaarNumber", "FullName", "FHName", "MotherName", "Gender",
            "MobileNo", "EmailId" , "Occupation" , "MonthlyIncome" , "IncomeInWords","Address1" , "Address2" ,
            "IState" , "IDistrict" , "IBlock" , "IPanchayat" , "Pincode" , "ProfileID","CreatedBy"};

            // The insert result; only its row count and row 0's AppID are read.
            DataTable dt = null;
            string outappID = "";
            CitizenPortalLib.BLL.UKIncomeCertificateBLL ObjUKIncomeCertificateBLL = new CitizenPortalLib.BLL.UKIncomeCertificateBLL();
            // Failure is the default reply, switched to success only when a row comes back.
            ServiceResult objoutput = new ServiceResult();
            objoutput.AppID = "";
            objoutput.Status = "Error";
            objoutput.intStatus = 0;

            // This is the only field the service sets; there is no JSON snapshot, timestamp or
            // notification for this form.
            ObjUKIncomeCertificate_DT.CreatedBy = KioskID;
            // The table is read without a null check, so the BLL call must return a table.
            dt = ObjUKIncomeCertificateBLL.InsertUKInComeCertificate(ObjUKIncomeCertificate_DT,Columns);

            // With no row the caller gets AppID "" and Status "Error"; with a row only AppID is
            // read, so the row needs an AppID column and nothing else.
            if (dt.Rows.Count > 0)
            {
                outappID = dt.Rows[0]["AppID"].ToString();
                objoutput.AppID = outappID;
                objoutput.Status = "Success";
                objoutput.intStatus = 1;

            }

            #endregion
            return new JavaScriptSerializer().Serialize(objoutput);
        }
        #endregion

        #region  UttrajiviCertificate Service
        /*
        * this function is call form App for  Uttrajivi Certificate Form Insert data
        */
        public string InsertUttrajiviCertificateData(CitizenPortalLib.DataStructs.UttrajiviCertificate_DT Data)
        {

            // Reads the "Session" header list for this call; a missing header ends the call with a
            // fault.
            var session = OperationContext.Current.IncomingMessageHeaders
             .GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(session);
            // Used as CreatedBy and passed to SendMail, as in the trekking insert.
            var KioskID = GetKioskID(session);

            #region Source Code

            // Field names passed with Data to ForestBLL.InsertUttrajiviCertificateData, covering
            // the applicant, the deceased person and the Image and JSONData fields. CreatedBy and
            // JSONData are filled below before the call.
            string[] Columns = new string[] {"ServiceID","ProfileID","ApplicantName","FatherName","MotherName",
                "Gender","AadhaarNo","MobileNo","DOB","Relation","EmailID","Area","FullAddress1","FullAddress2", "RoadStreetName",
                "Landmark","Locality","State","District","Block","Panchayat","Pincode","DeceasedName",
    "DeceasedFatherName", "PlaceOfDeath","DeceasedGender","CreatedBy","DeceasedDeathDate","DeceasedMobileNo","DeceasedArea",
    "DeceasedState","DeceasedDistrict","DeceasedBlock","DeceasedPanchayat","DeceasedPincode","Image","JSONData"
            };


            // Result table from the insert; success depends only on it having at least one row.
            DataTable dt = null;
            CitizenPortalLib.BLL.ForestBLL ObjForestBLL = new CitizenPortalLib.BLL.ForestBLL();

            // Starts as a failure reply and becomes success only inside the row check.
            ServiceResult objoutput = new ServiceResult();
            objoutput.AppID = "";
            objoutput.Status = "Error";
            objoutput.intStatus = 0;

            Data.CreatedBy = KioskID;
            // Local time in the current culture's general format; it is set before the snapshot,
            // so it appears inside JSONData.
            Data.CreatedOn = DateTime.Now.ToString();
            // Clearing JSONData first keeps the snapshot from nesting any JSONData the client
            // sent.
            Data.JSONData = "";
            // The snapshot includes every serializable property of Data, so a large Image value is
            // stored twice, once in its own column and once inside this JSON text.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
          
            // The insert must return a table, since dt.Rows is read right away with no null check.
            dt = ObjForestBLL.InsertUttrajiviCertificateData(Data, Columns);
            // Empty string when no row was returned.
            var XMLresult = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";

            // Mail values stay empty unless a row comes back, and nothing is sent in that case.
            String Email = "";
            string EmailBody = "", EmailSubject = "", CCMail = "", BCCMail = "";
            // Same success rule as the trekking insert: any returned row counts as saved, and only
            // row 0 is read.
            if (dt.Rows.Count > 0)
            {
                String ApplicationID = "";
                // The row must carry AppID, MailID, CCMailID, BCCMailID, Subject, MailText,
                // MobileNo, Name and DateTime; a missing column throws ArgumentException and
                // aborts the call before the reply is built.
                ApplicationID = dt.Rows[0]["AppID"].ToString();
                objoutput.AppID = ApplicationID;
                objoutput.Status = "Success";
                objoutput.intStatus = 1;
                Email = dt.Rows[0]["MailID"].ToString();
                CCMail = dt.Rows[0]["CCMailID"].ToString();
                BCCMail = dt.Rows[0]["BCCMailID"].ToString();
                EmailSubject = dt.Rows[0]["Subject"].ToString();
                EmailBody = dt.Rows[0]["MailText"].ToString();
                // Concatenated SMS text. With Name "N", DateTime "D" and AppID "123" it reads
                // "Dear N , Your Application for Uttrajivi Certificate has been saved successfully
                // on D. Your Application ID is 123." and the fixed sign-off.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() +
                   " , Your Application for Uttrajivi Certificate has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() +
                  ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");



                // HTML body for the Uttrajivi confirmation, with the same @Name and @AppID
                // placeholders as the trekking template. The blue heading block is left empty
                // here.
                EmailBody = @"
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
                            <img src='http://portal-test.example/WebAppUK/img/dranera_state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
                              </td>
                              <td align='right'>
                                     &nbsp;
                                          </td>
                                      </tr>
                                  </table>
                                  <div style = 'position relative; background #10A5DF; border 1px solid #0C7FB5;'>
            </div>
               <div style ='margin 5% 5% 0;'>
                          <p>
                              Dear @Name,
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 15pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Uttrajivi Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application for Uttrajivi Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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
                // Fills the placeholders in the same order as the trekking insert, AppID first,
                // then Name, replacing every occurrence of each.
                EmailBody = EmailBody.Replace("@AppID", dt.Rows[0]["AppID"].ToString())
                    .Replace("@Name", dt.Rows[0]["Name"].ToString());
                // Sends the mail with this operation's own fixed code string, the application ID
                // and KioskID; it runs after the SMS call.
                SendMail(Email, CCMail, BCCMail, EmailSubject, EmailBody, "2516", dt.Rows[0]["AppID"].ToString(), KioskID);
            }
         
            #endregion
            // Returns the ServiceResult as JSON text: intStatus 1 with the new AppID on success, 0
            // with an empty AppID otherwise.
            return new JavaScriptSerializer().Serialize(objoutput);
        }
        #endregion

        #region Rent House Service
        /*
         * this function is call form App for Rent House Deed Form get ApplicationData
         */
        public string RentHouseDtl(string AppID, string UID)
        {

            // Session header read and culture setup happen here too, even though the lookup takes
            // its keys from the parameters.
            var session = OperationContext.Current.IncomingMessageHeaders
             .GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(session);
            var KioskID = GetKioskID(session);

            #region Source Code
            // The lookup goes through RentDeedBAL with the caller's AppID and UID; no session
            // value is passed to it.
            CitizenPortalLib.BLL.RentDeedBAL objInstanceRentDeedBAL = new CitizenPortalLib.BLL.RentDeedBAL();
            DataTable dt = null;
            // Created before the query, so the method always has an object to serialize. When no
            // row matches, the JSON shows this object's default property values.
            CitizenPortalLib.DataStructs.HouseRentResult_DT ObjHouseRentResult_DT = new CitizenPortalLib.DataStructs.HouseRentResult_DT();

            // The returned table is used without a null check, so HouseRentDTL must return a
            // table.
            dt = objInstanceRentDeedBAL.HouseRentDTL(AppID, UID);

            // Only the first row is copied; any further rows returned for the same AppID and UID
            // are ignored.
            if (dt.Rows.Count > 0)
            {
                // Each field is read by column name and turned to text with ToString, so a DBNull
                // value becomes an empty string and a missing column throws ArgumentException.
                ObjHouseRentResult_DT.DeedPlace = dt.Rows[0]["DeedPlace"].ToString();
                ObjHouseRentResult_DT.DeedDate = dt.Rows[0]["DeedDate"].ToString();
                ObjHouseRentResult_DT.LandlordName = dt.Rows[0]["LandlordName"].ToString();
                ObjHouseRentResult_DT.TenantName = dt.Rows[0]["TenantName"].ToString();
                ObjHouseRentResult_DT.OwnerFullAddrs = dt.Rows[0]["OwnerFullAddrs"].ToString();
                ObjHouseRentResult_DT.TenantFullAddrs = dt.Rows[0]["TenantFullAddrs"].ToString();
                // Numeric or date columns such as age, amounts and dates are passed through as
                // their default ToString text, formatted by the current culture, not converted to
                // typed values.
                ObjHouseRentResult_DT.tenantage = dt.Rows[0]["tenantage"].ToString();
                ObjHouseRentResult_DT.tenantPermanetAddrs = dt.Rows[0]["tenantPermanetAddrs"].ToString();
                ObjHouseRentResult_DT.TenantRentPlaceAddr = dt.Rows[0]["TenantRentPlaceAddr"].ToString();
                ObjHouseRentResult_DT.Rentcity = dt.Rows[0]["Rentcity"].ToString();
                ObjHouseRentResult_DT.PeriodOfRent = dt.Rows[0]["PeriodOfRent"].ToString();
                ObjHouseRentResult_DT.RentPayableDatePM = dt.Rows[0]["RentPayableDatePM"].ToString();
                ObjHouseRentResult_DT.TotalRentAmntPM = dt.Rows[0]["TotalRentAmntPM"].ToString();
                // The amount in words comes from the database row as stored; nothing here checks
                // that it matches TotalRentAmntPM.
                ObjHouseRentResult_DT.TotalRentAmntInWordsPM = dt.Rows[0]["TotalRentAmntInWordsPM"].ToString();
                ObjHouseRentResult_DT.RentPayableGraceDatePM = dt.Rows[0]["RentPayableGraceDatePM"].ToString();
                ObjHouseRentResult_DT.MaintenanceChargePM = dt.Rows[0]["MaintenanceChargePM"].ToString();
                ObjHouseRentResult_DT.SecurityAmnt = dt.Rows[0]["SecurityAmnt"].ToString();
                ObjHouseRentResult_DT.SecurityAmntInWords = dt.Rows[0]["SecurityAmntInWords"].ToString();
                ObjHouseRentResult_DT.Premises = dt.Rows[0]["Premises"].ToString();
                ObjHouseRentResult_DT.Witness1Name = dt.Rows[0]["Witness1Name"].ToString();
                ObjHouseRentResult_DT.Witness2Name = dt.Rows[0]["Witness2Name"].ToString();
                // Signature values are copied as text, whatever form the column holds.
                ObjHouseRentResult_DT.Ownersignature = dt.Rows[0]["Ownersignature"].ToString();
                ObjHouseRentResult_DT.Tenantsignature = dt.Rows[0]["Tenantsignature"].ToString();
            }
     
            #endregion
            // Serializes the result object itself, not a ServiceResult, so callers see deed fields
            // with no status flag. An all-default object is how "not found" looks.
            return new JavaScriptSerializer().Serialize(ObjHouseRentResult_DT);
        }
        #endregion

        #region Sale of House Service
        /*
        * this function is call form App for Sale of  House Form Insert data
        */
        public string SaleOfHouse(CitizenPortalLib.DataStructs.SaleOfHouse_DT OBJModel)
        {

            // Reads the session list that supplies culture and the kiosk value used for CreatedBy.
            var session = OperationContext.Current.IncomingMessageHeaders
             .GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(session);
            var KioskID = GetKioskID(session);

            #region Source Code

            // BLL object used for the insert; the same class serves the detail lookup in
            // SaleOfHouseDtl.
            CitizenPortalLib.BLL.SaleofHouseBLL objSaleofHouseBLL = new CitizenPortalLib.BLL.SaleofHouseBLL();
            // Column names passed with OBJModel to SaleofHouseBLL.InsertData. The last five,
            // CreatedBy, Createdon, IsActive, AppID and IsVarified, are set by the service below
            // and override whatever the client sent.
            string[] Columns = new string[] {
             "DistrictName", "TalukaName", "VerificationTypeID", "VendeeAadhaarUIDNumber", "VendeeAadhaarVerified", "VendorAadhaarUIDNumber",
            "VendorAadhaarVerified", "VendeeName", "VendeeDOB", "VendeeGenderID", "VendeeEmail", "VendeeMobile", "VendeePresentAddress",
            "VendeeStateID", "VendeeDistID", "VendeeDistBlockID", "VendeePinCode", "VendorName", "VendorDOB", "VendorGenderID",
            "VendorEmail", "VendorMobile", "VendorPresentAddress", "VendorStateID", "VendorDistID", "VendorDistBlockID", "VendorPinCode",
            "VendeePrmntAddrLine1", "VendeePrmntAddrLine2", "VendeePrmntStreetName", "VendeePrmntStreetLandMark", "VendeePrmntStreetLocality",
            "VendeePrmntStateID", "VendeePrmntDistD", "VendeePrmntBlockD", "VendeePrmntCityID", "VendeePrmntPinCode", "VendorPrmntAddrLine1",
            "VendorPrmntAddrLine2", "VendorPrmntStreetName", "VendorPrmntStreetLandMark", "VendorPrmntStreetLocality", "VendorPrmntStateID",
            "VendorPrmntDistD", "VendorPrmntBlockD", "VendorPrmntCityID", "VendorPrmntPinCode", "HouseFullAddress", "HouseLandmark",
            "HouseCity", "HousePincode", "AgreementDate", "AgreementPlace", "DefaultCaseROI", "BreachCaseROI", "IntimationProdOfAdvoct",
            "AdvnsAmntPaidDate", "AdvnsAmnt", "AdvnsAmntInWords", "DeedCompleteYear", "DeedCompleteMonth", "DeedCompleteDays", "RefundAmount",
            "CreatedBy", "Createdon", "IsActive", "AppID", "IsVarified"
            };

            // Insert result; only row 0's AppID is read from it.
            DataTable dt = null;
            string outappID = "";
            // Failure is the default reply; only a returned row switches it to success.
            ServiceResult objoutput = new ServiceResult();
            objoutput.AppID = "";
            objoutput.Status = "Error";
            objoutput.intStatus = 0;

            // Ties the record to the caller's session value.
            OBJModel.CreatedBy = KioskID;
            // Local time formatted by the current thread culture.
            OBJModel.Createdon = DateTime.Now.ToString();
            // Every new sale record is inserted as inactive.
            OBJModel.IsActive = false;
            // AppID is blanked before insert, so a client cannot supply its own; the assigned ID
            // is read back from the result row.
            OBJModel.AppID = "";
            // New records always start as unverified, regardless of the client's value.
            OBJModel.IsVarified = false;
       
            // The returned table is read without a null check, so InsertData must return one.
            dt = objSaleofHouseBLL.InsertData(OBJModel, Columns);

            // With a row, the reply carries its AppID; with none, the caller gets the "Error"
            // reply and an empty AppID. No SMS or mail is sent for this form either way.
            if (dt.Rows.Count > 0)
            {
                outappID = dt.Rows[0]["AppID"].ToString();
                objoutput.AppID = outappID;
                objoutput.Status = "Success";
                objoutput.intStatus = 1;

            }
        
            #endregion
            // Returns the ServiceResult as a JSON string.
            return new JavaScriptSerializer().Serialize(objoutput);
        }
        #endregion
  
        #region Sale of House Service
        /*
         * this function is call form App for Sale of Deed Form get ApplicationData
         */
        public string SaleOfHouseDtl(string AppID, string UID)
        {

            // Session header read for this call; a missing header faults the call before the
            // lookup.
            var session = OperationContext.Current.IncomingMessageHeaders
             .GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(session);
            var KioskID = GetKioskID(session);

            #region Source Code
            // Same BLL class as the sale insert, used here for the read side.
            CitizenPortalLib.BLL.SaleofHouseBLL objSaleofHouseBLL = new CitizenPortalLib.BLL.SaleofHouseBLL();
            DataTable dt = null;
            // Created up front so a lookup with no matching row still serializes an object with
            // default field values.
            CitizenPortalLib.DataStructs.SaleOfHouseResult_DT objSaleOfHouseResult_DT = new CitizenPortalLib.DataStructs.SaleOfHouseResult_DT();
            // Looks up the sale deed by the caller's AppID and UID; the table must be non-null,
            // since Rows is read right away.
            dt = objSaleofHouseBLL.HouseSaleDTL(AppID, UID);

            // Only row 0 is copied, and only when at least one row exists.
            if (dt.Rows.Count > 0)
            {
                // Every field is copied as its ToString text. DBNull gives an empty string, and a
                // missing column name throws ArgumentException, so the query must return all
                // seventeen columns named here.
                objSaleOfHouseResult_DT.AgreementPlace = dt.Rows[0]["AgreementPlace"].ToString();
                objSaleOfHouseResult_DT.AgreementDate = dt.Rows[0]["AgreementDate"].ToString();
                objSaleOfHouseResult_DT.VendorName = dt.Rows[0]["VendorName"].ToString();
                objSaleOfHouseResult_DT.VendorRentPlace = dt.Rows[0]["VendorRentPlace"].ToString();
                objSaleOfHouseResult_DT.VendeeName = dt.Rows[0]["VendeeName"].ToString();
                objSaleOfHouseResult_DT.VendeeRentPlace = dt.Rows[0]["VendeeRentPlace"].ToString();
                objSaleOfHouseResult_DT.SaleHouseFullAddress = dt.Rows[0]["SaleHouseFullAddress"].ToString();
                objSaleOfHouseResult_DT.SaleHouseLandmark = dt.Rows[0]["SaleHouseLandmark"].ToString();
                // Amounts and dates keep whatever text form the column's type gives under the
                // current culture; they are not parsed or checked against one another here.
                objSaleOfHouseResult_DT.TotalSaleAmount = dt.Rows[0]["TotalSaleAmount"].ToString();
                objSaleOfHouseResult_DT.AdvanceAmountInNumber = dt.Rows[0]["AdvanceAmountInNumber"].ToString();
                objSaleOfHouseResult_DT.AdvancePaidDate = dt.Rows[0]["AdvancePaidDate"].ToString();
                objSaleOfHouseResult_DT.SaleCompletionMonth = dt.Rows[0]["SaleCompletionMonth"].ToString();
                objSaleOfHouseResult_DT.AdvocateIntimationPeriod = dt.Rows[0]["AdvocateIntimationPeriod"].ToString();
                // The column name is read exactly as written, so renaming it in the query would
                // break this line.
                objSaleOfHouseResult_DT.RefuhndDays = dt.Rows[0]["RefuhndDays"].ToString();
                objSaleOfHouseResult_DT.RateOfInterest = dt.Rows[0]["RateOfInterest"].ToString();
                objSaleOfHouseResult_DT.RefundAmount = dt.Rows[0]["RefundAmount"].ToString();
                objSaleOfHouseResult_DT.RecieptAmount = dt.Rows[0]["RecieptAmount"].ToString();
            }
            #endregion
            // Serializes the deed result object directly, with no status flag; callers tell "not
            // found" from the default values.
            return new JavaScriptSerializer().Serialize(objSaleOfHouseResult_DT);
        }
        #endregion
        #region SendSMS Service
        /*
        Send SMSTo
         */
        public void SendSMS(string MobileNo, string Message)
        {
            // Wraps the number and text in an SMS request object and hands it to SendSMSTo. The
            // two insert operations call this after a successful save, before sending the
            // confirmation mail.
            SendSMSTo(new CitizenPortalLib.SMSServiceReference.SMS() { MobileNos = MobileNo, Message = Message });
        }
        #endregion
    }
}
