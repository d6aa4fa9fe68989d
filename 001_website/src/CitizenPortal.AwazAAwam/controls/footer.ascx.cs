/*
 * Code-behind for a footer user control that runs no logic when the page loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CitizenPortal.AwazAAwam.controls
{
    public partial class footer : System.Web.UI.UserControl
    {
        /// <summary>
        /// Empty handler, so nothing is set or changed here on load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
