namespace CitizenPortal.WebApp.G2G
{
    public partial class DCSubUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlSelect ddlDepartment;

        protected global::System.Web.UI.WebControls.Button btnSearchRec;

        protected global::System.Web.UI.WebControls.GridView DataResult;
    }
}
