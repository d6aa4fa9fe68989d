/*
 * Two service operations save a citizen's application, one for an income certificate and one for a
 * resident certificate, and both follow the same path. Each reads a session list from the incoming
 * WCF message headers, gets a user ID from it, stamps the incoming data object with its creator
 * and creation time, stores a JSON copy of that object inside the object itself, and passes it
 * with a fixed list of column names to a ForestBLL insert call. When the returned table has at
 * least one row, the first row supplies the application ID, the mail recipients and subject, and
 * the values for an SMS and an HTML confirmation email, and the response is marked as a success.
 * On return the caller gets a ServiceResult serialized to JSON, which keeps its error defaults
 * when the table comes back empty.
 */
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web.Script.Serialization;

namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : IRevenueServiceUK
    {

        #region income certificate
        /// <summary>
        /// Saves an income certificate application and returns a JSON string. CreatedBy, CreatedOn
        /// and JSONData on Data are overwritten here, so any values the client sent in those
        /// members are not kept.
        /// </summary>
        public string InsertIncomeCertificateData(IncomeCertificate_DT Data)
        {
            // The header named "Session" in the "SessionTuple" namespace is read as a list of
            // string pairs. GetHeader throws a MessageHeaderException when no such header is
            // present, so a request without it fails before anything is saved.
            // OperationContext.Current is only set inside a WCF operation, so this line ties the
            // method to that setting.
            List<Tuple<string, string>> Session = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            // Called with the session list before any value is stamped, formatted or sent below.
            GetCulture(Session);
            // This value is used twice: as the CreatedBy stamp and as the last argument to
            // SendMail.
            string userID = GetKioskID(Session);

            // The array is handed unchanged to the insert call together with Data. It includes
            // JSONData and CreatedBy, which this method fills in rather than the client.
            string[] DataColumnNames = new string[] { "ServiceID", "ProfileID", "ApplicantName", "FatherName", "MotherName", "Gender", "AadhaarNo", "Occupation", "MobileNo", "EmailID", "Income", "IncomeInWords", "Area", "FullAddress1", "FullAddress2", "RoadStreetName", "Landmark", "Locality", "State", "District", "Block", "Panchayat", "Pincode", "Image", "JSONData", "CreatedBy" };

            DataTable dt = null;
            ForestBLL forest = new ForestBLL();
            // The result starts as an error with an empty AppID and intStatus 0, and only a
            // non-empty table switches it to success. An insert that returns zero rows therefore
            // produces AppID "", Status "Error" and intStatus 0 in the JSON, along with whatever
            // other members ServiceResult serializes.
            ServiceResult result = new ServiceResult();
            result.AppID = "";
            result.Status = "Error";
            result.intStatus = 0;

            // CreatedBy and CreatedOn are set before the snapshot below is taken, so the snapshot
            // includes them. DateTime.Now.ToString() formats with the current thread culture, so
            // the stored text depends on the culture in effect at this point.
            Data.CreatedBy = userID;
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is blanked first so that the snapshot holds an empty JSONData. Without
            // this, any text the client sent in that member would be nested, escaped, inside the
            // new JSON string.
            Data.JSONData = "";
            // JavaScriptSerializer writes the object's public members, so JSONData ends up as a
            // copy of everything else in Data at this moment, including the two stamps above.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);

            // Only the first row of the returned table is read below, and any further rows are
            // ignored.
            dt = forest.InsertIncomeCertificateData(Data, DataColumnNames);
            string Result = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";
            string MailId; string CCMailID; string BCCMailID; string subject; string MailText;

            MailId = CCMailID = BCCMailID = subject = MailText = "";

            // Any row at all is treated as a successful save. The row must carry the AppID,
            // MailID, CCMailID, BCCMailID, Subject, MailText, MobileNo, Name and DateTime columns,
            // because DataRow's string indexer throws an ArgumentException for a column name that
            // the table lacks.
            if (dt.Rows.Count > 0)
            {
                // The status switches to "Success" with intStatus 1 before any SMS or mail is
                // sent.
                string AppID = "";
                AppID = dt.Rows[0]["AppID"].ToString();
                result.AppID = AppID;
                result.Status = "Success";
                result.intStatus = 1;

                // The recipients and subject come from the returned row, not from the request, so
                // the insert call decides who is mailed.
                MailId = dt.Rows[0]["MailID"].ToString();
                CCMailID = dt.Rows[0]["CCMailID"].ToString();
                BCCMailID = dt.Rows[0]["BCCMailID"].ToString();
                subject = dt.Rows[0]["Subject"].ToString();
                MailText = dt.Rows[0]["MailText"].ToString();
                // The SMS goes to the row's MobileNo, not to Data.MobileNo. Name, DateTime and
                // AppID from the row are joined into the text as they are, with no encoding. For
                // example, Name "X" and AppID "123" give "Dear X , Your Application ... Your
                // Application ID is 123. ...". Note the space before the comma.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Application for Income Certificate has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");
                // The body that is sent is this literal template. It holds exactly one @Name and
                // one @AppID placeholder, and both are filled in on the next statement.
                MailText = @"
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
                            <img src='http://citizenportal.example/WebAppUK/img/dranera_state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Income Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application for Income Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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
                                either through Online Payment Gateway after Login into  <a href ='http://citizenportal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> DRANERA COMMON APPLICATION PORTAL</a> portal through above login details.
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

                // Both values are HTML-encoded before they are substituted. A name such as "A & B
                // <x>" therefore shows as the text "A &amp; B &lt;x&gt;" and cannot add markup.
                // @AppID is replaced first, so a name that itself contains "@AppID" stays literal,
                // because that pass is already done.
                MailText = MailText.Replace("@AppID", WebUtility.HtmlEncode(dt.Rows[0]["AppID"].ToString())).Replace("@Name", WebUtility.HtmlEncode(dt.Rows[0]["Name"].ToString()));
                // The mail goes out with the row's recipients and subject, the filled body, the
                // fixed string "415", the application ID and the session user ID. The resident
                // method passes "506" in the same position.
                SendMail(MailId, CCMailID, BCCMailID, subject, MailText, "415", dt.Rows[0]["AppID"].ToString(), userID);

            }

            // The response is serialized the same way whether or not a row came back; only the
            // values of AppID, Status and intStatus differ.
            return new JavaScriptSerializer().Serialize(result);

        }
        #endregion

        #region resident certificate
        /// <summary>
        /// Saves a resident certificate application in the same steps as the income method. The
        /// differences are the data type, a longer column list, the wording of the SMS and email,
        /// and the fixed string passed to SendMail.
        /// </summary>
        public string InsertResidentCertificateData(ResidentCertificate_DT Data)
        {
            // The header is read as in the income method, so a request without a "Session" header
            // throws before any data is stamped or stored.
            List<Tuple<string, string>> Session = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(Session);
            // As above, this ID becomes CreatedBy and the user argument of SendMail.
            string userID = GetKioskID(Session);

            // Besides the applicant and address fields, the list carries the residence, property,
            // earning, living and government service fields of this application type. JSONData and
            // CreatedBy are filled in by this method.
            string[] DataColumnNames = new string[] { "ServiceID", "ProfileID", "AppType", "ApplicantName", "FatherName", "MotherName", "DOB", "Gender", "FatherBirthCity", "MobileNo", "EmailID", "AadhaarNo", "UKinYear", "UKinMonth", "Area", "Address1", "Address2", "State", "District", "Block", "Panchayat", "Pincode", "Reason", "RDistrict", "RTehsil", "PatwariArea", "RGram", "MunicipalityArea", "ParentProperty", "PropertyDate", "PropertyDetail", "ParentEarning", "ParentLiving", "LivingDate", "ParentBusiness", "GovtService", "GovtDistrict", "GovtDept", "GovtPost", "Image", "JSONData", "CreatedBy" };

            DataTable dt = null;
            ForestBLL forest = new ForestBLL();
            // The error defaults stay in place unless the insert returns at least one row.
            ServiceResult result = new ServiceResult();
            result.AppID = "";
            result.Status = "Error";
            result.intStatus = 0;

            // The stamps come before the snapshot so that the stored JSON includes them. The
            // CreatedOn text follows the current thread culture.
            Data.CreatedBy = userID;
            Data.CreatedOn = DateTime.Now.ToString();
            // Blanking before serializing keeps any client-sent JSONData out of the new snapshot.
            Data.JSONData = "";
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);

            // As with the income insert, only row 0 of the returned table is used.
            dt = forest.InsertResidentCertificateData(Data, DataColumnNames);
            string Result = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";
            string MailId; string CCMailID; string BCCMailID; string subject; string MailText;

            MailId = CCMailID = BCCMailID = subject = MailText = "";

            // The same nine columns must be present in row 0; a missing one makes the DataRow
            // indexer throw an ArgumentException.
            if (dt.Rows.Count > 0)
            {
                string AppID = "";
                AppID = dt.Rows[0]["AppID"].ToString();
                result.AppID = AppID;
                result.Status = "Success";
                result.intStatus = 1;

                // The recipients and subject again come from the returned row, not from Data.
                MailId = dt.Rows[0]["MailID"].ToString();
                CCMailID = dt.Rows[0]["CCMailID"].ToString();
                BCCMailID = dt.Rows[0]["BCCMailID"].ToString();
                subject = dt.Rows[0]["Subject"].ToString();
                MailText = dt.Rows[0]["MailText"].ToString();
                // The SMS text is built from the unencoded row values Name, DateTime and AppID,
                // and is sent to the row's MobileNo.
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Resident Certificate Application has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");
                // This template matches the income one except for an added h1 banner and the
                // service wording. It also holds one @Name and one @AppID placeholder.
                MailText = @"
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
                            <img src='http://citizenportal.example/WebAppUK/img/dranera_state_logo.png' alt='Renmetra Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Resident Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Resident Certificate Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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
                                either through Online Payment Gateway after Login into  <a href ='http://citizenportal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> DRANERA COMMON APPLICATION PORTAL</a> portal through above login details.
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
                // The same encode-then-replace order as the income method: @AppID first, then
                // @Name, each HTML-encoded so that row values cannot inject markup into the body.
                MailText = MailText.Replace("@AppID", WebUtility.HtmlEncode(dt.Rows[0]["AppID"].ToString())).Replace("@Name", WebUtility.HtmlEncode(dt.Rows[0]["Name"].ToString()));
                // "506" sits in the position where the income method passes "415"; the other
                // arguments come from the row, the filled template and the session user.
                SendMail(MailId, CCMailID, BCCMailID, subject, MailText, "506", dt.Rows[0]["AppID"].ToString(), userID);

            }
            // Serialized whether or not a row came back, so the caller tells success from failure
            // by Status or intStatus.
            return new JavaScriptSerializer().Serialize(result);
        }
        #endregion
    }
}
