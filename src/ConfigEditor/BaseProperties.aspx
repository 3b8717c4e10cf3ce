<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.BaseProperties" %>
<html>
<head><title>Base Properties</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="Document" />
<table>
	<tr><td>Description</td><td><ce:TextBox id="txtTemplateDescription" runat="server" DataPath="base/description" Size="50" /></td></tr>
	<tr><td>Include (comma separated)</td><td><ce:TextBox id="txtInclude" runat="server" Size="50" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Components" />
<table>
	<tr><td>Available</td><td></td><td>Selected</td></tr>
	<tr>
		<td><asp:ListBox id="available" runat="server" Rows="8" Width="200" /></td>
		<td><asp:Button id="btnAdd" runat="server" Text="Add &gt;" /><br><asp:Button id="btnRemove" runat="server" Text="&lt; Remove" /></td>
		<td><asp:ListBox id="selected" runat="server" Rows="8" Width="200" /></td>
	</tr>
</table>
<ce:SectionHeader id="Sectionheader2" runat="server" Title="Deployment device" />
<div class="error <%= GenerateWarningClass %>">Set a device name or MAC address: Generate needs one.</div>
<table>
	<tr><td>Device name</td><td><ce:TextBox id="txtDeviceName" runat="server" Size="40" /> <asp:Button id="btnAdsVerify" runat="server" Text="Verify" /></td></tr>
	<tr><td>MAC address</td><td><ce:TextBox id="txtMACAddress" runat="server" Size="40" /> <asp:Button id="btnLookup" runat="server" Text="Lookup" /></td></tr>
	<tr><td></td><td><asp:Button id="btnCreate" runat="server" Text="Create device" /></td></tr>
</table>
<p><asp:CustomValidator id="customValidator1" runat="server" EnableClientScript="false" CssClass="error" /></p>
<div class="hidden"><ce:TextBox id="txtMachineName" runat="server" /></div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
