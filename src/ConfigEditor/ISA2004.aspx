<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.ISA2004" %>
<html>
<head><title>ISA Server 2004</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="ISA Server 2004" />
<table>
	<tr><td>Domain</td><td><ce:TextBox id="txtDomain" runat="server" DataPath="isa2004/domain" /></td></tr>
	<tr><td>Administrator</td><td><ce:TextBox id="txtAdministrator" runat="server" DataPath="isa2004/administrator" /></td></tr>
	<tr><td>Administrator password</td><td><ce:TextBox id="txtAdminPassword" runat="server" DataPath="isa2004/adminPassword" /></td></tr>
	<tr><td>Product ID</td><td><ce:TextBox id="txtPID" runat="server" DataPath="isa2004/pid" Size="40" /></td></tr>
</table>
<ce:SectionHeader id="h2" runat="server" Title="Accounts" />
<table>
	<tr><td></td><td>Group</td><td>User</td><td>Password</td></tr>
	<tr><td>Administration</td><td><ce:TextBox id="txtAdminGroup" runat="server" DataPath="isa2004/adminGroup" /></td><td><ce:TextBox id="txtAdminUser" runat="server" DataPath="isa2004/adminUser" /></td><td></td></tr>
	<tr><td>Auditing</td><td><ce:TextBox id="txtAuditGroup" runat="server" DataPath="isa2004/auditGroup" /></td><td><ce:TextBox id="txtAuditUser" runat="server" DataPath="isa2004/auditUser" /></td><td><ce:TextBox id="txtAuditPassword" runat="server" DataPath="isa2004/auditPassword" /></td></tr>
	<tr><td>Chaining</td><td><ce:TextBox id="txtChainGroup" runat="server" DataPath="isa2004/chainGroup" /></td><td><ce:TextBox id="txtChainUser" runat="server" DataPath="isa2004/chainUser" /></td><td><ce:TextBox id="txtChainPassword" runat="server" DataPath="isa2004/chainPassword" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Network and cache" />
<table>
	<tr><td>Internal network ranges</td><td><asp:ListBox id="lstRanges" runat="server" Rows="5" Width="260" /><br>
		<asp:Button id="btnRemove" runat="server" Text="Remove" CausesValidation="false" /></td></tr>
	<tr><td>From - To</td><td><asp:TextBox id="txtFrom" runat="server" /> - <asp:TextBox id="txtTo" runat="server" />
		<asp:Button id="btnAdd" runat="server" Text="Add" />
		<asp:RegularExpressionValidator id="vfrom" runat="server" ControlToValidate="txtFrom" ValidationExpression="\d{1,3}(\.\d{1,3}){3}" CssClass="error" ErrorMessage="From is not an IP address." />
		<asp:RegularExpressionValidator id="Regularexpressionvalidator1" runat="server" ControlToValidate="txtTo" ValidationExpression="\d{1,3}(\.\d{1,3}){3}" CssClass="error" ErrorMessage="To is not an IP address." /></td></tr>
	<tr><td>Cache drive</td><td><ce:DropDownList id="lstCacheDrive" runat="server" DataPath="isa2004/cacheDrive" /></td></tr>
	<tr><td>Maximum cache size (MB)</td><td><ce:TextBox id="txtMaxSize" runat="server" DataPath="isa2004/maxCacheSize" /></td></tr>
	<tr><td>Web proxy port</td><td><ce:TextBox id="txtWebProxyPort" runat="server" DataPath="isa2004/webProxyPort" /></td></tr>
	<tr><td>Automatic discovery port</td><td><ce:TextBox id="txtAutoPort" runat="server" DataPath="isa2004/autoDiscoveryPort" /></td></tr>
	<tr><td>Upstream HTTP port</td><td><ce:TextBox id="txtUPHTTP" runat="server" DataPath="isa2004/upstreamHttpPort" /></td></tr>
	<tr><td>Upstream SSL port</td><td><ce:TextBox id="txtUpSSL" runat="server" DataPath="isa2004/upstreamSslPort" /></td></tr>
	<tr><td>Backup server</td><td><ce:TextBox id="txtBackup" runat="server" DataPath="isa2004/backupServer" /></td></tr>
	<tr><td>Backup server IP address</td><td><ce:TextBox id="txtBackupIP" runat="server" DataPath="isa2004/backupServerIP" /></td></tr>
</table>
<div class="hidden">
	<ce:TextBox id="txtTemplateDescription" runat="server" /><ce:TextBox id="txtInclude" runat="server" />
	<asp:ListBox id="available" runat="server" /><asp:ListBox id="selected" runat="server" />
</div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
