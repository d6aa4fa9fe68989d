/*
 * Shows a welcome and makes one button act as logout or department login, depending on whether the
 * session holds LoginID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CitizenPortal.AwazAAwam.controls
{
    public partial class header : System.Web.UI.UserControl
    {

        CitizenPortalLib.BLL.G2GDashboardBLL m_G2GDashboardBll = new CitizenPortalLib.BLL.G2GDashboardBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["LoginID"] != null)
            {
                // FullName must be set whenever LoginID is; if it is missing, ToString throws
                // here.
                lblMsg.Text = "Welcome " + Session["FullName"].ToString();
                btnLogIn.Text = "LOGOUT";
            }
            else
            {
                btnLogIn.Text = "DEPARTMENT LOGIN";
            }
        }

        protected void btnLogIn_Click(object sender, EventArgs e)
        {
            if (Session["LoginID"] != null)
            {
                Session.Clear();
                Session.Abandon();
            }

            // Runs whether or not a user was logged in, so both button states land on
            // /Default.aspx.
            Response.Redirect("/Default.aspx");

        }
    }
}
