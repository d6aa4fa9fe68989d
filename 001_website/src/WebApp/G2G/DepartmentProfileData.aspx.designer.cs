namespace CitizenPortal.WebApp.G2G
{
    public partial class DepartmentProfileData
    {
        protected global::System.Web.UI.WebControls.GridView grdView;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTotalRecords;

        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
