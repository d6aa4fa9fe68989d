/*
 * Shows a grievance summary per department, with date and department filters visible only to Clerk
 * and SuperAdmin logins. The first load binds the summary for the session's login with blank dates
 * and fills the department dropdown. Searches rebind the grid from the filters. A static web
 * method returns detail rows for one department and status as JSON.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using System.Data.SqlClient;
using System.Web.Services;
using Newtonsoft.Json;
using System.Data;
using log4net;
using log4net.Repository.Hierarchy;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Data.OleDb;

namespace CitizenPortal.WebApp.G2G
{
    public partial class DeptSummary : BasePage
    {
        private G2GDashboardBLL m_G2GDashboardBll = new G2GDashboardBLL();

        private LoginBLL m_LoginBLL = new LoginBLL();
        protected void Page_Load(object sender, EventArgs e)
        {

            // For any other login the filters are hidden, but the page still loads.
            if (Session["LoginID"].ToString() == "Clerk" || Session["LoginID"].ToString() == "SuperAdmin")
            {
                dvSearchFilter.Visible = true;
            }
            else
            {
                dvSearchFilter.Visible = false;
            }
            if (!IsPostBack)
            {
                BindGrid(Session["LoginID"].ToString(), txtFromDate.Text, txtToDate.Text, "");
                GetGrievnceDeptData();
                // The placeholder is inserted after binding so it sits at index 0, and
                // SelectedIndex > 0 then means a real department.
                ddlDepartment.Items.Insert(0, "-Select-");
            }
        }

        private void BindGrid(string G2GUser, string FromDate, string ToDate, string Department)
        {
            DataTable dtdynamicData = null;

            dtdynamicData = m_LoginBLL.GetDeptGrievanceSummary(G2GUser, FromDate, ToDate, Department);

            grdView.DataSource = dtdynamicData;
            grdView.DataBind();
        }

        protected void GetGrievnceDeptData()
        {
            DataTable dt = null;
            dt = m_G2GDashboardBll.GetGrievnceDeptData();
            ddlDepartment.DataValueField = "DeptID";
            ddlDepartment.DataTextField = "DepartmentName";
            ddlDepartment.DataSource = dt;
            ddlDepartment.DataBind();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string FromDate = "";
            string ToDate = "";
            string Department = "";

            // Dates are sent only when both boxes are filled; if just one is filled, both go as
            // empty strings.
            if (txtFromDate.Text != "" && txtToDate.Text != "")
            {
                DateTime From, To;
                if (!DateTime.TryParse(txtFromDate.Text, out From) || !DateTime.TryParse(txtToDate.Text, out To))
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('Please Enter Valid Dates!');", true);
                    return;
                }
                // Both dates are normalised to yyyy-MM-dd text before going to the data layer.
                FromDate = From.ToString("yyyy-MM-dd");
                ToDate = To.ToString("yyyy-MM-dd");
            }
            if (ddlDepartment.SelectedIndex > 0)
            {
                Department = ddlDepartment.SelectedValue;
            }
            
            // Searches always pass Clerk as the user, whatever the session login.
            DataTable dtdynamicData = m_LoginBLL.GetDeptGrievanceSummary("Clerk", FromDate, ToDate, Department);
            grdView.DataSource = dtdynamicData;
            grdView.DataBind();
        }
        [WebMethod]
        public static string GetData(string Dept,string Status)
        {
            LoginBLL objLoginBll = new LoginBLL();
            // Department "1" always forces the status to Pending, overriding the caller's value.
            if (Dept == "1")
            {
                Status = "Pending";
            }
            DataTable dt = objLoginBll.GetDeptSummaryDataBasedOnDeptName(Dept, Status);

            return JsonConvert.SerializeObject(dt, Formatting.Indented);
        }
    }
}
