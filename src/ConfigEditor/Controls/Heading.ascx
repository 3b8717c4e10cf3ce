<%@ Control Language="C#" AutoEventWireup="false" Inherits="ConfigEditor.Controls.Heading" %>
<div class="heading"><%= Image %>&nbsp;<%= Server.HtmlEncode(Title) %></div>
