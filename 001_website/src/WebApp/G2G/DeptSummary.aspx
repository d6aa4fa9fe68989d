<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeptSummary.aspx.cs" Inherits="CitizenPortal.WebApp.G2G.DeptSummary" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Department Summary</title></head>
<body>
    <form id="form1" runat="server">
        <div id="dvFadeScrn" runat="server"></div>
        <div id="dvHeading" runat="server"><h2>Department wise Grievance Summary</h2></div>
        <div id="dvSearchFilter" runat="server">
            <asp:Panel ID="pnlDocs" runat="server">
                <div id="dvSearch" runat="server">
                    From <asp:TextBox ID="txtFromDate" runat="server" />
                    To <asp:TextBox ID="txtToDate" runat="server" />
                </div>
                <div id="dvDept" runat="server">Department <asp:DropDownList ID="ddlDepartment" runat="server" /></div>
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
            </asp:Panel>
        </div>
        <asp:GridView ID="grdView" runat="server" />
        <span id="lblTotalRecords" runat="server"></span>
        <table id="tblDetail"></table>
    </form>
    <script>
        // The grievances of one department in one status, from the page method GetData.
        function GetData(Dept, Status) {
            var xhr = new XMLHttpRequest();
            xhr.open('POST', 'DeptSummary.aspx/GetData');
            xhr.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            xhr.onload = function () {
                var rows = JSON.parse(JSON.parse(xhr.responseText).d), html = '';
                rows.forEach(function (r) { html += '<tr><td>' + r.AppID + '</td><td>' + r.ApplicantName + '</td><td>' + r.Status + '</td></tr>'; });
                document.getElementById('tblDetail').innerHTML = html;
            };
            xhr.send(JSON.stringify({ Dept: Dept, Status: Status }));
        }
        // Each count of the summary opens its grievances: GetData(the row's DeptID, the column's name).
        var grid = document.getElementById('grdView');
        for (var r = 1; grid && r < grid.rows.length; r++)
            for (var c = 2; c < grid.rows[r].cells.length; c++)
                grid.rows[r].cells[c].onclick = GetData.bind(null, grid.rows[r].cells[0].innerText, grid.rows[0].cells[c].innerText);
    </script>
</body>
</html>
