<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.SMSAgent" %>
<html>
<head><title>SMS Agent</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form id="Form1" method="post" runat="server">
<ce:SectionHeader id="h1" runat="server" Title="SMS Agent" />
<asp:Button id="btnSave" runat="server" Text="Save" />
</form>
</body>
</html>
