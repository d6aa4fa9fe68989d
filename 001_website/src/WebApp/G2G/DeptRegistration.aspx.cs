/*
 * Lets a logged-in department enter or update its head-of-department and nodal officer contact
 * details, and saves them through a MySQL stored procedure. Page_Init sets up an anti-forgery
 * token from a cookie and hooks PreLoad. PreLoad stores the token and user name in view state on
 * the first request and checks them on postbacks. Page_Load then prefills the form from the stored
 * details, and the submit handler validates each field in turn before writing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using CitizenPortalLib;
using MySqlConnector;
using System.Configuration;
using CitizenPortalLib.BLL;
using System.Data;

namespace CitizenPortal.WebApp.G2G
{
    public partial class DeptRegistration : BasePage
    {
        /// <summary>
        /// Filled from session on every load, so the submit handler can send it as both the creator
        /// and the department name.
        /// </summary>
        string LoginID = "";
        public string strSecTckt;
        private const string AntiXsrfTokenKey = "__AntiXsrfToken";
        private const string AntiXsrfUserNameKey = "__AntiXsrfUserName";
        private string _antiXsrfTokenValue;
        protected void Page_Init(object sender, EventArgs e)
        {
            // The code below helps to protect against XSRF attacks
            var requestCookie = Request.Cookies[AntiXsrfTokenKey];
            Guid requestCookieGuidValue;
            // A cookie counts only when its value parses as a GUID; anything else leads to a fresh
            // token.
            if (requestCookie != null && Guid.TryParse(requestCookie.Value, out requestCookieGuidValue))
            {
                // Use the Anti-XSRF token from the cookie
                _antiXsrfTokenValue = requestCookie.Value;
                // ViewStateUserKey makes view state validation depend on this token, so view state
                // posted under a different token fails validation.
                Page.ViewStateUserKey = _antiXsrfTokenValue;
            }
            else
            {
                // Generate a new Anti-XSRF token and save to the cookie
                _antiXsrfTokenValue = Guid.NewGuid().ToString("N");
                Page.ViewStateUserKey = _antiXsrfTokenValue;

                // HttpOnly keeps client script from reading the cookie.
                var responseCookie = new HttpCookie(AntiXsrfTokenKey)
                {
                    HttpOnly = true,
                    Value = _antiXsrfTokenValue
                };
                // Secure is set only when forms authentication requires SSL and the current
                // request is HTTPS; over plain HTTP the cookie goes without it.
                if (FormsAuthentication.RequireSSL && Request.IsSecureConnection)
                {
                    responseCookie.Secure = true;
                }
                Response.Cookies.Set(responseCookie);
            }

            // The checks run in PreLoad, after view state has been loaded, so the stored values
            // can be read back.
            Page.PreLoad += master_Page_PreLoad;
        }

        protected void master_Page_PreLoad(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Set Anti-XSRF token
                ViewState[AntiXsrfTokenKey] = Page.ViewStateUserKey;
                // A null user name is stored as empty, matching the same substitution in the
                // comparison below.
                ViewState[AntiXsrfUserNameKey] = Context.User.Identity.Name ?? String.Empty;
            }
            else
            {
                // Validate the Anti-XSRF token
                if ((string)ViewState[AntiXsrfTokenKey] != _antiXsrfTokenValue
                    || (string)ViewState[AntiXsrfUserNameKey] != (Context.User.Identity.Name ?? String.Empty))
                {
                    // Raised when the posted view state carries a different token or user name
                    // than this request, which stops the postback before any event handler runs.
                    throw new InvalidOperationException("Validation of Anti-XSRF token failed.");
                }
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session must hold LoginID; it is read on every request, postbacks included.
            LoginID = Session["LoginID"].ToString();
            if (!IsPostBack)
            {
                LoginBLL objLoginBll = new LoginBLL();
                DataTable dt = null;

                // Only the first row is used; when no row exists, the form stays empty and the
                // button keeps its markup text.
                dt = objLoginBll.GetDeptDetails(Session["LoginID"].ToString());
                if (dt.Rows.Count > 0)
                {
                    string HODName = dt.Rows[0]["HODName"].ToString();
                    string MobileNo = dt.Rows[0]["MobileNo"].ToString();
                    string NodalOfficerName = dt.Rows[0]["NodalOfficerName"].ToString();
                    string ContactInfo = dt.Rows[0]["ContactInfo"].ToString();
                    string EmailID = dt.Rows[0]["EmailID"].ToString();
                    string Designation = dt.Rows[0]["Designation"].ToString();
                    
                    txtHeadDept.Text = HODName;
                    txtMobileNo.Text = MobileNo;
                    txtNodalOfficerName.Text = NodalOfficerName;
                    txtContactInfo.Text = ContactInfo;
                    txtEmailID.Text = EmailID;
                    txtDesignation.Text = Designation;
                    // The button's new text is the only change here; submit runs the same stored
                    // procedure whether or not details already exist.
                    btnSubmit.Text = "Update";
                }
            }
           
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Fields are checked in order: HOD name, mobile, nodal officer, email, contact info,
            // then designation. The first empty one gets a red border and an alert, and the method
            // returns; fields that passed are reset to white. Example: with only the mobile empty,
            // HOD name turns white, mobile turns red, and the later fields keep their old border.
            if (txtHeadDept.Text == "" || txtHeadDept.Text == null)
            {
                txtHeadDept.BorderColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter HOD Name!');", true);
                return;
            }
            else
            {
                txtHeadDept.BorderColor = System.Drawing.Color.White;
            }

            if (txtMobileNo.Text == "" || txtMobileNo.Text == null)
            {
                txtMobileNo.BorderColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Mobile No!');", true);
                return;
            }
            else
            {
                txtMobileNo.BorderColor = System.Drawing.Color.White;
            }

            if (txtNodalOfficerName.Text == "" || txtNodalOfficerName.Text == null)
            {
                txtNodalOfficerName.BorderColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Nodal Officer Name!');", true);
                return;
            }
            else
            {
                txtNodalOfficerName.BorderColor = System.Drawing.Color.White;
            }

            if (txtEmailID.Text == "" || txtEmailID.Text == null)
            {
                txtEmailID.BorderColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Email ID!');", true);
                return;
            }
            else
            {
                txtEmailID.BorderColor = System.Drawing.Color.White;
            }
            if (txtContactInfo.Text == "" || txtContactInfo.Text == null)
            {
                txtContactInfo.BorderColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Contact Information!');", true);
                return;
            }
            else
            {
                txtContactInfo.BorderColor = System.Drawing.Color.White;
            }
            if (txtDesignation.Text == "" || txtDesignation.Text == null)
            {
                txtDesignation.BorderColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Please Enter Designation!');", true);
                return;
            }
            else
            {
                txtDesignation.BorderColor = System.Drawing.Color.White;
            }

            // The connection string comes from the MasterDB entry in configuration; the connection
            // opens only after all parameters are added.
            MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString);
            MySqlCommand cmd = new MySqlCommand("DeptRegistrationSP", con);
            cmd.CommandType = CommandType.StoredProcedure;
            try
            {
                cmd.Parameters.AddWithValue("@HODName", txtHeadDept.Text);
                cmd.Parameters.AddWithValue("@MobileNo", txtMobileNo.Text);
                cmd.Parameters.AddWithValue("@NodalOfficerName", txtNodalOfficerName.Text);
                cmd.Parameters.AddWithValue("@ContactInfo", txtContactInfo.Text);
                cmd.Parameters.AddWithValue("@EmailID", txtEmailID.Text);
                cmd.Parameters.AddWithValue("@CreatedBy", LoginID);
                // Round-tripping Now through its default string form drops fractions of a second
                // and follows the server culture's date format.
                cmd.Parameters.AddWithValue("@CreatedOn", Convert.ToDateTime(System.DateTime.Now.ToString()));
                cmd.Parameters.AddWithValue("@DepartmentName", LoginID);
                cmd.Parameters.AddWithValue("@Designation", txtDesignation.Text);
                con.Open();
                cmd.ExecuteNonQuery();

                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Department added successfully!');", true);

            }
            catch
            {
                // Any failure, from opening the connection to running the procedure, is caught and
                // shown only as this alert.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('Department details could not be saved!');", true);
            }
            finally
            {
                // Closes only if Open succeeded.
                if (con.State == ConnectionState.Open)
                    con.Close();
            }
        }
    }
}
