<%@ Page Language="C#" Inherits="SuperADMINISTRADOR.Web.Views.Home.Error" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body><h2>Ocurrió un error al procesar la solicitud.</h2></body>
</html>
