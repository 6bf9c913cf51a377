<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Facturación de tickets</title></head>
<body>
<h2>Facture su ticket</h2>
<form id="forma" onsubmit="consultar(); return false;">
<p>Empresa: <input id="IdBaseDatos" value="<%= Html.Encode(Request["IdBaseDatos"]) %>" /></p>
<p>Ticket: <input id="NumeroTicket" /></p>
<p>Fecha (dd/mm/aaaa): <input id="FechaRender" /></p>
<p>Importe: <input id="ImporteTicket" /></p>
<p>RFC: <input id="RFC" /></p>
<p><input type="submit" value="Facturar" /></p>
</form>
<p id="mensaje"></p>
<script>
var raiz = '<%= Url.Content("~/") %>';
function llamar(accion, datos, hecho) {
    var x = new XMLHttpRequest();
    x.open('POST', raiz + 'Facturacion/' + accion);
    x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    x.onload = function () { hecho(JSON.parse(x.responseText)); };
    x.send(datos);
}
llamar('IniciarFactura', '', function (r) { document.getElementById('FechaRender').value = r.FechaRender; });
function consultar() {
    var t = {};
    ['IdBaseDatos', 'NumeroTicket', 'FechaRender', 'ImporteTicket', 'RFC'].forEach(function (c) { t[c] = document.getElementById(c).value; });
    llamar('ConsultarTicket', 'strEntity=' + encodeURIComponent(JSON.stringify(t)), function (r) {
        if (r.success) location = raiz + r.message; else document.getElementById('mensaje').innerHTML = r.message;
    });
}
</script>
</body>
</html>
