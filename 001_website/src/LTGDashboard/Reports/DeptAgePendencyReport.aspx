<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeptAgePendencyReport.aspx.cs" Inherits="CitizenPortal.LTGDashboard.DeptAgePendencyReport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Department Age Pendency Report</title>
    <script>
        // Each row's tooltip: its pending count (the last column), which gives its colour.
        function GetDAPR(id) {
            var rows = document.getElementById(id).tBodies[0].rows;
            for (var i = 0; i < rows.length; i++) rows[i].title = 'Pending: ' + rows[i].cells[rows[i].cells.length - 1].innerText;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h3>Department wise Age Pendency</h3>
        <asp:GridView ID="DAPR" runat="server" ShowFooter="true" OnPreRender="DAPR_PreRender" OnRowDataBound="DAPR_RowDataBound" />
    </form>
</body>
</html>
