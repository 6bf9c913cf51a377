<%@ Page Language="C#" Inherits="SuperADMINISTRADOR.Web.Views.Home.Error404" %>
<!DOCTYPE html>
<html>
<head><title>404</title></head>
<body><h2>La página solicitada no existe.</h2></body>
</html>
