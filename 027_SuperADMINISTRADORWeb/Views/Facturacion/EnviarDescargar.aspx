<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Su factura</title></head>
<body>
<h2>Su factura</h2>
<p id="factura">Preparando su factura...</p>
<p><input type="button" value="Descargar XML y PDF" onclick="descargar();" /></p>
<form id="forma" onsubmit="enviar(); return false;">
<p>Enviar a: <input id="correo" /> <input type="submit" value="Enviar por correo" /></p>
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
function aviso(texto) { document.getElementById('mensaje').innerHTML = texto; }
llamar('ObtenerDatosDescarga', '', function (r) {
    var datos = r.message.split('|');
    document.getElementById('factura').innerHTML = 'Factura ' + datos[0] + ' lista.';
    document.getElementById('correo').value = datos[1];
});
function descargar() {
    llamar('DescargarZIP', '', function (r) { if (r.success) location = raiz + r.message; else aviso(r.message); });
}
function enviar() {
    llamar('EnviarCorreo', 'correo=' + encodeURIComponent(document.getElementById('correo').value), function (r) {
        aviso(r.success ? 'Su factura fue enviada.' : r.message);
    });
}
</script>
</body>
</html>
