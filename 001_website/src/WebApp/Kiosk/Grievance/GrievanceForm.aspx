<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GrievanceForm.aspx.cs" Inherits="CitizenPortal.WebApp.Kiosk.Grievance.GrievanceForm" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Lodge Grievance</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>Lodge Grievance</h2>
        <img id="imgCaptcha" src="/Job/CaptchaGenerator.ashx" alt="Captcha" />
        <div id="dvOTP" runat="server">
            Mobile No <asp:TextBox ID="txtMobNo" runat="server" MaxLength="10" />
            Captcha <asp:TextBox ID="txtCaptchaText1" runat="server" />
            <asp:Button ID="BtnSendOTP" runat="server" Text="Send OTP" OnClick="BtnSendOTP_Click" />
            <asp:Button ID="btnResendOTP" runat="server" Text="Resend OTP" OnClick="btnResendOTP_Click" Visible="false" />
            OTP <asp:TextBox ID="txtOTP" runat="server" MaxLength="6" />
            <asp:Button ID="BtnVerifyOTP" runat="server" Text="Verify OTP" OnClick="BtnVerifyOTP_Click" />
            <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" />
        </div>
        <div id="AllDetails" runat="server" visible="false">
            Grievance Type <asp:DropDownList ID="ddlGrievancetype" runat="server" />
            Department <asp:DropDownList ID="ddlDeptType" runat="server" />
            Other Department <asp:TextBox ID="txtOtherDepartment" runat="server" />
            <div id="divDCUser" runat="server">
                DC <asp:DropDownList ID="ddlDC" runat="server"><asp:ListItem Value="0">-Select-</asp:ListItem></asp:DropDownList>
            </div>
            Citizen Type <asp:DropDownList ID="ddlCitizenType" runat="server">
                <asp:ListItem Value="0">-Select-</asp:ListItem><asp:ListItem>Resident</asp:ListItem><asp:ListItem>Non Resident</asp:ListItem>
            </asp:DropDownList>
            Name <asp:TextBox ID="txtAppName" runat="server" />
            <asp:Label ID="lblMobileNo" runat="server" Text="Mobile No/Complaint ID" /> <asp:TextBox ID="txtMobileNo" runat="server" />
            <asp:Button ID="btnRandomNo" runat="server" Text="Generate ID" OnClick="btnRandomNo_Click" Visible="false" />
            Gender <asp:DropDownList ID="ddlGender" runat="server">
                <asp:ListItem Value="0">-Select-</asp:ListItem><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem><asp:ListItem>Other</asp:ListItem>
            </asp:DropDownList>
            Age <asp:TextBox ID="txtToDate" runat="server" />
            Email <asp:TextBox ID="txtEmailId" runat="server" />
            Address <asp:TextBox ID="txtAddressLine1" runat="server" /> <asp:TextBox ID="txtAddressLine2" runat="server" />
            Country <asp:DropDownList ID="ddlCountry" runat="server">
                <asp:ListItem Value="88">India</asp:ListItem><asp:ListItem Value="OtherCountry">Other</asp:ListItem>
            </asp:DropDownList>
            <asp:TextBox ID="txtOtherCountry" runat="server" />
            State <asp:DropDownList ID="ddlState" runat="server" />
            Constituency <asp:DropDownList ID="ddlConstituency" runat="server" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="ddlConstituency_SelectedIndexChanged">
                <asp:ListItem Value="Others">Others</asp:ListItem>
            </asp:DropDownList>
            Region <asp:DropDownList ID="ddlRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegion_SelectedIndexChanged">
                <asp:ListItem Value="0">-Select-</asp:ListItem><asp:ListItem Value="1">Jammu</asp:ListItem><asp:ListItem Value="2">Kashmir</asp:ListItem>
            </asp:DropDownList>
            District <asp:DropDownList ID="ddlDistrict" runat="server" /> <asp:TextBox ID="txtDistrict" runat="server" Visible="false" />
            Pincode <asp:TextBox ID="txtPincode" runat="server" />
            Grievance lodged earlier?
            <asp:RadioButton ID="rbtnYes" runat="server" GroupName="Earlier" Text="Yes" AutoPostBack="true" OnCheckedChanged="rbtnYes_CheckedChanged" />
            <asp:RadioButton ID="rbtnNo" runat="server" GroupName="Earlier" Text="No" AutoPostBack="true" OnCheckedChanged="rbtnNo_CheckedChanged" />
            <div id="GrievanceEarlierStatus" runat="server" visible="false">
                Grievance ID <asp:TextBox ID="txtGrievanceID" runat="server" />
                Date <asp:TextBox ID="txtDateOfGrievance" runat="server" />
                Mobile No <asp:TextBox ID="txtGrievanceMobileNo" runat="server" />
            </div>
            Grievance <asp:TextBox ID="txtGrievance" runat="server" TextMode="MultiLine" />
            <div id="divFileUpload" runat="server">Document (PDF, 1 MB at most) <asp:FileUpload ID="FU1" runat="server" /></div>
            <asp:HiddenField ID="HFFile" runat="server" />
            <asp:Label ID="lblDefaultDeclaration" runat="server" Text="I do hereby declare that the information given above is true." />
            <asp:Label ID="lblDeclaration" runat="server" Visible="false" />
            Captcha <asp:TextBox ID="txtCaptchaCode" runat="server" />
            <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
        </div>
    </form>
    <script>
        function DisableButton() { document.getElementById('<%= BtnSendOTP.ClientID %>').value = 'Sending...'; }
        // The resend button waits half a minute after an OTP is sent.
        function ShowReSMS() { setTimeout(function () { var b = document.getElementById('<%= btnResendOTP.ClientID %>'); if (b) b.disabled = false; }, 30000); }
        function FileValidation(fu) {
            var f = fu.files[0];
            if (f && (!/\.pdf$/i.test(f.name) || f.size > 1048576)) { alert('File must be .pdf of 1MB at most !'); fu.value = ''; }
        }
    </script>
</body>
</html>
