/*
 * Runs a grievance submission page for two kinds of visitor: citizens, who must first confirm a
 * mobile number with a one-time code, and G2G logins recognised as department users, who skip that
 * step. Page_Load works out role flags from the session on every request and shows or hides panels
 * to match; on the first load it fills the lookup dropdowns through GrievanceBLL. The OTP handlers
 * make a code, send it by SMS and record it through a stored procedure, and the verify handler
 * later checks the entered code against that record before revealing the main form.
 * btnSubmit_Click checks fields one at a time, optionally stores one uploaded PDF, checks the
 * captcha, then inserts the grievance and redirects to an acknowledgement page. Every instance
 * field is rebuilt on each request, so OTP and role state between postbacks lives only in
 * controls, the session and the database.
 */
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using System;
using System.Data;
using MySqlConnector;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using log4net;
using CitizenPortal.WebApp;
using System.Configuration;
using System.Collections.Generic;

namespace CitizenPortal.WebApp.Kiosk.Grievance
{
    public partial class GrievanceForm : System.Web.UI.Page
    {
        GrievanceBLL m_GrievanceBLL = new GrievanceBLL();
        /// <summary>
        /// Read once when the type is first used, and shared by all requests; the JKService app
        /// setting must exist, because calling ToString on a missing key throws inside the static
        /// initializer.
        /// </summary>
        private static readonly string m_ServiceURL = ConfigurationManager.AppSettings["JKService"].ToString();
        /// <summary>
        /// One cryptographic generator shared by every page instance; GenerateOTP draws the
        /// one-time code digits from it.
        /// </summary>
        private static readonly RandomNumberGenerator m_SecureRandom = RandomNumberGenerator.Create();
        /// <summary>
        /// Starts empty on each request because ASP.NET builds a new page instance per request;
        /// GenerateOTP appends to it, and btnRandomNo_Click reuses it for the leading digit.
        /// </summary>
        string OTPText = "";
        string OTPText1 = "";
        string SMSId = "";
        /// <summary>
        /// Set only when the session user type is G2G; BindDCUser and the CreatedBy value both
        /// depend on it being filled before they run.
        /// </summary>
        string LoginID = "";
        string m_DCDistrictCode = "";
        /// <summary>
        /// Recomputed in every Page_Load rather than kept across postbacks; when true it hides the
        /// OTP panel, shows the full form and stamps the login as creator.
        /// </summary>
        bool m_DeptUser = false;
        int iCntImg;
        /// <summary>
        /// Set only for logins containing CALLEXECUTIVE; these users type the caller's mobile
        /// number, see a caller-specific declaration and cause an SMS after submission.
        /// </summary>
        bool m_CallCenterUser;
        bool m_DCDeptuser;
        /// <summary>
        /// Runs on every request, including postbacks, so the role flags and panel visibility below
        /// are rebuilt each time before any click handler reads them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs the client-side FileValidation script as soon as a file is picked, ahead of the
            // server-side check in ValidateFileSizeAndExtn.
            FU1.Attributes["onchange"] = "FileValidation(FU1);";
            divDCUser.Visible = false;
            DataTable dtDistrictCode = null;

            // Lookup lists are bound only on the first load; view state keeps their items across
            // postbacks, and rebinding here would reset the user's selections.
            if (!IsPostBack)
            {
                GetGrievanceType();
                GetDepartment();
                GetConstituency();
                // Starts the district list with region code 1; ddlRegion_SelectedIndexChanged and
                // BindDCUser rebind it later for other regions.
                GetJKDistrict("1");

                txtOTP.Enabled = false;
                BtnVerifyOTP.Enabled = false;
            }
            if (Session["UserType"] != null && Session["UserType"].ToString() == "G2G")
            {
                LoginID = Session["LoginID"].ToString();
                dtDistrictCode = m_GrievanceBLL.GetDeptUserDistrictCode(LoginID);
                // The checks run in order and the first match wins: DEPTUSER or UPLOADGAD are
                // matched without regard to case, CALLEXECUTIVE is matched exactly as written, and
                // any other G2G login counts as a district user only when its looked-up
                // DistrictCode is not empty.
                if (LoginID.ToUpper().Contains("DEPTUSER") || LoginID.ToUpper().Contains("UPLOADGAD"))
                {
                    m_DeptUser = true;
                }
                else if (LoginID.Contains("CALLEXECUTIVE"))
                {
                    m_DeptUser = true;
                    m_CallCenterUser = true;
                }
                else if (dtDistrictCode.Rows[0]["DistrictCode"].ToString() != "")
                {
                    //DCUser
                    m_DeptUser = true;
                    m_DCDeptuser = true;
                    m_DCDistrictCode = dtDistrictCode.Rows[0]["DistrictCode"].ToString();
                }
            }
            // Department users skip mobile verification, so the OTP block is hidden and the
            // details panel is shown straight away; the mobile box is locked so its value comes
            // from btnRandomNo_Click.
            if (m_DeptUser)
            {
                dvOTP.Visible = false;
                AllDetails.Visible = true;
                txtMobileNo.Enabled = false;
                btnRandomNo.Visible = true;
            }

            if (m_CallCenterUser || m_DCDeptuser)
            {
                // Call-centre users type the caller's real number, so the mobile box is unlocked
                // again and the number generator and file upload are hidden.
                if (m_CallCenterUser)
                {
                    txtMobileNo.Enabled = true;
                    btnRandomNo.Visible = false;

                    divFileUpload.Visible = false;

                    lblMobileNo.Text = "Mobile No";

                    lblDefaultDeclaration.Visible = false;
                    lblDeclaration.Visible = true;
                    lblDeclaration.Text = "I do hereby declare that the above submitted information is true based on my understanding of the details given by the caller. Any discrepancy/false statement submitted above which hugely varies from the recorded version of the call shall attract the relevant provision/section of law.";
                }

                divDCUser.Visible = true;
                // Bound once; on postbacks the jurisdiction list and its selection come back from
                // view state.
                if (!IsPostBack)
                {
                    BindDCUser();
                }
                // For a district user the jurisdiction is fixed to that user's district code and
                // the dropdown is locked. If that code is not among the bound values, IndexOf
                // returns -1 and nothing is selected.
                if (m_DCDistrictCode != "")
                {
                    ddlDC.SelectedIndex = ddlDC.Items.IndexOf(ddlDC.Items.FindByValue(m_DCDistrictCode));
                    ddlDC.Enabled = false;
                }
            }
            BtnSendOTP.Attributes.Add("onclick", "DisableButton()");
        }
        /// <summary>
        /// Fills the jurisdiction dropdown for the current login. When the result carries a second
        /// table, it also narrows the region dropdown to that table's region and then rebinds
        /// districts to match.
        /// </summary>
        private void BindDCUser()
        {

            DataSet dsDept = m_GrievanceBLL.BindDept_DCUser(LoginID);
            if (dsDept.Tables[0].Rows.Count != 0)
            {
                ddlDC.DataValueField = "DeptID";
                ddlDC.DataTextField = "DepartmentName";
                ddlDC.DataSource = dsDept.Tables[0];
                ddlDC.DataBind();
                // The placeholder is inserted as plain text, so its value is also "-Select-"
                // rather than "0".
                ddlDC.Items.Insert(0, "-Select-");
            }
            // Reads only the first row of the second table; a region code of 1 removes option 2
            // and a code of 2 removes option 1, leaving one real region to choose.
            if (dsDept.Tables.Count > 1 && dsDept.Tables[1] != null)
            {
                ddlRegion.SelectedIndex = ddlRegion.Items.IndexOf(ddlRegion.Items.FindByValue(dsDept.Tables[1].Rows[0]["RegionCode"].ToString()));
                if (dsDept.Tables[1].Rows[0]["RegionCode"].ToString() == "1")
                {
                    ddlRegion.Items.Remove(ddlRegion.Items.FindByValue("2"));
                }
                else if (dsDept.Tables[1].Rows[0]["RegionCode"].ToString() == "2")
                {
                    ddlRegion.Items.Remove(ddlRegion.Items.FindByValue("1"));
                }
                // The handler ignores its arguments, so it is called directly with nulls to reload
                // districts for the region just selected.
                ddlRegion_SelectedIndexChanged(null, null);
            }
        }
        /// <summary>
        /// The placeholder added here has the value "-Select-", not "0". Each binder below leaves
        /// the dropdown unchanged when its lookup returns no rows.
        /// </summary>
        private void GetGrievanceType()
        {
            DataTable dt = m_GrievanceBLL.GetGrievanceTypes();
            if (dt.Rows.Count != 0)
            {
                ddlGrievancetype.DataValueField = "GrievanceID";
                ddlGrievancetype.DataTextField = "GrievanceName";
                ddlGrievancetype.DataSource = dt;
                ddlGrievancetype.DataBind();
                ddlGrievancetype.Items.Insert(0, "-Select-");
            }
        }

        private void GetDepartment()
        {
            DataTable dt = m_GrievanceBLL.BindDept("");
            if (dt.Rows.Count != 0)
            {
                ddlDeptType.DataValueField = "DeptID";
                ddlDeptType.DataTextField = "DepartmentName";
                ddlDeptType.DataSource = dt;
                ddlDeptType.DataBind();
                // Unlike the district and grievance type lists, this placeholder carries the value
                // "0", which is what btnSubmit_Click tests for the department.
                ddlDeptType.Items.Insert(0, new ListItem("-Select-", "0"));
            }
        }
        private void GetState()
        {
            DataTable dtDist = m_GrievanceBLL.GetState();
            if (dtDist.Rows.Count != 0)
            {
                ddlState.DataValueField = "StateCode";
                ddlState.DataTextField = "StateName";
                ddlState.DataSource = dtDist;
                ddlState.DataBind();
                ddlState.Items.Insert(0, "-Select-");
            }
        }

        private void GetConstituency()
        {
            DataTable dtDist = m_GrievanceBLL.GetConstituency();
            if (dtDist.Rows.Count != 0)
            {
                ddlConstituency.DataValueField = "ConstituencyID";
                ddlConstituency.DataTextField = "ConstituencyName";
                ddlConstituency.DataSource = dtDist;
                ddlConstituency.DataBind();
                ddlConstituency.Items.Insert(0, new ListItem("-Select-", "0"));
            }
        }
        /// <summary>
        /// Rebinds the district list for a region code. Its placeholder value is "-Select-", and
        /// btnSubmit_Click relies on that value to detect that no district was chosen.
        /// </summary>
        private void GetJKDistrict(string RegionCode)
        {
            DataTable dtDist = m_GrievanceBLL.GetJKDistrict(RegionCode);
            if (dtDist.Rows.Count != 0)
            {
                ddlDistrict.DataValueField = "DISTRICTCODE";
                ddlDistrict.DataTextField = "DISTRICTNAME";
                ddlDistrict.DataSource = dtDist;
                ddlDistrict.DataBind();
                ddlDistrict.Items.Insert(0, "-Select-");
            }
        }

        /// <summary>
        /// Catches every exception from the SMS helper and returns false. The OTP handlers use the
        /// result to abort, while btnSubmit_Click ignores it.
        /// </summary>
        private bool SendSMS(string MobileNo, string Message,string ContentID)
        {


            try
            {

                EMailSMS objSMS = new EMailSMS();

                objSMS.sendsms(MobileNo, Message, ContentID);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Validation stops at the first failing field: that control gets a red border and an
        /// alert, and the handler returns. Fields that pass are reset to a white border, so borders
        /// left red by an earlier postback clear once fixed.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            if (ddlDeptType.SelectedValue == "0") { ddlDeptType.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Select Department From List!');", true); return; } else { ddlDeptType.BorderColor = System.Drawing.Color.White; }
            // A department value of 332 additionally needs a typed department name.
            if (ddlDeptType.SelectedValue == "332") { if (txtOtherDepartment.Text == "") { txtOtherDepartment.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Other Department Name!');", true); return; } else { txtOtherDepartment.BorderColor = System.Drawing.Color.White; } }
            if (ddlCitizenType.SelectedValue == "0") { ddlCitizenType.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Citizen Type From List!');", true); return; } else { ddlCitizenType.BorderColor = System.Drawing.Color.White; }
            if (txtAppName.Text == "" || txtAppName.Text == null) { txtAppName.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Applicant Name!');", true); return; } else { txtAppName.BorderColor = System.Drawing.Color.White; }
            if (txtMobileNo.Text == "" || txtMobileNo.Text == null) { txtMobileNo.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter/Generate Mobile No/Complint ID!');", true); return; } else { txtMobileNo.BorderColor = System.Drawing.Color.White; }
            if (ddlGender.SelectedValue == "0") { ddlGender.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Select Gender From List!');", true); return; } else { ddlGender.BorderColor = System.Drawing.Color.White; }
            if (txtAddressLine1.Text == "" || txtAddressLine1.Text == null) { txtAddressLine1.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Address1!');", true); return; } else { txtAddressLine1.BorderColor = System.Drawing.Color.White; }
            // Region is only demanded when no district is chosen. For example, region 0 with
            // district "-Select-" fails here; region 0 with a real district skips the check; any
            // non-zero region passes the inner test.
            if (ddlRegion.SelectedValue != "0" || ddlDistrict.SelectedValue == "-Select-") { if (ddlRegion.SelectedValue == "0") { ddlRegion.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Select Region From List!');", true); return; } else { ddlRegion.BorderColor = System.Drawing.Color.White; } }
            // An unchosen district is allowed only when the constituency is Others, because in
            // that case the district is typed into txtDistrict instead.
            if (ddlDistrict.Text == "-Select-" || ddlDistrict.SelectedValue == "0")
            {
                if (ddlConstituency.SelectedValue != "Others")
                {
                    ddlDistrict.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Select District From List!');", true); return;
                }
            }
            ddlDistrict.BorderColor = System.Drawing.Color.White;

            if (ddlCountry.SelectedValue == "OtherCountry") { if (txtOtherCountry.Text == "" || txtOtherCountry.Text == null) { txtOtherCountry.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Other Country Name!');", true); return; } else { txtOtherCountry.BorderColor = System.Drawing.Color.White; } }

            // When Yes is chosen the earlier-grievance panel is forced back into view, so the ID
            // and mobile number that must then be filled in stay visible after the postback.
            if (!rbtnYes.Checked && !rbtnNo.Checked)
            {
                string str = "Please Select Have You Logged Grievance Earlier?";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('" + str + "');", true);
                return;
            }
            else if (rbtnYes.Checked)
            {
                GrievanceEarlierStatus.Attributes.Add("style", "display:block");
                if (txtGrievanceID.Text == "" || txtGrievanceID.Text == null) { txtGrievanceID.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Earlier Logged Grievance ID!');", true); return; } else { txtGrievanceID.BorderColor = System.Drawing.Color.White; }
                if (txtGrievanceMobileNo.Text == "" || txtGrievanceMobileNo.Text == null) { txtGrievanceMobileNo.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Earlier Logged Grievance Mobile No!');", true); return; } else { txtGrievanceMobileNo.BorderColor = System.Drawing.Color.White; }
            }

            if (txtGrievance.Text == "" || txtGrievance.Text == null) { txtGrievance.BorderColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Grievance Detail!');", true); return; } else { txtGrievance.BorderColor = System.Drawing.Color.White; }
            string LodgedEarlier = "";
            if (rbtnNo.Checked)
            {
                LodgedEarlier = "No";
            }
            else
            {
                LodgedEarlier = "Yes";
            }
            // Column names handed to InsertGrievance together with the object; each one matches a
            // Grievance_DT property set below.
            string[] ColumnsToBeSelected = new string[] { "Department",
                                                          "GrievanceType",
                                                          "ApplicantName",
                                                          "Gender",
                                                          "MobileNo",
                                                          "EmailID",
                                                          "CitizenType",
                                                          "Address1",
                                                          "Address2",
                                                          "Country",
                                                          "OtherCountry",
                                                          "StateCode",
                                                          "DistrictCode",
                                                          "OtherDistrict",
                                                          "Constituency",
                                                          "Pincode",
                                                          "LodgedEarlier",
                                                          "GrievanceID",
                                                          "GrievanceDate",
                                                          "GrievanceMobile",
                                                          "GrievanceDetail",
                                                          "UploadedFile",
                                                          "JSONData",
                                                          "CreatedBy",
                                                          "Age",
                                                          "Region",
                                                          "IsAnonymous",
                                                          "Jurisdiction",

            };
            Grievance_DT objGrievance = new Grievance_DT();
            objGrievance.Department = ddlDeptType.SelectedValue;
            objGrievance.GrievanceType = ddlGrievancetype.SelectedValue;
            objGrievance.CitizenType = ddlCitizenType.SelectedItem.ToString();
            objGrievance.ApplicantName = txtAppName.Text;
            objGrievance.Gender = ddlGender.SelectedItem.ToString();
            objGrievance.MobileNo = txtMobileNo.Text;
            objGrievance.EmailID = txtEmailId.Text;
            objGrievance.Address1 = txtAddressLine1.Text;
            objGrievance.Address2 = txtAddressLine2.Text;
            objGrievance.Constituency = ddlConstituency.SelectedValue;
            // Country and state are fixed values whatever ddlCountry shows; ddlCountry only
            // decides whether an other-country name is demanded.
            objGrievance.Country = "88";

            objGrievance.StateCode = "02";
            // Staff submissions record the login as creator, while citizen submissions record the
            // applicant's own name.
            if (m_DeptUser)
            {
                objGrievance.CreatedBy = LoginID;
            }
            else
            {
                objGrievance.CreatedBy = txtAppName.Text;
            }

            // A "-Select-" district value means the constituency is Others, so district code 0 is
            // stored along with the typed district name.
            if (ddlDistrict.SelectedValue == "-Select-")
            {
                objGrievance.DistrictCode = "0";
                objGrievance.OtherDistrict = txtDistrict.Text;
            }
            else
            {
                objGrievance.OtherDistrict = "";
                objGrievance.DistrictCode = ddlDistrict.SelectedValue;
            }

            objGrievance.Pincode = txtPincode.Text;
            objGrievance.GrievanceDetail = txtGrievance.Text;
            objGrievance.LodgedEarlier = LodgedEarlier;
            // These are copied even when No is chosen; rbtnNo_CheckedChanged clears the boxes so
            // old values are not sent with a No answer.
            objGrievance.GrievanceID = txtGrievanceID.Text;
            objGrievance.GrievanceDate = txtDateOfGrievance.Text;
            objGrievance.GrievanceMobile = txtGrievanceMobileNo.Text;
            objGrievance.Age = txtToDate.Text;
            // The placeholder text maps to "Others", the value stored when the Others constituency
            // disables the region choice.
            objGrievance.Region = ddlRegion.SelectedItem.ToString() == "-Select-" ? "Others" : ddlRegion.SelectedValue;

            objGrievance.Jurisdiction = ddlDC.SelectedItem.Value;

            string sSavePath = (FU1.PostedFile == null) ? "" : FU1.PostedFile.FileName;
            // JSONData is a snapshot of the object, so it is serialized only after UploadedFile is
            // set; serializing earlier would leave the file path out of the JSON.
            if (sSavePath == "")
            {
                objGrievance.UploadedFile = null;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                objGrievance.JSONData = serializer.Serialize(objGrievance);
            }
            else if (sSavePath != "")
            {
                // Each upload gets its own folder named from the cleaned mobile number and a
                // timestamp in 12-hour form, for example 987654321_05_03_2024_02_15_09.
                string sDirName = GetValidFileName(txtMobileNo.Text) + "_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss");
                // Path.GetFileName keeps only the final part of the client's file name, and
                // GetValidFileName then strips the remaining characters outside its allowed set.
                sSavePath = Path.GetFileName(sSavePath);
                sSavePath = GetValidFileName(sSavePath);
                string sExtension = Path.GetExtension(sSavePath);
                // The size and type check reads the original posted name and stream, not the
                // cleaned name above.
                string sFileValidationMessage = ValidateFileSizeAndExtn(FU1);
                if (sFileValidationMessage != string.Empty)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('" + sFileValidationMessage + "');", true);
                    return;
                }
                string sPath = "/GrievanceUpload/" + sDirName;
                // The physical folder under the application root is created if it is missing;
                // sPath is the matching virtual path stored with the grievance.
                string path = Server.MapPath("~/GrievanceUpload/") + sDirName;
                string sFilePath = "";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path = path + "/";
                string File = path + sSavePath;
                sFilePath = sPath + "//" + sSavePath;
                FU1.PostedFile.SaveAs(File);
                // Keeps the physical path of the saved file in a hidden field.
                HFFile.Value = File;
                objGrievance.UploadedFile = sFilePath;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                objGrievance.JSONData = serializer.Serialize(objGrievance);
            }
            // The captcha is compared only after the file has been written, against the code kept
            // in the session and with surrounding spaces trimmed from the input.
            if (Session["LoginCaptchaTest"].ToString() != txtCaptchaCode.Text.Trim())
            {
                string CaptchaMessage = "Incorrect Captcha Code. Please Re-Enter Captcha Code!";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('" + CaptchaMessage + "');", true);
                txtCaptchaCode.Text = "";
                return;
            }
            DataTable dt = null;
            try
            {

                dt = m_GrievanceBLL.InsertGrievance(objGrievance, ColumnsToBeSelected);
                string Str = "";
                // Success means a first row whose Result column is "1"; that row also supplies the
                // Mobile, ApplicantName and AppID used below. Any other result leaves the page
                // with no message.
                if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["Result"].ToString() == "1")
                {
                    if (m_DeptUser)
                    {
                        // Among staff, only call-centre submissions text the applicant, since only
                        // those carry a real mobile number; generated numbers from btnRandomNo are
                        // not texted.
                        if (m_CallCenterUser)
                        {
                            SendSMS(dt.Rows[0]["Mobile"].ToString(), "Dear "+ dt.Rows[0]["ApplicantName"].ToString() + ", Your grievance has been registered with Grievance No " + dt.Rows[0]["AppID"].ToString() + ". From: Northvale Grievance Cell.", "SMS_TEMPLATE_ID_GRIEVANCE");
                        }
                        string msg = "Your Grievance has lodged successfully.Your Grievance ID is " + dt.Rows[0]["AppID"].ToString();
                        // The alert runs first, then the browser moves to the acknowledgement page
                        // for the new AppID.
                        Str = "alert('" + msg + "');location.href='/WebApp/Kiosk/Grievance/Acknowledgment.aspx?SvcID=701&AppID=" + dt.Rows[0]["AppID"].ToString() + "'";
                        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "Message", Str, true);
                    }
                    else
                    {
                        SendSMS(dt.Rows[0]["Mobile"].ToString(), "Dear " + dt.Rows[0]["ApplicantName"].ToString() + ", Your grievance has been registered with Grievance No " + dt.Rows[0]["AppID"].ToString() + ". From: Northvale Grievance Cell.", "SMS_TEMPLATE_ID_GRIEVANCE");

                        string msg = "Your Grievance has lodged successfully.Your Grievance ID is " + dt.Rows[0]["AppID"].ToString();
                        Str = "alert('" + msg + "');location.href='/WebApp/Kiosk/Grievance/Acknowledgment.aspx?SvcID=701&AppID=" + dt.Rows[0]["AppID"].ToString() + "'";
                        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "Message", Str, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the insert or the SMS step is shown to the user as an alert
                // holding its message.
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "Message", "alert('" + ex.Message + "');", true);
            }
        }
        /// <summary>
        /// Removes every run of characters other than letters, digits, underscore, dot and space,
        /// then drops the spaces. For example, "98 765-4321" becomes "98 7654321" and then
        /// "987654321".
        /// </summary>
        private string GetValidFileName(string fileName)
        {
            string validatedFileName = Regex.Replace(fileName.Trim(), "[^A-Za-z0-9_. ]+", "");

            return validatedFileName.Replace(" ", string.Empty);
        }
        /// <summary>
        /// With Others the region is forced to 0 and locked, and the district dropdown is swapped
        /// for a free-text box. Any other constituency re-enables the region at its first real
        /// entry and brings the dropdown back. Both paths reset the district so no stale choice
        /// survives.
        /// </summary>
        protected void ddlConstituency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlConstituency.SelectedValue == "Others")
            {
                ddlRegion.SelectedValue = "0";
                ddlRegion.Enabled = false;
                ddlRegion.CssClass = "form-control";

                ddlDistrict.SelectedValue = "-Select-";
                ddlDistrict.Visible = false;
                txtDistrict.Visible = true;
                txtDistrict.Text = "";
            }
            else
            {
                ddlRegion.SelectedIndex = 1;
                ddlRegion.Enabled = true;                

                ddlDistrict.SelectedValue = "-Select-";
                ddlDistrict.Visible = true;
                txtDistrict.Visible = false;
                txtDistrict.Text = "";
            }
        }

        /// <summary>
        /// Clears the earlier-grievance boxes because btnSubmit_Click copies them whatever the
        /// answer.
        /// </summary>
        protected void rbtnNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNo.Checked)
            {
                txtGrievanceID.Text = "";
                txtDateOfGrievance.Text = "";
                txtGrievanceMobileNo.Text = "";

                GrievanceEarlierStatus.Visible = false;
                txtGrievance.Focus();
            }
        }
        protected void rbtnYes_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnYes.Checked)
            {
                GrievanceEarlierStatus.Visible = true;
                txtGrievanceID.Focus();
            }
        }
        /// <summary>
        /// The counter is an instance field and starts at 0 on every request, so it is always 1
        /// here and case 1 always runs.
        /// </summary>
        protected void BtnSendOTP_Click(object sender, EventArgs e)
        {
            iCntImg++;
            using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString))
            {

                // The mobile box and the captcha are checked before any code is generated or sent.
                if (txtMobNo.Text == "")
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "PageScript", "alert('Please Enter Mobile To Verify!');", true);
                    txtOTP.Enabled = false;
                    BtnVerifyOTP.Enabled = false;
                    txtMobNo.Enabled = true;
                    return;
                }
                else if (Session["LoginCaptchaTest"].ToString() != txtCaptchaText1.Text.Trim())
                {
                    string CaptchaMessage = "Incorrect Captcha Code. Please Re-Enter Captcha Code!";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('" + CaptchaMessage + "');", true);
                    txtCaptchaText1.Text = "";
                    return;
                }
                string Msg;
                switch (iCntImg)
                {
                    case 1:
                        // OTPText is empty on entry because the page instance is new, so it ends
                        // up holding exactly six digits.
                        GenerateOTP();
                        Msg = "Dear Citizen, your OTP for registering grievance is : " + OTPText + " . From: Northvale Grievance Cell.";
                        // The SMS is sent before the code is stored; when sending fails the
                        // handler returns and no database row is written.
                        if (!SendSMS(txtMobNo.Text, Msg, "SMS_TEMPLATE_ID_OTP"))
                        {
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('OTP Could Not Be Sent On Your Mobile No, Please Try Again!');", true);
                            return;
                        }
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('OTP Sent On Your Mobile No, Please Check And Verify!');", true);
                        con.Open();
                        MySqlCommand cmd = new MySqlCommand("InsertOTPInfoSP", con);
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.AddWithValue("@MobileNo", txtMobNo.Text);
                        cmd.Parameters.AddWithValue("@OTPCode", OTPText);
                        // The SMS id is a fresh 10-digit string saved with the code.
                        SMSId = SMSUnqID();
                        cmd.Parameters.AddWithValue("@SMSID", SMSId);
                        cmd.Parameters.AddWithValue("@CreatedOn", DateTime.Now);
                        cmd.Parameters.AddWithValue("@CreatedBy", txtMobNo.Text);

                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Locks the number that was texted and opens code entry. Resend is shown
                        // but disabled, and the ShowReSMS client script is registered to run.
                        txtMobNo.Enabled = false;
                        txtOTP.Enabled = true;
                        BtnVerifyOTP.Enabled = true;
                        BtnSendOTP.Enabled = false;

                        btnResendOTP.Visible = true;
                        btnResendOTP.Enabled = false;
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "ShowReSMS();", true);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds ten digits, each 0 to 9 from System.Random, as a string, so leading zeros are
        /// kept; for example "0071934528".
        /// </summary>
        private string SMSUnqID()
        {
            Random rd = new Random();
            string strNum = "";
            for (int i = 1; i < 11; i++)
            {
                strNum += rd.Next(0, 10).ToString();
            }

            return strNum;
        }

        /// <summary>
        /// Appends six digits to OTPText, each taken as a random 4-byte unsigned value modulo 10;
        /// for example 4294967295 gives 5. It appends rather than replaces, so it relies on OTPText
        /// being empty when called.
        /// </summary>
        public void GenerateOTP()
        {
            byte[] buffer = new byte[4];
            for (int i = 1; i < 7; i++)
            {
                m_SecureRandom.GetBytes(buffer);
                OTPText += (BitConverter.ToUInt32(buffer, 0) % 10).ToString();
            }
        }

        /// <summary>
        /// The code cannot be compared in memory because OTPText does not survive the postback. The
        /// stored procedure is given the mobile number and the entered code, and any returned row
        /// counts as a match.
        /// </summary>
        protected void BtnVerifyOTP_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString))
            {
                con.Open();

                MySqlCommand cmd = new MySqlCommand("ValidateOTPInfoSP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MobileNo", txtMobNo.Text);
                cmd.Parameters.AddWithValue("@OTPEntered", txtOTP.Text);

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                da.Fill(dt);

                // On failure the details panel is hidden again, so a citizen cannot reach the form
                // without a matching code.
                if (dt.Rows.Count == 0)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('OTP Varification Failed!!!');", true);
                    txtOTP.Text = "";
                    txtOTP.Enabled = true;
                    BtnVerifyOTP.Enabled = true;
                    txtMobileNo.Enabled = true;
                    AllDetails.Visible = false;
                }
                else
                {
                    // On success the verified number is copied into the form's mobile box and both
                    // boxes are locked, so the grievance is filed under the number that received
                    // the code.
                    txtMobileNo.Text = txtMobNo.Text;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('OTP Verified Sucessfully!!!');", true);
                    txtMobileNo.Text = txtMobNo.Text;
                    txtOTP.Enabled = false;
                    BtnVerifyOTP.Enabled = false;
                    txtMobNo.Enabled = false;
                    txtMobileNo.Enabled = false;
                    AllDetails.Visible = true;
                }
                con.Close();
            }
        }

        /// <summary>
        /// Reloads districts for the chosen region. GetJKDistrict leaves the old list in place when
        /// the lookup returns no rows.
        /// </summary>
        protected void ddlRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetJKDistrict(ddlRegion.SelectedValue);
        }

        protected void chkAnonymous_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works like the case 1 path of BtnSendOTP_Click without the counter. Each failure
        /// re-enables the resend button so the user can retry, and the send button is not touched.
        /// </summary>
        protected void btnResendOTP_Click(object sender, EventArgs e)
        {
            using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString))
            {

                if (txtMobNo.Text == "")
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "PageScript", "alert('Please Enter Mobile To Verify!');", true);
                    txtOTP.Enabled = false;
                    BtnVerifyOTP.Enabled = false;
                    txtMobNo.Enabled = true;
                    return;
                }
                else if (Session["LoginCaptchaTest"].ToString() != txtCaptchaText1.Text.Trim())
                {
                    string CaptchaMessage = "Incorrect Captcha Code. Please Re-Enter Captcha Code!";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('" + CaptchaMessage + "');", true);
                    txtCaptchaText1.Text = "";
                    btnResendOTP.Enabled = true;
                    return;
                }
                // A new code and a new SMS id are stored, and the row added before it is not
                // changed here.
                GenerateOTP();
                string Msg = "Dear Citizen, your OTP for registering grievance is : " + OTPText + " . From: Northvale Grievance Cell.";
                if (!SendSMS(txtMobNo.Text, Msg, "SMS_TEMPLATE_ID_OTP"))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('OTP Could Not Be Sent On Your Mobile No, Please Try Again!');", true);
                    btnResendOTP.Enabled = true;
                    return;
                }
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('OTP Re-Sent On Your Mobile No, Please Check And Verify!');", true);
                con.Open();
                MySqlCommand cmd = new MySqlCommand("InsertOTPInfoSP", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@MobileNo", txtMobNo.Text);
                cmd.Parameters.AddWithValue("@OTPCode", OTPText);
                SMSId = SMSUnqID();
                cmd.Parameters.AddWithValue("@SMSID", SMSId);
                cmd.Parameters.AddWithValue("@CreatedOn", DateTime.Now);
                cmd.Parameters.AddWithValue("@CreatedBy", txtMobNo.Text);

                cmd.ExecuteNonQuery();
                con.Close();

                txtMobNo.Enabled = false;
                txtOTP.Enabled = true;
                BtnVerifyOTP.Enabled = true;
                btnResendOTP.Enabled = false;
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "ShowReSMS();", true);
            }
        }
        /// <summary>
        /// Puts the OTP block back in its first-load state so a different mobile number can be
        /// entered and verified.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            txtMobNo.Enabled = true;
            txtOTP.Enabled = false;
            BtnVerifyOTP.Enabled = false;
            BtnSendOTP.Enabled = true;
            btnResendOTP.Visible = false;
            txtMobNo.Text = "";
        }
        /// <summary>
        /// Returns an empty string when the file is acceptable and an error message otherwise: no
        /// file, more than 1048576 bytes, an extension other than pdf in any letter case, or a
        /// wrong header.
        /// </summary>
        private string ValidateFileSizeAndExtn(FileUpload flUpl)
        {
            string sresult = string.Empty;
            if (flUpl.HasFile)
            {
                if (flUpl.PostedFile.ContentLength > 1048576)
                {
                    sresult = "File should not be greater than 1MB !";
                }
                else
                {
                    if (Path.GetExtension(flUpl.PostedFile.FileName) != "")
                    {
                        // The extension is compared after dropping its leading dot and
                        // upper-casing, so ".pdf" and ".PDF" both pass.
                        if (Path.GetExtension(flUpl.PostedFile.FileName).Substring(1).ToUpper() == "PDF")
                        {
                            BinaryReader b = new BinaryReader(flUpl.PostedFile.InputStream);
                            Byte pdf1 = 0;
                            pdf1 = b.ReadByte();
                            string a = pdf1.ToString();
                            pdf1 = b.ReadByte();
                            // The decimal strings of the first two bytes are joined and compared
                            // to "3780". Since a byte is at most 255, only the bytes 37 then 80
                            // can produce that string. The reader moves the posted stream's
                            // position forward.
                            if (a + pdf1.ToString() == "3780")
                            {
                                sresult = string.Empty;
                            }
                            else
                            {
                                sresult = "File must be .jpg or .jpeg or .pdf !";
                            }
                        }
                        else
                        {
                            sresult = "File must be .pdf !";
                        }
                    }
                    else
                    {
                        sresult = "File must be .pdf !";
                    }
                }
            }
            else
            {
                sresult = "Select a file to upload !";

            }
            return sresult;
        }
        /// <summary>
        /// Decodes the data as ASCII and takes the first 16 characters, so the data must hold at
        /// least 16 bytes. It then compares fixed positions against short markers; when none match
        /// it closes the upload's input stream and returns false.
        /// </summary>
        public static Boolean CheckForIsImage(byte[] data, FileUpload FU)
        {
            string file = System.Text.Encoding.ASCII.GetString(data).Substring(0, 16);

            if (file.Substring(8, 2).ToLower() != "if" && file.Substring(0, 3).ToLower() != "gif" && file.Substring(0, 2).ToLower() != "bm"
                && file.Substring(0, 2).ToLower() != "png" && file.Substring(0, 2).ToLower() != "ii")
            {

                FU.PostedFile.InputStream.Close();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fills the mobile box with a generated 10-digit value for staff who lock that box. The
        /// first digit comes from Next(2, 6), so 2 to 5, and the other nine from Next(0, 9), so 0
        /// to 8; for example 3 then 018274635 gives 3018274635.
        /// </summary>
        protected void btnRandomNo_Click(object sender, EventArgs e)
        {
            Random rd = new Random();
            OTPText = rd.Next(2, 6).ToString();

            for (int i = 1; i < 10; i++)
            {
                OTPText1 += rd.Next(0, 9).ToString();
            }
            txtMobileNo.Text = OTPText + OTPText1;
        }
    }
}
