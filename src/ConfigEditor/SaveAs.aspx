<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.SaveAs" %>
<html>
<head><title>Save as</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<div class="heading">Save as</div>
<p>Folder:</p>
<iewc:TreeView id="Treeview1" runat="server" />
<p>Name: <asp:TextBox id="txtFileName" runat="server" /></p>
<p><asp:CustomValidator id="customValidator1" runat="server" EnableClientScript="false" CssClass="error" /></p>
<asp:Button id="btnOk" runat="server" Text="OK" />
<asp:Button id="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClientClick="location.href='Editor.aspx'; return false;" />
</form>
</body>
</html>
