/*
 * Saves citizen application forms and returns lookup lists, with every operation's result
 * serialized for the caller. Each save reads the Session header tuple list from the incoming WCF
 * message and takes the kiosk ID from it as the creator. It then stamps creation fields on the
 * incoming model and hands the model, with a list of column names, to a business-layer insert. The
 * first returned row becomes a ServiceResult that is serialized to JSON. Lookups fetch a DataTable
 * from a business-layer class and project each row into a small anonymous object, or a string for
 * service names. The service runs one instance per session with concurrent calls allowed; the
 * methods here keep all their data in locals and read no fields.
 */
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using CitizenPortalLib.ServiceInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;

namespace CitizenPortal.Services
{
    [GlobalErrorBehavior(typeof(GlobalErrorHandler))]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Required)]
    public partial class RevenueServiceUK : IRevenueServiceUK
    {
        public string HouseRent(HouseRent_DT OBJModel)
        {
            // GetHeader looks for a header named Session in the SessionTuple namespace and
            // deserializes it as a list of string pairs; WCF throws when that header is absent, so
            // the call fails before anything is inserted.
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string Culture = GetCulture(headerVals);
            // The kiosk ID taken from the session header becomes the creator recorded on the saved
            // rent deed.
            string CreatedBy = GetKioskID(headerVals);            

            // Names passed with the model to RentDeedBAL.InsertData. The list ends with the audit
            // fields set below (CreatedBy, Createdon, IsActive, AppID, IsVarified), so those
            // server-side values travel with the insert together with the form data.
            string[] columns = new string[] {
                "DistrictName",
"TalukaName",
"VerificationTypeID",
"TenantAadhaarUIDNumber",
"TenantAadhaarVerified",
"LandlordAadhaarUIDNumber",
"LandlordAadhaarVerified",
"TenantName",
"TenantDOB",
"TenantGenderID",
"TenantEmail",
"TenantMobile",
"TenantRentPlaceAddr",
"TenantStateID",
"TenantDistID",
"TenantDistBlockID",
"TenantPinCode",
"LandlordName",
"LandlordDOB",
"LandlordGenderID",
"LandlordEmail",
"LandlordMobile",
"LandlordRentPlaceAddr",
"LandlordStateID",
"LandlordDistID",
"LandlordDistBlockID",
"LandlordPinCode",
"TenantPrmntAddrLine1",
"TenantPrmntAddrLine2",
"TenantPrmntStreetName",
"TenantPrmntStreetLandMark",
"TenantPrmntStreetLocality",
"TenantPrmntStateID",
"TenantPrmntDistD",
"TenantPrmntBlockD",
"TenantPrmntCityID",
"TenantPrmntPinCode",
"PeriodOfRentInMonth",
"RentPayableDatePM",
"RentPayableGraceDatePM",
"MaintenanceChargePM",
"TotalRentAmntPM",
"TotalRentAmntInWordsPM",
"DeedPlace",
"DeedDate",
"IsSecurityAmntPaid",
"SecurityAmntPeriod",
"SecurityAmnt",
"SecurityAmntInWords",
"PremisesTypeID",
"HouseProperty",
"RentPayMode",
"RentPayBank",
"RentPayBranch",
"RentPayDDNo",
"RentPayDDDate",
"RentPayAmnt",
"RentPayAmntWords",
"SecurityPayMode",
"SecurityPayBank",
"SecurityPayBranch",
"SecurityPayDDNo",
"SecurityPayDDDate",
"SecurityPayAmnt",
"SecurityPayAmntWords",
"Witness1Name",
"Witness1Address",
"Witness2Name",
"Witness2Address",
"CreatedBy",
"Createdon",
"IsActive",
"AppID",
"IsVarified",
"RentChargePM"
            };


            DataTable dt = null;
            string AppID = "";

            RentDeedBAL OBJBAL = new RentDeedBAL();
            // Starts as a failure result with Status "Error", intStatus 0 and an empty AppID; it
            // changes only when the insert returns at least one row.
            ServiceResult sr = new ServiceResult { AppID = "", Status = "Error", intStatus = 0 };


            // These assignments replace whatever the caller sent for these fields: the creator
            // comes from the session header, Createdon and AppID become empty, and both flags
            // become false. As a result, client-sent values for them never reach the insert.
            OBJModel.CreatedBy = CreatedBy;
            OBJModel.Createdon = "";
            OBJModel.IsActive = false;
            OBJModel.AppID = "";
            OBJModel.IsVarified = false;
            
            // Only the first row of the returned table is read for the new AppID; any further rows
            // are ignored.
            dt = OBJBAL.InsertData(OBJModel, columns);
            if (dt.Rows.Count > 0)
            {
                AppID = dt.Rows[0]["AppID"].ToString();
                sr.AppID = AppID;
                sr.Status = "Success";
                sr.intStatus = 1;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            // The result goes back as a JSON string, for example Status "Success", intStatus 1 and
            // the new AppID after a saved deed, or the untouched Error result when no row came
            // back.
            return js.Serialize(sr);
        }
        
        /// <summary>
        /// Reads no session header. It asks ForestBLL for the division table and returns a JSON
        /// array with one object holding DivisionCode and DivisionName per row, in table order; an
        /// empty table gives "[]".
        /// </summary>
        public string GetDivisionList()
        {
            ForestBLL OBJBLL = new ForestBLL();
            DataTable DT1 = OBJBLL.GetDivisionList();
            List<Object> dlist = new List<Object>();
            // The reader walks the table forward once and is disposed by the using block, even if
            // building an entry throws.
            using (DataTableReader dr = DT1.CreateDataReader())
            {
                while (dr.Read())
                {
                    // Anonymous objects keep the JSON property names equal to the column names;
                    // cell values are passed through without conversion.
                    dlist.Add(new
                    {
                        DivisionCode = dr["DivisionCode"],
                        DivisionName = dr["DivisionName"]
                    });
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(dlist);
        }

        /// <summary>
        /// Saves an angling application. When the insert returns a row, it also notifies the
        /// applicant by SMS and by email, using contact details and text that come back in that
        /// row.
        /// </summary>
        public string InsertAnglingData(AnglingForm_DT Data)
        {
            System.Collections.Generic.List<System.Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<System.Collections.Generic.List<System.Tuple<string, string>>>("Session", "SessionTuple");

            GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            
            // Names passed with the model to ForestBLL.InsertAnglingData. JSONData, CreatedBy and
            // TrackerDetailXML in this list are filled in just below, before the insert.
            string[] columns = new string[] {
                    "ProfileID",
                    "ServiceID",
                    "Division",
                    "Area",
                    "FromDate",
                    "ToDate",
                    "FullName",
                    "FatherSpouseName",
                    "Gender",
                    "DOB",
                    "Age",
                    "MobileNo",
                    "EmergencyNo",
                    "IDProof",
                    "IDProofDetail",
                    "NoOfRods",
                    "Nationality",
                    "EmailID",
                    "AnglingFee",
                    "JSONData",
                    "CreatedBy",
                    "HeirsDXML",
                    "TrackerDetailXML",
                    "CircleCode",
                    "RangeCode",
                    "FDivisioncode"
            };

            DataTable dt = null;
            ForestBLL OBJBLL = new ForestBLL();
            ServiceResult sr = new ServiceResult { AppID = "", Status = "Error", intStatus = 0 };

            Data.CreatedBy = CreatedBy;
            Data.CreatedOn = System.DateTime.Now.ToString();
            // JSONData is cleared before the model serializes itself, so the stored snapshot does
            // not nest any JSONData the caller sent. CreatedBy and CreatedOn are already set at
            // this point, so they appear in the snapshot.
            Data.JSONData = "";
            Data.JSONData = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Data);
            // This value is built from the heirs XML after the snapshot is taken, so the JSON
            // holds the incoming TrackerDetailXML value rather than this derived one.
            Data.TrackerDetailXML = GetAnglingDetailXML(Data.HeirsDXML);

            dt = OBJBLL.InsertAnglingData(Data, columns);
            string ResultSt = dt.Rows.Count > 0 ? dt.Rows[0]["Result"].ToString() : "";
            string MailTo = "";
            string Subject = "", MailCC = "", MailBCC = "", MailText = "";
            // The result update, the SMS and the email all happen only when the insert returns a
            // row. Otherwise the Error result is returned and nothing is sent.
            if (dt.Rows.Count > 0)
            {
                string AppID = "";
                AppID = dt.Rows[0]["AppID"].ToString();
                sr.AppID = AppID;
                sr.Status = "Success";
                sr.intStatus = 1;

                // Recipients, subject and mail text are read from the returned row, so the data
                // layer decides who is mailed. Each named column must exist in the row, or the
                // DataRow indexer throws before any mail is sent.
                MailTo = dt.Rows[0]["MailID"].ToString();
                MailCC = dt.Rows[0]["CCMailID"].ToString();
                MailBCC = dt.Rows[0]["BCCMailID"].ToString();

                Subject = dt.Rows[0]["Subject"].ToString();
                MailText = dt.Rows[0]["MailText"].ToString();
                // The SMS is sent to the row's MobileNo before the email is built. Its text is
                // assembled from the Name, DateTime and AppID columns; for example, Name "X"
                // yields "Dear X , Your Angling Application has been saved successfully on ...".
                SendSMS(dt.Rows[0]["MobileNo"].ToString(), "Dear " + dt.Rows[0]["Name"].ToString() + " , Your Angling Application has been saved successfully on " + dt.Rows[0]["DateTime"].ToString() + ". Your Application ID is " + dt.Rows[0]["AppID"].ToString() + ". From -UKCAP, Uttrakhand Govt.");

                // This fixed HTML template replaces the MailText just read from the row. @Name and
                // @AppID inside it are placeholders that are filled in after the literal.
                MailText = @"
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
                            <img src='http://citizenportal.example/WebAppUK/img/uttarakhand_state_logo.png' alt='Uttrakhand Govt.' style ='height:90px;'/>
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
                <b><span style = 'color rgb(0, 112, 192);'> Thank you for Using Angling Service.<span class='Apple-converted-space'>&nbsp;</span></span></b>
            </p>
            <p class='MsoNormal' style='margin 0in 0in 0.0001pt; font-size 11pt; font-family Calibri, sans-serif; color rgb(0, 0, 0); font-style normal; font-variant normal; font-weight normal; letter-spacing normal; line-height normal; orphans auto; text-align start; text-indent 0px; text-transform none; white-space normal; widows auto; word-spacing 0px; -webkit-text-stroke-width 0px; background-color rgb(253, 253, 253);'>
                &nbsp;
            </p>
        </div>
        <div style ='margin:0 5% 5%;'>
            <p class='MsoNormal'
               style='margin 0in 0in 0.0001pt; font - size 15pt; font - family Calibri, sans - serif; color rgb(0, 0, 0); font - style normal; font - variant normal; font - weight normal; letter - spacing normal; line - height normal; orphans auto; text - align start; text - indent 0px; text - transform none; white - space normal; widows auto; word - spacing 0px; -webkit - text - stroke - width 0px; background - color rgb(253, 253, 253);'>
                    <b><span style = 'color rgb(0, 112, 192);'> Your Angling Application is Saved successfully.<span class='Apple-converted-space'>&nbsp;</span></span></b>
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
                                either through Online Payment Gateway after Login into  <a href ='http://citizenportal.example/WebAppUK/HomeV3/index.aspx' target= '_blank'> UTTARAKHAND COMMON APPLICATION PORTAL</a> portal through above login details.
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

                // Every occurrence of each placeholder is replaced. For example, AppID 4501 turns
                // "Your Application ID. is <b>@AppID</b>." into "Your Application ID. is
                // <b>4501</b>.". AppID is substituted first, so a name that itself contains
                // "@AppID" stays as typed.
                MailText = MailText.Replace("@AppID", dt.Rows[0]["AppID"].ToString()).Replace("@Name", dt.Rows[0]["Name"].ToString());
                // The mail uses the row's To, CC and BCC lists and its subject. The AppID and the
                // creator are passed along with the literal "465".
                SendMail(MailTo, MailCC, MailBCC, Subject, MailText, "465", dt.Rows[0]["AppID"].ToString(), CreatedBy);

            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(sr);
        }


        /// <summary>
        /// Saves a birth registration. Unlike HouseRent, CreatedOn here is a DateTime stamped with
        /// the server's local time rather than a string.
        /// </summary>
        public string BirthCertificate(Birth_DT Data)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string Culture = GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            // Names passed with the model to BirthBLL.Insert; CreatedOn and CreatedBy, at the end
            // of the list, are set from the server side below.
            string[] columns = new string[] {
                        "AadhaarNumber",
                        "SvcID",
                        "ChildName",
                        "DOB",
                        "Gender",
                        "FatherName",
                        "MotherName",
                        "PlaceOfBirth",
                        "NoOfDaysTillBirth",
                        "Religion",
                        "HospitalName",
                        "Address1",
                    "Address2",
                    "Street",
                    "Landmark",
                    "Locality",
                    "State",
                    "District",
                    "BlockTaluka",
                    "PanchayatVillageCity",
                    "PinCode",
                    "BName",
                    "BMobile",
                    "BRelationWithChild",
                    "BNationality",
                    "BLocationType",
                    "BAddressOfCareOf",
                    "BAddressBuilding",
                    "BState",
                    "BDistrict",
                    "BBlockTalukaSubDistrict",
                    "BGramPanchayat",
                    "BMunicipality",
                    "BPincode",
                    "CreatedOn",
                     "CreatedBy"
            };

            DataTable dt = null;
            string AppID = "";

            BirthBLL OBJBLL = new BirthBLL();
            ServiceResult sr = new ServiceResult { AppID = "", Status = "Error", intStatus = 0 };

            // The creator and the local-time creation stamp overwrite the caller's values before
            // the insert.
            Data.CreatedBy = CreatedBy;
            Data.CreatedOn = System.DateTime.Now;
            dt = OBJBLL.Insert(Data, columns);
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row's AppID is used; an empty table leaves the Error
                // result, with intStatus 0, in place.
                AppID = dt.Rows[0]["AppID"].ToString();
                sr.AppID = AppID;
                sr.Status = "Success";
                sr.intStatus = 1;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(sr);
        }

        /// <summary>
        /// Saves a death registration, following the same header, stamping, insert and result steps
        /// as BirthCertificate, but through DeathBLL.
        /// </summary>
        public string DeathCertificate(Death_DT Data)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string Culture = GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            // Names passed with the model to DeathBLL.Insert; CreatedOn and CreatedBy are filled
            // in from the server side just below.
            string[] columns = new string[] {
                "AadhaarNumber",
                "SvcID",
                "Name",
                "FatherName",
                "MotherName",
                "Gender",
                "Religion",
                "DOB",
                "DateOfDeath",
                "Age",
                "PlaceOfDeath",
                "Nationality",
                "NoOfDaysTillDeath",
                "CauseOfDeath",
                "DllDeathAutority",
                "KindOfTharapy",
                "BRelationWithDesease",                
                "BLocationType",
                "BAddressOfCareOf",
                "BAddressBuilding",
                "BState",
                "BDistrict",
                "BlockTalukaSubDistrict",
                "BGramPanchayat",                
                "PinCode",
                "CreatedOn",
                "CreatedBy"
            };

            DataTable dt = null;
            string AppID = "";

            DeathBLL OBJBLL = new DeathBLL();
            ServiceResult sr = new ServiceResult { AppID = "", Status = "Error", intStatus = 0 };

            // The creator from the session header and the server's local time replace any values
            // the caller supplied.
            Data.CreatedBy = CreatedBy;
            Data.CreatedOn = System.DateTime.Now;                        
            dt = OBJBLL.Insert(Data, columns);
            if (dt.Rows.Count > 0)
            {
                // The first returned row supplies the AppID and marks the result as Success with
                // intStatus 1; an empty table keeps the Error result.
                AppID = dt.Rows[0]["AppID"].ToString();
                sr.AppID = AppID;
                sr.Status = "Success";
                sr.intStatus = 1;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(sr);
        }
       





        #region Temp



        # region Auto
        public void DoWork()
        {
        }

        /// <summary>
        /// Returns the blocks of one district as a JSON array of objects holding BlockCode and
        /// BlockName. The session header is read as in the save operations, but only DistrictCode
        /// reaches the lookup.
        /// </summary>
        public string GetUKBlock(string prefix, string DistrictCode)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");
            GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            UKRegistrationBLL OBJBLL = new UKRegistrationBLL();
            DataTable DT1 = OBJBLL.GetUKBlock(DistrictCode);
            List<Object> dlist = new List<Object>();
            // One anonymous object is added per row, in table order; an empty table serializes to
            // "[]".
            using (DataTableReader dr = DT1.CreateDataReader())
            {
                while (dr.Read())
                {
                    dlist.Add(new
                    {
                        BlockCode = dr["BlockCode"],
                        BlockName = dr["BlockName"]
                    });
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(dlist);
            
        }

        /// <summary>
        /// Returns the districts of one state as a JSON array of objects holding DistrictCode and
        /// DistrictName, built in the same way as GetUKBlock.
        /// </summary>
        public string GetUKDistrict(string prefix, string StateCode)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            UKRegistrationBLL OBJBLL = new UKRegistrationBLL();
            DataTable DT1 = OBJBLL.GetUKDistrict(StateCode);
            List<Object> dlist = new List<Object>();
            using (DataTableReader dr = DT1.CreateDataReader())
            {
                while (dr.Read())
                {
                    dlist.Add(new
                    {
                        DistrictCode = dr["DistrictCode"],
                        DistrictName = dr["DistrictName"]
                    });
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(dlist);
        }

        /// <summary>
        /// Returns the panchayats of one sub-district as a JSON array of objects holding
        /// PanchayatCode and PanchayatName, built in the same way as GetUKBlock.
        /// </summary>
        public string GetUKPanchayat(string prefix, string SubDistrictCode)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            UKRegistrationBLL OBJBLL = new UKRegistrationBLL();
            DataTable DT1 = OBJBLL.GetUKPanchayat(SubDistrictCode);
            List<Object> dlist = new List<Object>();
            using (DataTableReader dr = DT1.CreateDataReader())
            {
                while (dr.Read())
                {
                    dlist.Add(new
                    {
                        PanchayatCode = dr["PanchayatCode"],
                        PanchayatName = dr["PanchayatName"]
                    });
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(dlist);
        }

        /// <summary>
        /// Returns plain strings rather than a JSON string: one SvcName per row, in row order, and
        /// an empty list when no row matches SvcName.
        /// </summary>
        public List<string> GetServiceName(string prefix,string SvcName)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string Culture = GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);

            // The culture from the session header is passed to KioskRegistrationBLL, so the names
            // returned depend on it.
            KioskRegistrationBLL OBJBLL = new KioskRegistrationBLL(Culture);
            DataTable DT1 = OBJBLL.GetServiceName(SvcName);
            List<string> Result = new List<string>();
            
            // Each SvcName cell is converted with ToString; the other columns of the table are not
            // read.
            for (int i = 0; i < DT1.Rows.Count; i++)
            {
                Result.Add(DT1.Rows[i]["SvcName"].ToString());
            }

            return Result;
        }       

        /// <summary>
        /// Returns every state from KioskRegistrationBLL as a JSON array of objects holding
        /// StateCode and StateName. The business-layer object is built with the session culture.
        /// </summary>
        public string GetState(string prefix)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string Culture = GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            KioskRegistrationBLL OBJBLL = new KioskRegistrationBLL(Culture);
            DataTable DT1 = OBJBLL.GetState();
            List<Object> dlist = new List<Object>();
            using (DataTableReader dr = DT1.CreateDataReader())
            {
                while (dr.Read())
                {
                    dlist.Add(new
                    {
                        StateCode = dr["StateCode"],
                        StateName = dr["StateName"]
                    });
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(dlist);
        }

        /// <summary>
        /// Returns the villages of one sub-district as a JSON array of objects holding VillageCode
        /// and VillageName, looked up through KioskRegistrationBLL with the session culture.
        /// </summary>
        public string GetVillage(string prefix, string SubDistrictCode)
        {
            List<Tuple<string, string>> headerVals = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<List<Tuple<string, string>>>("Session", "SessionTuple");

            string Culture = GetCulture(headerVals);
            string CreatedBy = GetKioskID(headerVals);
            KioskRegistrationBLL OBJBLL = new KioskRegistrationBLL(Culture);
            DataTable DT1 = OBJBLL.GetVillageFromSubDistrict(SubDistrictCode);
            List<Object> dlist = new List<Object>();
            using (DataTableReader dr = DT1.CreateDataReader())
            {
                while (dr.Read())
                {
                    dlist.Add(new
                    {
                        VillageCode = dr["VillageCode"],
                        VillageName = dr["VillageName"]
                    });
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(dlist);
        }

        # endregion
        #endregion


    }
}
