<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.SMS2003" %>
<html>
<head><title>SMS 2003</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="SMS 2003" />
<table>
	<tr><td>Product ID</td><td><ce:TextBox id="txtPID" runat="server" DataPath="sms2003/pid" Size="40" /></td></tr>
	<tr><td>User name</td><td><ce:TextBox id="txtUserName" runat="server" DataPath="sms2003/userName" /></td></tr>
	<tr><td>Organization</td><td><ce:TextBox id="txtOrgName" runat="server" DataPath="sms2003/orgName" /></td></tr>
	<tr><td>Installation folder</td><td><ce:TextBox id="txtInstallDir" runat="server" DataPath="sms2003/installDir" Size="40" /></td></tr>
	<tr><td>Install SQL Server</td><td><ce:DropDownList id="lstInstallSQL" runat="server" DataPath="sms2003/installSQL">
		<asp:ListItem>No</asp:ListItem><asp:ListItem>Yes</asp:ListItem>
	</ce:DropDownList></td></tr>
	<tr><td>Administrator password</td><td><ce:TextBox id="txtAdminPassword" runat="server" DataPath="sms2003/adminPassword" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Site" />
<table>
	<tr><td>Site name</td><td><ce:TextBox id="txtSiteName" runat="server" DataPath="sms2003/siteName" /></td></tr>
	<tr><td>Site code</td><td><ce:TextBox id="txtSiteCode" runat="server" DataPath="sms2003/siteCode" /></td></tr>
	<tr><td>Site domain</td><td><ce:TextBox id="txtSiteDomain" runat="server" DataPath="sms2003/siteDomain" /></td></tr>
	<tr><td>Security mode</td><td><ce:DropDownList id="lstSecurityMode" runat="server" DataPath="sms2003/securityMode">
		<asp:ListItem>Advanced</asp:ListItem><asp:ListItem>Standard</asp:ListItem>
	</ce:DropDownList></td></tr>
	<tr><td>Number of clients</td><td><ce:TextBox id="txtClients" runat="server" DataPath="sms2003/clients" /></td></tr>
	<tr><td>Parent site server</td><td><ce:TextBox id="txtParentServer" runat="server" DataPath="sms2003/parentServer" /></td></tr>
	<tr><td>Parent site code</td><td><ce:TextBox id="txtParentCode" runat="server" DataPath="sms2003/parentCode" /></td></tr>
	<tr><td>Address type</td><td><ce:DropDownList id="lstAddressType" runat="server" DataPath="sms2003/addressType">
		<asp:ListItem>Standard Sender</asp:ListItem><asp:ListItem>Asynchronous RAS</asp:ListItem><asp:ListItem>Courier Sender</asp:ListItem>
	</ce:DropDownList></td></tr>
</table>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
