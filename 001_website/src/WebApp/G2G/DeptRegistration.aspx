<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeptRegistration.aspx.cs" Inherits="CitizenPortal.WebApp.G2G.DeptRegistration" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Department Registration</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <input type="hidden" id="Token" runat="server" />
        <h2>Department Registration</h2>
        <div id="AllDetails" runat="server">
            HOD Name <asp:TextBox ID="txtHeadDept" runat="server" /><br />
            Mobile No <asp:TextBox ID="txtMobileNo" runat="server" MaxLength="10" /><br />
            Nodal Officer Name <asp:TextBox ID="txtNodalOfficerName" runat="server" /><br />
            Email ID <asp:TextBox ID="txtEmailID" runat="server" /><br />
            Contact Information <asp:TextBox ID="txtContactInfo" runat="server" /><br />
            Designation <asp:TextBox ID="txtDesignation" runat="server" /><br />
            <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
        </div>
    </form>
</body>
</html>
