namespace CitizenPortal.WebApp.G2G
{
    public partial class G2GDeptDashboard
    {
        protected global::System.Web.UI.WebControls.Label lblTotalApplications;

        protected global::System.Web.UI.WebControls.Label lblOpenApplications;

        protected global::System.Web.UI.WebControls.Label lblCloseApplications;

        protected global::System.Web.UI.WebControls.Label lblRejectedApplications;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;

        protected global::System.Web.UI.WebControls.LinkButton lnkPostGrievance;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvDeptLink;

        protected global::System.Web.UI.WebControls.LinkButton lnkDeptReg;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvDeptDetails;

        protected global::System.Web.UI.WebControls.Label lblHODName;

        protected global::System.Web.UI.WebControls.Label lblMobileNo;

        protected global::System.Web.UI.WebControls.Label lblNodalOfficerName;

        protected global::System.Web.UI.WebControls.Label lblEmailID;

        protected global::System.Web.UI.WebControls.Label lblContactInfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvHeading;

        protected global::System.Web.UI.WebControls.Panel pnlDocs;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvSearch;

        protected global::System.Web.UI.WebControls.TextBox txtFromDate;

        protected global::System.Web.UI.WebControls.TextBox txtToDate;

        protected global::System.Web.UI.WebControls.TextBox txtAppID;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvDept;

        protected global::System.Web.UI.WebControls.DropDownList ddlDepartment;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvStatus;

        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.HtmlControls.HtmlButton btnDownload1;

        protected global::System.Web.UI.WebControls.GridView grdView;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTotalRecords;
    }
}
