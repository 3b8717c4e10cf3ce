<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.PostBuild" %>
<html>
<head><title>Post-build</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="Post-build" />
</form>
</body>
</html>
