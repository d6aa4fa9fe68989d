/*
 * Stores two kinds of application, a saw mill form and a solvency certificate form, and confirms
 * each one by SMS and by HTML mail. Both methods take the same steps in the same order. They read
 * the WCF session header, stamp the form with the kiosk ID and the current time, and serialize the
 * form into its own JSONData. They then insert it through ForestBLL with a fixed list of column
 * names. Only when the insert returns at least one row is the result marked successful and the
 * notifications sent. Each method returns a JSON-serialized ServiceResult, which stays Error with
 * status 0 when no row comes back.
 */
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web;
using System.Web.UI;

namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : IRevenueServiceUK
    {
        

        /// <summary>
        /// Saves a saw mill application and returns a JSON ServiceResult. The insert's first row
        /// gives the AppID and everything the SMS and mail need. Example: if the insert returns one
        /// row with AppID "X1", the result holds AppID "X1", Status "Success" and intStatus 1, and
        /// one SMS and one mail are attempted. With zero rows the caller gets AppID "", Status
        /// "Error" and intStatus 0, and nothing is sent.
        /// </summary>
        public string InsertSawMillData(SawMillForm_DT Data)
        {

            // GetHeader looks up a header named "Session" in the "SessionTuple" namespace and
            // deserializes it as a list of string pairs. WCF throws MessageHeaderException when no
            // such header is on the message, so callers must always send it.
            List<Tuple<string, string>> SessionVariables = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string strCulture = GetCulture(SessionVariables);
            // The kiosk ID becomes the form's CreatedBy and is later passed to SendMail, so both
            // the stored record and the mail call carry the same caller identity.
            string KioskID = GetKioskID(SessionVariables);

            // These 44 names are passed with the form to the BLL insert. The list and the form's
            // properties have to stay aligned, so adding a stored field means touching both.
            // CreatedOn is set below but is not in this list; it still reaches the JSON snapshot.
            string[] ColumnNames = { "ProfileID", "ServiceID", "RenewalType", "IndustryType", "IndustryName", "ApplicationDate", "TanPanNo", "Latitude", "Longitude", "MDName", "MDAadhaarNo", "EstbDate", "Image", "Sign", "RegNo", "Address", "Pincode", "OfficeNo", "IndustrialArea", "MunicipalArea", "MDMobileNo", "SawDimension", "MDEMailID", "WoodType", "WoodSpecies", "WoodUsed", "WoodSource", "InstalledCapacity", "EquipmentsUsed", "PowerConsumption", "SawType", "Manufracture", "WoodConsumption", "BankName", "AccountNo", "IFSCCode", "Place", "BoardAgreement", "ConcentEstablish", "JSONData", "CreatedBy", "Circle", "Division", "Range" };

            System.Data.DataTable DT = null;
            ForestBLL BLLObj = new ForestBLL();
            // The result starts in the failure state, and only the row-returned branch below
            // upgrades it. Every path that skips that branch therefore reports Error.
            ServiceResult serviceResult = new ServiceResult();
            serviceResult.AppID = "";
            serviceResult.Status = "Error";
            serviceResult.intStatus = 0;

            Data.CreatedBy = KioskID;

            // DateTime.Now.ToString() formats with the current thread culture, so the stored text
            // can vary by server settings. It is set before serialization so the timestamp is part
            // of JSONData.
            Data.CreatedOn = System.DateTime.Now.ToString();
            // JSONData is cleared before the form is serialized into itself. Otherwise a JSONData
            // value already on the incoming form would be nested inside the new snapshot.
            Data.JSONData = "";

            // JavaScriptSerializer writes the form's public properties, including CreatedBy and
            // CreatedOn set just above. The resulting JSON is stored back on the same object that
            // is sent to the database.
            Data.JSONData = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Data);

            // DT.Rows is read right after this call with no null check, so the BLL is expected to
            // return a table. An empty table is the failure signal.
            DT = BLLObj.InsertSawMillData(Data, ColumnNames);
            string res = DT.Rows.Count > 0 ? DT.Rows[0]["Result"].ToString() : "";

            string Email = "";
            string strcc = ""; string strbcc = ""; string strSubject = ""; string HTMLText = "";

            // Only the first row is used; any further rows the insert returns are ignored. Every
            // column name read below must exist in that row, because a DataRow indexer throws
            // ArgumentException for an unknown column.
            if (DT.Rows.Count > 0)
            {
                string AppID = "";
                AppID = DT.Rows[0]["AppID"].ToString();
                serviceResult.AppID = AppID;
                // Success is recorded before the SMS and mail are attempted. An exception from
                // either call still leaves the method without returning, since nothing here
                // catches it.
                serviceResult.Status = "Success";
                serviceResult.intStatus = 1;

                // MailID, CCMailID, BCCMailID and Subject come from the inserted row, so the
                // recipients and subject are decided by the database, not by the form.
                Email = DT.Rows[0]["MailID"].ToString();
                strcc = DT.Rows[0]["CCMailID"].ToString(); ;
                strbcc = DT.Rows[0]["BCCMailID"].ToString();
                strSubject = DT.Rows[0]["Subject"].ToString();
                // This MailText value is replaced by the inline template assigned below, so the
                // template is what actually gets sent.
                HTMLText = DT.Rows[0]["MailText"].ToString();

                // The SMS is plain text built from the row's Name, DateTime and AppID columns,
                // with no encoding, and goes to the row's MobileNo. It is sent before the mail, so
                // a failure here stops the mail from being sent.
                SendSMS(DT.Rows[0]["MobileNo"].ToString(), "Dear " + DT.Rows[0]["Name"].ToString() + " , Your SawMill Application has been saved successfully on " + DT.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + DT.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");

                // The verbatim template holds two placeholders, @Name and @AppID, which the
                // Replace call below fills in. Any new placeholder added here needs its own
                // Replace, or it reaches the recipient as literal text.
                HTMLText = @"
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Sawmill Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your SawMill Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // Both values are HTML-encoded before they are inserted, so markup characters in
                // the database values show as text rather than being parsed. Example: a name "A &
                // B" is inserted as "A &amp; B". Replace swaps every occurrence, so a placeholder
                // repeated in the template is filled each time.
                HTMLText = HTMLText.Replace("@AppID", HttpUtility.HtmlEncode(DT.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(DT.Rows[0]["Name"].ToString()));

                // The recipients, subject and filled template are passed on together with a
                // literal code string, the AppID and the kiosk ID.
                SendMail(Email, strcc, strbcc, strSubject, HTMLText, "2503", DT.Rows[0]["AppID"].ToString(), KioskID);
            }

            // The ServiceResult is serialized whether or not the insert returned a row. Callers
            // must check Status or intStatus rather than the presence of an AppID alone.
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(serviceResult);
        }


        /// <summary>
        /// Saves a solvency certificate application using the same sequence as InsertSawMillData:
        /// read the session header, stamp the form, snapshot it to JSON, insert, and notify only
        /// when a row comes back. Only the column list, the BLL method, the SMS and mail wording,
        /// and the code string given to SendMail differ.
        /// </summary>
        public string InsertSolvencyCertificateData(SolvencyCertificate_DT Data)
        {

            // The same header contract applies here: a message without the
            // "Session"/"SessionTuple" header makes GetHeader throw before anything is stored.
            List<Tuple<string, string>> SessionVariables = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string strCulture = GetCulture(SessionVariables);
            string KioskID = GetKioskID(SessionVariables);

            // These 26 names go to InsertSolvencyCertificateData with the form and must match its
            // properties. CreatedOn is left out here too but appears inside JSONData.
            string[] ColumnNames = { "ServiceID", "ProfileID", "ApplicantName", "FatherName", "MotherName", "Gender", "AadhaarNo", "MobileNo", "DOB", "EmailID", "StatusPoint", "StatusTerm", "Area", "FullAddress1", "FullAddress2", "RoadStreetName", "Landmark", "Locality", "State", "District", "Block", "Panchayat", "Pincode", "Image", "JSONData", "CreatedBy" };
            System.Data.DataTable DT = null;
            ForestBLL BLLObj = new ForestBLL();
            ServiceResult serviceResult = new ServiceResult();
            serviceResult.AppID = "";
            serviceResult.Status = "Error";
            serviceResult.intStatus = 0;

            Data.CreatedBy = KioskID;

            Data.CreatedOn = System.DateTime.Now.ToString();
            // Clearing JSONData before serializing keeps any incoming value out of the new
            // snapshot, as in the saw mill method.
            Data.JSONData = "";

            Data.JSONData = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Data);

            // As above, the returned table is read without a null check, and zero rows is what
            // leaves the result at Error.
            DT = BLLObj.InsertSolvencyCertificateData(Data, ColumnNames);
            string res = DT.Rows.Count > 0 ? DT.Rows[0]["Result"].ToString() : "";

            string Email = "";
            string strcc = ""; string strbcc = ""; string strSubject = ""; string HTMLText = "";

            // The first row supplies the AppID, the notification addresses, the subject, the SMS
            // number and the name. Every one of those columns must be present in the row this
            // insert returns.
            if (DT.Rows.Count > 0)
            {
                string AppID = "";
                AppID = DT.Rows[0]["AppID"].ToString();
                serviceResult.AppID = AppID;
                serviceResult.Status = "Success";
                serviceResult.intStatus = 1;

                Email = DT.Rows[0]["MailID"].ToString();
                strcc = DT.Rows[0]["CCMailID"].ToString(); ;
                strbcc = DT.Rows[0]["BCCMailID"].ToString();
                strSubject = DT.Rows[0]["Subject"].ToString();
                // As in the saw mill method, this MailText value is overwritten by the inline
                // template below.
                HTMLText = DT.Rows[0]["MailText"].ToString();

                // The SMS goes out before the mail and is not encoded. If it throws, neither the
                // mail nor the serialized result is produced.
                SendSMS(DT.Rows[0]["MobileNo"].ToString(), "Dear " + DT.Rows[0]["Name"].ToString() + " , Your Application for Solvency Certificate has been saved successfully on " + DT.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + DT.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");

                // This template has the same @Name and @AppID placeholders as the saw mill one. A
                // wording change in one template is not carried over to the other.
                HTMLText = @"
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
            </div>
               <div style ='margin 5% 5% 0;'>
                          <p>
                              Dear @Name,
            </p>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font-size 15pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Solvency Certificate Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Application for Solvency Certificate is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // The AppID and Name are HTML-encoded before substitution, so a value containing
                // "<" or "&" cannot alter the mail's markup.
                HTMLText = HTMLText.Replace("@AppID", HttpUtility.HtmlEncode(DT.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(DT.Rows[0]["Name"].ToString()));

                // The call is the same as in the saw mill method except for the literal code
                // string, which is the only per-service value passed to SendMail.
                SendMail(Email, strcc, strbcc, strSubject, HTMLText, "2515", DT.Rows[0]["AppID"].ToString(), KioskID);
            }

            // A failed insert still produces a normal JSON response carrying Error and 0, not an
            // exception.
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(serviceResult);
        }



    }



}
