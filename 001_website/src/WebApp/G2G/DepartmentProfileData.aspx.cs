/*
 * Shows each department's profile data in a grid and sends the user back to a dashboard chosen by
 * login name. The grid is bound only on the first request and relies on view state across
 * postbacks. LoginID is read from session on every load, so the back button's handler, which runs
 * after Page_Load, can test it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using log4net;
using CitizenPortalLib.BLL;
using CitizenPortalLib;

namespace CitizenPortal.WebApp.G2G
{
    public partial class DepartmentProfileData : BasePage
    {
        private LoginBLL m_LoginBLL = new LoginBLL();    
        private string LoginID = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindGrid();
            }
            // Session must hold LoginID here; ToString on a missing entry throws.
            LoginID = Session["LoginID"].ToString();
        }

        protected void BindGrid()
        {
            DataTable dtdynamicData = null;

            dtdynamicData = m_LoginBLL.GetDeptProfileData();

            grdView.DataSource = dtdynamicData;
            grdView.DataBind();
        }

        protected void grdView_PreRender(object sender, EventArgs e)
        {
            if (grdView.Rows.Count > 0)
            {
                // Renders the header and footer rows inside thead and tfoot sections; this is
                // skipped when the grid has no rows.
                grdView.UseAccessibleHeader = true;
                grdView.HeaderRow.TableSection = TableRowSection.TableHeader;
                grdView.FooterRow.TableSection = TableRowSection.TableFooter;
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Only SuperAdmin, clerk and Clerk are matched; any other login stays on this page.
            if (LoginID == "SuperAdmin")
            {
                Response.Redirect("/WebApp/G2G/RENVARIO/OISFG2GDashboard.aspx");
            }
            else if (LoginID == "clerk" || LoginID == "Clerk")
            {
                Response.Redirect("/WebApp/G2G/G2GDashBoard.aspx");
            }
        }
    }
}
