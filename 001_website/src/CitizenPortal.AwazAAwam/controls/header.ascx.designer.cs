namespace CitizenPortal.AwazAAwam.controls
{
    public partial class header
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvLogIn;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Button btnLogIn;
    }
}
