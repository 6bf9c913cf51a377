<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Datos de facturación</title></head>
<body>
<h2>Sus datos de facturación</h2>
<form id="forma" onsubmit="guardar(); return false;">
<p>RFC: <input id="Rfc" readonly="readonly" /></p>
<p>Nombre o razón social: <input id="Nombre" /></p>
<p>Código postal: <input id="CodigoPostal" /></p>
<p>Régimen fiscal: <input id="RegimenSAT" /></p>
<p>Correo electrónico: <input id="CorreoAutoFacturacion" /></p>
<p><input type="submit" value="Generar factura" /></p>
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
function valor(id) { return document.getElementById(id).value; }
var cliente;
llamar('ObtenerCliente', '', function (r) {
    if (!r.success) { location = raiz + 'Facturacion/Facturar'; return; }
    cliente = r.cliente;
    document.getElementById('Rfc').value = cliente.Rfc || '';
    document.getElementById('Nombre').value = cliente.Nombre || '';
    document.getElementById('CodigoPostal').value = cliente.Direccion ? cliente.Direccion.CodigoPostal || '' : '';
    document.getElementById('RegimenSAT').value = cliente.RegimenSAT ? cliente.RegimenSAT.Id : '';
    document.getElementById('CorreoAutoFacturacion').value = cliente.CorreoAutoFacturacion || '';
});
function guardar() {
    cliente.Nombre = valor('Nombre');
    cliente.Direccion = cliente.Direccion || {};
    cliente.Direccion.CodigoPostal = valor('CodigoPostal');
    cliente.RegimenSAT = { Id: parseInt(valor('RegimenSAT'), 10) };
    cliente.CorreoAutoFacturacion = valor('CorreoAutoFacturacion');
    llamar('GuardarActualizarCliente', 'strEntity=' + encodeURIComponent(JSON.stringify(cliente)), function (r) {
        if (!r.success) { document.getElementById('mensaje').innerHTML = r.message; return; }
        llamar('GenerarFactura', '', function (f) {
            if (f.success) location = raiz + 'Facturacion/EnviarDescargar'; else document.getElementById('mensaje').innerHTML = f.message;
        });
    });
}
</script>
</body>
</html>
