<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.MomAgent" %>
<html>
<head><title>MOM Agent</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="Sectionheader1" runat="server" Title="MOM Agent" />
<table>
	<tr><td>Management server</td><td><ce:TextBox id="txtServer" runat="server" DataPath="momAgent/server" /></td></tr>
	<tr><td>Configuration group</td><td><ce:TextBox id="txtConfigGroup" runat="server" DataPath="momAgent/configGroup" /></td></tr>
	<tr><td>Agent control level</td><td><ce:DropDownList id="lstControl" runat="server" DataPath="momAgent/controlLevel">
		<asp:ListItem>None</asp:ListItem><asp:ListItem>Full</asp:ListItem>
	</ce:DropDownList></td></tr>
	<tr><td>Administrator password</td><td><ce:TextBox id="txtAdminPassword" runat="server" DataPath="momAgent/adminPassword" /></td></tr>
</table>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
