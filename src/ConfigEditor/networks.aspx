<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.Networks" %>
<html>
<head>
<title>Networks</title>
<link rel="stylesheet" href="ConfigEditor.css">
<script src="ConfigEditor.js"></script>
<script>
// Static addressing needs the address fields; DHCP assigns them.
function setStaticFields(enabled) {
	var ids = ['txtNicIPAddress', 'txtNicMask', 'txtNicGateways', 'txtNicGatewayMetrics'];
	for (var i = 0; i < ids.length; i++) {
		var field = document.getElementById(ids[i]);
		field.disabled = !enabled;
		if (enabled && field.value == '(DHCP)')
			field.value = '';
	}
}
function onDHCP() { setStaticFields(false); }
function onStatic() { setStaticFields(true); }
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Network cards" />
<p><asp:Label id="lblInherit" runat="server" /> <asp:LinkButton id="btnInherit" runat="server" CausesValidation="false" /></p>
<table>
	<tr>
		<td><asp:ListBox id="lstNics" runat="server" Rows="10" Width="220" /><br>
			<asp:Button id="btnAdd" runat="server" Text="Add" CausesValidation="false" /> <asp:Button id="btnRemove" runat="server" Text="Remove" CausesValidation="false" /></td>
		<td>
			<table>
				<tr><td>Name</td><td><asp:TextBox id="txtNicName" runat="server" />
					<asp:RequiredFieldValidator id="reqNicName" runat="server" ControlToValidate="txtNicName" CssClass="error" ErrorMessage="A name is required." /></td></tr>
				<tr><td>Identified by</td><td><asp:DropDownList id="lstID" runat="server">
					<asp:ListItem>MAC</asp:ListItem><asp:ListItem>Name</asp:ListItem><asp:ListItem>Index</asp:ListItem>
				</asp:DropDownList> <asp:TextBox id="txtNicID" runat="server" />
					<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtNicID" CssClass="error" ErrorMessage="An identifier is required." /></td></tr>
				<tr><td>Disabled</td><td><asp:CheckBox id="chkDisable" runat="server" /></td></tr>
				<tr><td>Show icon on the task bar</td><td><asp:CheckBox id="chkShowTask" runat="server" /></td></tr>
				<tr><td>Address</td><td><asp:RadioButton id="rdDHCP" runat="server" GroupName="ip" Text="DHCP" /> <asp:RadioButton id="rdStatic" runat="server" GroupName="ip" Text="Static" /></td></tr>
				<tr><td>IP addresses</td><td><asp:TextBox id="txtNicIPAddress" runat="server" /></td></tr>
				<tr><td>Subnet masks</td><td><asp:TextBox id="txtNicMask" runat="server" /></td></tr>
				<tr><td>Gateways</td><td><asp:TextBox id="txtNicGateways" runat="server" /></td></tr>
				<tr><td>Gateway metrics</td><td><asp:TextBox id="txtNicGatewayMetrics" runat="server" /></td></tr>
				<tr><td>WINS servers</td><td><asp:TextBox id="txtWINSServers" runat="server" /></td></tr>
				<tr><td>Enable LMHOSTS lookup</td><td><asp:CheckBox id="chkWINSLMHosts" runat="server" /></td></tr>
				<tr><td>NetBIOS over TCP/IP</td><td><asp:DropDownList id="lstWINSNetbios" runat="server">
					<asp:ListItem>Default</asp:ListItem><asp:ListItem>Enable</asp:ListItem><asp:ListItem>Disable</asp:ListItem>
				</asp:DropDownList></td></tr>
				<tr><td>DNS servers</td><td><asp:TextBox id="txtDNSServers" runat="server" /></td></tr>
				<tr><td>Connection DNS suffix</td><td><asp:TextBox id="txtConnectionSuffix" runat="server" /></td></tr>
				<tr><td>DNS search suffixes</td><td><asp:TextBox id="txtDNSSearchSuffix" runat="server" /></td></tr>
				<tr><td>Register this address in DNS</td><td><asp:CheckBox id="chkDNSRegisterIP" runat="server" /></td></tr>
				<tr><td>Use the suffix in DNS registration</td><td><asp:CheckBox id="chkDNSRegisterSuffix" runat="server" /></td></tr>
			</table>
		</td>
	</tr>
</table>
<p><asp:CustomValidator id="customValidator1" runat="server" EnableClientScript="false" CssClass="error" /></p>
<div class="hidden">
	<asp:TextBox id="txtNicNumber" runat="server" />
	<input type="hidden" id="selIndex" runat="server" />
	<ce:TextBox id="txtTemplateDescription" runat="server" /><ce:TextBox id="txtInclude" runat="server" />
	<asp:ListBox id="available" runat="server" /><asp:ListBox id="selected" runat="server" />
	<asp:DropDownList id="lstLocation" runat="server" /><asp:TextBox id="txtNicLocation" runat="server" />
</div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
