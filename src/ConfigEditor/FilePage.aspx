<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.FilePage" %>
<html>
<head><title>File</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="File" />
<table>
	<tr><td>Domain</td><td><ce:TextBox id="txtDomain" runat="server" DataPath="file/domain" /></td></tr>
	<tr><td>Administrator</td><td><ce:TextBox id="txtAdministrator" runat="server" DataPath="file/administrator" /></td></tr>
	<tr><td>Administrator password</td><td><ce:TextBox id="txtAdminPassword" runat="server" DataPath="file/adminPassword" /></td></tr>
	<tr><td>Product ID</td><td><ce:TextBox id="txtPID" runat="server" DataPath="file/pid" Size="40" /></td></tr>
</table>
<ce:SectionHeader id="h2" runat="server" Title="Storage" />
<table>
	<tr><td>Drive</td><td><ce:DropDownList id="lstDrive" runat="server" DataPath="file/drive" /></td></tr>
	<tr><td>Maximum size (MB)</td><td><ce:TextBox id="txtMaxSize" runat="server" DataPath="file/maxSize" /></td></tr>
	<tr><td>Defragment drive</td><td><ce:DropDownList id="lstDefragDrive" runat="server" DataPath="file/defragDrive" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Network and backup" />
<table>
	<tr><td>Network card</td><td><ce:DropDownList id="lstNics" runat="server" DataPath="file/nic" /></td></tr>
	<tr><td>Backup</td><td><ce:TextBox id="txtBackup" runat="server" DataPath="file/backup" /></td></tr>
</table>
<div class="hidden">
	<ce:TextBox id="txtTemplateDescription" runat="server" /><ce:TextBox id="txtInclude" runat="server" />
	<asp:ListBox id="available" runat="server" /><asp:ListBox id="selected" runat="server" />
	<asp:Button id="btnAdd" runat="server" /><asp:Button id="btnRemove" runat="server" />
</div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
