namespace CitizenPortal.WebApp.G2GV2
{
    public partial class MISReports
    {
        protected global::System.Web.UI.WebControls.Panel paneldate;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Label lblAddTitle;

        protected global::System.Web.UI.WebControls.ImageButton btnExportXLS;

        protected global::System.Web.UI.WebControls.ImageButton btnExportCSV;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDate;

        protected global::DevExpress.Web.ASPxCheckBox hFModeCheckBox;

        protected global::DevExpress.Web.ASPxCheckBox chbShowLabels;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBox1;

        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;

        protected global::System.Web.UI.WebControls.Label CO8_lbl_fullNameE;

        protected global::DevExpress.Web.ASPxDateEdit txtfrmdate;

        protected global::System.Web.UI.WebControls.Label lbltodate;

        protected global::DevExpress.Web.ASPxDateEdit txttodate;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxDistrict;

        protected global::DevExpress.Web.ASPxButton btnFilter;

        protected global::DevExpress.Web.ASPxGridViewExporter ASPxGridViewExporter1;

        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;

        protected global::System.Web.UI.WebControls.HiddenField HFExport;

        protected global::System.Web.UI.WebControls.HiddenField HFGUID;

        protected global::System.Web.UI.WebControls.HiddenField HFCSV;

        protected global::System.Web.UI.WebControls.Panel pnlCharts;

        protected global::System.Web.UI.WebControls.Panel pnlGrid;
    }
}
