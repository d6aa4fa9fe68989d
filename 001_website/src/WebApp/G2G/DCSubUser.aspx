<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DCSubUser.aspx.cs" Inherits="CitizenPortal.WebApp.G2G.DCSubUser" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>DC Sub Users</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>DC Sub Users</h2>
        DC <select id="ddlDepartment" runat="server"></select>
        <asp:Button ID="btnSearchRec" runat="server" Text="Search" OnClick="btnSearchRec_Click" />
        <asp:GridView ID="DataResult" runat="server" />
    </form>
    <script>
        // Fills the DC list from the page method GetDept_DCUser.
        var xhr = new XMLHttpRequest();
        xhr.open('POST', 'DCSubUser.aspx/GetDept_DCUser');
        xhr.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        xhr.onload = function () {
            var ddl = document.getElementById('<%= ddlDepartment.ClientID %>');
            ddl.options.add(new Option('-Select-', '0'));
            JSON.parse(JSON.parse(xhr.responseText).d).forEach(function (d) { ddl.options.add(new Option(d.DepartmentName, d.DeptID)); });
        };
        xhr.send('{}');
    </script>
</body>
</html>
