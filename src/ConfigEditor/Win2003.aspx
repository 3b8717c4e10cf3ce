<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.Win2003" %>
<html>
<head><title>Windows Server 2003</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="Windows Server 2003" />
<table>
	<tr><td>Machine name</td><td><ce:TextBox id="txtMachineName" runat="server" DataPath="win2003/machineName" /></td></tr>
	<tr><td>IP address</td><td><ce:TextBox id="txtIPAddress" runat="server" DataPath="win2003/ipAddress" /></td></tr>
	<tr><td>Time zone</td><td><ce:TextBox id="txtTimeZone" runat="server" DataPath="win2003/timeZone" /></td></tr>
	<tr><td>Product ID</td><td><ce:TextBox id="txtPID" runat="server" DataPath="win2003/pid" Size="40" /></td></tr>
	<tr><td>Registered user</td><td><ce:TextBox id="txtRegUser" runat="server" DataPath="win2003/regUser" /></td></tr>
	<tr><td>Organization</td><td><ce:TextBox id="txtOrganization" runat="server" DataPath="win2003/organization" /></td></tr>
	<tr><td>Administrator</td><td><ce:TextBox id="txtAdministrator" runat="server" DataPath="win2003/administrator" /></td></tr>
	<tr><td>Administrator password</td><td><ce:TextBox id="txtAdminPassword" runat="server" DataPath="win2003/adminPassword" /></td></tr>
</table>
<ce:SectionHeader id="h2" runat="server" Title="Domain" />
<table>
	<tr><td>Domain</td><td><ce:TextBox id="txtDomain" runat="server" DataPath="win2003/domain" /></td></tr>
	<tr><td>Organizational unit</td><td><ce:TextBox id="txtOU" runat="server" DataPath="win2003/ou" Size="40" /></td></tr>
	<tr><td>Domain user</td><td><ce:TextBox id="txtDomainYser" runat="server" DataPath="win2003/domainUser" /></td></tr>
	<tr><td>Domain password</td><td><ce:TextBox id="txtDomainPassword" runat="server" DataPath="win2003/domainPassword" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Document" />
<table>
	<tr><td>Description</td><td><ce:TextBox id="txtTemplateDescription" runat="server" DataPath="base/description" Size="50" /></td></tr>
</table>
<div class="hidden">
	<ce:TextBox id="txtInclude" runat="server" />
	<asp:ListBox id="available" runat="server" /><asp:ListBox id="selected" runat="server" />
</div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
