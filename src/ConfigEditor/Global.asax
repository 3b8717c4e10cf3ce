<%@ Application Inherits="ConfigEditor.Global" %>
