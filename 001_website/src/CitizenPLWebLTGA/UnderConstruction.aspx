<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UnderConstruction.aspx.cs" Inherits="CitizenPortal.UnderConstruction" %>
<%@ Register Src="~/CitizenPortal.AwazAAwam/controls/header.ascx" TagPrefix="uc" TagName="header" %>
<%@ Register Src="~/CitizenPortal.AwazAAwam/controls/footer.ascx" TagPrefix="uc" TagName="footer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Under Construction</title></head>
<body>
    <form id="form1" runat="server">
        <uc:header ID="header" runat="server" />
        <h2>This page is under construction.</h2>
        <uc:footer ID="footer" runat="server" />
    </form>
</body>
</html>
