-- A sale marked as supplied by hand (Ventas/MarcarComoSurtidoComprobante): surtido, with the day it was (as
-- ServiciosVenta.ActualizarEntregas sets it), and the user who marked it and when (the pending-to-supply report,
-- VentasController.27, leaves out the sales a user marked).
update tblDocumentosVentasEmitidos with(rowlock)
set surtido = 1, fechaSurtido = isnull(fechaSurtido, getdate()), idUsuarioMarcoSurtido = @@IdUsuario, fechaMarcoSurtido = getdate()
where id = @@IdVenta
