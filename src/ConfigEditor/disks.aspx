<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.Disks" %>
<html>
<head><title>Disks</title><link rel="stylesheet" href="ConfigEditor.css"><script src="ConfigEditor.js"></script></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="Sectionheader1" runat="server" Title="Disks" />
<p><asp:Label id="lblInherit" runat="server" /> <asp:LinkButton id="btnInherit" runat="server" CausesValidation="false" /></p>
<table>
	<tr>
		<td><asp:ListBox id="lstDisks" runat="server" Rows="8" Width="200" /><br>
			<asp:Button id="btnAdd" runat="server" Text="Add" CausesValidation="false" /> <asp:Button id="btnRemove" runat="server" Text="Remove" CausesValidation="false" /></td>
		<td>
			<table>
				<tr><td>Disk number</td><td><asp:TextBox id="txtDiskNumber" runat="server" />
					<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtDiskNumber" CssClass="error" ErrorMessage="A disk number is required." /></td></tr>
				<tr><td>Partition size (MB)</td><td><asp:TextBox id="txtPartition" runat="server" /></td></tr>
				<tr><td>Clean the disk</td><td><asp:CheckBox id="chkClean" runat="server" /></td></tr>
				<tr><td>Drive</td><td><asp:DropDownList id="lstDrive" runat="server">
					<asp:ListItem>D</asp:ListItem><asp:ListItem>E</asp:ListItem><asp:ListItem>F</asp:ListItem><asp:ListItem>G</asp:ListItem>
					<asp:ListItem>H</asp:ListItem><asp:ListItem>I</asp:ListItem><asp:ListItem>J</asp:ListItem><asp:ListItem>K</asp:ListItem>
				</asp:DropDownList></td></tr>
				<tr><td>Volume name</td><td><asp:TextBox id="txtVolName" runat="server" /></td></tr>
				<tr><td>File system</td><td><asp:DropDownList id="lstFileSystem" runat="server">
					<asp:ListItem>NTFS</asp:ListItem><asp:ListItem>FAT32</asp:ListItem>
				</asp:DropDownList></td></tr>
				<tr><td>Cluster size</td><td><asp:TextBox id="txtCluster" runat="server" /></td></tr>
			</table>
		</td>
	</tr>
</table>
<p><asp:CustomValidator id="customValidator1" runat="server" EnableClientScript="false" CssClass="error" /></p>
<div class="hidden">
	<asp:TextBox id="txtDiskIndex" runat="server" />
	<input type="hidden" id="selIndex" runat="server" />
	<asp:CheckBox id="chkShowTask" runat="server" /><asp:CheckBox id="chkDisable" runat="server" />
</div>
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
