/*
 * Lists sub-user data for a chosen department and supplies the department list as JSON for client
 * script. The search button goes through GetGrievanceReport, which takes the department from the
 * posted form, fetches rows from G2GDashboardBLL and binds them to DataResult. The static web
 * method serializes the first table of the department lookup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using System.Data.SqlClient;
using System.Web.Services;
using Newtonsoft.Json;

namespace CitizenPortal.WebApp.G2G
{
    public partial class DCSubUser : BasePage
    {
        private G2GDashboardBLL m_G2GDashboardBll = new G2GDashboardBLL();
        public DCSubUser()
        {
        }

        private System.Data.DataTable dtGrievanceReport;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void GetGrievanceReport(DataTable dtGrievanceReport)
        {
            string DeptID = "";
            // Reads the raw posted value by the dropdown's UniqueID rather than SelectedValue, so
            // whatever the browser posted is used even if the dropdown has no matching server-side
            // item.
            DeptID = Request.Form[ddlDepartment.UniqueID];
            dtGrievanceReport = m_G2GDashboardBll.GetDC_SubUserData(DeptID);
            // Both branches bind the result so any earlier grid content is replaced; an empty
            // table also brings up a browser alert.
            if (dtGrievanceReport.Rows.Count > 0)
            {
                DataResult.DataSource = dtGrievanceReport;
                DataResult.DataBind();
            }
            else
            {
                DataResult.DataSource = dtGrievanceReport;
                DataResult.DataBind();
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "Message", "alert('No Data Found As Per Search Filters.');", true);
            }
        }

        protected void btnSearchRec_Click(object sender, EventArgs e)
        {
            GetGrievanceReport(dtGrievanceReport);
        }

        [WebMethod]
        public static string GetDept_DCUser()
        {
                GrievanceBLL objGrievanceBLL = new GrievanceBLL();
                return JsonConvert.SerializeObject(objGrievanceBLL.BindDept_DCUser("").Tables[0], Formatting.Indented);

        }
    }
}
