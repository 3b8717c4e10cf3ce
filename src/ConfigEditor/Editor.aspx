<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.Editor" %>
<%@ Register TagPrefix="uc" TagName="Heading" Src="Controls/Heading.ascx" %>
<html>
<head>
<title>Editor</title>
<link rel="stylesheet" href="ConfigEditor.css">
<script>
// Keeps the chosen tab in currentTab, so it is chosen again after a postback.
function onTabChange() {
	document.getElementById('currentTab').value = document.getElementById('TabStrip1').selectedIndex;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Heading id="Heading1" runat="server" ImageURL="images/document.gif" />
<iewc:TabStrip id="TabStrip1" runat="server" TargetID="MultiPage1">
	<iewc:Tab Text="Base Properties" />
</iewc:TabStrip>
<iewc:MultiPage id="MultiPage1" runat="server">
	<iewc:PageView runat="server"><iframe src="BaseProperties.aspx" frameborder="0"></iframe></iewc:PageView>
</iewc:MultiPage>
<div class="hidden">
	<asp:TextBox id="currentTab" runat="server" />
	<asp:Button id="btnSave" runat="server" Text="Save" />
	<asp:Button id="btnSaveAs" runat="server" Text="Save as..." />
	<asp:Button id="btnGenerate" runat="server" Text="Generate" />
</div>
</form>
</body>
</html>
