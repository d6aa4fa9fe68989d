<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="footer.ascx.cs" Inherits="CitizenPortal.AwazAAwam.controls.footer" %>
<div class="footer">Citizen Services Portal</div>
