/*
 * Loads one purchase document (Compra) with its header, parties, detail lines, taxes, payments,
 * extra charges, advances, medical data and per-line budget balances. It runs hand-built SQL
 * through IServiciosBaseDatos and maps DataTable columns by their position.
 * BuscarCompraPorEmpresaSucursalSQL first resolves the document id, either from idCom or from
 * company, branch, document type, series and folio. It then runs one wide joined query whose rows
 * repeat the header and multiply per line, tax, payment, other and afecta entry. Header values
 * come from the first row, and the line, tax, payment and other collections are rebuilt by walking
 * every row and skipping ids already added. Child queries for contacts, advances, extra charges,
 * per-piece freight, medical records and series/pedimentos share the caller's current transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Transaction;
using VelleLio.Base;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using System.Data.SqlClient;
using NHibernate;
using VelleLio.Base.Data;
using System.Transactions;
using System.Data;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        /// <summary>
        /// Resolves and loads one purchase. It returns null when no id is found. It returns a
        /// Compra with default values when the id exists but the main query gives no rows; because
        /// detail lines are inner-joined, a document with no lines ends up in that second case. A
        /// nonzero idCom skips the key search entirely, so empresa, sucursal, comprobante, serie
        /// and folio are then ignored. consulta defaults to true; passing false makes each new
        /// line's CostoUltimaCompra come from ObtenerCostoUltimaCompraSinCargos instead of the
        /// stored column.
        /// </summary>
        public Compra BuscarCompraPorEmpresaSucursalSQL(int empresa = 0, int sucursal = 0, int comprobante = 0, string serie = "", long folio = 0, long idCom = 0, bool consulta=true)
        {
            // Services are looked up by their registered object names in the Spring application
            // context on every call rather than injected. The `as` lookups give null when the
            // registered object does not implement the requested interface, while the two direct
            // casts below would throw an InvalidCastException in that situation.
            var context = ContextRegistry.GetContext();
            var servDb = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // Every ObtenerDataTable and ExecuteScalar call in this method passes this same
            // transaction object, taken from NHibernateHelper and keyed by the text of
            // sm.currentDataBase, so the raw SQL reads go through the caller's current NHibernate
            // transaction.
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Holds the wide joined result; header mapping reads only its first row, while the
            // detail pass walks all of its rows.
            var dtDatos = new DataTable();
            // Used only for lines whose article handles lots, to fetch the lot list of each such
            // detail line by its id.
            var servicioMovimientoInventario = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");
            // Used only to replace a line's default ImpuestoLista when the article carries a
            // tax-list id.
            var servicioArticuloImpuestoAplicable = (IServiciosArticuloImpuestoAplicable)context.GetObject("ServiciosArticuloImpuestoAplicable");
            // Supplies the four per-company, per-branch settings that decide whether each line
            // gets budget and accounting balances attached to its article.
            var servConfiguracionGlobal = context.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            var servEmpresa = context.GetObject("ServiciosEmpresa") as IServiciosEmpresa;
            var servSucursal = context.GetObject("ServiciosSucursal") as IServiciosSucursal;
            // Created up front so that an id which resolves, but whose joined query returns no
            // rows, still yields this empty instance rather than null.
            Compra compra = new Compra();
            Int64 idCompra = 0;
            // When idCom is zero the id is resolved from the natural key below; otherwise idCom is
            // taken as is and no existence check is made before the main query.
            if(idCom==0)
            {
                // Looks up the id by company, branch, document type, series and folio. The outer
                // isnull returns 0 instead of NULL when nothing matches, so idCompra becomes 0 and
                // the method returns null. Series are compared as isnull(serie,''), so an empty or
                // null serie argument matches rows whose series is NULL or empty. Single quotes in
                // serie are doubled before insertion, so A'B is sent as 'A''B'. top 1 picks one id
                // when several rows share the same key.
                idCompra = (long)servDb.ExecuteScalar(transaccion, string.Format(@"select isnull((select top 1 (id) from tblDocumentosComprasEmitidos where idEmpresa = {0} and idSucursal = {1} and idDocumentoCompra = {2} and isnull(serie,'') ='{3}' and folio = {4}),0)", empresa, sucursal, comprobante, (string.IsNullOrEmpty(serie)? "": serie.Replace("'", "''")), folio));
            }else { idCompra = idCom; }

            // Zero, from a failed lookup, ends the method with null; any positive id proceeds to
            // the full load.
            if (idCompra > 0)
            {
               

                // The id filter is appended after the join block, so the query text must keep
                // ending with its last join followed by a space.
                var filtroBusqueda = string.Format(@" where c.id = {0}", idCompra);
                // One wide query returns the header, every detail line with its article data, and
                // all related taxes, payments, other fields and afecta rows. Those four related
                // tables are left-joined independently, so rows multiply: a purchase with 2 lines,
                // 2 taxes per line and 3 payments returns 2×2×3 = 12 rows, each repeating every
                // header column. Columns are read purely by ordinal, with --NN markers at some
                // positions; adding or removing any entry before the end shifts every later index
                // used below.
                var stringsqlconsulta = @" select 
 c.id, --00
 e.id,
e.clave,
e.nombre, 
 s.id,
s.clave,
s.nombre, --06
 tc.id,
tc.clave,
ttc.id,
ttc.clave,
ttc.nombre, 
 c.serie,c.folio, --12  
 c.fechaEmision, 
 c.horaEmision,c.fechaCancelacion, --15
 p.id,
p.clave,
p.nombre,
p.rfc, 
 p.idVendedorAsignado, 
 isnull(p.limiteCredito,0),
 dirProv.id,
 dirProv.geneCP,
 dirProv.geneCalle,
 dirProv.geneCiudad,
 dirProv.geneColonia,
 dirProv.geneEntre,
 dirProv.geneEstado,
 dirProv.geneEstadoNombre,
 dirProv.geneInternet,
 dirProv.geneMunicipio,
 dirProv.geneNumeroExterior,
 dirProv.geneNumeroInterior,
 dirProv.genePais,
 dirProv.genePaisNombre,
 dirProv.geneTelefono,
 dirProv.nombre,
 dirProv.rfc,
 c.idConductoEntrega,
 c.fechaEntrega,
 consignado.id,
 consignado.clave,
 consignado.nombre,
 c.idMoneda,
 c.tipoCambio,
 c.idTipoEntregaProveedor,
 c.textoComentario,
c.textoPagare,
 c.textoObservaciones,
 c.imprimirComentarioGlobal,
 c.idUsuarioElabora,
 c.idusuarioautoriza,
 c.usuarioElaboraFecha,
 c.usuarioAutorizaFecha,
 c.descuentoGlobalProrrateado,
 c.idVendedor,
 c.idTrabajador,
 c.pagoA,
 c.idUsuarioEntrega,
  c.usuarioEntregaFecha, 
 c.idUsuarioRecibe, 
 c.usuariorecibefecha,
 c.serieDocumentoCopia,
 c.folioDocumentoCopia,
 c.idTipoComprobanteCopia,
 c.observacionesCancelacion,
 c.idCuentaCompra,
 c.afectaserie,
 c.afectaFolio,
 c.idCuentaCXPAfecta,
 c.idTipoComprobanteAfecta,
 c.idsComprobantesCopiados,
 c.comentariosVisita,
 cd.id,
 cd.aduana,
 cd.aduanaFecha,
 cd.aduanaPedimento,
 cd.idArticulo,
 cd.cantidad1,
 cd.cantidad2,
 cd.idCuentaInventario, 
 cd.cuentaPredial, 
 cd.descripcion, 
 cd.descuentoGlobalProrrateado, 
 cd.descuentoUnidadMedida1, 
 cd.idMoneda ,
 cd.series,
 cd.subtotal,
 cd.total, 
 cd.subTotalQueGravaIva,
 cd.subTotalIeps,
 unidadMedida1.id,
 unidadMedida1.abreviacion,
 unidadMedida1.nombre, 
 unidadMedida2.id,
 unidadMedida2.abreviacion,
 unidadMedida2.nombre,
 cd.precioBase,
 cd.unidadMedida1Nombre,
 cd.tipoIeps,
 cd.descuentoUnidadMedidaTotal,
 cd.cantidadPendiente,
 cd.cantidadSurtida,
 articulo.clave,
 articulo.nombre, 
 articulo.costo, 
 articulo.nombreCorto,
 articulo.noImprimirEnFactura,
 articulo.esanticipo,
 articulo.idCuentaSAInventario,
 pago.id,
 condicion.id,
 condicion.clave,
 condicion.nombre,
 metodoPago.id,
 metodoPago.clave,
 metodoPago.nombre,
 pago.vencimiento,
 pago.importe,
 0, 
 0, 
 '', 
'', 
'',
 '',
 0,
 impuesto.id,
 impuesto.numero,
 impuesto.idImpuestoTipo, 
 impuesto.tasa,
 impuesto.importe,
 impuesto.base,
 impuesto.tipo,
 impuesto.incluidoEnPrecio, 
 impuesto.nombreImpuesto,
 impuesto.idimpuesto,
 otro.id,
 otro.etiqueta,
 otro.tipo,
 otro.valor, 
 afecta.id,
 afecta.folio,
 afecta.idDocumentoCompraEmitido,
 afecta.importe, 
 afecta.serie,
  p.idVendedorAsignado, 
 p.limiteCredito, 
 articulo.idCuentaSAInventario, 
 isnull(metodoPagoProveedor.id,0),
 isnull(metodoPagoProveedor.clave,0),  
 isnull(metodoPagoProveedor.nombre,''),
 '',
 0,
 isnull(formaPagoProveedor.id,0),
 isnull(formaPagoProveedor.clave,0),
 isnull(formaPagoProveedor.nombre,''),
 isnull(formaPagoProveedor.numeroPagos,0),
 isnull(formaPagoProveedor.numeroDias,0), 
 isnull(tipoCondicionPagoProveedor.id,0),
 isnull(tipoCondicionPagoProveedor.clave,0), 
 isnull(tipoCondicionPagoProveedor.nombre,''),
 isnull(direccionConsignado.id,0),
 isnull(direccionConsignado.geneCP,''),
 isnull(direccionConsignado.geneCalle,''),
 isnull(direccionConsignado.geneCiudad,''),
 isnull(direccionConsignado.geneColonia,''),
 isnull(direccionConsignado.geneEntre,''),
 isnull(direccionConsignado.geneEstado,0),
 isnull(direccionConsignado.geneEstadoNombre,''),
 isnull(direccionConsignado.geneInternet,''),
 isnull(direccionConsignado.geneMunicipio,''),
 isnull(direccionConsignado.geneNumeroExterior,''),
 isnull(direccionConsignado.geneNumeroInterior,''),
 isnull(direccionConsignado.genePais,''),
 isnull(direccionConsignado.genePaisNombre,''),
 isnull(direccionConsignado.geneTelefono,''),
 isnull(direccionConsignado.nombre,''),
 isnull(direccionConsignado.rfc,''),
 isnull(c.impreso,0),
 isnull(c.referencia,''),
 isnull(articulo.manejoCostoIdentificado,0),
isnull(c.estaCopiado,0),
 c.horaCancelacion,
 isnull(c.idUsuarioAutoriza,0),
 c.usuarioAutorizaFecha,
 c.usuarioAutorizaHora,
 cd.medidas,
 c.usuarioElaboraHora,
 articulo.idCategoria,
 isnull(p.porcDescuento,0),
 isnull(p.porcDescuentoAdicional,''),
 catArt.Clave,
 isnull(claseArticulo.id,0),
 isnull(claseArticulo.clave,0),
 isnull(c.idProyecto,0),
 isnull(c.idFaseProyecto,0),
usuarioElabora.nombre,
 isnull(consignado.registroFiscalPaisResidencia,''),
 isnull(consignado.curp,''),
 isnull(consignado.rfc,''),
 isnull(c.idSucursalCopia,0),
tm.id,
c.facturaProveedor,
 cd.subtotalProrra,
 cd.ivaProrra,
 cd.totalProrra,
 cd.costo,
 cd.costoCompra,
 tmov.id,
 tmov.clave,
 tmov.nombre,
 vh.id,
 vh.clave,
 vh.nombre,
 cf.id,
 cf.clave,
 cf.nombre,
c.condicionCompraEnvio,
 c.origenProductoEnvio,
 c.calidadProductoEnvio,
 c.eTDEnvio,
 c.origenEnvio,
 c.eTAMexicoEnvio,
 c.puertoDestinoEnvio,
 c.condicionPagoEnvio,
 c.observacionesImpEnvio,
 c.detallePaqueteEnvio,
 c.tarimasEnvio,
 c.fabricanteEnvio,
 c.facturaEnvio,
 c.bajoEspecifAprobEnvio,
 c.mSDSFabricanteEnvio,
 c.listaEmpaqueEnvio,
 c.numeroRastreoEnvio,
 c.seguroCdMexicoEnvio,
 c.kosherEnvio,
 c.certificadoOrigenEnvio,
 c.otrosEnvio,
 c.descripcionOtrosEnvio,
 c.comentarioTablero,
 c.procesoInventario,
 ag.id,
 ag.clave,
 ag.nombre,
 ag.responsable,
 c.porcDescProntoPago,
 c.numDiasProntoPago,
 c.marcadorVehiculo,
 c.marcadorActual,
 c.marcadorAnterior,
 sc.id, 
 sc.clave, 
 sc.nombre,
 sd.id, 
 sd.clave, 
 sd.nombre, 
 c.cuentaContable,
 c.idCuentaContable,
 c.referencia,
 c.importeDescuentoGen,
 c.descuentoGlobalPorImporte,
 c.numeroGuia,
 c.numPedimento,
 c.fechaImportacion,
 c.agenciaAduanal,
 c.porcPrecioVenta,
 c.noImprimirPrecios,
 cc.id,
 cc.clave, 
 cc.nombre,
 c.NumPagAntRel,
 c.aduana,
 c.estado,
 od.id, 
 od.clave, 
 od.nombre,
 cd.descripcionOrden,
 articulo.esProrrateable,
 cd.cantidadPendiente,
 ec.id, 
 ec.clave, 
 ec.nombre, 
 cd.facturaProveedor,
 cd.idCentroCosto, 
 cd.idCuentaContable,
 articulo.manejoLotes,
 odc.id, 
 odc.clave,
 odc.nombre,
 c.numeroGuia,
 paq.id, 
 paq.clave, 
 paq.nombre,
 c.fechaEmisionProveedor,
 cd.precioVentaActual,
 cd.precioVentaSugerido, 
 cd.seleccionadoParaCargo, 
 cd.totalKilos,
 c.totalCantidadKilos, 
 articulo.codigoEspecialProveedor, 
 articulo.codigosExtras,  
 articulo.manejoOtrosCodigos, 
 cd.costoUltimaCompra,
 cd.costoCorreo, 
 tum1.id,
 tum1.clave, 
 tum1.nombre, 
 catArt.id,
 catArt.nombre, 
 cd.descuentoUnidadMedida1Extras, 
 articulo.esProductoKit, 
 cd.cargoExtraTasa0, 
 cd.cargoExtraTasa,
 paq.nombreCorto,
 pd.id,
pd.clave,
pd.nombre,
pd.rfc, 
 conxp.id,
 conxp.clave,
 conxp.nombre,
 umc1.id,
umc1.clave,
umc1.nombre,
umc1.abreviacion,
umc1.decimales,
umc1.unidades,
umc1.idTipo,
umc1.observaciones,
umc1.idUnidadMedidaSAT,
 umc2.id,
umc2.clave,
umc2.nombre,
umc2.abreviacion,
umc2.decimales,
umc2.unidades,
umc2.idTipo,
umc2.observaciones,
umc2.idUnidadMedidaSAT,
 umc3.id,
umc3.clave,
umc3.nombre,
umc3.abreviacion,
umc3.decimales,
umc3.unidades,
umc3.idTipo,
umc3.observaciones,
umc3.idUnidadMedidaSAT,
 umc4.id,
umc4.clave,
umc4.nombre,
umc4.abreviacion,
umc4.decimales,
umc4.unidades,
umc4.idTipo,
umc4.observaciones,
umc4.idUnidadMedidaSAT,
 articulo.valorConversion1,
articulo.valorConversion2,
articulo.valorConversion3,
articulo.valorConversion4,
articulo.activarConversiones,
articulo.activarConversionesCompras,
 tumc1.id,
tumc1.clave,
tumc1.nombre,
 tumc2.id,
tumc2.clave,
tumc2.nombre,
 tumc3.id,
tumc3.clave,
tumc3.nombre,
 tumc4.id,
tumc4.clave,
tumc4.nombre,
 comprador.id,
comprador.clave,
comprador.Nombre,
 actualiza.id,
actualiza.clave,
actualiza.Nombre,
 c.usuarioActualizoFecha,
 c.usuarioActualizoHora,
c.contactosOrdenCompra,
pago.digitos,
tep.id,
tep.clave,
tep.nombre,
 isnull(aadir.id,0),
 isnull(aadir.geneCP,''),
 isnull(aadir.geneCalle,''),
 isnull(aadir.geneCiudad,''),
 isnull(aadir.geneColonia,''),
 isnull(aadir.geneEntre,''),
 isnull(aadir.geneEstado,0),
 isnull(aadir.geneEstadoNombre,''),
 isnull(aadir.geneInternet,''),
 isnull(aadir.geneMunicipio,''),
 isnull(aadir.geneNumeroExterior,''),
 isnull(aadir.geneNumeroInterior,''),
 isnull(aadir.genePais,''),
 isnull(aadir.genePaisNombre,''),
 isnull(aadir.geneTelefono,''),
 isnull(cd.centrodeCosto ,''),
 isnull(cd.cuentaContable,''),
 c.esCorrectivo,
 c.esPreventivo,
 dept.id,
 dept.clave,
 dept.nombre,
 isnull(c.esParaEnvioPlataforma,0),
 c.fechaLimiteEnvioPlataforma,
 isnull(c.idMetodoPagoSAT,0),
 isnull(fpagosat.id,0),
 isnull(fpagosat.clave,''),
 isnull(fpagosat.nombre,''),
 isnull(usoCFDI.id,0),
 isnull(usoCFDI.clave,''),
 isnull(usoCFDI.nombre,''),
 isnull(tc.seUsaraParaValeCombustible,0),
 depd.id,
 depd.clave,
 depd.nombre,
 isnull(c.enviadaEnPlataforma,0),
 tcv.id,
 tcv.clave,
 tcv.nombre,
 c.fechaSalidaVehiculo,
 c.fechaEstimadaEntregaVehiculo,
 c.idCapturaPoliza,
 c.idCapturaPoliza2,
 c.idCapturaPolizaCancelada,
 c.idCapturaPoliza2Cancelada,
 articulo.manejoDescripcionAdicionalCompras,
 articulo.activarConversionesCompras,
 articulo.idImpuestoLista,
 c.numeroNotaCredito,
 trabajador.id,
 trabajador.clave,
 trabajador.nombre,
 isnull(c.certificadoFumigacionTarima,0),
 cd.IdDetalleSolComp,
 c.entregaEnAgenciaAduanal,
 c.actualizarMatenimiento,
 ci.id, --446
 ci.clave,
 ci.nombre,
 isnull(c.uUIDsNota,''),
 isnull(p.tax,''),
 cd.importeDescuento, 
 c.totalImporteDescuento,
 isnull(tipa.id,0), 
 isnull(tipa.clave,0), 
 isnull(tipa.nombre,''), 
 isnull(tipa.cuentaContable,''), --456
 isnull(autoriza.id,0), --457
 isnull(autoriza.clave,0), --458
 isnull(autoriza.nombre,''), --459
isnull(usuarioElabora.clave,0), --460
isnull(articulo.cuentaContablePolizaCompras,''), --461
isnull(cc.cuentaContablePresupuesto,''), --462
isnull(c.idInformacionMedica,0), --463 
c.textoVeredicto, --464
 isnull(c.CantidadFacturada,''), --465
isnull(c.CantidadRecibida,''), --466
isnull(c.CantidadReclamada,''), --467
 isnull(reg.id,0),--468
 isnull(reg.clave,0),--469
 isnull(reg.nombre,''),--470
 isnull(ccd.id,0), --471
 isnull(ccd.clave,0), --472
 isnull(ccd.nombre,''), --473
 isnull(ccd.cuentaContablePresupuesto,''), --474
isnull(ccd.idCxp,0) --475
   from tblDocumentosComprasEmitidos as c WITH(NOLOCK)
left join tblc_FormaPago fpagosat WITH(NOLOCK) on fpagosat.id = c.idFormaPagoSAT
left join tblc_UsoCFDI usoCFDI WITH(NOLOCK) on usoCFDI.id = c.idUsoCFDI
inner join tblDocumentosComprasEmitidosDetalle as cd WITH(NOLOCK) on c.id = cd.idDocumentoCompraEmitido
inner join tblEmpresas as e WITH(NOLOCK) on e.id  = c.idEmpresa
inner join tblSucursales as s WITH(NOLOCK) on s.id = c.idSucursal
inner join tblDocumentosCompras as tc WITH(NOLOCK) on tc.id = c.idDocumentoCompra 
 inner join tblTiposDocumentosCompras as ttc WITH(NOLOCK) on ttc.id = tc.idComprobanteTipo
left join tblProveedores as p WITH(NOLOCK) on p.id = c.idProveedor
left join tblConsignadosA consignado WITH(NOLOCK) on consignado.id = c.idConsignadoA
left join tblDirecciones dirProv WITH(NOLOCK) on dirProv.id = p.idDireccion
left join tblArticulos articulo WITH(NOLOCK) on articulo.id = cd.idArticulo
left join tblUnidadesMedida unidadMedida1 WITH(NOLOCK) on unidadMedida1.id = cd.idUnidadMedida1
left join tblTiposUnidadesMedida as tum1 WITH(NOLOCK) on tum1.id = unidadMedida1.idTipo 
left join tblUnidadesMedida unidadMedida2 WITH(NOLOCK) on cd.idUnidadMedida2 = unidadMedida2.id
left join tblDocumentosComprasEmitidosPagos pago WITH(NOLOCK) on pago.idDocumentoCompraEmitido = c.id
left join tblFormasPago condicion WITH(NOLOCK) on condicion.id = pago.idCondicion
left join tblMetodosPago metodoPago WITH(NOLOCK) on metodoPago.id = pago.idMetodoPago
left join tblDocumentosComprasEmitidosDetalleImpuestos impuesto WITH(NOLOCK) on impuesto.idDocumentoCompraEmitidoDetalle = cd.id
left join tblDocumentosComprasEmitidosOtros otro WITH(NOLOCK) on otro.idDocumentoCompraEmitido = c.id
left join tblComprobantesComprasEmitidosAfecta  afecta WITH(NOLOCK) on afecta.idDocumentoCompraEmitido = c.id
left join tblMetodosPago metodoPagoProveedor WITH(NOLOCK) on metodoPagoProveedor.id = p.idMetodoPago
left join tblFormasPago formaPagoProveedor WITH(NOLOCK) on formaPagoProveedor.id = p.idFormaPago
left join tblTiposCondicionesPago tipoCondicionPagoProveedor WITH(NOLOCK) on tipoCondicionPagoProveedor.id = formaPagoProveedor.tipo
left join tblDirecciones direccionConsignado WITH(NOLOCK) on direccionConsignado.id = consignado.idDireccion
left join tblCategoriasArticulos catArt WITH(NOLOCK) 
 on catArt.id = articulo.idCategoria
left join tblClasesArticulo claseArticulo WITH(NOLOCK) 
 on claseArticulo.id = articulo.idClase
left join tblUsuarios usuarioElabora WITH(NOLOCK) 
 on  c.idUsuarioElabora = usuarioElabora.id
left join tblMonedas mon WITH(NOLOCK) on mon.id = c.idMoneda
left join tblTiposMonedas tm WITH(NOLOCK) on tm.id = mon.tipoMoneda
left join tblTipoCompraVehiculos as tmov WITH(NOLOCK) on tmov.id = c.idTipoCompraVehiculos
left join tblVehiculos as vh WITH(NOLOCK) on vh.id = c.idVehiculo 
left join tblChoferes  as cf WITH(NOLOCK) on cf.id = c.idChofer 
left join tblAgenciasAduaneras as ag WITH(NOLOCK) on c.idAgenciaAduanera = ag.id 
left join tblSucursales as sc WITH(NOLOCK) on sc.id = c.idSucursalCopia
left join tblSucursales as sd WITH(NOLOCK) on sd.id = c.idSucursalDestino 
left join tblCuentaCompra as cc WITH(NOLOCK) on cc.id = c.idCuentaCompra
left join tblOrigenesyDestinos as od WITH(NOLOCK) on od.id = cd.idOrigenDestino
left join tblEstatusCompra as ec WITH(NOLOCK) on ec.id = c.idEstatusCompra
left join tblOrigenesyDestinos as odc WITH(NOLOCK) on odc.id = c.idOrigenDestino
left join tblPaqueteria as paq WITH(NOLOCK) on paq.id  = c.idPaqueteria
left join tblProveedores as pd WITH(NOLOCK) on pd.id = cd.idProveedor
 left join tblConceptosCargosAbonosCuentasPorPagar as  conxp WITH(NOLOCK) on conxp.id= c.idConcepto
left join tblUnidadesMedida as  umc1 WITH(NOLOCK) on umc1.id= articulo.idConversion1
left join tblUnidadesMedida as  umc2 WITH(NOLOCK) on umc2.id= articulo.idConversion2
left join tblUnidadesMedida as  umc3 WITH(NOLOCK) on umc3.id= articulo.idConversion3
left join tblUnidadesMedida as  umc4 WITH(NOLOCK) on umc4.id= articulo.idConversion4
left join tblTiposUnidadesMedida as tumc1 WITH(NOLOCK) on umc1.idTipo = tumc1.id
left join tblTiposUnidadesMedida as tumc2 WITH(NOLOCK) on umc2.idTipo = tumc2.id
left join tblTiposUnidadesMedida as tumc3 WITH(NOLOCK) on umc3.idTipo = tumc3.id
left join tblTiposUnidadesMedida as tumc4 WITH(NOLOCK) on umc4.idTipo = tumc4.id
left join tblUsuarios as comprador WITH(NOLOCK) on c.idVendedor = comprador.id
left join tblUsuarios as trabajador WITH(NOLOCK) on c.idTrabajador = trabajador.id
left join tblUsuarios as actualiza WITH(NOLOCK) on c.idUsuarioActualizo = actualiza.id
left join tblUsuarios as autoriza WITH(NOLOCK) on c.idUsuarioAutoriza = autoriza.id
left join tblTipoEntregaProveedor as tep WITH(NOLOCK) on tep.id  = c.idTipoEntregaProveedor
left join tblAgenciasAduaneras as aa WITH(NOLOCK) on aa.id = c.idAgenciaAduanera
left join tblDirecciones as aadir WITH(NOLOCK) on aadir.id = aa.idDireccion
left join tblDepartamento as dept WITH(NOLOCK) on dept.id = c.idDepartamento
left join tblDepartamento as depd WITH(NOLOCK) on depd.id = cd.idDepartamento
left join tblTipoCompraVehiculos as tcv WITH(NOLOCK) on tcv.id = c.idServicioVehiculo
left join tblCuentasInventario as ci WITH(NOLOCK) on ci.id = c.idCuentaInventario
left join tblTiposArticulo as tipa WITH(NOLOCK) on tipa.id = articulo.idTipo
left join tblc_RegimenFiscal as reg WITH(NOLOCK) on reg.id = p.idRegimenSAT
left join tblCuentaCompra as ccd WITH(NOLOCK) on ccd.id = cd.idCuentadeComprasDetalle ";

                 // The service result is cast to DataTable; the header mapping reads the first row
                 // and the line, tax, payment and other mapping walks every row.
                 dtDatos =(System.Data.DataTable) servDb.ObtenerDataTable(transaccion,
                stringsqlconsulta + filtroBusqueda);

                 // No rows means the purchase has no detail line or the given idCom matches no
                 // document; the method then returns the unfilled compra created above.
                 if (dtDatos.Rows.Count > 0)
                {
                    // Header columns repeat identically in every joined row, so the first row is
                    // enough for all header, party and flag values.
                    var row = dtDatos.Rows[0];

                    // A SQL NULL arrives in a DataRow as DBNull.Value, whose ToString() is the
                    // empty string; that is why most optional columns below are tested with
                    // string.IsNullOrEmpty on their text before parsing, and why parses without
                    // that test throw on NULL.
                    compra.Id = int.Parse(row[0].ToString());
                    // Copied as text; the query wraps it in isnull, so a missing value becomes
                    // empty text rather than DBNull.
                    compra.UUIDsNota = row[449].ToString();
                    // TotalImporteDescuento keeps its default unless the column holds a value.
                    if (!string.IsNullOrEmpty(row[452].ToString()))
                        compra.TotalImporteDescuento = decimal.Parse(row[452].ToString());
                    // Company and branch each take id, key and name from their inner joins, so
                    // these parses always have values for a stored purchase.
                    compra.Empresa = new EmpresaDTO() { Id = int.Parse(row[1].ToString()), Clave =int.Parse( row[2].ToString()), Nombre = row[3].ToString() };
                    compra.Sucursal = new SucursalDTO() { Id = int.Parse(row[4].ToString()), Clave = int.Parse(row[5].ToString()), Nombre = row[6].ToString() };
                    // The document type nests its ComprobanteTipoCompra from the second type join.
                    // SeUsaraParaValeCombustible is parsed from text: the isnull-wrapped bit
                    // column renders as True or False, which bool.Parse accepts.
                    compra.TipoComprobanteCompra = new TipoComprobanteCompra() { Id = int.Parse(row[7].ToString()), Clave = int.Parse(row[8].ToString()),SeUsaraParaValeCombustible=bool.Parse(row[421].ToString()), Tipo = new ComprobanteTipoCompra() { Id = int.Parse(row[9].ToString()), Clave = int.Parse(row[10].ToString()), Nombre = row[11].ToString() } };
                    // These two flags are unboxed with a direct (bool) cast, which works because
                    // the query wraps both in isnull, so a boolean rather than DBNull is present.
                    compra.EnviadaEnPlataforma = (bool)row[425];
                    compra.CertificadoFumigacionTarima = (bool)row[442];
                    // Series, folio, emission date and emission time are read without null checks;
                    // folio and the two dates throw a FormatException when their column is NULL,
                    // because DBNull renders as empty text.
                    compra.Serie = row[12].ToString();
                    compra.Folio = long.Parse(row[13].ToString());
                    compra.FechaEmision = DateTime.Parse(row[14].ToString());
                    compra.HoraEmision = DateTime.Parse(row[15].ToString());
                    // Cancellation time and date are optional and keep their defaults on a
                    // document that has not been cancelled.
                    if (!string.IsNullOrEmpty(row[184].ToString()))
                    {
                        compra.HoraCancelacion = DateTime.Parse(row[184].ToString());
                    }
    
                    if (!string.IsNullOrEmpty(row[16].ToString()))
                    {
                        compra.FechaCancelacion = DateTime.Parse(row[16].ToString());
                    }
                    // Supplier invoice text and credit-note number are copied as text; NULL
                    // becomes an empty string.
                    compra.FacturaProveedor = row[204].ToString();
                    compra.NumeroNotaCredito = row[438].ToString();
                    // A DataRow never yields a C# null for an existing column, so the outer test
                    // passes; the inner empty-text test on the supplier id is what decides whether
                    // the left-joined supplier exists.
                    if (row[17] != null)
                    {
                        if (!string.IsNullOrEmpty(row[17].ToString()))
                        {
                            // The supplier DTO parses ids and keys from text; the credit limit
                            // column is isnull-wrapped, so a supplier without a limit reads 0. Tax
                            // comes from a separate isnull column near the end of the list.
                            compra.Proveedor = new ProveedorDTO() { Id = int.Parse(row[17].ToString()), Clave = int.Parse(row[18].ToString()), Nombre = row[19].ToString(), Rfc = row[20].ToString(), LimiteCredito = int.Parse(row[22].ToString()), Tax = row[450].ToString() };
                            // The regime columns are isnull-wrapped, starting with
                            // isnull(reg.id,0), so the id text is never empty and a
                            // c_RegimenFiscal is created for every loaded supplier, with Id 0 when
                            // the supplier has no SAT regime.
                            if (row[468] != null)
                            {
                                if (!string.IsNullOrEmpty(row[468].ToString()))
                                {
                                    compra.Proveedor.RegimenSAT = new c_RegimenFiscal() { Id = int.Parse(row[468].ToString()),Clave=row[469].ToString(),Nombre=row[470].ToString() };
                                }
                            }
                            // Only the assigned seller id is loaded; the seller's other fields
                            // stay at their defaults.
                            if (!string.IsNullOrEmpty(row[21].ToString()))
                            {
                                compra.Proveedor.VendedorAsignado = new UsuarioDTO() { Id = int.Parse(row[21].ToString()) };
                            }
                            // The supplier address is created only when the address join found a
                            // row. Estado and Pais are numeric and are parsed only when present,
                            // so NULL leaves their defaults while the text fields become empty
                            // strings.
                            if(!string.IsNullOrEmpty(row[23].ToString())){
                                compra.Proveedor.Direccion = new Direccion()
                                {
                                    Id = int.Parse(row[23].ToString()),
                                    CodigoPostal = row[24].ToString(),
                                    Calle = row[25].ToString(),
                                    Ciudad = row[26].ToString(),
                                    Colonia = row[27].ToString(),
                                    EntreCalle = row[28].ToString()
                                };
                                if (!string.IsNullOrEmpty(row[29].ToString()))
                                {
                                    compra.Proveedor.Direccion.Estado = int.Parse(row[29].ToString());
                                }
    
                                compra.Proveedor.Direccion.EstadoNombre = row[30].ToString();
                                compra.Proveedor.Direccion.Internet = row[31].ToString();
                                compra.Proveedor.Direccion.Municipio = row[32].ToString();
                                compra.Proveedor.Direccion.NumeroExterior = row[33].ToString();
                                compra.Proveedor.Direccion.NumeroInterior = row[34].ToString();
                                if (!string.IsNullOrEmpty(row[35].ToString()))
                                    compra.Proveedor.Direccion.Pais = int.Parse(row[35].ToString());
    
                                compra.Proveedor.Direccion.PaisNombre = row[36].ToString();
                                compra.Proveedor.Direccion.Telefono = row[37].ToString();
                                compra.Proveedor.Direccion.Nombre = row[38].ToString();
                                compra.Proveedor.Direccion.Rfc = row[39].ToString();
                            }
                            // The supplier's payment-method columns are isnull-wrapped to 0 and
                            // empty text, so this test passes for every loaded supplier and a
                            // MetodoPago with Id 0 stands for none. Abreviacion and AplicaDigitos
                            // are not in the query and get fixed values.
                            if (!string.IsNullOrEmpty(row[150].ToString()))
                            {
                                compra.Proveedor.MetodoPago = new MetodoPago()
                                {
                                    Id = int.Parse(row[150].ToString()),
                                    Clave = int.Parse(row[151].ToString()),
                                    Nombre = row[152].ToString(),
                                    Abreviacion = "",
                                    AplicaDigitos = false
                                };
    
                            }
                            // Same pattern for the supplier's payment form: isnull guarantees
                            // values, and NumeroPagos, NumeroDias and the condition type's Clave
                            // are unboxed with (int), which requires those columns to arrive as
                            // Int32. A supplier without a form gets a FormaPago with Id 0 and a
                            // condition type with Id 0.
                            if (!string.IsNullOrEmpty(row[155].ToString()))
                            {
                                compra.Proveedor.FormaPago = new FormaPago()
                                {
                                    Id = int.Parse(row[155].ToString()),
                                    Clave = int.Parse(row[156].ToString()),
                                    Nombre = row[157].ToString(),
                                    NumeroPagos = (int)row[158],
                                    NumeroDias = (int)row[159],
                                    Tipo = new TipoCondicionPago()
                                    {
                                        Id = int.Parse(row[160].ToString()),
                                        Clave = (int)row[161],
                                        Nombre = row[162].ToString()
                                    }
                                };
    
                            }
                        }
                    }
                    // Only the delivery conduit id is loaded; no join brings its name.
                    if (!string.IsNullOrEmpty(row[40].ToString()))
                        compra.ConductoEntrega = new ConductoEntrega() { Id = int.Parse(row[40].ToString()) };
    
                    if (!string.IsNullOrEmpty(row[41].ToString()))
                    {
                        compra.FechaEntrega = DateTime.Parse(row[41].ToString());
                    }
    
                    // A consignee exists only when its left join matched. Its address columns are
                    // all isnull-wrapped in the query, so the address is built whenever a
                    // consignee is loaded, without per-field checks; Estado and Pais are parsed
                    // with int.Parse directly.
                    if (!string.IsNullOrEmpty(row[42].ToString()))
                    {
                        compra.ConsignadoA = new ConsignadoA() { Id = int.Parse(row[42].ToString()), Clave = int.Parse(row[43].ToString()), Nombre = row[44].ToString() };

                        compra.ConsignadoA.Direccion = new Direccion()
                        {
                            Id = int.Parse(row[163].ToString()),
                            CodigoPostal = row[164].ToString(),
                            Calle = row[165].ToString(),
                            Ciudad = row[166].ToString(),
                            Colonia = row[167].ToString(),
                            EntreCalle = row[168].ToString(),
                            Estado = int.Parse(row[169].ToString()),
                            EstadoNombre = row[170].ToString(),
                            Internet = row[171].ToString(),
                            Municipio = row[172].ToString(),
                            NumeroExterior = row[173].ToString(),
                            NumeroInterior = row[174].ToString()
                        };
                        compra.ConsignadoA.Direccion.Pais = int.Parse(row[175].ToString());

                        compra.ConsignadoA.Direccion.PaisNombre = row[176].ToString();
                        compra.ConsignadoA.Direccion.Telefono = row[177].ToString();
                        compra.ConsignadoA.Direccion.Nombre = row[178].ToString();
                        compra.ConsignadoA.Direccion.Rfc = row[179].ToString();
                    }

                    // Currency id and exchange rate are read without a presence check, so NULL in
                    // either makes int.Parse or decimal.Parse throw.
                    compra.Moneda = new Moneda() { Id = int.Parse(row[45].ToString()) };
                    compra.TipoCambio = decimal.Parse(row[46].ToString());
                    // The delivery type takes its id from the purchase column and its key and name
                    // from the separate tep join placed much later in the select list.
                    if (!string.IsNullOrEmpty(row[47].ToString()))
                        compra.TipoEntrega = new TipoEntregaProveedor() { Id = int.Parse(row[47].ToString()), Clave = int.Parse(row[388].ToString()), Nombre = row[389].ToString() };
    
                    // Comment, verdict and the three quantity fields are plain text; the quantity
                    // columns are isnull-wrapped and read as strings, not numbers.
                    compra.TextoComentario = row[48].ToString();
                    compra.TextoVeredicto = row[464].ToString();       
                    compra.CantidadFacturada = row[465].ToString();     
                      compra.CantidadRecibida = row[466].ToString();     
                      compra.CantidadReclamada = row[467].ToString();         
                    // TextoPagare, TextoObservaciones and ImprimirComentarioGlobal are parsed as
                    // booleans from the bit column's True/False text; NULL leaves each at its
                    // default.
                    if (!string.IsNullOrEmpty(row[49].ToString()))
                    {
                        compra.TextoPagare = bool.Parse(row[49].ToString());
                    }
    
                    if (!string.IsNullOrEmpty(row[50].ToString()))
                    {
                        compra.TextoObservaciones = bool.Parse(row[50].ToString());
                    }
    
                    if (!string.IsNullOrEmpty(row[51].ToString()))
                    {
                        compra.ImprimirComentarioGlobal = bool.Parse(row[51].ToString());
                    }
    
                    // The creating user gets id and key only; the key column is isnull-wrapped, so
                    // a user id that finds no tblUsuarios row still parses to key 0. Its date and
                    // time are filled only when present.
                    if (!string.IsNullOrEmpty(row[52].ToString()))
                    {
                        compra.UsuarioElabora = new UsuarioDTO() { Id = int.Parse(row[52].ToString()), Clave = int.Parse(row[460].ToString()) };
                        if (!string.IsNullOrEmpty(row[54].ToString()))
                            compra.UsuarioElaboraFecha = DateTime.Parse(row[54].ToString());
                        if (!string.IsNullOrEmpty(row[189].ToString()))
                        {
                            compra.UsuarioElaboraHora = DateTime.Parse(row[189].ToString());
                        }
                    }
    
                    // The purchase may hold an authorizer id while the user join finds nothing;
                    // the isnull-wrapped joined id then reads 0, so the user object and Autorizado
                    // are skipped. The authorization date and time are still copied whenever the
                    // purchase holds an authorizer id.
                    if (!string.IsNullOrEmpty(row[53].ToString()))
                    {

                        if (row[457].ToString() != "0")
                        {
                            compra.UsuarioAutoriza = new UsuarioDTO() { Id = int.Parse(row[53].ToString()), Clave = int.Parse(row[458].ToString()), Nombre = row[459].ToString() };
                            // Autorizado becomes true only here, tied to a matched authorizing
                            // user, so a purchase whose authorizer is missing from the user table
                            // keeps the default.
                            compra.Autorizado = true;
                        }
                            if (!string.IsNullOrEmpty(row[55].ToString()))
                            {
                                compra.UsuarioAutorizaFecha = DateTime.Parse(row[55].ToString());
                            }
                            if (!string.IsNullOrEmpty(row[187].ToString()))
                            {
                                compra.UsuarioAutorizaHora = DateTime.Parse(row[187].ToString());
                            }
                    
                    }
                    // The header's prorated global discount is read without a presence check; NULL
                    // throws here.
                    compra.DescuentoGlobalProrrateado = decimal.Parse(row[56].ToString());
                    
                    // Buyer, worker and updating user come from three separate joins on
                    // tblUsuarios, each giving id, key and name, and each is created only when its
                    // join matched.
                    if (!string.IsNullOrEmpty(row[377].ToString()))
                    {
                        compra.Comprador = new UsuarioDTO() { Id = int.Parse(row[377].ToString()), Clave = int.Parse(row[378].ToString()), Nombre = row[379].ToString() };
                    }
    
                    if (!string.IsNullOrEmpty(row[439].ToString()))
                    {
                        compra.Trabajador = new UsuarioDTO() { Id = int.Parse(row[439].ToString()), Clave = int.Parse(row[440].ToString()), Nombre = row[441].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[380].ToString()))
                    {
                        compra.UsuarioActualizo = new UsuarioDTO() { Id = int.Parse(row[380].ToString()), Clave = int.Parse(row[381].ToString()), Nombre = row[382].ToString() };
                        if (!string.IsNullOrEmpty(row[383].ToString()))
                        {
                            compra.UsuarioActualizoFecha = DateTime.Parse(row[383].ToString());
                            compra.UsuarioActualizoHora = DateTime.Parse(row[383].ToString());
                        }
                    }

                    // The order contacts text is assigned only when not empty, so the property
                    // keeps its prior value otherwise.
                    if (!string.IsNullOrEmpty(row[385].ToString()))
                    {
                        compra.ContactosOrdenCompra = row[385].ToString();
                    }
                    // PagoA is read as a required integer; NULL throws.
                    compra.PagoA = int.Parse(row[59].ToString());
                    
                    // Delivering and receiving users carry only their ids; each timestamp is
                    // loaded only when its user is set.
                    if (!string.IsNullOrEmpty(row[60].ToString()))
                    {
                        compra.UsuarioEntrega = new UsuarioDTO() { Id = int.Parse(row[60].ToString()) };

                        if (!string.IsNullOrEmpty(row[61].ToString()))
                        {
                            compra.UsuarioEntregaFecha = DateTime.Parse(row[61].ToString());
                        }
                    }
                    if (!string.IsNullOrEmpty(row[62].ToString()))
                    {
                        compra.UsuarioRecibe = new UsuarioDTO() { Id = int.Parse(row[62].ToString()) };
                        if (!string.IsNullOrEmpty(row[63].ToString()))
                        {
                            compra.UsuarioRecibeFecha = DateTime.Parse(row[63].ToString());
                        }
                    }
                    // The copy-source series and folio are loaded only when a copy document type
                    // is present, so a document that was not copied keeps empty values.
                    if (!string.IsNullOrEmpty(row[66].ToString()))
                    {
                        compra.SerieDocumentoCopia = row[64].ToString();
                        compra.FolioDocumentoCopia = long.Parse(row[65].ToString());
                        compra.TipoComprobanteCompraCopia = new TipoComprobanteCompraDTO() { Id = int.Parse(row[66].ToString()) };
                    }
                    compra.ObservacionesCancelacion = row[67].ToString();
                    // This first CuentaCompra holds only the id from the purchase column; it is
                    // replaced further down by the fully joined account when that join matches.
                    if (!string.IsNullOrEmpty(row[68].ToString()))
                    {
                        compra.CuentaCompra = new CuentaCompra() { Id = int.Parse(row[68].ToString()) };
                    }
    
                    // The affected series is taken only together with a non-empty affected folio.
                    if (!string.IsNullOrEmpty(row[70].ToString()))
                    {
                        compra.AfectaSerie = row[69].ToString();
                        compra.AfectaFolio = long.Parse(row[70].ToString());
                    }
    
                    if (!string.IsNullOrEmpty(row[71].ToString()))
                    {
                        compra.CuentaCXPAfecta = new CuentaDeCuentaPorPagar() { Id = int.Parse(row[71].ToString()) };
                    }
    
                    // When an affected document type is stored, it overwrites the
                    // TipoComprobanteCompraCopia set from the copy type above, so this value wins
                    // when both are present.
                    if (!string.IsNullOrEmpty(row[72].ToString()))
                    {
                        compra.TipoComprobanteCompraCopia = new TipoComprobanteCompraDTO() { Id = int.Parse(row[72].ToString()) };
                    }
    
                    // Copied identifier lists and visit comments are plain text, empty on NULL.
                    compra.IdsComprobantesCopiados = row[73].ToString();
                    compra.ComentariosVisita = row[74].ToString();
                    // Vehicle movement type, vehicle and driver are each built from their own join
                    // with id, key and name, only when that join matched.
                    if (!string.IsNullOrEmpty(row[210].ToString()))
                    {
                        compra.TipoMovimientoVehiculo = new TipoCompraVehiculos() { Id = int.Parse(row[210].ToString()), Clave = int.Parse(row[211].ToString()), Nombre = row[212].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[213].ToString()))
                    {
                        compra.Vehiculo = new Vehiculo() { Id = int.Parse(row[213].ToString()), Clave = int.Parse(row[214].ToString()), Nombre = row[215].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[216].ToString()))
                    {
                        compra.Chofer = new Chofer() { Id = int.Parse(row[216].ToString()), Clave = int.Parse(row[217].ToString()), Nombre = row[218].ToString() };
                    }

                    // Supplier contacts come from a second query filtered by the supplier id;
                    // Contactos stays null, not empty, when the supplier has no contacts.
                    if (compra.Proveedor != null)
                    {

                        // The supplier id is concatenated as a number into the SQL text, with the
                        // link table filtering contacts to that supplier.
                        var dtProvContacts = servDb.ObtenerDataTable(
                        transaccion, @" SELECT cont.id,cont.orden,cont.nombre,cont.puesto,cont.correo,cont.enviarCF,cont.saldo,cont.messenger,  cont.telTrabajo,cont.telCasa,cont.celular,cont.nextel,cont.fax,cont.otros  from tblContactos as cont WITH(NOLOCK)
 inner join tblContactosProveedores as conprov WITH(NOLOCK) on conprov.idContacto = cont.id  where idProveedor =  " + compra.Proveedor.Id);
                        if (dtProvContacts.Rows.Count > 0)
                        {
                            compra.Proveedor.Contactos = new List<Contacto>();
                            foreach (DataRow rowprv in dtProvContacts.Rows)
                            {
                                // Orden is parsed without a check, and EnviarCF and Saldo are
                                // parsed from True/False text, so a NULL in any of them throws;
                                // the remaining contact fields are text.
                                var contacto = new Contacto();
                                contacto.Id = int.Parse(rowprv[0].ToString());
                                contacto.Orden = int.Parse(rowprv[1].ToString());
                                contacto.Nombre = rowprv[2].ToString();
                                contacto.Puesto = rowprv[3].ToString();
                                contacto.Correo = rowprv[4].ToString();
                                contacto.EnviarCF = bool.Parse(rowprv[5].ToString());
                                contacto.Saldo = bool.Parse(rowprv[6].ToString());
                                contacto.Messenger = rowprv[7].ToString();
                                contacto.Tel_trabajo = rowprv[8].ToString();
                                contacto.Tel_casa = rowprv[9].ToString();
                                contacto.Celular = rowprv[10].ToString();
                                contacto.Nextel = rowprv[11].ToString();
                                contacto.Fax = rowprv[12].ToString();
                                contacto.Otros = rowprv[13].ToString();
                                compra.Proveedor.Contactos.Add(contacto);
                            }

                        }
                    }

                    // Same contact mapping for the consignee, through the consignee link table;
                    // Contactos stays null when none exist.
                    if (compra.ConsignadoA != null)
                    {

                        var dtConConacts = servDb.ObtenerDataTable(
                        transaccion, @" SELECT cont.id,cont.orden,cont.nombre,cont.puesto,cont.correo,cont.enviarCF,cont.saldo,cont.messenger,  cont.telTrabajo,cont.telCasa,cont.celular,cont.nextel,cont.fax,cont.otros  from tblContactos as cont WITH(NOLOCK) 
 inner join tblContactosConsignadosA as conprov WITH(NOLOCK) on conprov.idContacto = cont.id  where idConsignadoA =  " + compra.ConsignadoA.Id);
                        if (dtConConacts.Rows.Count > 0)
                        {
                            compra.ConsignadoA.Contactos = new List<Contacto>();
                            foreach (DataRow rowprv in dtConConacts.Rows)
                            {
                                var contacto = new Contacto();
                                contacto.Id = int.Parse(rowprv[0].ToString());
                                contacto.Orden = int.Parse(rowprv[1].ToString());
                                contacto.Nombre = rowprv[2].ToString();
                                contacto.Puesto = rowprv[3].ToString();
                                contacto.Correo = rowprv[4].ToString();
                                contacto.EnviarCF = bool.Parse(rowprv[5].ToString());
                                contacto.Saldo = bool.Parse(rowprv[6].ToString());
                                contacto.Messenger = rowprv[7].ToString();
                                contacto.Tel_trabajo = rowprv[8].ToString();
                                contacto.Tel_casa = rowprv[9].ToString();
                                contacto.Celular = rowprv[10].ToString();
                                contacto.Nextel = rowprv[11].ToString();
                                contacto.Fax = rowprv[12].ToString();
                                contacto.Otros = rowprv[13].ToString();
                                compra.ConsignadoA.Contactos.Add(contacto);
                            }

                        }
                    }

                    // Advances with an open CXP balance tied to this purchase are loaded with
                    // their own query; AnticiposConSaldoCXP stays null when there are none.
                    var dtAntici = servDb.ObtenerDataTable(
                            transaccion, string.Format(@"select id,idDocumentoCompraEmitido,idEmpresa,idSucursal,idCxp,idProveedor,idConcepto,fecha,serie,folio,total, saldo,porcentajeAplicar,importeAplicar,idmoneda, tipoCambio,subtotal,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,ieps,isnull(poliza,''),polizaFecha  from tblAnticiposConSaldoCXP WITH(NOLOCK) where idDocumentoCompraEmitido = {0}", compra.Id));
                        if (dtAntici.Rows.Count > 0)
                        {
                            compra.AnticiposConSaldoCXP = new List<AnticiposConSaldoCXP>();
                            foreach (DataRow rowprv in dtAntici.Rows)
                            {
                                var data = new AnticiposConSaldoCXP();

                                // Each rowprv[n] != null test passes because a DataRow gives
                                // DBNull, not null. Reference ids use the empty-text test and stay
                                // unset on NULL; date, folio and amount fields are parsed
                                // directly, so each must hold a value.
                                if (rowprv[0] != null)
                                {
                                    data.Id = int.Parse(rowprv[0].ToString());

                                }
                                if (rowprv[1] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[1].ToString()))
                                        data.Compra = new Compra() { Id=long.Parse(rowprv[1].ToString())};

                                }
                                if (rowprv[2] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[2].ToString()))
                                        data.Empresa = new EmpresaDTO() { Id = int.Parse(rowprv[2].ToString()) };

                                }
                                if (rowprv[3] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[3].ToString()))
                                        data.Sucursal = new SucursalDTO() { Id = int.Parse(rowprv[3].ToString())};

                                }
                                if (rowprv[4] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[4].ToString()))
                                        data.Cxp = new CuentaDeCuentaPorPagar() { Id = int.Parse(rowprv[4].ToString()) };

                                }
                                if (rowprv[5] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[5].ToString()))
                                        data.Proveedor = new ProveedorDTO() { Id = int.Parse(rowprv[5].ToString()) };

                                }
                                if (rowprv[6] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[6].ToString()))
                                        data.Concepto = new ConceptoCargoAbonoCuentaPorPagar()   { Id = int.Parse(rowprv[6].ToString())};

                                }
                                if (rowprv[7] != null)
                                {
                                    data.Fecha = DateTime.Parse(rowprv[7].ToString());

                                }
                                if (rowprv[8] != null)
                                {
                                    data.Serie = rowprv[8].ToString();
                                }
                                if (rowprv[9] != null)
                                {
                                    data.Folio = long.Parse(rowprv[9].ToString());

                                }
                                if (rowprv[10] != null)
                                {
                                    data.Total = decimal.Parse(rowprv[10].ToString());

                                }
                                if (rowprv[11] != null)
                                {
                                    data.Saldo = decimal.Parse(rowprv[11].ToString());

                                }
                                if (rowprv[12] != null)
                                {
                                    data.PorcentajeAplicar = decimal.Parse(rowprv[12].ToString());

                                }
                                if (rowprv[13] != null)
                                {
                                    data.ImporteAplicar = decimal.Parse(rowprv[13].ToString());

                                }
                                if (rowprv[14] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowprv[14].ToString()))
                                    {
                                        data.Moneda = new Moneda() { Id = int.Parse(rowprv[14].ToString()) };
                                    }
                                   

                                }
                                if (rowprv[15] != null)
                                {
                                    data.TipoCambio = decimal.Parse(rowprv[15].ToString());

                                }
                                if (rowprv[16] != null)
                                {
                                    data.Subtotal = decimal.Parse(rowprv[16].ToString());

                                }
                                if (rowprv[17] != null)
                                {
                                    data.SubtotalGrabado = decimal.Parse(rowprv[17].ToString());

                                }
                                if (rowprv[18] != null)
                                {
                                    data.IvaGrabado = decimal.Parse(rowprv[18].ToString());

                                }
                                if (rowprv[19] != null)
                                {
                                    data.IvaRetenido = decimal.Parse(rowprv[19].ToString());

                                }
                                if (rowprv[20] != null)
                                {
                                    data.IsrRetenido = decimal.Parse(rowprv[20].ToString());

                                }
                                if (rowprv[21] != null)
                                {
                                    data.SubtotalTasa0 = decimal.Parse(rowprv[21].ToString());

                                }
                                if (rowprv[22] != null)
                                {
                                    data.SubtotalExento = decimal.Parse(rowprv[22].ToString());

                                }
                                if (rowprv[23] != null)
                                {
                                    data.Ieps = decimal.Parse(rowprv[23].ToString());

                                }
                                // Poliza is isnull-wrapped to empty text in the query; PolizaFecha
                                // is the one field tested against DBNull.Value and converted with
                                // Convert.ToDateTime.
                                data.Poliza = rowprv[24].ToString();
                                if (rowprv[25] != DBNull.Value)
                                {
                                    data.PolizaFecha = Convert.ToDateTime(rowprv[25]);
                                }

                                // Each advance is added after all its fields are set; no
                                // deduplication is needed because this query returns one row per
                                // advance.
                                compra.AnticiposConSaldoCXP.Add(data);
                            }

                        }
                    // Extra charges on the purchase, each inner-joined to its charge type and
                    // left-joined to the type's class, the currency and the type's unit of
                    // measure. The ordinals used below follow this select list, from ce.id at 0 to
                    // ce.uUID at 54.
                    var dtCargosExtraCompras = servDb.ObtenerDataTable(
                        transaccion, string.Format(@" select ce.id, ce.importe, ce.iva, ce.total, ce.importeCargo, ce.idCargoCompra, ce.subtotalGrabado, ce.ivaGrabado, ce.ivaRetenido, ce.isrRetenido, ce.subtotalTasa0, ce.subtotalExento, ce.factura, ce.idProveedor, ce.idCFD,  occ.clave,occ.nombre,occ.tasa,occ.prorrateado,occ.seleccionarArticulosProrratear,occ.apareceTotales,occ.aplicaComoCargo,occ.etiqueta,occ.tomarTotal,occ.importePorUnidad,  occ.importeCargo,occ.porPorcentaje,occ.porUnidad,occ.importeTonelada,occ.manejaIva,occ.datoConversionArticulo,occ.cuentaContable,coc.id,coc.clave,coc.nombre,ce.tasa ,ce.noGeneraCartera, m.clave,m.nombre,m.claveEstandarMoneda,m.id,ce.tipoCambio,ce.subtotal,ce.fechaFactura,ce.fechaFacturaVence,ce.idCargoExtraCompraCategoria,ce.idOtroCargo,ce.idCxp,  um.id, um.clave,um.nombre,um.unidades,um.idTipo,ce.importeToneladaValor, ce.uUID from tblCargosExtrasCompras as ce WITH(NOLOCK)  
 inner join tblOtrosCargosCompras as occ WITH(NOLOCK) on occ.id  = ce.idCargoCompra left join tblClaseOtrosCargos as coc WITH(NOLOCK) on coc.id = occ.idClaseOtroCargo  left join tblMonedas as m WITH(NOLOCK) on m.id = ce.idMoneda  left join tblUnidadesMedida as um WITH(NOLOCK) on um.id = occ.UnidadMedidaCargo  where ce.idCompra = {0}", compra.Id));
                    // Unlike the other child lists, CargosExtras is set before the row check, so a
                    // purchase without extra charges gets an empty list rather than null.
                    compra.CargosExtras = new List<CargoExtraCompra>();
                    if (dtCargosExtraCompras.Rows.Count > 0)
                    {
                        foreach (DataRow rowtcce in dtCargosExtraCompras.Rows)
                        {
                            var ca = new CargoExtraCompra();
                            // Id is unboxed directly with (int), as are Importe, Iva and Total
                            // with (decimal) further down, so these columns must be non-null and
                            // of exactly those types.
                            ca.Id = (int)rowtcce[0];
                            // Optional numeric and date fields use the empty-text test before
                            // unboxing, so NULL leaves them at their defaults.
                            if (rowtcce[41] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[41].ToString()))
                                    ca.TipoCambio = (decimal)rowtcce[41];
                            }
                            if (rowtcce[42] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[42].ToString()))
                                    ca.Subtotal = (decimal)rowtcce[42];
                            }
                            if (rowtcce[53] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[53].ToString()))
                                    ca.ImporteToneladaValor = (decimal)rowtcce[53];
                            }
                            if (rowtcce[54] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[54].ToString()))
                                    ca.UUID = rowtcce[54].ToString();
                            }
                            if (rowtcce[43] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[43].ToString()))
                                    ca.FechaFactura = (DateTime)rowtcce[43];
                            }
                            if (rowtcce[44] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[44].ToString()))
                                    ca.FechaFacturaVence = (DateTime)rowtcce[44];
                            }
                            // Category becomes an id-only object; the other-charge id and CXP
                            // account id are likewise set only when present.
                            if (rowtcce[45] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[45].ToString()))
                                {
                                    ca.CargoExtraCompraCategoria = new CargoExtraCompraCategoria() { Id = int.Parse(rowtcce[45].ToString()) };
                                }
                            }
                            if (rowtcce[46] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[46].ToString()))
                                    ca.IdOtroCargo = (int)rowtcce[46];
                            }
                            if (rowtcce[47] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[47].ToString()))
                                    ca.Cxp = new CuentaDeCuentaPorPagar() { Id = (int)rowtcce[47] };
                            }

                            ca.Importe = (decimal)rowtcce[1];
                            ca.Iva = (decimal)rowtcce[2];
                            ca.Total = (decimal)rowtcce[3];
                            if (rowtcce[4] != null)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[4].ToString()))
                                {
                                    ca.ImporteCargo = (decimal)rowtcce[4];
                                }
                            }
                            if (rowtcce[35] != null)
                                if (!string.IsNullOrEmpty(rowtcce[35].ToString()))
                                {
                                    ca.Tasa = (decimal)rowtcce[35];
                                }
                            // NoGeneraCartera accepts three shapes: the text 0 or 1 maps to false
                            // or true, and anything else is unboxed as bool. A bit column renders
                            // as True or False, so it takes the last branch; an integer column
                            // holding 0 or 1 takes the first two.
                            if (rowtcce[36] != null)
                                if (!string.IsNullOrEmpty(rowtcce[36].ToString()))
                                {
                                    if (rowtcce[36].ToString() == "0")
                                    {
                                        ca.NoGeneraCartera = false;
                                    }
                                    else if (rowtcce[36].ToString() == "1")
                                    {
                                        ca.NoGeneraCartera = true;
                                    }
                                    else
                                    {
                                        ca.NoGeneraCartera = (bool)rowtcce[36];
                                    }
                                }
                            // The charge's currency is built from the currency join; its Id is
                            // read from position 40, after key, name and standard code.
                            if (rowtcce[37] != null)
                                if (!string.IsNullOrEmpty(rowtcce[37].ToString()))
                                {
                                    ca.Moneda = new Moneda()
                                    {
                                        Clave = int.Parse(rowtcce[37].ToString()),
                                        Nombre = rowtcce[38].ToString(),
                                        ClaveEstandarMoneda = rowtcce[39].ToString(),
                                        Id = int.Parse(rowtcce[40].ToString())
                                    };
                                }

                            // Per-piece freight rows are queried once for each extra charge,
                            // filtered by the charge id just read.
                            var dtCFPP = "select id,idArticulo,piezas,importeKilo,importe,total,idCargoExtra from tblCargoFletePorPieza WITH(NOLOCK) where idCargoExtra = " + ca.Id;
                            var ldtCFPP = servDb.ObtenerDataTable(transaccion, dtCFPP);
                            if (ldtCFPP.Rows.Count > 0)
                            {
                                var ldlist = new ListaCargoFletePorPieza();
                                foreach (DataRow rowl in ldtCFPP.Rows)
                                {
                                    var lo = new CargoFletePorPieza();
                                    // A row with a NULL id is still added as an empty
                                    // CargoFletePorPieza; only non-null rows get their article,
                                    // pieces, price per kilo and amount.
                                    if (rowl[0] != DBNull.Value)
                                    {
                                        lo.Id = int.Parse(rowl[0].ToString());
                                        lo.Articulo = new ArticuloDTO() { Id =long.Parse(rowl[1].ToString()) };
                                        if (rowl[2] != DBNull.Value)
                                            lo.Piezas = decimal.Parse(rowl[2].ToString());
                                        if (rowl[3] != DBNull.Value)
                                            lo.ImportePorKilo = decimal.Parse(rowl[3].ToString());
                                        if (rowl[4] != DBNull.Value)
                                            lo.Importe = decimal.Parse(rowl[4].ToString());

                                       
                                    }
                                    ldlist.Add(lo);

                                }
                                // CargoFletePorPieza stays null for charges without per-piece
                                // rows.
                                ca.CargoFletePorPieza = ldlist;
                            }

                            // The charge type is inner-joined on idCargoCompra, so that id is
                            // never NULL in these rows and this block runs for every charge. It
                            // fills the OtroCargoCompra from the type's settings, unboxing its
                            // flags and amounts directly.
                            if (!string.IsNullOrEmpty(rowtcce[5].ToString()))
                            {
                                ca.CargoCompra = new OtroCargoCompra();
                                ca.CargoCompra.Id = (int)rowtcce[5];
                                ca.CargoCompra.Clave = (int)rowtcce[15];
                                ca.CargoCompra.Nombre = rowtcce[16].ToString();
                                ca.CargoCompra.Tasa = (decimal)rowtcce[17];
                                ca.CargoCompra.Prorrateado = (bool)rowtcce[18];
                                ca.CargoCompra.SeleccionarArticulosProrratear = (bool)rowtcce[19];
                                ca.CargoCompra.ApareceTotales = (bool)rowtcce[20];
                                ca.CargoCompra.AplicaComoCargo = (bool)rowtcce[21];
                                ca.CargoCompra.EtiquetaTotales = rowtcce[22].ToString();
                                ca.CargoCompra.TomarTotal = (bool)rowtcce[23];
                                ca.CargoCompra.ImportePorUnidad = (decimal)rowtcce[24];
                                ca.CargoCompra.ImporteCargo = (decimal)rowtcce[25];
                                ca.CargoCompra.PorPorcentaje = (bool)rowtcce[26];
                                ca.CargoCompra.PorUnidad = (bool)rowtcce[27];
                                ca.CargoCompra.ImporteTonelada = (bool)rowtcce[28];
                                ca.CargoCompra.ManejaIva = (bool)rowtcce[29];
                                ca.CargoCompra.DatoConversionArticulo = (bool)rowtcce[30];
                                ca.CargoCompra.CuentaContable = rowtcce[31].ToString();
                                if (rowtcce[53] != null)
                                {
                                    if (!string.IsNullOrEmpty(rowtcce[53].ToString()))
                                        ca.CargoCompra.ImporteToneladaValor = (decimal)rowtcce[53];
                                }
                                // The unit of measure is left-joined, so it is tested against
                                // DBNull before its id, key, name, units and type id are unboxed.
                                if (rowtcce[48] != DBNull.Value)
                                {
                                    ca.CargoCompra.IdunidadMedida = new UnidadMedida()
                                    {
                                        Id = (int)rowtcce[48],
                                        Clave = (int)rowtcce[49],
                                        Nombre = rowtcce[50].ToString(),
                                        Unidades = (int)rowtcce[51],
                                        Tipo = new TipoUnidadMedida()
                                        {
                                            Id = (int)rowtcce[52]
                                        }
                                    };
                                }
                                if (rowtcce[43] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(rowtcce[43].ToString()))
                                        ca.CargoCompra.FechaFactura = (DateTime)rowtcce[43];
                                }
                                if (rowtcce[44] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(rowtcce[44].ToString()))
                                        ca.CargoCompra.FechaFacturaVence = (DateTime)rowtcce[44];
                                }
                                // The charge type shares the same Moneda and Cxp instances as the
                                // charge itself and copies its exchange rate, so a change to
                                // either shared object is visible through both paths.
                                if (ca.Moneda!=null)
                                {
                                    ca.CargoCompra.Moneda = ca.Moneda;
                                }
                                if (ca.Cxp != null)
                                {
                                    ca.CargoCompra.Cxp = ca.Cxp;
                                }
                                ca.CargoCompra.TipoCambio = ca.TipoCambio;
                                // The class of the charge type comes from a left join and is set
                                // only when present.
                                if (!string.IsNullOrEmpty(rowtcce[32].ToString()))
                                {
                                    ca.CargoCompra.Tipo = new ClaseOtrosCargos() { Id = (int)rowtcce[32], Clave = (int)rowtcce[33], Nombre = rowtcce[34].ToString() };
                                }
                            }
                            // Tax breakdown amounts are checked against DBNull before unboxing, so
                            // NULL leaves them at zero.
                            if (rowtcce[6] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[6].ToString()))
                                {
                                    ca.SubtotalGrabado = (decimal)rowtcce[6];
                                }
                            }
                            if (rowtcce[7] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[7].ToString()))
                                {
                                    ca.IvaGrabado = (decimal)rowtcce[7];
                                }
                            }
                            if (rowtcce[8] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[8].ToString()))
                                {
                                    ca.IvaRetenido = (decimal)rowtcce[8];
                                }
                            }
                            if (rowtcce[9] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[9].ToString()))
                                {
                                    ca.IsrRetenido = (decimal)rowtcce[9];
                                }
                            }
                            if (rowtcce[10] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[10].ToString()))
                                {
                                    ca.SubtotalTasa0 = (decimal)rowtcce[10];
                                }
                            }
                            if (rowtcce[11] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(rowtcce[11].ToString()))
                                {
                                    ca.SubtotalExento = (decimal)rowtcce[11];
                                }
                            }

                            ca.Factura = rowtcce[12].ToString();
                            // Supplier and CFD ids on the charge are optional; the CFD id is
                            // unboxed as long, which requires an Int64 column.
                            if (!string.IsNullOrEmpty(rowtcce[13].ToString()))
                            {
                                ca.Proveedor = new ProveedorDTO()
                                {
                                    Id = (int)rowtcce[13]
                                };
                            }
                            if (!string.IsNullOrEmpty(rowtcce[14].ToString()))
                            {
                                ca.IdCFD = (long)rowtcce[14];
                            }

                            compra.CargosExtras.Add(ca);
                        }

                    }

                    // Shipping texts are copied straight, with NULL becoming empty text; the
                    // shipping checkboxes that follow are unboxed as bool only when present.
                    compra.CondicionCompraEnvio = row[219].ToString();
                    compra.OrigenProductoEnvio = row[220].ToString();
                    compra.CalidadProductoEnvio = row[221].ToString();
                    compra.ETDEnvio = row[222].ToString();
                    compra.OrigenEnvio = row[223].ToString();
                    compra.ETAMexicoEnvio = row[224].ToString();
                    compra.PuertoDestinoEnvio = row[225].ToString();
                    compra.CondicionPagoEnvio = row[226].ToString();
                    compra.ObservacionesImpEnvio = row[227].ToString();
                    compra.DetallePaqueteEnvio = row[228].ToString();
                    compra.TarimasEnvio = row[229].ToString();
                    compra.FabricanteEnvio = row[230].ToString();
                    if (!string.IsNullOrEmpty(row[231].ToString()))
                    {
                        compra.FacturaEnvio = (bool)row[231];
                    }
                    if (!string.IsNullOrEmpty(row[232].ToString()))
                    {
                        compra.BajoEspecifAprobEnvio = (bool)row[232];
                    }
                    if (!string.IsNullOrEmpty(row[233].ToString()))
                    {

                        compra.MSDSFabricanteEnvio = (bool)row[233];
                    }
                    if (!string.IsNullOrEmpty(row[234].ToString()))
                    {
                        compra.ListaEmpaqueEnvio = (bool)row[234];
                    }
                    if (!string.IsNullOrEmpty(row[235].ToString()))
                    {
                        compra.NumeroRastreoEnvio = (bool)row[235];
                    }
                    if (!string.IsNullOrEmpty(row[236].ToString()))
                    {

                        compra.SeguroCdMexicoEnvio = (bool)row[236];
                    }
                    if (!string.IsNullOrEmpty(row[237].ToString()))
                    {
                        compra.KosherEnvio = (bool)row[237];
                    }
                    if (!string.IsNullOrEmpty(row[238].ToString()))
                    {
                        compra.CertificadoOrigenEnvio = (bool)row[238];
                    }
                    if (!string.IsNullOrEmpty(row[239].ToString()))
                    {
                        compra.OtrosEnvio = (bool)row[239];
                    }

                    compra.DescripcionOtrosEnvio = row[240].ToString();
                    compra.ComentarioTablero = row[241].ToString();
                    if (!string.IsNullOrEmpty(row[242].ToString()))
                    {
                        compra.ProcesoInventario = (bool)row[242];
                    }
                    // The customs agency carries its own address from a second join chain through
                    // the agency table; the address is built only when that address id is present.
                    if (!string.IsNullOrEmpty(row[243].ToString()))
                    {
                        compra.AgenciaAduanera = new AgenciaAduanera() { Id = int.Parse(row[243].ToString()), Clave = int.Parse(row[244].ToString()), Nombre = row[245].ToString(), Responsable = row[246].ToString() };
                        if (!string.IsNullOrEmpty(row[390].ToString()))
                        {
                            compra.AgenciaAduanera.Direccion = new Direccion()
                            {
                                Id = int.Parse(row[390].ToString()),
                                CodigoPostal = row[391].ToString(),
                                Calle = row[392].ToString(),
                                Ciudad = row[393].ToString(),
                                Colonia = row[394].ToString(),
                                EntreCalle = row[395].ToString()
                            };
                            if (!string.IsNullOrEmpty(row[396].ToString()))
                            {
                                compra.AgenciaAduanera.Direccion.Estado = int.Parse(row[396].ToString());
                            }
                            compra.AgenciaAduanera.Direccion.EstadoNombre = row[397].ToString();
                            compra.AgenciaAduanera.Direccion.Internet = row[398].ToString();
                            compra.AgenciaAduanera.Direccion.Municipio = row[399].ToString();
                            compra.AgenciaAduanera.Direccion.NumeroExterior = row[400].ToString();
                            compra.AgenciaAduanera.Direccion.NumeroInterior = row[401].ToString();
                            compra.AgenciaAduanera.Direccion.Pais = int.Parse(row[402].ToString());
                            compra.AgenciaAduanera.Direccion.PaisNombre = row[403].ToString();
                            compra.AgenciaAduanera.Direccion.Telefono = row[404].ToString();
                        }
                    }
                    // Prompt-payment discount and days, and the three vehicle meter readings, are
                    // each parsed only when present.
                    if (!string.IsNullOrEmpty(row[247].ToString()))
                    {
                        compra.PorcDescProntoPago = decimal.Parse(row[247].ToString());
                    }

                    if (!string.IsNullOrEmpty(row[248].ToString()))
                    {
                        compra.NumDiasProntoPago = int.Parse(row[248].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[249].ToString()))
                    {
                        compra.MarcadorVehiculo = decimal.Parse(row[249].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[250].ToString()))
                    {
                        compra.MarcadorActual = decimal.Parse(row[250].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[251].ToString()))
                    {
                        compra.MarcadorAnterior = decimal.Parse(row[251].ToString());
                    }
                    // Copy-source and destination branches come from two extra joins on
                    // tblSucursales and are built only when matched.
                    if (!string.IsNullOrEmpty(row[252].ToString()))
                    {
                        compra.SucursalCopia = new SucursalDTO() { Id = int.Parse(row[252].ToString()), Clave = int.Parse(row[253].ToString()), Nombre = row[254].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[255].ToString()))
                    {
                        compra.SucursalDestino = new SucursalDTO() { Id = int.Parse(row[255].ToString()), Clave = int.Parse(row[256].ToString()), Nombre = row[257].ToString() };
                    }
                    compra.CuentaContable = row[258].ToString();
                    if (!string.IsNullOrEmpty(row[259].ToString()))
                    {
                        compra.IdCuentaContable = int.Parse(row[259].ToString());
                    }
                    compra.Referencia = row[260].ToString();
                    if (!string.IsNullOrEmpty(row[261].ToString()))
                    {
                        compra.ImporteDescuentoGen = decimal.Parse(row[261].ToString());
                    }
                    // DescuentoGlobalPorImporte and NoImprimirPrecios are parsed from bit text
                    // with bool.Parse.
                    if (!string.IsNullOrEmpty(row[262].ToString()))
                    {
                        compra.DescuentoGlobalPorImporte = bool.Parse(row[262].ToString());
                    }
                    // NumeroGuia is set here and set again further down from a second copy of the
                    // same purchase column in the select list.
                    compra.NumeroGuia = row[263].ToString();
                    compra.NumPedimento = row[264].ToString();
                    if (!string.IsNullOrEmpty(row[265].ToString()))
                    {
                        compra.FechaImportacion = DateTime.Parse(row[265].ToString());
                    }
                    compra.AgenciaAduanal = row[266].ToString();
                    if (!string.IsNullOrEmpty(row[267].ToString()))
                    {
                        compra.PorcPrecioVenta = decimal.Parse(row[267].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[268].ToString()))
                    {
                        compra.NoImprimirPrecios = bool.Parse(row[268].ToString());
                    }
                    // Replaces the id-only CuentaCompra set earlier with the joined account,
                    // adding key, name and the budget account text that the per-line budget step
                    // reads.
                    if (!string.IsNullOrEmpty(row[269].ToString()))
                    {
                        compra.CuentaCompra = new CuentaCompra() { Id = int.Parse(row[269].ToString()), Clave = int.Parse(row[270].ToString()), Nombre = row[271].ToString(),CuentaContablePresupuesto=row[462].ToString() };
                    }
                    // NumPagAntRel is parsed without a presence check; NULL throws.
                    compra.NumPagAntRel = int.Parse(row[272].ToString());
                    compra.Aduana = row[273].ToString();
                    if (!string.IsNullOrEmpty(row[274].ToString()))
                    {
                        compra.Estado = bool.Parse(row[274].ToString());
                    }
                    // Status, origin/destination and parcel service are each built from their own
                    // joins only when matched; the parcel service also takes its short name from a
                    // later column.
                    if (!string.IsNullOrEmpty(row[281].ToString()))
                    {
                        compra.EstatusCompras = new EstatusCompra() { Id = int.Parse(row[281].ToString()), Clave = int.Parse(row[282].ToString()), Nombre = row[283].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[288].ToString()))
                    {
                        compra.OrigenDestino = new OrigenDestino() { Id = int.Parse(row[288].ToString()), Clave = int.Parse(row[289].ToString()), Nombre = row[290].ToString() };
                    }
                    compra.NumeroGuia = row[291].ToString();
                    if (!string.IsNullOrEmpty(row[292].ToString()))
                    {
                        compra.Paqueteria = new Paqueteria() { Id = int.Parse(row[292].ToString()), Clave = int.Parse(row[293].ToString()), Nombre = row[294].ToString(), NombreCorto = row[315].ToString() };
                    }
                    if (!string.IsNullOrEmpty(row[295].ToString()))
                    {
                        compra.FechaEmisionProveedor = DateTime.Parse(row[295].ToString());
                    }

                    if (!string.IsNullOrEmpty(row[300].ToString()))
                    {
                        compra.TotalCantidadKilos = decimal.Parse(row[300].ToString());
                    }
                    // The accounts-payable concept is built from its join when present.
                    if (row[320] != null)
                        if (!string.IsNullOrEmpty(row[320].ToString()))
                        {
                            compra.Concepto = new ConceptoCargoAbonoCuentaPorPagar() { Id = int.Parse(row[320].ToString()), Clave = int.Parse(row[321].ToString()), Nombre = row[322].ToString() };
                        }
                    if (!string.IsNullOrEmpty(row[407].ToString()))
                    {
                        compra.EsCorrectivo = bool.Parse(row[407].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[408].ToString()))
                    {
                        compra.EsPreventivo = bool.Parse(row[408].ToString());
                    }
                    // EsParaEnvioPlataforma and MetodoPagoSAT are unboxed directly; both are
                    // isnull-wrapped in the query, so the column holds a value.
                    compra.EsParaEnvioPlataforma = (bool)row[412];
                    // The platform deadline is nullable and is set only when not DBNull.
                    if (row[413] != DBNull.Value) {
                        compra.FechaLimiteEnvioPlataforma = (DateTime)row[413];
                    }
                    compra.MetodoPagoSAT = (int)row[414];
                    // The SAT payment form and CFDI use ids are isnull-wrapped to 0, so a positive
                    // id is the sign that the purchase references a catalog entry.
                    if ((int)row[415] > 0)
                    {
                        compra.FormaPagoSAT = new c_FormaPago()
                        {
                            Id = (int)row[415],
                            Clave = row[416].ToString(),
                            Nombre = row[417].ToString()
                        };
                    }
                    if ((int)row[418] > 0)
                    {
                        compra.UsoCFDI = new c_UsoCFDI()
                        {
                            Id = (int)row[418],
                            Clave = row[419].ToString(),
                            Nombre = row[420].ToString()
                        };
                    }
                    // Department and vehicle service come from their joins when present.
                    if (row[409] != null)
                        if (!string.IsNullOrEmpty(row[409].ToString()))
                        {
                            compra.Departamento = new Departamento() { Id = int.Parse(row[409].ToString()), Clave = int.Parse(row[410].ToString()), Nombre = row[411].ToString() };
                        }
                    if (row[426] != null)
                        if (!string.IsNullOrEmpty(row[426].ToString()))
                        {
                            compra.ServicioVehiculo =new ServicioVehiculo() { Id = int.Parse(row[426].ToString()), Clave = int.Parse(row[427].ToString()), Nombre = row[428].ToString() };
                        }
                    // Vehicle departure and estimated delivery dates are parsed only when present.
                    if (!string.IsNullOrEmpty(row[429].ToString()))
                    {
                        compra.FechaSalidaVehiculo = DateTime.Parse(row[429].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[430].ToString()))
                    {
                        compra.FechaEstimadaEntregaVehiculo = DateTime.Parse(row[430].ToString());
                    }
                    // The four accounting-entry ids are copied when present; otherwise the
                    // purchase keeps its defaults.
                    if (!string.IsNullOrEmpty(row[431].ToString()))
                    {
                        compra.idCapturaPoliza = int.Parse(row[431].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[432].ToString()))
                    {
                        compra.idCapturaPoliza2 = int.Parse(row[432].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[433].ToString()))
                    {
                        compra.idCapturaPolizaCancelada = int.Parse(row[433].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[434].ToString()))
                    {
                        compra.idCapturaPoliza2Cancelada = int.Parse(row[434].ToString());
                    }
                    if (!string.IsNullOrEmpty(row[444].ToString()))
                    {
                        compra.EntregaEnAgenciaAduanal = row[444].ToString();
                    }
                    if (!string.IsNullOrEmpty(row[445].ToString()))
                    {
                        compra.ActualizarMatenimiento = bool.Parse(row[445].ToString());
                    }
                    // Inventory account from the ci join, built only when present.
                    if (!string.IsNullOrEmpty(row[446].ToString()))
                    {
                        compra.CuentaInventario = new CuentaInventario()
                        { Id = (int)row[446],
                        Clave = (int)row[447],
                        Nombre = row[448].ToString()};
                    }
                    // The medical-information id is isnull-wrapped to 0, so Convert.ToInt32 yields
                    // 0 when the purchase has none and the whole medical block is skipped.
                    int idInformacionMedica = System.Convert.ToInt32(row[463]);
                    if (idInformacionMedica > 0)
                    {
                        // Loads the single medical-information record. Every nullable column
                        // except the four dates is isnull-wrapped, so the Convert calls receive
                        // values; the dates are checked with GetType() against DBNull.
                        var sqlInformacionMedicaCompra = @" select isnull(imc.paciente,'') ,isnull(imc.afiliacion,'') ,imc.ingreso ,imc.egreso ,imc.fecha ,isnull(imc.fechaAnio,0) ,isnull(imc.fechaMes,0) ,isnull(imc.diagnostico,'') ,isnull(imc.idCategoria,0) ,isnull(imc.idTipo,0) ,isnull(imc.idEspecialidad,0) ,isnull(imc.idGrupo,0) ,isnull(imc.aplicado,0) ,isnull(imc.notas,'') ,imc.fechaRecepcion ,isnull(imc.idClase,0) ,isnull(imc.descuento,0) from tblInformacionMedicaCompra imc WITH(NOLOCK)  where imc.id = " + idInformacionMedica;
                        var dtInformacionMedicaCompra = servDb.ObtenerDataTable(transaccion, sqlInformacionMedicaCompra);
                        if (dtInformacionMedicaCompra.Rows.Count > 0)
                        {
                            var rowInformacionMedicaCompra = dtInformacionMedicaCompra.Rows[0];
                            // InformacionMedica is set only when the record exists; an id with no
                            // matching record leaves it null.
                            compra.InformacionMedica = new InformacionMedicaCompra()
                            {
                                Id = idInformacionMedica,
                                Paciente = rowInformacionMedicaCompra[0].ToString(),
                                Afiliacion = rowInformacionMedicaCompra[1].ToString(),
                                FechaAnio = System.Convert.ToInt32(rowInformacionMedicaCompra[5]),
                                FechaMes = System.Convert.ToInt32(rowInformacionMedicaCompra[6]),
                                Diagnostico = rowInformacionMedicaCompra[7].ToString(),
                                Aplicado = System.Convert.ToBoolean(rowInformacionMedicaCompra[12]),
                                Notas = rowInformacionMedicaCompra[13].ToString(),
                                Descuento = System.Convert.ToDecimal(rowInformacionMedicaCompra[16])
                            };
                            if (rowInformacionMedicaCompra[2].GetType() != typeof(DBNull))
                            {
                                compra.InformacionMedica.Ingreso = System.Convert.ToDateTime(rowInformacionMedicaCompra[2]);
                            }
                            if (rowInformacionMedicaCompra[3].GetType() != typeof(DBNull))
                            {
                                compra.InformacionMedica.Egreso = System.Convert.ToDateTime(rowInformacionMedicaCompra[3]);
                            }
                            if (rowInformacionMedicaCompra[4].GetType() != typeof(DBNull))
                            {
                                compra.InformacionMedica.Fecha = System.Convert.ToDateTime(rowInformacionMedicaCompra[4]);
                            }
                            // Category, type, specialty, group and class are attached as id-only
                            // objects when their isnull-wrapped id is positive.
                            if (System.Convert.ToInt32(rowInformacionMedicaCompra[8]) > 0)
                            {
                                compra.InformacionMedica.Categoria = new InformacionMedicaCompraCategoria()
                                {
                                    Id = System.Convert.ToInt32(rowInformacionMedicaCompra[8])
                                };
                            }
                            if (System.Convert.ToInt32(rowInformacionMedicaCompra[9]) > 0)
                            {
                                compra.InformacionMedica.Tipo = new InformacionMedicaCompraTipo()
                                {
                                    Id = System.Convert.ToInt32(rowInformacionMedicaCompra[9])
                                };
                            }
                            if (System.Convert.ToInt32(rowInformacionMedicaCompra[10]) > 0)
                            {
                                compra.InformacionMedica.Especialidad = new InformacionMedicaCompraEspecialidad()
                                {
                                    Id = System.Convert.ToInt32(rowInformacionMedicaCompra[10])
                                };
                            }
                            if (System.Convert.ToInt32(rowInformacionMedicaCompra[11]) > 0)
                            {
                                compra.InformacionMedica.Grupo = new InformacionMedicaCompraGrupo()
                                {
                                    Id = System.Convert.ToInt32(rowInformacionMedicaCompra[11])
                                };
                            }
                            if (rowInformacionMedicaCompra[14].GetType() != typeof(DBNull))
                            {
                                compra.InformacionMedica.FechaRecepcion = System.Convert.ToDateTime(rowInformacionMedicaCompra[14]);
                            }
                            if (System.Convert.ToInt32(rowInformacionMedicaCompra[15]) > 0)
                            {
                                compra.InformacionMedica.Clase = new InformacionMedicaCompraClase()
                                {
                                    Id = System.Convert.ToInt32(rowInformacionMedicaCompra[15])
                                };
                            }

                            // Patients of the medical record, each with its type, category and
                            // class joined for key and name; isnull keeps every numeric column
                            // convertible.
                            var sqlInformacionMedicaCompraPacientes = @"select imcp.id ,isnull(imcp.nombre,''),isnull(imcp.afiliacion,''),imcp.ingreso,imcp.egreso,isnull(imcp.diagnostico ,''),isnull(imcp.idTipo,0),isnull(imct.clave,0),isnull(imct.nombre,''),isnull(imcp.idCategoria,0),isnull(imcc.clave,0),isnull(imcc.nombre,''),isnull(imcp.idClase,0),isnull(imccl.clave,0),isnull(imccl.nombre,'') ,isnull(imcp.Subtotal,0) ,isnull(imcp.iva,0) ,isnull(imcp.Total,0)  from tblInformacionMedicaCompraPaciente imcp WITH(NOLOCK)  left join tblInformacionMedicaCompraTipo imct WITH(NOLOCK) on imct.id = imcp.idTipo  left join tblInformacionMedicaCompraCategoria imcc WITH(NOLOCK) on imcc.id = imcp.idCategoria  left join tblInformacionMedicaCompraClase imccl WITH(NOLOCK) on imccl.id = imcp.idClase  where imcp.idInformacionMedicaCompra = " + idInformacionMedica + " ";
                            var dtInformacionMedicaCompraPacientes = servDb.ObtenerDataTable(transaccion, sqlInformacionMedicaCompraPacientes);
                            // Pacientes is initialised whenever the medical record exists, so an
                            // empty list means no patients.
                            compra.InformacionMedica.Pacientes = new List<InformacionMedicaCompraPaciente>();
                            foreach (DataRow rowInformacionMedicaCompraPaciente in dtInformacionMedicaCompraPacientes.Rows)
                            {
                                var cpc = new InformacionMedicaCompraPaciente()
                                {
                                    Id = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[0]),
                                    Nombre = rowInformacionMedicaCompraPaciente[1].ToString(),
                                    Afiliacion = rowInformacionMedicaCompraPaciente[2].ToString(),
                                    Diagnostico = rowInformacionMedicaCompraPaciente[5].ToString(),
                                    Subtotal = System.Convert.ToDecimal(rowInformacionMedicaCompraPaciente[15]),
                                    IVA = System.Convert.ToDecimal(rowInformacionMedicaCompraPaciente[16]),
                                    Total = System.Convert.ToDecimal(rowInformacionMedicaCompraPaciente[17])
                                };
                                if (rowInformacionMedicaCompraPaciente[3].GetType() != typeof(DBNull))
                                {
                                    cpc.Ingreso = System.Convert.ToDateTime(rowInformacionMedicaCompraPaciente[3]);
                                }
                                if (rowInformacionMedicaCompraPaciente[4].GetType() != typeof(DBNull))
                                {
                                    cpc.Egreso = System.Convert.ToDateTime(rowInformacionMedicaCompraPaciente[4]);
                                }
                                if (System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[6]) > 0)
                                {
                                    cpc.Tipo = new InformacionMedicaCompraTipo()
                                    {
                                        Id = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[6]),
                                        Clave = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[7]),
                                        Nombre = rowInformacionMedicaCompraPaciente[8].ToString()
                                    };
                                }
                                if (System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[9]) > 0)
                                {
                                    cpc.Categoria = new InformacionMedicaCompraCategoria()
                                    {
                                        Id = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[9]),
                                        Clave = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[10]),
                                        Nombre = rowInformacionMedicaCompraPaciente[11].ToString()
                                    };
                                }
                                if (System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[12]) > 0)
                                {
                                    cpc.Clase = new InformacionMedicaCompraClase()
                                    {
                                        Id = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[12]),
                                        Clave = System.Convert.ToInt32(rowInformacionMedicaCompraPaciente[13]),
                                        Nombre = rowInformacionMedicaCompraPaciente[14].ToString()
                                    };
                                }
                                compra.InformacionMedica.Pacientes.Add(cpc);
                            }
                        }
                    }
                    // The detail pass walks every joined row. A detail line repeats once for each
                    // combination of its taxes with the purchase's payments, others and afecta
                    // rows, so each row is first matched against lines already built by detail id.
                    compra.Detalle = new List<CompraDetalle>();
                    // With the 12 rows of the example in the query above, this loop builds 2
                    // lines, 4 taxes and 3 payments.
                    foreach (DataRow rowd in dtDatos.Rows)
                    {
                        // Unboxing with (long) requires the detail id column to arrive as Int64. A
                        // new line is built only the first time its id appears; repeated rows skip
                        // straight to the tax, other and payment collection below.
                        if (compra.Detalle.Where(x => x.Id == (long)rowd[75]).Count() == 0)
                        {
                            var det = new CompraDetalle();
                            // Each line points back to its parent compra, forming a two-way object
                            // graph.
                            det.Compra = compra;
                            det.Id = (long)rowd[75];
                            det.Aduana = rowd[76].ToString();
                            if (!string.IsNullOrEmpty(rowd[77].ToString()))
                                det.AduanaFecha = (DateTime)rowd[77];
                            det.AduanaPedimento = rowd[78].ToString();
                            // Quantities, discounts, subtotals, prorated values, costs and totals
                            // are unboxed directly, so each must be a non-null decimal.
                            det.Cantidad1 = (decimal)rowd[80];
                            det.Cantidad2 = (decimal)rowd[81];
                            if (!string.IsNullOrEmpty(rowd[82].ToString()))
                                det.CuentaInventario = new CuentaInventarioDTO() { Id = (int)rowd[82] };
                            // Line department from the depd join, with its key parsed from text.
                            if (!string.IsNullOrEmpty(rowd[422].ToString()))
                                det.Departamento = new Departamento() { Id = (int)rowd[422],Clave=int.Parse(rowd[423].ToString()),Nombre=rowd[424].ToString() };
                            det.CuentaPredial = rowd[83].ToString();
                            det.Descripcion = rowd[84].ToString();
                            det.DescuentoGlobalProrrateado = (decimal)rowd[85];
                            det.DescuentoUnidadMedida1 = (decimal)rowd[86];
                            if (!string.IsNullOrEmpty(rowd[87].ToString()))
                                det.Moneda = new Moneda() { Id = (int)rowd[87] };
                            det.Series = rowd[88].ToString();
                            det.Subtotal = (decimal)rowd[89];
                            det.SubtotalProrra = (decimal)rowd[205];
                            det.IvaProrra = (decimal)rowd[206];
                            det.Total = (decimal)rowd[90];
                            det.TotalProrra = (decimal)rowd[207];
                            det.SubTotalQueGravaIva = (decimal)rowd[91];
                            det.SubTotalIeps = (decimal)rowd[92];
                            // UnidadMedida1 is unboxed without a check; its type comes from the
                            // tum1 join when present. UnidadMedida2 and the line's
                            // origin/destination are optional.
                            det.UnidadMedida1 = new UnidadMedida() { Id = (int)rowd[93], Abreviacion = rowd[94].ToString(), Nombre = rowd[95].ToString() };
                            if (!string.IsNullOrEmpty(rowd[306].ToString()))
                            {
                                det.UnidadMedida1.Tipo = new TipoUnidadMedida()
                                {
                                    Id = (int)rowd[306],
                                    Clave = (int)rowd[307],
                                    Nombre = rowd[308].ToString()
                                };
                            }
                            if (!string.IsNullOrEmpty(rowd[96].ToString()))
                                det.UnidadMedida2 = new UnidadMedida() { Id = (int)rowd[96], Abreviacion = rowd[97].ToString(), Nombre = rowd[98].ToString() };
                            if (!string.IsNullOrEmpty(rowd[275].ToString()))
                                det.OrigenDestino = new OrigenDestino() { Id = (int)rowd[275], Clave = (int)rowd[276], Nombre = rowd[277].ToString() };
                            // UnidadMedidaCompra and UnidadMedida1 are the same instance, so later
                            // edits to one show up on the other.
                            det.UnidadMedidaCompra = det.UnidadMedida1;
                            det.PrecioBase = (decimal)rowd[99];
                            det.Costo = (decimal)rowd[208];
                            det.CostoCompra = (decimal)rowd[209];
                            det.UnidadMedida1Nombre = rowd[100].ToString();
                            det.TipoIeps = rowd[101].ToString();
                            det.DescuentoUnidadMedidaTotal = (decimal)rowd[102];
                            det.CantidadPendiente = (decimal)rowd[103];

                            // The line's purchase account is isnull-wrapped, so absence reads as
                            // the text 0 and is skipped; a real account also carries its budget
                            // text and an id-only CXP account.
                            if (!string.IsNullOrEmpty(rowd[471].ToString()))
                            {
                                if (rowd[471].ToString() != "0")
                                {
                                    det.CuentadeCompraDetalle = new CuentaCompra()
                                    {
                                        Id = int.Parse(rowd[471].ToString()),
                                        Clave = int.Parse(rowd[472].ToString()),
                                        Nombre = rowd[473].ToString(),
                                        CuentaContablePresupuesto = rowd[474].ToString(),
                                        CXP = new CuentaDeCuentaPorPagar() { Id = int.Parse(rowd[475].ToString()) }
                                    };
                                }

                            }
                            // The article is rebuilt from the joined columns for each new line, so
                            // two lines with the same article get separate ArticuloDTO instances.
                            det.Articulo = new ArticuloDTO() { Id = (long)rowd[79], Clave = rowd[105].ToString(), Nombre = rowd[106].ToString(), Costo = (decimal)rowd[107] };
                            det.Articulo.NombreCorto = rowd[108].ToString();
                            if (!string.IsNullOrEmpty(rowd[435].ToString()))
                                det.Articulo.ManejoDescripcionAdicionalCompras = (bool)rowd[435];
                            if (!string.IsNullOrEmpty(rowd[436].ToString()))
                                det.Articulo.ActivarConversionesCompras = (bool)rowd[436];
                            if (!string.IsNullOrEmpty(rowd[109].ToString()))
                            {
                                det.Articulo.NoImprimirEnFactura = (bool)rowd[109];
                            }
                            if (!string.IsNullOrEmpty(rowd[279].ToString()))
                            {
                                det.Articulo.EsProrrateable = (bool)rowd[279];
                            }
                            if (!string.IsNullOrEmpty(rowd[287].ToString()))
                            {
                                det.Articulo.ManejoLotes = (bool)rowd[287];
                            }

                            det.Articulo.CodigoEspecialProveedor = rowd[301].ToString();
                            det.Articulo.CodigosExtras = rowd[302].ToString();
                            if (!string.IsNullOrEmpty(rowd[312].ToString()))
                            {
                                det.Articulo.EsProductoKit = (bool)rowd[312];
                            }
                            det.Articulo.CuentaContablePolizaCompras = rowd[461].ToString();
                            // Up to four conversion units are loaded from the article's conversion
                            // joins. Each unit has nine columns in the list: id, key, name,
                            // abbreviation, decimals, units, type id, observations and SAT unit
                            // id; its type object is built from the separate tumcN columns.
                            if (!string.IsNullOrEmpty(rowd[323].ToString()))
                            {
                                det.Articulo.Conversion1 = new UnidadMedida()
                                {
                                    Id = int.Parse(rowd[323].ToString()),
                                    Clave = int.Parse(rowd[324].ToString()),
                                    Nombre = rowd[325].ToString(),
                                    Abreviacion = rowd[326].ToString(),
                                    Decimales = int.Parse(rowd[327].ToString()),
                                    Unidades = int.Parse(rowd[328].ToString()),

                                    Observaciones = rowd[330].ToString()
                                };
                                if (!string.IsNullOrEmpty(rowd[365].ToString()))
                                {
                                    det.Articulo.Conversion1.Tipo = new TipoUnidadMedida()
                                    {
                                        Id = int.Parse(rowd[365].ToString()),
                                        Clave = int.Parse(rowd[366].ToString()),
                                        Nombre = rowd[367].ToString()
                                    };
                                }
                                // The SAT unit is attached as an id-only c_ClaveUnidad.
                                if (!string.IsNullOrEmpty(rowd[331].ToString()))
                                {
                                    det.Articulo.Conversion1.UnidadMedidaSAT = new c_ClaveUnidad()
                                    {
                                        Id = int.Parse(rowd[331].ToString()),
                                    };
                                }
                            }
                            if (!string.IsNullOrEmpty(rowd[332].ToString()))
                            {

                                det.Articulo.Conversion2 = new UnidadMedida() { Id = int.Parse(rowd[332].ToString()), Clave = int.Parse(rowd[333].ToString()), Nombre = rowd[334].ToString(), Abreviacion = rowd[335].ToString(), Decimales = int.Parse(rowd[336].ToString()), Unidades = int.Parse(rowd[337].ToString()), Observaciones = rowd[339].ToString() };
                                if (!string.IsNullOrEmpty(rowd[368].ToString()))
                                {
                                    det.Articulo.Conversion2.Tipo = new TipoUnidadMedida()
                                    {
                                        Id = int.Parse(rowd[368].ToString()),
                                        Clave = int.Parse(rowd[369].ToString()),
                                        Nombre = rowd[370].ToString()
                                    };
                                }
                                if (!string.IsNullOrEmpty(rowd[340].ToString()))
                                {
                                    det.Articulo.Conversion2.UnidadMedidaSAT = new c_ClaveUnidad()
                                    {
                                        Id = int.Parse(rowd[340].ToString()),
                                    };
                                }
                            }
                            if (!string.IsNullOrEmpty(rowd[341].ToString()))
                            {
                                det.Articulo.Conversion3 = new UnidadMedida() { Id = int.Parse(rowd[341].ToString()), Clave = int.Parse(rowd[342].ToString()), Nombre = rowd[343].ToString(), Abreviacion = rowd[344].ToString(), Decimales = int.Parse(rowd[345].ToString()), Unidades = int.Parse(rowd[346].ToString()), Observaciones = rowd[348].ToString() };
                                if (!string.IsNullOrEmpty(rowd[371].ToString()))
                                {
                                    det.Articulo.Conversion3.Tipo = new TipoUnidadMedida()
                                    {
                                        Id = int.Parse(rowd[371].ToString()),
                                        Clave = int.Parse(rowd[372].ToString()),
                                        Nombre = rowd[373].ToString()
                                    };
                                }
                                if (!string.IsNullOrEmpty(rowd[349].ToString()))
                                {
                                    det.Articulo.Conversion3.UnidadMedidaSAT = new c_ClaveUnidad()
                                    {
                                        Id = int.Parse(rowd[349].ToString()),
                                    };
                                }

                            }
                            if (!string.IsNullOrEmpty(rowd[350].ToString()))
                            {
                                det.Articulo.Conversion4 = new UnidadMedida() { Id = int.Parse(rowd[350].ToString()), Clave = int.Parse(rowd[351].ToString()), Nombre = rowd[352].ToString(), Abreviacion = rowd[353].ToString(), Decimales = int.Parse(rowd[354].ToString()), Unidades = int.Parse(rowd[355].ToString()), Observaciones = rowd[357].ToString() };
                                if (!string.IsNullOrEmpty(rowd[374].ToString()))
                                {
                                    det.Articulo.Conversion4.Tipo = new TipoUnidadMedida()
                                    {
                                        Id = int.Parse(rowd[374].ToString()),
                                        Clave = int.Parse(rowd[375].ToString()),
                                        Nombre = rowd[376].ToString()
                                    };
                                }
                                if (!string.IsNullOrEmpty(rowd[358].ToString()))
                                {
                                    det.Articulo.Conversion4.UnidadMedidaSAT = new c_ClaveUnidad()
                                    {
                                        Id = int.Parse(rowd[358].ToString()),
                                    };
                                }

                            }
                            // Conversion values and activation flags are parsed only when present.
                            if (!string.IsNullOrEmpty(rowd[359].ToString()))
                            {
                                det.Articulo.ValorConversion1 = decimal.Parse(rowd[359].ToString());

                            }
                            if (!string.IsNullOrEmpty(rowd[360].ToString()))
                            {
                                det.Articulo.ValorConversion2 = decimal.Parse(rowd[360].ToString());

                            }
                            if (!string.IsNullOrEmpty(rowd[361].ToString()))
                            {
                                det.Articulo.ValorConversion3 = decimal.Parse(rowd[361].ToString());

                            }
                            if (!string.IsNullOrEmpty(rowd[362].ToString()))
                            {
                                det.Articulo.ValorConversion4 = decimal.Parse(rowd[362].ToString());

                            }
                            if (!string.IsNullOrEmpty(rowd[363].ToString()))
                            {
                                det.Articulo.ActivarConversiones = bool.Parse(rowd[363].ToString());

                            }
                            if (!string.IsNullOrEmpty(rowd[364].ToString()))
                            {
                                det.Articulo.ActivarConversiones = bool.Parse(rowd[364].ToString());

                            }
                            // Article class and article type come from their own joins; the type
                            // carries the account text used by the budget step below.
                            if (!string.IsNullOrEmpty(rowd[194].ToString()))
                            {
                                det.Articulo.ClaseArticulo = new ClaseArticulo { Id = int.Parse(rowd[194].ToString()), Clave = int.Parse(rowd[195].ToString()) };
                            }
                            if (!string.IsNullOrEmpty(rowd[453].ToString()))
                            {
                                det.Articulo.TipoArticulo = new TipoArticulo { Id = int.Parse(rowd[453].ToString()), Clave = int.Parse(rowd[454].ToString()), Nombre = rowd[455].ToString(), CuentaContable = rowd[456].ToString() };
                            }

                            // The line's own supplier from the pd join, built only when its id
                            // text is present.
                            if (row[316] != null)
                                if (!string.IsNullOrEmpty(rowd[316].ToString()))
                                {
                                    det.Proveedor = new ProveedorDTO() { Id = int.Parse(rowd[316].ToString()), Clave = int.Parse(rowd[317].ToString()), Nombre = rowd[318].ToString(), Rfc = rowd[319].ToString() };
                                }
                            // The category key comes from an earlier column in the list than the
                            // category id and name.
                            if (!string.IsNullOrEmpty(rowd[309].ToString()))
                            {
                                det.Articulo.Categoria = new CategoriaArticulo() { Id = int.Parse(rowd[309].ToString()), Clave = int.Parse(rowd[193].ToString()), Nombre = rowd[310].ToString() };
                            }

                            // Four configuration values for the document's company and branch are
                            // read for each new line. Each counts as off (false or empty) when the
                            // entry is missing or holds the text undefined; otherwise bool.Parse
                            // is used, which throws for any text other than true or false,
                            // ignoring case.
                            var mostrarCostoPromedio = false;
                            var cuentaMayor = "";
                            // This entry drives mostrarCostoPromedio, which gates the whole
                            // budget-balance step for the line.
                            var obj = servConfiguracionGlobal.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasValidarPresupuestoContablealCapturar", compra.Empresa.Id, compra.Sucursal.Id });
                            if (obj == null)
                            {
                                mostrarCostoPromedio = false;
                            }
                            else
                            {
                                if (obj.Valor == "undefined")
                                {
                                    mostrarCostoPromedio = false;
                                }
                                else
                                {
                                    mostrarCostoPromedio = bool.Parse(obj.Valor);
                                }

                            }
                            // The document-types setting is read into cuentaMayor as text.
                            var TiposdeComprobantesAValidarPresupuesto = servConfiguracionGlobal.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasTiposdeComprobantesAValidarPresupuesto", compra.Empresa.Id, compra.Sucursal.Id });
                            if (TiposdeComprobantesAValidarPresupuesto == null)
                            {
                                cuentaMayor = "";
                            }
                            else
                            {
                                if (TiposdeComprobantesAValidarPresupuesto.Valor == "undefined")
                                {
                                    cuentaMayor = "";
                                }
                                else
                                {
                                    cuentaMayor = TiposdeComprobantesAValidarPresupuesto.Valor.ToString();
                                }

                            }
                            var SetCuentaMayorEnCuentadeCompras = false;
                            // When on, the header purchase account's budget text is put in front
                            // of the line's budget account.
                            var CuentaMayorEnCuentadeComprasPresupuestos = servConfiguracionGlobal.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasCuentaMayorEnCuentadeComprasPresupuestos", compra.Empresa.Id, compra.Sucursal.Id });
                            if (CuentaMayorEnCuentadeComprasPresupuestos == null)
                            {
                                SetCuentaMayorEnCuentadeCompras = false;
                            }
                            else
                            {
                                if (CuentaMayorEnCuentadeComprasPresupuestos.Valor == "undefined")
                                {
                                    SetCuentaMayorEnCuentadeCompras = false;
                                }
                                else
                                {
                                    SetCuentaMayorEnCuentadeCompras = bool.Parse(CuentaMayorEnCuentadeComprasPresupuestos.Valor.ToString());
                                }

                            }

                            var SoloDelMesPresupuestosCompras = false;
                            // When on, the budget balance covers only the current calendar month
                            // instead of months one through the emission month.
                            var SoloDelMesPresupuestoCompras = servConfiguracionGlobal.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasValidarPresupuestoSoloDelMes", compra.Empresa.Id, compra.Sucursal.Id });
                            if (SoloDelMesPresupuestoCompras == null)
                            {
                                SoloDelMesPresupuestosCompras = false;
                            }
                            else
                            {
                                if (SoloDelMesPresupuestoCompras.Valor == "undefined")
                                {
                                    SoloDelMesPresupuestosCompras = false;

                                }
                                else
                                {
                                    SoloDelMesPresupuestosCompras = bool.Parse(SoloDelMesPresupuestoCompras.Valor);
                                }

                            }
                            // Budget balances are computed only when the validation setting is on;
                            // otherwise the article's balance fields stay at their defaults.
                            if (mostrarCostoPromedio)
                            {
                                // The emission date is formatted with yyyy/MM/dd; the year and
                                // month are cut from fixed positions of this text below.
                                String FE = compra.FechaEmision.Value.ToString("yyyy/MM/dd");
                                if (!string.IsNullOrEmpty(FE))
                                {
                                    if (det.Articulo.TipoArticulo != null)
                                    {
                                        // The budget account starts from the article's
                                        // purchase-entry account, then the article type's account
                                        // is put in front, separated by one space. For example,
                                        // type account 5101 and article account 02 give 5101 02;
                                        // with the header-prefix setting on and a header budget
                                        // account 60, it becomes 60 5101 02.
                                        var cuentaContablePresupuesto = string.IsNullOrEmpty(det.Articulo.CuentaContablePolizaCompras) ? "" : det.Articulo.CuentaContablePolizaCompras;
                                        if (det.Articulo.TipoArticulo != null)
                                        {
                                            cuentaContablePresupuesto = det.Articulo.TipoArticulo.CuentaContable + " " + cuentaContablePresupuesto.Trim();
                                            var cuentaContablePresupuestoEncabezado = "";
                                            if (compra.CuentaCompra != null)
                                            {
                                                if (compra.CuentaCompra.CuentaContablePresupuesto != null)
                                                {
                                                    if (!string.IsNullOrEmpty(compra.CuentaCompra.CuentaContablePresupuesto))
                                                    {
                                                        cuentaContablePresupuestoEncabezado = compra.CuentaCompra.CuentaContablePresupuesto;
                                                    }
                                                }
                                            }
                                            if (SetCuentaMayorEnCuentadeCompras)
                                            {
                                                if (!string.IsNullOrEmpty(cuentaContablePresupuestoEncabezado))
                                                {
                                                    cuentaContablePresupuesto = cuentaContablePresupuestoEncabezado.Trim()+" "+cuentaContablePresupuesto.Trim();
                                                }
                                            }
                                        }

                                        // Because a space is always joined in when the type
                                        // exists, this text is non-empty here and the balances are
                                        // looked up.
                                        if (!string.IsNullOrEmpty(cuentaContablePresupuesto))
                                        {
                                            // The year comes from the first four characters of the
                                            // formatted emission date.
                                            var anio = int.Parse(FE.Substring(0, 4));
                                            // periodo starts as the current month; it stays so
                                            // with the month-only setting and is replaced by the
                                            // emission month otherwise.
                                            var periodo = DateTime.Now.Month;
                                            var cadenaPeriodos = "";
                                            // Builds the period list for the balance query. With
                                            // the month-only setting it is the current month from
                                            // the server clock, e.g. 7, regardless of the emission
                                            // date. Otherwise it lists months one through the
                                            // emission month: an emission in April builds 1,2,3,4
                                            // after the trailing comma is trimmed.
                                            if (SoloDelMesPresupuestosCompras)
                                            {
                                                periodo = DateTime.Now.Month;
                                                cadenaPeriodos = periodo.ToString();
                                            }
                                            else
                                            {
                                                periodo = int.Parse(FE.Substring(5, 2));
                                                cadenaPeriodos = "";
                                                for (int i = 1; i <= periodo; i++)
                                                {
                                                    cadenaPeriodos += i.ToString();
                                                    cadenaPeriodos += ",";
                                                }
                                                cadenaPeriodos = cadenaPeriodos.TrimEnd(',');
                                            }

                                            // These literals, together with the company and branch
                                            // keys, are passed unchanged to SACargoAbono and
                                            // SASaldoAcumPresupuesto.
                                            int ser = 1;
                                            int empresaClave = compra.Empresa.Clave;
                                            String salv = "1";
                                            String sal = "";
                                            int sucClave = compra.Sucursal.Clave;
                                            // The first balance call takes the comma list of
                                            // periods; the second takes only the single period
                                            // number, which is the emission month or, with the
                                            // month-only setting, the current month.
                                            Decimal sasalpre = servDb.SACargoAbono(ser, cuentaContablePresupuesto, cadenaPeriodos, anio, empresaClave, salv, sucClave, sal, "", "");
                                            Decimal ObtenerSaldoActualPresupuesto = servDb.SASaldoAcumPresupuesto(cuentaContablePresupuesto, periodo, anio, empresaClave, 1, sal, true);
                                            // The account name may be null; the label then ends
                                            // with the separator and no name, e.g. 60 5101 02
                                            // followed by the dash.
                                            object nombrectalibroPresup = servDb.SANombre(cuentaContablePresupuesto, empresaClave);
                                            String nombre = "";
                                            if (nombrectalibroPresup != null)
                                            {
                                                nombre = nombrectalibroPresup.ToString();
                                            }
                                            // Results are stored on the line's article: the
                                            // account balance, the budget balance, and a label
                                            // combining account and name.
                                            det.Articulo.SaldoCuentaContable = sasalpre;
                                            det.Articulo.SaldoPresupuestos = ObtenerSaldoActualPresupuesto;
                                            det.Articulo.NombreCuentaContablePresupuesto = cuentaContablePresupuesto + " -  " + nombre;
                                        }

                                    }

                                }
                            }
                            // Extra discount text, the two extra-charge rates and the
                            // purchase-request detail id are set only when present.
                            if (!string.IsNullOrEmpty(rowd[311].ToString()))
                            {
                                det.DescuentoUnidadMedida1Extras = rowd[311].ToString();
                            }
                            if (!string.IsNullOrEmpty(rowd[313].ToString()))
                            {
                                det.CargoExtraTasa0 = decimal.Parse(rowd[313].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[443].ToString())) {
                                det.IdDetalleSolComp = long.Parse(rowd[443].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[314].ToString()))
                            {
                                det.CargoExtraTasa = decimal.Parse(rowd[314].ToString());
                            }
                            // When the line has no inventory account of its own, the article's
                            // default inventory account id is used, unboxed directly.
                            if (det.CuentaInventario == null)
                            {
                                det.CuentaInventario = new CuentaInventarioDTO()
                                {

                                    Id = (int)rowd[111]
                                };
                            }

                            // The order description is copied as text; the pending quantity set
                            // earlier is replaced by the second pending-quantity column when that
                            // one has a value.
                            det.DescripcionOrden = rowd[278].ToString();
                            if (!string.IsNullOrEmpty(rowd[280].ToString()))
                            {
                                det.CantidadPendiente = decimal.Parse(rowd[280].ToString());
                            }
                            // ManejoLotes is read again from the same column as above before it is
                            // tested.
                            if (!string.IsNullOrEmpty(rowd[287].ToString()))
                            {
                                det.Articulo.ManejoLotes = (bool)rowd[287];
                            }
                            // For lot-managed articles the lots are loaded through the
                            // inventory-movement service by detail id, one call per new line.
                            if (det.Articulo.ManejoLotes)
                            {
                                det.ListaLotesdeInventario = servicioMovimientoInventario.ObtenerListaLotesPorIdCompraDetalle(det.Id);
                            }

                            // Supplier invoice, cost center and accounting account ids and texts
                            // are copied when present.
                            det.FacturaProveedor = rowd[284].ToString();
                            if (!string.IsNullOrEmpty(rowd[285].ToString()))
                            {
                                det.IdCentroCosto = int.Parse(rowd[285].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[405].ToString()))
                            {
                                det.CentrodeCosto = rowd[405].ToString();
                            }
                            if (!string.IsNullOrEmpty(rowd[286].ToString()))
                            {
                                det.IdCuentaContable = int.Parse(rowd[286].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[406].ToString()))
                            {
                                det.CuentaContable = rowd[406].ToString();
                            }
                            // Sale prices, the cargo selection flag and kilos are optional and
                            // parsed only when present.
                            if (!string.IsNullOrEmpty(rowd[296].ToString()))
                            {
                                det.PrecioVentaActual = decimal.Parse(rowd[296].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[297].ToString()))
                            {
                                det.PrecioVentaSugerido = decimal.Parse(rowd[297].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[298].ToString()))
                            {
                                det.SeleccionadoParaCargo = bool.Parse(rowd[298].ToString());
                            }
                            if (!string.IsNullOrEmpty(rowd[299].ToString()))
                            {
                                det.TotalKilos = decimal.Parse(rowd[299].ToString());
                            }

                            // The stored last-purchase cost is read first; when consulta is false
                            // it is overwritten by ObtenerCostoUltimaCompraSinCargos for the
                            // company and article, with 0 as the second argument.
                            if (!string.IsNullOrEmpty(rowd[304].ToString()))
                            {
                                det.CostoUltimaCompra = decimal.Parse(rowd[304].ToString());
                            }
                            if (!consulta)
                            {
                                det.CostoUltimaCompra = ObtenerCostoUltimaCompraSinCargos(compra.Empresa.Id, 0, det.Articulo.Id);
                            }

                            if (!string.IsNullOrEmpty(rowd[305].ToString()))
                            {
                                det.CostoCorreo = decimal.Parse(rowd[305].ToString());

                            }

                            // Every line gets a non-null ImpuestoLista: an empty one by default,
                            // replaced by the record from FindById when the article holds a
                            // tax-list id.
                            det.Articulo.ImpuestoLista = new ArticuloImpuestoAplicable();
                            if (!string.IsNullOrEmpty(rowd[437].ToString()))
                            {
                                det.Articulo.ImpuestoLista = servicioArticuloImpuestoAplicable.FindById((int)rowd[437]);

                            }
                            // The line's discount amount is parsed only when present.
                            if (!string.IsNullOrEmpty(rowd[451].ToString()))
                                det.ImporteDescuento = decimal.Parse(rowd[451].ToString());

                            // Series and customs-entry records of this line are loaded with one
                            // query per new line; SeriePedimento stays null when none exist.
                            var dtSeriePedimentos = servDb.ObtenerDataTable(
                            transaccion, string.Format(@"select id,aduana,serie,pedimento,fechaPedimento,idComprobanteCompraEmitidoDetalle,idArticuloIdentificado from tblComprobantesComprasEmitidosDetalleSeriesPedimentos  WITH(NOLOCK) where idComprobanteCompraEmitidoDetalle = {0}", det.Id));
                            if (dtSeriePedimentos.Rows.Count > 0)
                            {
                                det.SeriePedimento = new List<CompraDetalleSeriePedimento>();
                                foreach (DataRow rowt in dtSeriePedimentos.Rows)
                                {
                                    var t = new CompraDetalleSeriePedimento();
                                    t.Id = (long)rowt[0];
                                    t.Aduana = rowt[1].ToString();
                                    t.Serie = rowt[2].ToString();
                                    t.NumeroPedimento = rowt[3].ToString();
                                    if (!string.IsNullOrEmpty(rowt[4].ToString()))
                                        t.FechaPedimento = DateTime.Parse(rowt[4].ToString());
                                    // Each series record points back to its line, and the
                                    // identified-article id is unboxed as long when present.
                                    t.Detalle = det;
                                    if (rowt[6] != null)
                                        if (!string.IsNullOrEmpty(rowt[6].ToString()))
                                        {
                                            t.IdArticuloIdentificado = (long)rowt[6];
                                        }
                                    det.SeriePedimento.Add(t);
                                }
                            }
                            // The line is added only after all its own data is loaded, so the last
                            // element is this line when the code below runs.
                            compra.Detalle.Add(det);
                        }
                        // From here on the row contributes to the most recently added line, which
                        // is this row's line only while the rows of one line come one after
                        // another.
                        var partida = compra.Detalle[compra.Detalle.Count - 1];
                        // A row carries a tax only when the left-joined tax id is present. The
                        // same tax repeats across payment, other and afecta combinations, so it is
                        // added to the line once, matched by id.
                        if (rowd[128] != DBNull.Value)
                        {

                            if (partida.Impuestos == null)
                            {
                                partida.Impuestos = new List<CompraImpuesto>();
                            }
                            if (partida.Impuestos.Where(x => x.Id == (long)rowd[128]).Count() == 0)
                            {
                                var imp = new CompraImpuesto();
                                imp.Id = (long)rowd[128];
                                // Every tax field falls back to zero, empty text or false on
                                // DBNull; IdImpuesto also falls back to 0 on empty text.
                                imp.Numero = rowd[129] == DBNull.Value ? 0 : (int)rowd[129];
                                imp.IdImpuesto = rowd[130] == DBNull.Value ? 0 : string.IsNullOrEmpty(rowd[130].ToString()) ? 0 : (int)rowd[130];
                                imp.Tasa = rowd[131] == DBNull.Value ? 0 : (decimal)rowd[131];
                                imp.Importe = rowd[132] == DBNull.Value ? 0 : (decimal)rowd[132];
                                imp.Base = rowd[133] == DBNull.Value ? 0 : (decimal)rowd[133];
                                imp.Tipo = rowd[134] == DBNull.Value ? "" : rowd[134].ToString();
                                imp.IncluidoEnPrecio = rowd[135] == DBNull.Value ? false : (bool)rowd[135];
                                imp.NombreImpuesto = rowd[136] == DBNull.Value ? "" : rowd[136].ToString();
                                // Impuesto is an id-only ImpuestoTipo, or null when the column is
                                // DBNull.
                                imp.Impuesto = rowd[137] == DBNull.Value ? null : new ImpuestoTipo() { Id = (int)rowd[137] };
                                imp.ImpuestoId = rowd[138] == DBNull.Value ? 0 : int.Parse(rowd[138].ToString());
                                // Each tax points back to its line, so the line and its taxes form
                                // a two-way graph like the purchase and its lines.
                                imp.Detalle = partida;
                                partida.Impuestos.Add(imp);
                            }
                        }
                        // Other fields belong to the purchase, not the line, and repeat on every
                        // line's rows; the id check keeps one entry each.
                        if (rowd[138] != DBNull.Value)
                        {
                            if (compra.Otros == null)
                            {
                                compra.Otros = new List<CompraOtro>();
                            }
                            if (compra.Otros.Where(x => x.Id == (long)rowd[138]).Count() == 0)
                            {
                                compra.Otros.Add(new CompraOtro()
                                {
                                    Compra = compra,
                                    Id = (long)rowd[138],
                                    Etiqueta = rowd[139] == DBNull.Value ? "" : rowd[139].ToString(),
                                    Tipo = rowd[140] == DBNull.Value ? 0 : (int)rowd[140],
                                    Valor = rowd[141] == DBNull.Value ? "" : rowd[141].ToString()
                                });
                            }
                        }
                        // Payments are deduplicated the same way. Condition and method become null
                        // when their joins are empty, Vencimiento stays null on DBNull, Digitos
                        // defaults to empty text, and Importe is unboxed directly.
                        if (rowd[112] != DBNull.Value)
                        {
                            if (compra.Pagos == null)
                            {
                                compra.Pagos = new List<CompraPago>();
                            }
                            if (compra.Pagos.Where(x => x.Id == (long)rowd[112]).Count() == 0)
                            {
                                compra.Pagos.Add(new CompraPago()
                                {
                                    Compra = compra,
                                    Id = (long)rowd[112],
                                    Condicion = rowd[113] == DBNull.Value ? null : new FormaPago() { Id = (int)rowd[113], Clave = (int)rowd[114], Nombre = rowd[115].ToString() },
                                    Metodo = rowd[116] == DBNull.Value ? null : new MetodoPago() { Id = (int)rowd[116], Clave = (int)rowd[117], Nombre = rowd[118].ToString() },
                                    Vencimiento = rowd[119] == DBNull.Value ? (DateTime?)null : (DateTime)rowd[119],
                                    Importe = (decimal)rowd[120],
                                    Digitos = rowd[386] == DBNull.Value ? "" : rowd[386].ToString()
                                });
                            }
                        }
                    }
                }
                // Reached for any positive id, whether or not the main query found rows.
                return compra;
            }
            else
                return null;


        }
    }
}
