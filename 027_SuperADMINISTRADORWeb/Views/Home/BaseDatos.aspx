<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>SuperADMINISTRADOR</title></head>
<body><a href="<%= Url.Content("~/Default.aspx") %>">SuperADMINISTRADOR</a></body>
</html>
