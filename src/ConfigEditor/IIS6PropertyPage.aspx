<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.IIS6" %>
<html>
<head><title>IIS 6</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="IIS 6" />
</form>
</body>
</html>
