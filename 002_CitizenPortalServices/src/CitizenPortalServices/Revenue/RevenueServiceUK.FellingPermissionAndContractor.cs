/*
 * Saves two kinds of portal application, a tree-felling permission and a contractor registration,
 * and answers each with a JSON-serialized ServiceResult. Both public operations follow the same
 * steps. They read the session tuples from the incoming message header, set the culture and take
 * the kiosk ID, stamp the submitted object and store a JSON snapshot of it, and hand it with a
 * list of field names to ForestBLL. When a result row comes back they fill in a success result,
 * send an SMS and send an HTML confirmation mail built from the row's values. In this file the two
 * private XML helpers are called only by the felling operation, to turn its '#'/',' delimited tree
 * grids into single-line DataTable XML before the insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;
using System.Web.Script.Serialization;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
namespace CitizenPortal.Services
{
    public partial class RevenueServiceUK : IRevenueServiceUK
    {

        /// <summary>
        /// Returns a JSON string of ServiceResult, which stays at AppID "", Status "Error" and
        /// intStatus 0 unless the insert returns at least one row. The data object is changed in
        /// place: CreatedBy, CreatedOn, JSONData and both tree XML properties are overwritten
        /// before it reaches ForestBLL.
        /// </summary>
        public string InsertFellingPermissionData(Treefellingpermission_DT Data)
        {
            // The session travels as a message header named "Session" in namespace "SessionTuple",
            // holding a list of string pairs; MessageHeaders.GetHeader throws if no such header is
            // present, so callers must send it on every request.
            List<Tuple<string, string>> Headers = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            // Sets the culture from the session tuples before any text is produced, so the date
            // strings built below follow that culture.
            GetCulture(Headers);
            // The kiosk ID from the session is reused twice: it becomes the record's CreatedBy and
            // is passed to SendMail.
            string kioskID = GetKioskID(Headers);
            // Names the members of Data that are passed with the object to
            // ForestBLL.InsertFellingPermissionData; a new property on the felling data only
            // travels with it if its name is added here as well.
            string[] ContrFlds = {    
                                  "ServiceID", "ProfileID", "FirmFullName", "ApplicantName", "AadhaarNo", "FatherName", "MotherName", "Gender", "IDProof", "IDProofNo",
                                    "Nationality", "Mobileno", "Landlineno", "Emailid", "GSTNoCompany", "PortalAddress", "LandType", "Plotno", "District", 
                                    "Taluka", "Village", "ChoukiName", "Pincode", "CircleName", "DFO", "ForestRangeName", "LattituteDegree", "LattituteMinute", 
                                    "LattituteSecond", "LongitudeDegree", "LongitudeMinute", "LongitudeSecond", "PremisesCateory", "PremisesCatOthers", "TreeFellingReason", 
                                    "GovForesrRecord", "Exempted1976", "PremisesAreaHectere", "ZoneinKm", "TransitFrom", "TransitTo", "TransitVia", "IsNonForestLand", 
                                      "IsSettingIndustry", "IsSoughtPermisson", "IsOwnershipCertificate", "IsJoinOwnership", "IsNOCJointOwner", "IsSurveyMap", "IsEnumerationlit", 
                                      "IsExemptedTPA1976",  "TreeFelledNonExemptedXML", "TreeFelledExemptedXML", "Image", "Sign", "JSONData","CreatedBy","IsLocationMapAttach"
                                    ,"OthercategoryReason","Division"
                                   };
            DataTable ResultTable = null;
            ForestBLL Forest = new ForestBLL();
            // Starts in the error state, so an insert that yields no rows still returns a
            // well-formed JSON reply with Status "Error" and intStatus 0.
            ServiceResult objServiceResult = new ServiceResult();
            objServiceResult.AppID = "";
            objServiceResult.Status = "Error";
            objServiceResult.intStatus = 0;            
            // CreatedBy and CreatedOn are set before the JSON snapshot is taken, so the snapshot
            // carries them; CreatedOn uses DateTime.Now formatted under the culture set above.
            Data.CreatedBy = kioskID;
            Data.CreatedOn = DateTime.Now.ToString();
            // JSONData is cleared first so the serialized snapshot does not contain an earlier
            // JSONData value nested inside itself.
            Data.JSONData = "";
            // The snapshot is taken before the two XML properties are filled, so it holds the tree
            // grids as the caller sent them, not the converted XML.
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // Both tree grids arrive as delimited text and are stored as XML strings in separate
            // properties; the raw text properties are left as they were.
            Data.TreeFelledExemptedXML = GetTreeFelledExemptedXML(Data.TreeFelledExempted);
            Data.TreeFelledNonExemptedXML = GetTreeFelledNonExemptedXML(Data.TreeFelledNonExempted);
            // The insert returns a DataTable whose first row carries the new AppID, the mail
            // addresses, subject, mail text and the applicant's Name, MobileNo and DateTime used
            // below.
            ResultTable = Forest.InsertFellingPermissionData(Data, ContrFlds);
            string RslCde = ResultTable.Rows.Count > 0 ? ResultTable.Rows[0]["Result"].ToString() : "";
            string MailID = "", MsgBody = "", CCMailID = "", BCCMailID = "", Subject = "";
            // Only the first row is read; SMS and mail are sent only on this path, so no row means
            // no notification.
            if (ResultTable.Rows.Count > 0)
            {
                string AppID = "";
                AppID = ResultTable.Rows[0]["AppID"].ToString();
                objServiceResult.AppID = AppID;
                objServiceResult.Status = "Success";
                objServiceResult.intStatus = 1;
                // MailID, CCMailID, BCCMailID and Subject come from the database row rather than
                // from the submitted data.
                MailID = ResultTable.Rows[0]["MailID"].ToString();
                CCMailID = ResultTable.Rows[0]["CCMailID"].ToString();
                BCCMailID = ResultTable.Rows[0]["BCCMailID"].ToString();
                Subject = ResultTable.Rows[0]["Subject"].ToString();
                MsgBody = ResultTable.Rows[0]["MailText"].ToString();
                // The SMS is built by plain concatenation of Name, DateTime and AppID from the
                // result row and sent to the row's MobileNo.
                SendSMS(ResultTable.Rows[0]["MobileNo"].ToString(), "Dear " + ResultTable.Rows[0]["Name"].ToString() + " , Your NOC For Building Near Reserve Forest Application has been saved successfully on " + ResultTable.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + ResultTable.Rows[0]["AppID"].ToString() + ". From -UKCAP, Uttrakhand Govt.");
                // Define Mail Body.
                #region
                MsgBody = @"
<!DOCTYPE>
<html>
<head>
    <title> Uttarakhand - Confirmation Email </title>
   </head>
   <body style ='font - family: monospace; background - color #E0E0E0;'>
    <div style = 'margin:5% 5%; border:2px solid #e0e0e0; width:711px; padding:0 2%; background-color:#fff;'>
         <table style = 'width:100%; padding:1% 0;'>
                <tr>
                    <td align = 'left' style = 'text-align:left;'>
                            <img src='http://portal.example/WebAppUK/img/uttarakhand_state_logo.png' alt='Uttrakhand Govt.' style ='height:90px;'/>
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
                                either through Online Payment Gateway after Login into  <a href ='http://portal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> UTTARAKHAND COMMON APPLICATION PORTAL</a> portal through above login details.
                            </li>
                            <li>
                                or at any CSC (<a href = '#' target= '_blank'> Janaseba Kendra in Uttarakhand</a>).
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
                    Uttarakhand Common Application Portal<br />
                    Uttarakhand Govt.
                </span>
            </div>
    </div>
</body>
</html>
";
                // @AppID is replaced before @Name, and both values are HTML-encoded first, so a
                // name such as "A & B" appears as "A &amp; B" and cannot inject markup into the
                // template.
                MsgBody = MsgBody.Replace("@AppID", HttpUtility.HtmlEncode(ResultTable.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(ResultTable.Rows[0]["Name"].ToString()));
                #endregion
                // Sends the finished HTML body with the row's To, CC and BCC addresses and
                // subject, along with the fixed code "2504", the new AppID and the kiosk ID.
                SendMail(MailID, CCMailID, BCCMailID, Subject, MsgBody, "2504", ResultTable.Rows[0]["AppID"].ToString(), kioskID);
            }
            // The reply is the JSON text of the ServiceResult, not the object itself, so callers
            // parse AppID, Status and intStatus from the string.
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(objServiceResult);
        }
        /// <summary>
        /// Builds a DataTable of 13 string columns, loads one row per '#'-separated record and
        /// returns the table's XML with line breaks removed. Data must not be null, because Length
        /// is read on it.
        /// </summary>
        private string GetTreeFelledExemptedXML(string Data)
        {
            DataTable Table = new DataTable();
            DataRow Row = null;
            // WriteXml needs a table name; it also becomes the element name of each row in the XML
            // output.
            Table.TableName = "TBTreeFelledExemptedXML";
            // Column order here matches the field positions read below, from SNO at index 0 to
            // ConditionofTrees at index 12.
            Table.Columns.Add(new DataColumn("SNO", typeof(System.String)));
            Table.Columns.Add(new DataColumn("TreeSpecies", typeof(System.String)));
            Table.Columns.Add(new DataColumn("TotalnoTreesArea", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No0to10", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No10to20", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No20to30", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No30to40", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No40to50", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No50to60", typeof(System.String)));
            Table.Columns.Add(new DataColumn("No60to70", typeof(System.String)));
            Table.Columns.Add(new DataColumn("Noabove70", typeof(System.String)));
            Table.Columns.Add(new DataColumn("PositionOfTrees", typeof(System.String)));
            Table.Columns.Add(new DataColumn("ConditionofTrees", typeof(System.String)));


            // An empty string skips parsing, and the table with no rows is still written out as
            // XML.
            if (Data.Length > 0)
            {
                // Empty records are dropped, so "a#" and "#a#" both give a single row for "a".
                string[] strTable = Data.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                string[] Act;
                for (int i = 0; i < strTable.Length; i++)
                {
                    Row = Table.NewRow();
                    // Empty fields are kept, so positions stay aligned. For example
                    // "1,Sal,5,,,,,,,,,Edge,Good" gives 13 fields with empty counts. A record with
                    // fewer than 13 fields throws IndexOutOfRangeException, and fields beyond the
                    // 13th are ignored.
                    Act = strTable[i].Split(new char[] { ',' }, StringSplitOptions.None);
                    // Each field is stored as text exactly as split, with an empty field stored as
                    // an empty string; commas inside a value cannot be represented, because ','
                    // always splits.
                    Row["SNO"] = Act[0] == null || Act[0] == "" ? "" : Act[0];
                    Row["TreeSpecies"] = Act[1] == null || Act[1] == "" ? "" : Act[1];
                    Row["TotalnoTreesArea"] = Act[2] == null || Act[2] == "" ? "" : Act[2];
                    Row["No0to10"] = Act[3] == null || Act[3] == "" ? "" : Act[3];
                    Row["No10to20"] = Act[4] == null || Act[4] == "" ? "" : Act[4];
                    Row["No20to30"] = Act[5] == null || Act[5] == "" ? "" : Act[5];
                    Row["No30to40"] = Act[6] == null || Act[6] == "" ? "" : Act[6];
                    Row["No40to50"] = Act[7] == null || Act[7] == "" ? "" : Act[7];
                    Row["No50to60"] = Act[8] == null || Act[8] == "" ? "" : Act[8];
                    Row["No60to70"] = Act[9] == null || Act[9] == "" ? "" : Act[9];
                    Row["Noabove70"] = Act[10] == null || Act[10] == "" ? "" : Act[10];
                    Row["PositionOfTrees"] = Act[11] == null || Act[11] == "" ? "" : Act[11];
                    Row["ConditionofTrees"] = Act[12] == null || Act[12] == "" ? "" : Act[12];
                    Table.Rows.Add(Row);
                }
            }

            // The XML is written into memory through a StringWriter and not to a file or stream.
            StringWriter writer = new StringWriter();
            Table.WriteXml(writer);
            // Removing "\r" and "\n" turns the indented XML into one line, so "1,Sal,..." becomes
            // a single string of the form
            // "<DocumentElement><TBTreeFelledExemptedXML><SNO>1</SNO>...".
            string strTBContent = writer.ToString().Replace("\r", "").Replace("\n", "");
            return strTBContent;

        }
        /// <summary>
        /// Same parsing as the exempted grid but with 6 columns, so each '#'-separated record must
        /// have at least 6 comma-separated fields. The result is single-line XML whose row elements
        /// are named TBTreeFelledNonExemptedXML.
        /// </summary>
        private string GetTreeFelledNonExemptedXML(string Data)
        {
            DataTable Table = new DataTable();
            DataRow Row = null;
            // The table name gives each row's element name in the XML, which distinguishes this
            // grid's XML from the exempted grid's.
            Table.TableName = "TBTreeFelledNonExemptedXML";
            Table.Columns.Add(new DataColumn("SNO", typeof(System.String)));
            Table.Columns.Add(new DataColumn("TreeSpecies", typeof(System.String)));
            Table.Columns.Add(new DataColumn("TotalnoTreesArea", typeof(System.String)));
            Table.Columns.Add(new DataColumn("PositionOfTrees", typeof(System.String)));
            Table.Columns.Add(new DataColumn("ConditionofTrees", typeof(System.String)));
            // The field order is SNO, TreeSpecies, TotalnoTreesArea, PositionOfTrees,
            // ConditionofTrees, then TotalnoofProposedTrees at index 5, which differs from the
            // exempted layout.
            Table.Columns.Add(new DataColumn("TotalnoofProposedTrees", typeof(System.String)));

            // Data must not be null; an empty string yields a table with no rows, which is still
            // serialized.
            if (Data.Length > 0)
            {
                string[] strTable = Data.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                string[] Act;
                for (int i = 0; i < strTable.Length; i++)
                {
                    Row = Table.NewRow();
                    // For example "1,Deodar,3,Roadside,Healthy,2" fills all six columns, and a
                    // record with only five fields throws IndexOutOfRangeException.
                    Act = strTable[i].Split(new char[] { ',' }, StringSplitOptions.None);
                    Row["SNO"] = Act[0] == null || Act[0] == "" ? "" : Act[0];
                    Row["TreeSpecies"] = Act[1] == null || Act[1] == "" ? "" : Act[1];
                    Row["TotalnoTreesArea"] = Act[2] == null || Act[2] == "" ? "" : Act[2];
                    Row["PositionOfTrees"] = Act[3] == null || Act[3] == "" ? "" : Act[3];
                    Row["ConditionofTrees"] = Act[4] == null || Act[4] == "" ? "" : Act[4];
                    Row["TotalnoofProposedTrees"] = Act[5] == null || Act[5] == "" ? "" : Act[5];
                    Table.Rows.Add(Row);
                }
            }

            // Same serialization as the exempted grid: XML is written to memory, then line breaks
            // are stripped so it can be stored as one string property.
            StringWriter writer = new StringWriter();
            Table.WriteXml(writer);
            string strTBContent = writer.ToString().Replace("\r", "").Replace("\n", "");
            return strTBContent;

        }
        /// <summary>
        /// Saves a contractor registration with the same header, stamp, snapshot and insert steps
        /// as the felling operation, and returns the JSON of a ServiceResult that reports Success
        /// and the new AppID when a row comes back.
        /// </summary>
        public string InsertContractorData(Contractor_DT Data)
        {
            // Reads the same "Session"/"SessionTuple" header. Without it GetHeader throws before
            // any data is touched.
            List<Tuple<string, string>> Headers = OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(Headers);
            string kioskID = GetKioskID(Headers);
            // Field names passed with the contractor data to ForestBLL.InsertContractorData;
            // PartnerDetailXML and HeirsDXML are both listed, so both properties travel with the
            // insert.
            string[] ContrFlds = {
                                     "ServiceID", "ProfileID","AppliedFor","RegAmount","PanCard","TinGstNo","FdrNscNo","OfficeNo",
                                    "FirmRegDate","FirmType","FirmName","ApplicantName","AadhaarNo","Gender","Nationality","DOB","MobileNo","EmailId",
                                    "FullAddress","State","District","Block", "Panchayat","Pincode","Image","Sign","JSONData","PartnerDetailXML","HeirsDXML","CreatedBy"
                                   };
            DataTable ResultTable = null;
            // A new ForestBLL is created per call, so no instance state is carried between
            // requests here.
            ForestBLL CorpBLL = new ForestBLL();
            // As in the felling operation, the reply defaults to the error state and changes only
            // when the insert returns a row.
            ServiceResult objServiceResult = new ServiceResult();
            objServiceResult.AppID = "";
            objServiceResult.Status = "Error";
            objServiceResult.intStatus = 0;
            // CreatedBy takes the kiosk ID from the session header, and the caller's value is
            // overwritten.
            Data.CreatedBy = kioskID;
            Data.CreatedOn = DateTime.Now.ToString();
            // Cleared so the snapshot below does not embed a previous JSONData value.
            Data.JSONData = "";
            Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            // PartnerDetailXML is filled from the HeirsDXML property by GetPartnerDetailXML after
            // the JSON snapshot, so the snapshot holds PartnerDetailXML as the caller sent it.
            Data.PartnerDetailXML = GetPartnerDetailXML(Data.HeirsDXML);
            // The returned table's first row supplies AppID, mail fields, subject, Name, MobileNo
            // and DateTime, the same columns the felling operation reads.
            ResultTable = CorpBLL.InsertContractorData(Data, ContrFlds);
            string RslCde = ResultTable.Rows.Count > 0 ? ResultTable.Rows[0]["Result"].ToString() : "";
            string MailID = "", MsgBody = "", CCMailID = "", BCCMailID = "", Subject = "";
            // On a returned row the result switches to Success with intStatus 1 and the
            // notification fields are read.
            if (ResultTable.Rows.Count > 0)
            {
                string AppID = "";
                AppID = ResultTable.Rows[0]["AppID"].ToString(); 
                objServiceResult.AppID = AppID;
                objServiceResult.Status = "Success";
                objServiceResult.intStatus = 1;
                MailID = ResultTable.Rows[0]["MailID"].ToString();
                CCMailID = ResultTable.Rows[0]["CCMailID"].ToString();
                BCCMailID = ResultTable.Rows[0]["BCCMailID"].ToString();
                Subject = ResultTable.Rows[0]["Subject"].ToString();
                MsgBody = ResultTable.Rows[0]["MailText"].ToString();
                // The SMS is sent to the row's MobileNo with the row's Name, save time and AppID
                // joined into one message.
                SendSMS(ResultTable.Rows[0]["MobileNo"].ToString(), "Dear " + ResultTable.Rows[0]["Name"].ToString() + " , Your Contractor Registration Application has been saved successfully on " + ResultTable.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + ResultTable.Rows[0]["AppID"].ToString() + ". From -UKCAP, Uttrakhand Govt.");
                // Define Mail Body.
                #region Mail Body.
                MsgBody = @"
<!DOCTYPE>
<html>
<head>
    <title> Uttarakhand - Confirmation Email </title>
   </head>
   <body style ='font - family: monospace; background - color #E0E0E0;'>
    <div style = 'margin:5% 5%; border:2px solid #e0e0e0; width:711px; padding:0 2%; background-color:#fff;'>
         <table style = 'width:100%; padding:1% 0;'>
                <tr>
                    <td align = 'left' style = 'text-align:left;'>
                            <img src='http://portal.example/WebAppUK/img/uttarakhand_state_logo.png' alt='Uttrakhand Govt.' style ='height:90px;'/>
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
                                either through Online Payment Gateway after Login into  <a href ='http://portal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> UTTARAKHAND COMMON APPLICATION PORTAL</a> portal through above login details.
                            </li>
                            <li>
                                or at any CSC (<a href = '#' target= '_blank'> Janaseba Kendra in Uttarakhand</a>).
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
                    Uttarakhand Common Application Portal<br />
                    Uttarakhand Govt.
                </span>
            </div>
    </div>
</body>
</html>
";
               // Both placeholders are filled with HTML-encoded values from the first result row,
               // AppID first and then Name.
               MsgBody = MsgBody.Replace("@AppID", HttpUtility.HtmlEncode(ResultTable.Rows[0]["AppID"].ToString())).Replace("@Name", HttpUtility.HtmlEncode(ResultTable.Rows[0]["Name"].ToString()));
                #endregion
                }
                // Sends the confirmation with the fixed code "466", the first row's AppID and the
                // kiosk ID, using the addresses, subject and body set in the block above.
                SendMail(MailID, CCMailID, BCCMailID, Subject, MsgBody, "466", ResultTable.Rows[0]["AppID"].ToString(), kioskID);
                // The reply is the JSON string of objServiceResult, as in the felling operation.
                JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(objServiceResult);
        }
        
    }
}
