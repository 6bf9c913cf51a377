-- The kinds of purchase documents for a profile with no restriction (ServiciosTipoComprobanteCompra
-- .CargarTiposComprobantesPorPerfil reads the columns by position): id, key, name, inventory account, the class's key,
-- counter inventory account and its concept, inventory concept, print format, date of deactivation, the inventory
-- concept's key, the kinds it copies, currency and its switches, by key.
select tc.id, tc.clave, tc.nombre, tc.idCuentaInventario, isnull(ttc.clave, 0), tc.idContracuentaInventario,
       tc.idConceptoContracuentaInventario, tc.idConceptoInventario, tc.imprimir, tc.baja, isnull(ci.clave, 0),
       isnull(tc.comprobantesCopiar, ''), tc.idMoneda, tc.manejaOrigenDestino, tc.afectaListaDePrecio,
       tc.datosVehiculoObligatorio, isnull(tc.tiposAsignadosPorTCCompra, ''), tc.copiarUsuarioFechaAutoriza,
       tc.modificaSoloUsuarioElabora, tc.modoCopiarComprobante
from tblDocumentosCompras tc with(nolock)
left join tblTiposDocumentosCompras ttc with(nolock) on ttc.id = tc.idComprobanteTipo
left join tblConceptoEntradaSalida ci with(nolock) on ci.id = tc.idConceptoInventario
order by tc.clave
