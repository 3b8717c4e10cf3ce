<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.SelectFile" %>
<html>
<head><title>Open a document</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<div class="heading">Open a document</div>
<iewc:TreeView id="Treeview1" runat="server" />
<p><asp:CustomValidator id="customValidator1" runat="server" EnableClientScript="false" CssClass="error" /></p>
<asp:Button id="btnOk" runat="server" Text="OK" />
<input type="button" value="Cancel" onclick="location.href='Home.aspx'">
</form>
</body>
</html>
