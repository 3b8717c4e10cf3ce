<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.Home" %>
<html>
<head><title>Home</title><link rel="stylesheet" href="ConfigEditor.css"></head>
<body>
<form>
<div class="heading">Config Editor</div>
<p><a href="SelectFile.aspx?goto=Editor.aspx">Open a document</a></p>
<p><a href="NewFile.aspx?goto=Editor.aspx">Create a document</a></p>
</form>
</body>
</html>
