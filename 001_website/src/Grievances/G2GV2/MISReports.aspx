<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MISReports.aspx.cs" Inherits="CitizenPortal.WebApp.G2GV2.MISReports" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web" TagPrefix="dx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>MIS Reports</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="paneldate" runat="server">
            Report <dx:ASPxComboBox ID="ASPxComboBox1" runat="server" />
            <div id="divDate" runat="server">
                <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" Visible="false" />
                <asp:Label ID="CO8_lbl_fullNameE" runat="server" Text="From Date" /> <dx:ASPxDateEdit ID="txtfrmdate" runat="server" />
                <asp:Label ID="lbltodate" runat="server" Text="To Date" /> <dx:ASPxDateEdit ID="txttodate" runat="server" />
            </div>
            District <dx:ASPxComboBox ID="ASPxComboBoxDistrict" runat="server" />
            <dx:ASPxCheckBox ID="hFModeCheckBox" runat="server" /> <dx:ASPxCheckBox ID="chbShowLabels" runat="server" Text="Show Labels" />
            <dx:ASPxButton ID="btnFilter" runat="server" Text="Show Report" OnClientClick="ShowReport();" OnClick="btnFilter_Click" />
        </asp:Panel>
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <asp:Label ID="lblAddTitle" runat="server" />
        <asp:ImageButton ID="btnExportXLS" runat="server" AlternateText="Excel" OnClick="btnExportXLS_Click" />
        <asp:ImageButton ID="btnExportCSV" runat="server" AlternateText="CSV" />
        <asp:Panel ID="pnlCharts" runat="server" />
        <asp:Panel ID="pnlGrid" runat="server" />
        <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" />
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HFExport" runat="server" />
        <asp:HiddenField ID="HFGUID" runat="server" />
        <asp:HiddenField ID="HFCSV" runat="server" />
    </form>
    <script>
        // The filter button posts the page with HiddenField1 = "Y": the page then shows the chosen report.
        function ShowReport() {
            document.getElementById('HiddenField1').value = 'Y';
        }
    </script>
</body>
</html>
