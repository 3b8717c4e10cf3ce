<%@ Page Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.PageDefault" %>
<html>
<head>
<title>Config Editor</title>
<link rel="stylesheet" href="ConfigEditor.css">
<script>
// Adds a menu entry, or replaces the one with the same id; clicking it runs script here.
function CreateMenuItem(id, text, script) {
	var item = document.getElementById('menu_' + id);
	if (item == null) {
		item = document.createElement('a');
		item.id = 'menu_' + id;
		item.href = '#';
		document.getElementById('menu').appendChild(item);
	}
	item.innerHTML = text;
	item.onclick = function () { eval(script); return false; };
}
</script>
</head>
<body>
<div id="menu"><a href="Home.aspx" target="main_frame">Home</a></div>
<iframe name="main_frame" src="Home.aspx"></iframe>
</body>
</html>
