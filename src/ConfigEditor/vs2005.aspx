<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.vS2005" %>
<html>
<head>
<title>Virtual Server 2005</title>
<link rel="stylesheet" href="ConfigEditor.css">
<script src="ConfigEditor.js"></script>
<script>
// A Remove action takes no permissions, and Full stands for all the single ones.
function onChange() {
	var remove = document.getElementById('lstAction').value == 'Remove';
	var full = document.getElementById('chkFull');
	full.disabled = remove;
	var ids = ['chkView', 'chkModify', 'chkRemove', 'chkControl', 'chkChangePerm'];
	for (var i = 0; i < ids.length; i++)
		document.getElementById(ids[i]).disabled = remove || full.checked;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="Virtual Server 2005" />
<table>
	<tr><td>Product ID</td><td><ce:TextBox id="txtPID" runat="server" DataPath="vs2005/pid" Size="40" /></td></tr>
	<tr><td>Administrator password</td><td><ce:TextBox id="txtAdminPassword" runat="server" DataPath="vs2005/adminPassword" /></td></tr>
	<tr><td>Website authentication</td><td><ce:DropDownList id="lstAuth" runat="server" DataPath="vs2005/auth">
		<asp:ListItem>Automatic</asp:ListItem><asp:ListItem>NTLM</asp:ListItem><asp:ListItem>Basic</asp:ListItem>
	</ce:DropDownList></td></tr>
	<tr><td>Website timeout (minutes)</td><td><ce:TextBox id="txtTimeout" runat="server" DataPath="vs2005/timeout" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Virtual machines" />
<table>
	<tr><td>Drive</td><td><ce:DropDownList id="lstDrive" runat="server" DataPath="vs2005/drive" /></td></tr>
	<tr><td>Network card</td><td><ce:DropDownList id="lstNics" runat="server" DataPath="vs2005/nic" /></td></tr>
	<tr><td>Virtual network name</td><td><ce:TextBox id="txtVMNetwork" runat="server" DataPath="vs2005/vmNetwork" /></td></tr>
</table>
<ce:SectionHeader id="Sectionheader2" runat="server" Title="Permissions" />
<p><asp:Label id="lblInherit" runat="server" /> <asp:LinkButton id="btnInherit" runat="server" CausesValidation="false" /></p>
<table>
	<tr>
		<td><asp:ListBox id="lstSecurity" runat="server" Rows="8" Width="260" /><br>
			<asp:Button id="btnAdd" runat="server" Text="Add" /> <asp:Button id="btnRemove" runat="server" Text="Remove" /></td>
		<td>
			<table>
				<tr><td>Action</td><td><asp:DropDownList id="lstAction" runat="server">
					<asp:ListItem>Add</asp:ListItem><asp:ListItem>Remove</asp:ListItem>
				</asp:DropDownList></td></tr>
				<tr><td>Account</td><td><asp:TextBox id="txtAccountName" runat="server" /></td></tr>
				<tr><td>Permissions</td><td>
					<asp:CheckBox id="chkFull" runat="server" Text="Full" /><br>
					<asp:CheckBox id="chkView" runat="server" Text="View" />
					<asp:CheckBox id="chkModify" runat="server" Text="Modify" />
					<asp:CheckBox id="chkRemove" runat="server" Text="Remove" />
					<asp:CheckBox id="chkControl" runat="server" Text="Control" />
					<asp:CheckBox id="chkChangePerm" runat="server" Text="Change permissions" /></td></tr>
			</table>
		</td>
	</tr>
</table>
<p><asp:CustomValidator id="customValidator1" runat="server" EnableClientScript="false" CssClass="error" /></p>
<div class="hidden">
	<asp:TextBox id="txtActionIndex" runat="server" />
	<input type="hidden" id="selIndex" runat="server" />
	<asp:DropDownList id="Dropdownlist1" runat="server" />
</div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
