namespace CitizenPortal.WebApp.G2G
{
    public partial class DeptRegistration
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden Token;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl AllDetails;

        protected global::System.Web.UI.WebControls.TextBox txtHeadDept;

        protected global::System.Web.UI.WebControls.TextBox txtMobileNo;

        protected global::System.Web.UI.WebControls.TextBox txtNodalOfficerName;

        protected global::System.Web.UI.WebControls.TextBox txtEmailID;

        protected global::System.Web.UI.WebControls.TextBox txtContactInfo;

        protected global::System.Web.UI.WebControls.TextBox txtDesignation;

        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
