<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentProfileData.aspx.cs" Inherits="CitizenPortal.WebApp.G2G.DepartmentProfileData" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Department Profile Data</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Department Profile Data</h2>
        <asp:GridView ID="grdView" runat="server" ShowFooter="true" OnPreRender="grdView_PreRender" />
        <span id="lblTotalRecords" runat="server"></span>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
    </form>
</body>
</html>
