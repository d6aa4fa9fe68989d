<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LTGDashboard.aspx.cs" Inherits="CitizenPortal.LTGDashboard.Dashboard" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>LTG Dashboard</title>
    <style>.best th { background: #BAE8E8; } .worst th { background: #FB7756; }</style>
    <script>
        // The grids of the best (GetData) and the worst (GetData2) performers.
        function GetData(id) { document.getElementById(id).className = 'best'; }
        function GetData2(id) { document.getElementById(id).className = 'worst'; }
        // The charts' data, from a page method (YearReport, YearWiseGrievances, PieChart1..4, BCGOPieChart, OverAllGrievances).
        function GetChartData(method, done) {
            var xhr = new XMLHttpRequest();
            xhr.open('POST', 'LTGDashboard.aspx/' + method);
            xhr.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            xhr.onload = function () { done(JSON.parse(xhr.responseText).d); };
            xhr.send('{}');
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        Total <span id="lblTotalGrievance" runat="server"></span>
        In Process <span id="lblGrievanceInProcess" runat="server"></span>
        Disposed <span id="lblGrievanceDisposed" runat="server"></span>
        Rejected <span id="lblGrievanceRejected" runat="server"></span>
        Disposal <span id="lblGrievancePercentage" runat="server"></span>
        <h3>Top 6 Performing Departments</h3>
        <asp:GridView ID="TP6PD" runat="server" ShowFooter="true" OnPreRender="TP6PD_PreRender" />
        <h3>Bottom 6 Performing Departments</h3>
        <asp:GridView ID="BT6PD" runat="server" ShowFooter="true" OnPreRender="BT6PD_PreRender" />
        <div id="Not4As" runat="server">
            <h3>Top 5 Performing Districts</h3>
            <asp:GridView ID="TP5PD" runat="server" ShowFooter="true" OnPreRender="TP5PD_PreRender" />
            <h3>Bottom 5 Performing Districts</h3>
            <asp:GridView ID="BT5PD" runat="server" ShowFooter="true" OnPreRender="BT5PD_PreRender" />
        </div>
        <div id="Charts"></div>
    </form>
    <script>
        // Each chart's data under its heading, as a table of labels and values (YearWiseGrievances: a column for each series).
        ['YearReport', 'YearWiseGrievances', 'PieChart1', 'PieChart2', 'PieChart3', 'PieChart4', 'BCGOPieChart', 'OverAllGrievances'].forEach(function (method) {
            var chart = document.getElementById('Charts').appendChild(document.createElement('div'));
            GetChartData(method, function (d) {
                var html = '<h3>' + method + '</h3><table id="' + method + '">';
                if (typeof d === 'string') JSON.parse(d).forEach(function (p) { html += '<tr><td>' + p.name + '</td><td>' + p.y + '</td></tr>'; });
                else {
                    html += '<tr><th></th><th>' + d.series.map(function (s) { return s.name; }).join('</th><th>') + '</th></tr>';
                    d.xAxis.categories.forEach(function (c, i) { html += '<tr><td>' + c + '</td><td>' + d.series.map(function (s) { return s.data[i]; }).join('</td><td>') + '</td></tr>'; });
                }
                chart.innerHTML = html + '</table>';
            });
        });
    </script>
</body>
</html>
