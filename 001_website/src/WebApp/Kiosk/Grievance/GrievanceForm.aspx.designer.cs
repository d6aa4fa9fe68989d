namespace CitizenPortal.WebApp.Kiosk.Grievance
{
    public partial class GrievanceForm
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvOTP, AllDetails, divDCUser, GrievanceEarlierStatus, divFileUpload;

        protected global::System.Web.UI.WebControls.TextBox txtMobNo, txtCaptchaText1, txtOTP, txtOtherDepartment, txtAppName, txtMobileNo, txtToDate,
            txtEmailId, txtAddressLine1, txtAddressLine2, txtOtherCountry, txtDistrict, txtPincode, txtGrievanceID, txtDateOfGrievance,
            txtGrievanceMobileNo, txtGrievance, txtCaptchaCode;

        protected global::System.Web.UI.WebControls.Button BtnSendOTP, btnResendOTP, BtnVerifyOTP, btnReset, btnRandomNo, btnSubmit;

        protected global::System.Web.UI.WebControls.DropDownList ddlGrievancetype, ddlDeptType, ddlDC, ddlCitizenType, ddlGender, ddlCountry,
            ddlState, ddlConstituency, ddlRegion, ddlDistrict;

        protected global::System.Web.UI.WebControls.Label lblMobileNo, lblDefaultDeclaration, lblDeclaration;

        protected global::System.Web.UI.WebControls.RadioButton rbtnYes, rbtnNo;

        protected global::System.Web.UI.WebControls.FileUpload FU1;

        protected global::System.Web.UI.WebControls.HiddenField HFFile;
    }
}
