<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="header.ascx.cs" Inherits="CitizenPortal.AwazAAwam.controls.header" %>
<div class="header">
    <div id="dvLogIn" runat="server">
        <asp:Label ID="lblMsg" runat="server" />
        <asp:Button ID="btnLogIn" runat="server" OnClick="btnLogIn_Click" />
    </div>
</div>
