namespace CitizenPortal.WebApp.G2G
{
    public partial class DeptSummary
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvFadeScrn;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvSearchFilter;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvHeading;

        protected global::System.Web.UI.WebControls.Panel pnlDocs;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvSearch;

        protected global::System.Web.UI.WebControls.TextBox txtFromDate;

        protected global::System.Web.UI.WebControls.TextBox txtToDate;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvDept;

        protected global::System.Web.UI.WebControls.DropDownList ddlDepartment;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.GridView grdView;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTotalRecords;
    }
}
