<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="G2GDeptDashboard.aspx.cs" Inherits="CitizenPortal.WebApp.G2G.G2GDeptDashboard" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Department Dashboard</title></head>
<body>
    <form id="form1" runat="server">
        Total <asp:Label ID="lblTotalApplications" runat="server" />
        Open <asp:Label ID="lblOpenApplications" runat="server" />
        Closed <asp:Label ID="lblCloseApplications" runat="server" />
        Rejected <asp:Label ID="lblRejectedApplications" runat="server" />
        <div id="Div1" runat="server"><asp:LinkButton ID="lnkPostGrievance" runat="server" Text="Post Grievance" OnClick="lnkPostGrievance_Click" /></div>
        <div id="dvDeptLink" runat="server"><asp:LinkButton ID="lnkDeptReg" runat="server" Text="Department Registration" OnClick="lnkDeptReg_Click" /></div>
        <div id="dvDeptDetails" runat="server">
            <asp:Label ID="lblHODName" runat="server" /> <asp:Label ID="lblMobileNo" runat="server" />
            <asp:Label ID="lblNodalOfficerName" runat="server" /> <asp:Label ID="lblEmailID" runat="server" />
            <asp:Label ID="lblContactInfo" runat="server" />
        </div>
        <div id="dvHeading" runat="server"></div>
        <asp:Panel ID="pnlDocs" runat="server">
            <div id="dvSearch" runat="server">
                <asp:TextBox ID="txtFromDate" runat="server" /> <asp:TextBox ID="txtToDate" runat="server" />
                <asp:TextBox ID="txtAppID" runat="server" />
            </div>
            <div id="dvDept" runat="server"><asp:DropDownList ID="ddlDepartment" runat="server" /></div>
            <div id="dvStatus" runat="server">
                <asp:DropDownList ID="ddlStatus" runat="server">
                    <asp:ListItem Value="0">--Select--</asp:ListItem>
                    <asp:ListItem Value="1">Grievance Submitted</asp:ListItem>
                    <asp:ListItem Value="4">Grievance Disposed</asp:ListItem>
                    <asp:ListItem Value="5">Grievance Rejected</asp:ListItem>
                </asp:DropDownList>
            </div>
            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
            <button id="btnDownload1" runat="server" onserverclick="ExportToExcel">Download</button>
        </asp:Panel>
        <asp:GridView ID="grdView" runat="server" ShowFooter="true" AllowPaging="true" OnPreRender="grdView_PreRender"
            OnRowDataBound="grdView_RowDataBound" OnPageIndexChanging="grdView_PageIndexChanging" />
        <span id="lblTotalRecords" runat="server"></span>
    </form>
    <script>
        // The signed-in user's rows, from the page method GetDataFromDB.
        function GetDataFromDB(done) {
            var xhr = new XMLHttpRequest();
            xhr.open('POST', 'G2GDeptDashboard.aspx/GetDataFromDB');
            xhr.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            xhr.onload = function () { done(JSON.parse(JSON.parse(xhr.responseText).d)); };
            xhr.send('{}');
        }
    </script>
</body>
</html>
