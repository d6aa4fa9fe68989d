/*
 * Both operations take a licence application object and stamp it with the ID that GetKioskID reads
 * from the "Session" message header and with the current time. Each then snapshots the object as
 * JSON and inserts it through ForestBLL, which returns a DataTable. The first row of that table
 * supplies the application ID, the contact details and the mail routing for a confirmation SMS and
 * an HTML confirmation email. Each returns a ServiceResult serialized to JSON; it becomes Success
 * with an AppID only when a row comes back, and only the drug-data path converts three XML fields
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Script.Serialization;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
using System.Data;



using System.ServiceModel;
using System.ServiceModel.Activation;

using System.ServiceModel.Web;

using CitizenPortalLib.DAL;



namespace CitizenPortal.Services
{
    /// <summary>
    /// Implementation of revenue service interface for  service(s).
    /// 
    /// Do not change method signatures of existing operations as it will break existing clients using the service.
    /// </summary>
    public partial class RevenueServiceUK : CitizenPortalLib.ServiceInterface.IRevenueServiceUK
    {
        /// <summary>
        /// Drug-data insert. The order of steps matters: the object is stamped, then serialized
        /// into its own JSONData, then has its XML fields converted, then is inserted. Nothing
        /// outside this sequence mutates Data, so the snapshot and the stored XML fields can
        /// differ.
        /// </summary>
        public string InsertDrugData(DrugLicence_DT Data)
        {
            //Getting JSON Data from Kiosk

            List<Tuple<string, string>> _Sessiondata = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            // The session tuples arrive as a SOAP header named "Session" in the "SessionTuple"
            // namespace. GetCulture is handed them before any other work, so any culture-dependent
            // formatting later in the method, such as DateTime.Now.ToString(), runs after it.
            GetCulture(_Sessiondata);
            // The same header list yields the creator ID. It is written onto the data object and
            // is also passed as the last argument to SendMail, so both the stored record and the
            // mail call carry the same value.
            string CreatedBy = GetKioskID(_Sessiondata);
            // Column names handed to the insert together with the data object. The list includes
            // JSONData and CreatedBy, which this method fills in before the call, and PatentXML,
            // ClassicalXML and LabelNameXML, which it converts first. A field added here has to be
            // given a value before the insert call.
            string[] ColNames = { "ServiceID", "ProfileID", "LicenseType", "ApplicantName", "FirmName", "LicenseNo", "Gender", "EmailID", "OfficeNo", "MobileNo", "FullAddress",
                                                                                        "District", "Block", "Panchayat", "Pincode", "Image", "Sign", "PProduct", "PComposition",
                                                                                        "PSubCategory", "PUseInternal", "PMUPreparation", "PPreparation", "PIndication",
                                                                                        "PExpiryDate", "PackSize", "YProduct", "YComposition", "YSubCategory", "YUseInternal", "txtYIndication",
                                                                                        "YPreparation", "YPackSize", "YDose", "YPrecaution", "BacterialCount", "YestMould", "Ecoli",
                                                                                        "Salminella", "PAeruginosa", "SAureus", "PestsideGroup", "HeavyMetals", "Lead", "Mercury", "Arsenic",
                                                                                        "Cadmium", "AflatoxinB1", "AflatoxinG1", "AflatoxinB2", "AflatoxinG2","PatentXML","ClassicalXML",
                                                                                        "LabelNameXML","JSONData","CreatedBy"};
            // Stays null until the insert call returns; every later read goes through its Rows
            // collection.
            DataTable _dt = null;
            // Business-layer object whose InsertDrugData call performs the insert and returns the
            // result table.
            ForestBLL _objBll = new ForestBLL();
            // Result object returned to the caller as JSON; it is built up front so its defaults
            // hold unless a result row arrives.
            ServiceResult _RetResult = new ServiceResult();
            // An empty AppID is what the caller sees when the insert returns no rows.
            _RetResult.AppID = "";
            // Default failure status; it is switched to "Success" only inside the row-count check
            // below.
            _RetResult.Status = "Error";
            // Numeric counterpart of Status: 0 here, 1 on success.
            _RetResult.intStatus = 0;


            // The creator ID comes from the session header, not from the request body, so any
            // CreatedBy the client sent is overwritten.
            Data.CreatedBy = CreatedBy;
            // The timestamp is formatted with the culture active on this thread at this point,
            // which GetCulture may have set above.
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is cleared before serializing so the snapshot does not nest a JSONData
            // value from the request inside itself; the property is still emitted, as an empty
            // string.
            Data.JSONData = "";
            // The whole object, including CreatedBy and CreatedOn just set, is serialized into its
            // own JSONData field. The XML fields are converted only after this line, so the
            // snapshot keeps them exactly as received.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);

            // Each XML field is replaced by the result of its converter, applied to the value that
            // arrived in the request.
            Data.PatentXML = GetPatentXML(Data.PatentXML);
            // Same conversion pattern for the classical field; the converted value overwrites the
            // received one on the object.
            Data.ClassicalXML = GetClassicalXML(Data.ClassicalXML);
            // Label field converted last; all three conversions finish before the insert so the
            // stored columns carry the converted values.
            Data.LabelNameXML = GetLabelXML(Data.LabelNameXML);

            // The insert returns a DataTable. The code below expects its first row to hold the
            // Result, AppID, MailID, CCMailID, BCCMailID, Subject, MailText, MobileNo, Name and
            // DateTime columns.
            _dt = _objBll.InsertDrugData(Data, ColNames);

            string result = _dt.Rows.Count > 0 ? _dt.Rows[0]["Result"].ToString() : "";
            // Recipient address for the notification email. It starts empty and is filled only
            // from the first result row.
            string MailID = "";

            // The other mail fields also start empty and are set only inside the row-count branch.
            string MailText = "", EmailSubject = "", BCCMailID = "", CCMailID = "";

            // Only row index 0 is read. When the table has several rows, the rest are ignored.
            if (_dt.Rows.Count > 0)
            {

                string AppID = "";

                // The application ID is taken from the database row, not generated here.
                AppID = _dt.Rows[0]["AppID"].ToString();

                // Copying AppID into the result is what lets the caller learn the new ID.
                _RetResult.AppID = AppID;

                // Success is decided only by the presence of a row; the Result column value read
                // above is not consulted.
                _RetResult.Status = "Success";

                // Set together with Status so both fields agree: "Success" pairs with 1.
                _RetResult.intStatus = 1;

                // The To, CC and BCC addresses and the subject come from the same row, so routing
                // is controlled by whatever the insert returns.
                MailID = _dt.Rows[0]["MailID"].ToString();
                CCMailID = _dt.Rows[0]["CCMailID"].ToString();
                BCCMailID = _dt.Rows[0]["BCCMailID"].ToString();
                EmailSubject = _dt.Rows[0]["Subject"].ToString();
                MailText = _dt.Rows[0]["MailText"].ToString();


                #region "Confirmation SMS"

                // The SMS is built by plain string concatenation of the row's Name, DateTime and
                // AppID values and sent to the row's MobileNo. The values are not encoded because
                // the text is not HTML.
                SendSMS(_dt.Rows[0]["MobileNo"].ToString(), "Dear " + _dt.Rows[0]["Name"].ToString() + " , Your Contractor Registration Application has been saved successfully on " + _dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + _dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");

                #endregion


                #region "Email Template for Dranera"

                // MailText is reassigned to an inline HTML body. That body carries @Name and
                // @AppID placeholders, which the next step fills in.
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Contractor Registration Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Contractor Registration Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // @AppID is replaced first, then @Name, and each value is HTML-encoded so it
                // renders as text. For example, a Name of "A&B" becomes "A&amp;B". Because @AppID
                // is substituted before @Name, a name that literally contains "@AppID" is left as
                // it is.
                MailText = MailText.Replace("@AppID", HttpUtility.HtmlEncode(_dt.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(_dt.Rows[0]["Name"].ToString()));

                #endregion
            }

            // Send Notification Email
            SendMail(MailID, CCMailID, BCCMailID, EmailSubject, MailText, "466", _dt.Rows[0]["AppID"].ToString(), CreatedBy);



            // Serializes the ServiceResult to a JSON string, for instance with Status "Success",
            // intStatus 1 and the new AppID. When no row came back, it keeps AppID "", Status
            // "Error" and intStatus 0.
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(_RetResult);
        }

        /// <summary>
        /// Loan-licence insert. It follows the same sequence as InsertDrugData but has a shorter
        /// column list and no XML conversion step, so the stored fields match the JSON snapshot.
        /// </summary>
        public string InsertDrugLoanData(DrugLoanLicence_DT Data)
        {
            //Getting JSON Data from Kiosk

            List<Tuple<string, string>> _Sessiondata = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            // Applies the culture from the session tuples before the timestamp below is formatted.
            GetCulture(_Sessiondata);
            // The creator ID is read from the same header list; it goes onto the record and into
            // the SendMail call.
            string CreatedBy = GetKioskID(_Sessiondata);
            // Only applicant, contact, address, image and signature columns plus JSONData and
            // CreatedBy are listed. JSONData and CreatedBy are filled by this method before the
            // insert.
            string[] ColNames = { "ServiceID","ProfileID", "LicenseType","ApplicantName","FirmName","LicenseNo", "Gender","EmailID","OfficeNo", "MobileNo", "FullAddress",
                                                                                        "District", "Block", "Panchayat", "Pincode", "Image", "Sign","JSONData","CreatedBy"};
            // Populated only by the loan insert call below.
            DataTable _dt = null;
            // The same business-layer class as the drug path; only the method called differs.
            ForestBLL _objBll = new ForestBLL();
            // Returned as JSON; the defaults below describe the no-row outcome.
            ServiceResult _RetResult = new ServiceResult();
            // AppID stays empty unless a result row supplies one.
            _RetResult.AppID = "";
            // Failure by default; flipped only when the insert returns a row.
            _RetResult.Status = "Error";
            // 0 for failure, set to 1 alongside Status on success.
            _RetResult.intStatus = 0;


            // Overwrites any client-supplied creator with the session-derived ID.
            Data.CreatedBy = CreatedBy;
            // Formatted with the thread culture in effect after GetCulture ran.
            Data.CreatedOn = DateTime.Now.ToString();
            // Cleared so the snapshot below does not nest an earlier JSONData value inside itself.
            Data.JSONData = "";
            // Snapshot of the full object after stamping. With no later conversions, the snapshot
            // and the inserted fields describe the same values.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);

            // Loan insert; its first row feeds the ID, the SMS and the mail fields exactly as in
            // the drug path.
            _dt = _objBll.InsertDrugLoanData(Data, ColNames);

            string result = _dt.Rows.Count > 0 ? _dt.Rows[0]["Result"].ToString() : "";
            // The recipient stays empty unless the first result row provides MailID.
            string MailID = "";

            // CC, BCC, subject and body are likewise empty until read from row 0.
            string MailText = "", EmailSubject = "", BCCMailID = "", CCMailID = "";

            // Rows beyond index 0 are never read.
            if (_dt.Rows.Count > 0)
            {

                string AppID = "";

                // The ID is assigned by the insert and read back from the row.
                AppID = _dt.Rows[0]["AppID"].ToString();

                // Exposes the database-assigned ID to the caller through the JSON result.
                _RetResult.AppID = AppID;

                // Success depends only on the row count; the Result column is not checked.
                _RetResult.Status = "Success";

                // Kept in step with Status: 1 on success.
                _RetResult.intStatus = 1;

                // Mail routing and subject come entirely from the returned row.
                MailID = _dt.Rows[0]["MailID"].ToString();
                CCMailID = _dt.Rows[0]["CCMailID"].ToString();
                BCCMailID = _dt.Rows[0]["BCCMailID"].ToString();
                EmailSubject = _dt.Rows[0]["Subject"].ToString();
                MailText = _dt.Rows[0]["MailText"].ToString();


                #region "Confirmation SMS"

                // Same SMS construction as the drug path: concatenated row values sent to the
                // row's MobileNo, without encoding.
                SendSMS(_dt.Rows[0]["MobileNo"].ToString(), "Dear " + _dt.Rows[0]["Name"].ToString() + " , Your Contractor Registration Application has been saved successfully on " + _dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + _dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Renmetra Govt.");

                #endregion


                #region "Email Template for Dranera"

                // The inline HTML body replaces the MailText read from the row; it carries the
                // @Name and @AppID placeholders.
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Contractor Registration Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Contractor Registration Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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

                // Placeholders are filled in order, @AppID then @Name, each HTML-encoded. A name
                // such as "O'Neil <Jr>" is inserted as "O&#39;Neil &lt;Jr&gt;".
                MailText = MailText.Replace("@AppID", HttpUtility.HtmlEncode(_dt.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(_dt.Rows[0]["Name"].ToString()));

                #endregion
            }

            // Send Notification Email
            SendMail(MailID, CCMailID, BCCMailID, EmailSubject, MailText, "466", _dt.Rows[0]["AppID"].ToString(), CreatedBy);



            // Returns the JSON form of the ServiceResult. It holds AppID, Status and intStatus,
            // which are either the success values set from the row or the error defaults.
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(_RetResult);
        }
    }
}
