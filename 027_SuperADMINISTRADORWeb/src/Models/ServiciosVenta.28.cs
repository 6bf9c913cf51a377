/*
 * Loads one sale document, with its lines and related records, into a Venta object from a single
 * wide SQL query. Each result row is a combination of one detail line with one payment, tax,
 * pedimento, other-data, label, related-CFDI and similar row, so the same data repeats across
 * rows. Header fields are read once from the first row. A loop over all rows then builds each
 * child list and skips ids it has already added. Services fetched from the Spring context supply
 * the records that are loaded by id: carta porte, rental, foreign trade and addenda complements.
 * Finally the detail lines are sorted by NumeroProgresivo, and each description is rewritten so
 * that it ends with exactly one pedimento note.
 */
namespace SuperADMINISTRADOR.Web.Models {
    using VelleLio.Base.Data;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Web;
    using SuperADMINISTRADOR.Web.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;

    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Venta, long> {
        
        /// <summary>
        /// Builds the full Venta for idVenta, or with noColocaDireccionFacturacion true leaves
        /// DireccionFacturacion unset even when the document has a billing address. Rows are read
        /// by position, so every row[n] and data[n] below is tied to the column order of the select
        /// list. Header values come from the first row. Collections come from all rows. Complements
        /// that need their own load are fetched through service calls that run inside the same
        /// call.
        /// </summary>
        public SuperADMINISTRADOR.Core.Venta ObtenerVentaPorIdPantalla(long idVenta, string cadenaConexion, bool noColocaDireccionFacturacion = false) {
            // Gets the application context that the Spring configuration registered. Every service
            // this method uses is fetched from it by object name, so each name must match a
            // definition in that configuration. If a name is not defined, GetObject fails before
            // the query runs.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The data service runs both raw SQL statements in this method: the main document
            // query and the query for complement payment details. It also resets the connection
            // pool after the first read.
            IServiciosBaseDatos oDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The rental-information service. It is called only when a row carries a nonzero
            // infoRenta id. It is then called once per sale, because InformacionRenta is set the
            // first time and left alone after that.
            IServiciosInformacionRenta sir = (IServiciosInformacionRenta)ctx.GetObject("ServiciosInformacionRenta");

            // The Inbursa addenda service. It is used after the row loop only when column 673 held
            // a positive id. Its lookup is wrapped in a try/catch, so a failure leaves
            // AddendaInbursa unset.
            IServiciosAddendaInbursa iai = (IServiciosAddendaInbursa)ctx.GetObject("ServiciosAddendaInbursa");
            // The foreign trade complement service. Its lookup happens after the row loop when
            // column 393 is positive. It is wrapped in a try/catch, so any exception from FindById
            // leaves ComplementoComercioExterior unset.
            IServiciosComercioExterior ice = (IServiciosComercioExterior)ctx.GetObject("ServiciosComercioExterior");
            // The carta porte complement service. It is called once from the header block when
            // column 656 is positive. It has no try/catch, so an exception from it ends the whole
            // method.
            IServiciosComplementoCartaPorte icp = (IServiciosComplementoCartaPorte)ctx.GetObject("ServiciosComplementoCartaPorte");
            // The Brinovo addenda service. Its lookup after the loop has no try/catch, unlike the
            // foreign trade and Inbursa lookups, so an exception from it reaches the caller.
            IServiciosAddendaBrinovoAriba la = (IServiciosAddendaBrinovoAriba)ctx.GetObject("ServiciosAddendaBrinovoAriba");

            // The select list is read by zero-based position, and the trailing numbers in the SQL
            // comments are those positions: articulo.esanticipo is column 125, and
            // doc.descuentoFinanciero is column 691. Inserting or removing a column anywhere
            // shifts every later index read below. New columns therefore belong at the end. Many
            // columns are wrapped in isnull so that the C# side can unbox them without a DBNull
            // check. Columns without isnull are read with explicit DBNull tests. The idVenta value
            // is joined into the text as a number.
            string sql = "select \r\n" +
                          "doc.id,\r\n" +
                          "doc.idEmpresa,\r\n" +
                          "doc.idsucursal,\r\n" +
                          "doc.idDocumentoVenta,\r\n" +
                          "doc.serie,\r\n" +
                          "doc.folio,\r\n" +
                          "doc.fechaEmision,\r\n" +
                          "doc.horaEmision,\r\n" +
                          "doc.fechaCancelacion,\r\n" +
                          "cliente.id,\r\n" +
                          "cliente.clave,\r\n" +
                          "cliente.nombre,\r\n" +
                          "cliente.rfc,\r\n" +
                          "direccionCliente.id,\r\n" +
                          "direccionCliente.geneCP,\r\n" +
                          "direccionCliente.geneCalle,\r\n" +
                          "direccionCliente.geneCiudad,\r\n" +
                          "direccionCliente.geneColonia,\r\n" +
                          "direccionCliente.geneEntre,\r\n" +
                          "direccionCliente.geneEstado,\r\n" +
                          "direccionCliente.geneEstadoNombre,\r\n" +
                          "direccionCliente.geneInternet,\r\n" +
                          "direccionCliente.geneMunicipio,\r\n" +
                          "direccionCliente.geneNumeroExterior,\r\n" +
                          "direccionCliente.geneNumeroInterior,\r\n" +
                          "direccionCliente.genePais,\r\n" +
                          "direccionCliente.genePaisNombre,\r\n" +
                          "direccionCliente.geneTelefono,\r\n" +
                          "direccionCliente.nombre,\r\n" +
                          "direccionCliente.rfc,\r\n" +
                          "doc.idConductoEntrega,\r\n" +
                          "doc.fechaEntrega,\r\n" +
                          "consignado.id,\r\n" +
                          "consignado.clave,\r\n" +
                          "consignado.nombre,\r\n" +
                          "doc.ordenCompraCliente,\r\n" +
                          "doc.ordenCompraFecha,\r\n" +
                          "doc.idMoneda,\r\n" +
                          "doc.tipoCambio,\r\n" +
                          "doc.idTipoEntregaCliente,\r\n" +
                          "doc.textoComentario,\r\n" +
                          "doc.textoPagare,\r\n" +
                          "doc.textoObservaciones,\r\n" +
                          "doc.imprimirComentarioGlobal,\r\n" +
                          "doc.idUsuarioElabora,\r\n" +
                          "doc.idusuarioautoriza,\r\n" +
                          "doc.usuarioElaboraFecha,\r\n" +
                          "doc.usuarioAutorizaFecha,\r\n" +
                          "doc.descuentoGlobalProrrateado,\r\n" +
                          "doc.idVendedor,\r\n" +
                          "doc.idTrabajador,\r\n" +
                          "doc.pagoA,\r\n" +
                          "doc.idUsuarioEntrega,\r\n" +
                          "doc.usuarioEntregaFecha,\r\n" +
                          "doc.idUsuarioRecibe,\r\n" +
                          "doc.usuariorecibefecha,\r\n" +
                          "isnull(doc.idOperador,0),\r\n" +
                          "isnull(doc.idTractor,0),\r\n" +
                          "isnull(doc.idRemolque,0),\r\n" +
                          "doc.serieDocumentoCopia,\r\n" +
                          "doc.folioDocumentoCopia,\r\n" +
                          "doc.ivaIncluido,\r\n" +
                          "doc.idTipoComprobanteCopia,\r\n" +
                          "doc.observacionesCancelacion,\r\n" +
                          "doc.idEmpresaTraspaso,\r\n" +
                          "doc.idSucursalTraspaso,\r\n" +
                          "doc.subtotalAntesDesglose,\r\n" +
                          "doc.totalIvaAntesDesglose,\r\n" +
                          "doc.idCuentaVenta,\r\n" +
                          "doc.afectaserie,\r\n" +
                          "doc.afectaFolio,\r\n" +
                          "doc.idCuentaCXCAfecta,\r\n" +
                          "doc.idSerie,\r\n" +
                          "doc.idTipoComprobanteAfecta,\r\n" +
                          "doc.seEntregoMercancia,\r\n" +
                          "doc.tipoNotaCredito,\r\n" +
                          "doc.idsComprobantesCopiados,\r\n" +
                          "doc.seHizoEntradaMercanciaTraspaso,\r\n" +
                          "doc.requisicionesCopiadas,\r\n" +
                          "doc.fechaProximavisita,\r\n" +
                          "doc.fueSoloVisita,\r\n" +
                          "doc.comentariosVisita,\r\n" +
                          "doc.efectivoRecibeUsuario,\r\n" +
                          "doc.cambioRecibeCliente,\r\n" +
                          "doc.idatendio,\r\n" +
                          "doc.esAmortizacion,\r\n" +
                          "detalle.id,\r\n" +
                          "detalle.aduana,\r\n" +
                          "detalle.aduanaFecha,\r\n" +
                          "detalle.aduanaPedimento,\r\n" +
                          "detalle.idArticulo,\r\n" +
                          "detalle.cantidad1,\r\n" +
                          "detalle.cantidad2,\r\n" +
                          "detalle.idCuentaInventario,\r\n" +
                          "detalle.cuentaPredial,\r\n" +
                          "detalle.descripcion,\r\n" +
                          "detalle.descuentoGlobalProrrateado,\r\n" +
                          "detalle.descuentoUnidadMedida1,\r\n" +
                          "detalle.idMoneda,\r\n" +
                          "detalle.series,\r\n" +
                          "detalle.subtotal,\r\n" +
                          "detalle.total,\r\n" +
                          "detalle.subTotalQueGravaIva,\r\n" +
                          "detalle.subTotalIeps,\r\n" +
                          "unidadMedida1.id,\r\n" +
                          "unidadMedida1.abreviacion,\r\n" +
                          "unidadMedida1.nombre,\r\n" +
                          "unidadMedida2.id,\r\n" +
                          "unidadMedida2.abreviacion,\r\n" +
                          "unidadMedida2.nombre,\r\n" +
                          "detalle.precioBase,\r\n" +
                          "detalle.unidadMedida1Nombre,\r\n" +
                          "detalle.tipoIeps,\r\n" +
                          "detalle.precioBaseantesIva,\r\n" +
                          "detalle.subTotalAntesIva,\r\n" +
                          "detalle.otrasConversiones,\r\n" +
                          "detalle.precioBaseAntesDescuento,\r\n" +
                          "detalle.descuentoUnidadMedidaTotal,\r\n" +
                          "detalle.numeroOrdenTicketExtra,\r\n" +
                          "detalle.agenciaAduanal,\r\n" +
                          "detalle.cantidadEntregada,\r\n" +
                          "articulo.clave,\r\n" +
                          "articulo.costo,\r\n" +
                          "articulo.nombreCorto,\r\n" +
                          "articulo.noImprimirEnFactura,\r\n" +
                          "articulo.esanticipo,\r\n" + //125
                          "pago.id,\r\n" +
                          "condicion.id,\r\n" +
                          "condicion.clave,\r\n" +
                          "condicion.nombre,\r\n" +
                          "metodoPago.id,\r\n" +
                          "metodoPago.clave,\r\n" +
                          "metodoPago.nombre,\r\n" +
                          "pago.vencimiento,\r\n" +
                          "pago.importe,\r\n" +
                          "0,\r\n" +//135
                          "'',\r\n" +
                          "pago.digitos,\r\n" +
                          "pedimento.id,\r\n" +
                          "pedimento.idComprobanteVentaEmitidoDetalle,\r\n" +
                          "pedimento.serie,\r\n" +
                          "pedimento.pedimento,\r\n" +
                          "pedimento.fechaPedimento,\r\n" +
                          "pedimento.aduana,\r\n" +
                          "pedimento.agenciaAduanal,\r\n" +
                          "pedimento.idArticuloIdentificado,\r\n" +
                          "impuesto.id,\r\n" +
                          "impuesto.numero,\r\n" +
                          "impuesto.idImpuestoTipo,\r\n" +
                          "impuesto.tasa,\r\n" +
                          "impuesto.importe,\r\n" +
                          "impuesto.base,\r\n" +
                          "impuesto.tipo,\r\n" +
                          "impuesto.incluidoEnPrecio,\r\n" +
                          "impuesto.nombreImpuesto,\r\n" +
                          "impuesto.idimpuesto,\r\n" +
                          "impuesto.impuestoId,\r\n" +
                          "otro.id,\r\n" +
                          "otro.etiqueta,\r\n" +
                          "otro.tipo,\r\n" +
                          "otro.valor,\r\n" +
                          "carta.id,\r\n" +
                          "carta.etiqueta,\r\n" +
                          "carta.idDocumentoVentaEmitido,\r\n" +
                          "carta.tipo,\r\n" +
                          "afecta.id,\r\n" + //165
                          "afecta.folio,\r\n" +
                          "afecta.idDocumentoVentaEmitido,\r\n" +
                          "afecta.importe,\r\n" +
                          "afecta.serie,\r\n" +
                          "tipoDocto.clave,\r\n" +
                          "tipoDocto.nombre,\r\n" +
                          "articulo.nombre,\r\n" +
                          "cliente.idVendedorAsignado,\r\n" +
                          "cliente.idVendedorAsignado2,\r\n" +
                          "cliente.limiteCredito,\r\n" +
                          "cliente.limiteVenta,\r\n" +
                          "articulo.idCuentaSAInventario,\r\n" +
                          "isnull(cliente.Rfc,''),\r\n" +
                          "isnull(cliente.ivaIncluido, 0),\r\n" +
                          "isnull(cliente.noCalcularIva,0),\r\n" +
                          "isnull(metodoPagoCliente.id,0),\r\n" +
                          "isnull(metodoPagoCliente.clave,0),\r\n" +
                          "isnull(metodoPagoCliente.nombre,''),\r\n" +
                          "'',\r\n" +
                          "0,\r\n" +
                          "isnull(formaPagoCliente.id,0),\r\n" +
                          "isnull(formaPagoCliente.clave,0),\r\n" +
                          "isnull(formaPagoCliente.nombre,''),\r\n" +
                          "isnull(formaPagoCliente.numeroPagos,0),\r\n" +
                          "isnull(formaPagoCliente.numeroDias,0),\r\n" +
                          "isnull(cliente.addenda,''),\r\n" +
                          "isnull(cliente.numeroCuenta,''),\r\n" +
                          "isnull(tipoCondicionPagoCliente.id,0),\r\n" +
                          "isnull(tipoCondicionPagoCliente.clave,0),\r\n" +
                          "isnull(tipoCondicionPagoCliente.nombre,''),\r\n" +
                          "isnull(direccionConsignado.id,0),\r\n" +
                          "isnull(direccionConsignado.geneCP,''),\r\n" +
                          "isnull(direccionConsignado.geneCalle,''),\r\n" +
                          "isnull(direccionConsignado.geneCiudad,''),\r\n" +
                          "isnull(direccionConsignado.geneColonia,''),\r\n" +
                          "isnull(direccionConsignado.geneEntre,''),\r\n" +
                          "isnull(direccionConsignado.geneEstado,''),\r\n" +
                          "isnull(direccionConsignado.geneEstadoNombre,''),\r\n" +
                          "isnull(direccionConsignado.geneInternet,''),\r\n" +
                          "isnull(direccionConsignado.geneMunicipio,''),\r\n" +
                          "isnull(direccionConsignado.geneNumeroExterior,''),\r\n" +
                          "isnull(direccionConsignado.geneNumeroInterior,''),\r\n" +
                          "isnull(direccionConsignado.genePais,''),\r\n" +
                          "isnull(direccionConsignado.genePaisNombre,''),\r\n" +
                          "isnull(direccionConsignado.geneTelefono,''),\r\n" +
                          "isnull(direccionConsignado.nombre,''),\r\n" +
                          "isnull(direccionConsignado.rfc,''),\r\n" +
                          "isnull(doc.serieFolioFacturado,''),\r\n" +
                          "isnull(doc.pedidoFacturadoEn,''),\r\n" +
                          "isnull(doc.impreso,0),\r\n" +
                          "isnull(destinatario.id,0),\r\n" +
                          "isnull(destinatario.clave,0),\r\n" +
                          "isnull(destinatario.nombre,''),\r\n" +
                          "isnull(consignadoDestinatario.id,0),\r\n" +
                          "isnull(consignadoDestinatario.clave,0),\r\n" +
                          "isnull(consignadoDestinatario.nombre,''),\r\n" +
                          "isnull(otrosDatosCartaPorte,''),\r\n" +
                          "isnull(doc.idTipoMovimiento,0),\r\n" +
                          "isnull(doc.embarque,''),\r\n" +
                          "isnull(doc.referencia,''),\r\n" +
                          "isnull(doc.placas,''), \r\n" +
                          "'',\r\n" +
                          "0,\r\n" +
                          "isnull(doc.plazoEntrega,''),\r\n" +
                          "isnull(doc.determinante,''),\r\n" +//230
                          "isnull(detalleCartaPorte.id,0),\r\n" +
                          "isnull(detalleCartaPorte.cantidad,0),\r\n" +
                          "isnull(detalleCartaPorte.peso,0),\r\n" +
                          "isnull(detalleCartaPorte.marca,''),\r\n" +
                          "isnull(detalleCartaPorte.valorDeclarado,''),\r\n" +
                          "isnull(detalleCartaPorte.descripcion,''),\r\n" +
                          "isnull(articulodetalleCartaPorte.id,0),\r\n" +
                          "isnull(articulodetalleCartaPorte.clave,''),\r\n" +
                          "isnull(unidadMedidaCartaPorte.id,0),\r\n" +
                          "isnull(unidadMedidaCartaPorte.abreviacion,''),\r\n" +
                          "0,\r\n" +
                          "isnull(articulo.manejoCostoIdentificado,0),\r\n" +
                          "cliente.suspenderCredito,\r\n" + //243
                          "isnull(doc.estaCopiado,0),\r\n" +
                          "isnull(doc.determinanteRecoleccion,''),\r\n" +
                          "isnull(doc.placasRemolque,''),\r\n" +
                          "isnull(doc.autorizaCartaPorte,''),\r\n" +
                          "isnull(tipoCartaPorte.id,0),\r\n" +
                          "isnull(doc.referenciaCartaPorteOriginal,''),\r\n" +
                          "isnull(tipoCartaPorte.nombre,''),\r\n" +
                          "isnull(doc.tipoFormaPago,1),\r\n" +
                          "isnull(doc.parcialidadX,0),\r\n" +
                          "isnull(doc.parcialidadDeX,0),\r\n" +
                          "isnull(doc.idUsuarioCancela,0),\r\n" +
                          "doc.horaCancelacion,\r\n" +
                          "isnull(doc.idUsuarioAutoriza,0),\r\n" +
                          "doc.usuarioAutorizaFecha,\r\n" +
                          "doc.usuarioAutorizaHora,\r\n" +
                          "doc.idCargoExtra,\r\n" +
                          "doc.montoCargoExtra,\r\n" +
                          "doc.CargoAfectaTotales,\r\n" +
                          "doc.cargoaplicacomodescuento,\r\n" +
                          "doc.entregarPorNuestraCuenta,\r\n" +
                          "doc.clienteLlevoMercancia,\r\n" +
                          "doc.fechaClienteLlevoMercancia,\r\n" +
                          "detalle.medidas,\r\n" +
                          "isnull(doc.IdTipoPolizaGenerada,0),\r\n" +
                          "isnull(doc.NumeroPolizaGenerada,0),\r\n" +
                          "dirFact.id,\r\n" +
                          "dirFact.geneCP,\r\n" +
                          "dirFact.geneCalle,\r\n" +
                          "dirFact.geneCiudad,\r\n" +
                          "dirFact.geneColonia,\r\n" +
                          "dirFact.geneEntre,\r\n" +
                          "dirFact.geneEstado,\r\n" +
                          "dirFact.geneEstadoNombre,\r\n" +
                          "dirFact.geneInternet,\r\n" +
                          "dirFact.geneMunicipio,\r\n" +
                          "dirFact.geneNumeroExterior,\r\n" +
                          "dirFact.geneNumeroInterior,\r\n" +
                          "dirFact.genePais,\r\n" +
                          "dirFact.genePaisNombre,\r\n" +
                          "dirFact.geneTelefono,\r\n" +
                          "dirFact.nombre,\r\n" +
                          "dirFact.rfc,\r\n" +
                          "isnull(doc.descripcionFalla,''),\r\n" +
                          "isnull(doc.servicioRealizado,''),\r\n" +
                          "isnull(detalle.precioBaseConDescuentoIncluido,0),\r\n" +
                          "isnull(detalle.idTipoComprobanteSolicitudCompra,0),\r\n" +
                          "isnull(detalle.serieSolicitudCompra,''),\r\n" +
                          "isnull(detalle.folioSolicitudCompra,0),\r\n" +
                          "isnull(detalle.NombreUsuarioAutorizaCosto,''),\r\n" +
                          "isnull(detalle.precioAntesAutorizacionCosto,0),\r\n" +
                          "isnull(detalle.precioDespuesAutorizacionCosto,0),\r\n" +
                          "doc.usuarioElaboraHora,\r\n" +
                          "isnull(detalle.solicitarSeries,0),\r\n" +
                          "isnull(doc.uuid,''),\r\n" +
                          "doc.fechaTimbrado,\r\n" +
                          "isnull(doc.solicitarAutorizacionFacturar,0),\r\n" +
                          "isnull(detalle.cantidadEntregadaAntesMarcar,0),\r\n" +
                          "doc.idUsuarioMarcoSurtido,\r\n" +
                          "doc.fechaMarcoSurtido,\r\n" +
                          "articulo.idCategoria,\r\n" +
                          "isnull(cliente.descuento,''),\r\n" +//304
                          "isnull(cliente.aplicarDescuentoGlobal,0),\r\n" +
                          "catArt.Clave,\r\n" +
                          "isnull(detalle.pedimentosExistencia,''),\r\n" +
                          "isnull(doc.AddendaCapturada,''),\r\n" +
                          "isnull(detalle.solicitarInformacionAduaneraAlGrabar, 0),\r\n" +
                          "isnull(doc.NumeroPacUtilizado,0),\r\n" +
                          "0,\r\n" +
                          "0,\r\n" +
                          "0,\r\n" +
                          "0,\r\n" +
                          "null,\r\n" +
                          "null,\r\n" +
                          "0,\r\n" +
                          "'',\r\n" +
                          "'',\r\n" +
                          "'',\r\n" +
                          "0,\r\n" +
                          "isnull(doc.utilizoAnticipo, 0),\r\n" +
                          "isnull(doc.anticipoAplicado, 0),\r\n" +
                          "'',\r\n" +
                          "'',\r\n" +
                          "'',\r\n" +
                          "'',\r\n" +
                          "isnull(doc.tiquetFacturado,0),\r\n" + //328
                          "isnull(doc.idFacturaTicket,0),\r\n" +
                          "isnull(claseArticulo.id,0),\r\n" +
                          "isnull(claseArticulo.clave,0),\r\n" +
                          "isnull(doc.FolioFacturaPadre,0),\r\n" +
                          "isnull(doc.SerieFacturaPadre,''),\r\n" + //333
                          "isnull(doc.idDocumentoVentaFacturaPadre,0),\r\n" +
                          "isnull(doc.esFacturaPadre, 0),\r\n" +
                          "isnull(doc.idProyecto,0),\r\n" +
                          "isnull(doc.idFase,0),\r\n" +
                          "isnull(detalle.idAsignacionPresupuestoProyectoDetalle,0),\r\n" + //338
                          "isnull(detalle.costoMostrar,0),\r\n" +
                          "isnull(cliente.codigoRutaVenta,''),\r\n" +
                          "isnull(doc.cfdiPRueba,0),\r\n" +
                          "usuarioElabora.nombre,\r\n" +
                          "isnull(detalle.descripcionAdicional, ''),\r\n" +/*343*/
                          "isnull(doc.esResguardo, 0),\r\n" +
                          "isnull(doc.idFacturaRemisionada, 0), \r\n" +
                          "isnull(doc.atencionA, ''), \r\n" + //346
                          "isnull(detalle.condicionDeEntrega,''),\r\n" +
                          "isnull(detalle.envase,''),\r\n" +
                          "isnull(detalle.origen,''),\r\n" +
                          "isnull(detalle.CantidadOriginalCopiada,0),\r\n" +//350
                          "isnull(doc.ventaMovil,0), \r\n" + //351
                          "isnull(doc.subtotalAnticipo,0), \r\n" + //352
                          "isnull(doc.ivaAnticipo,0), \r\n" + //353
                          "isnull(doc.totalAnticipo,0),\r\n" +//354
                          "isnull(doc.existeAutorizacionCreditoSuspendido, 0),\r\n" +//355
                          "isnull(usuAutCredSus.id,0),\r\n" +//356
                          "isnull(usuAutCredSus.clave,0),\r\n" +//357
                          "isnull(usuAutCredSus.nombre,''),\r\n" +//358
                          "isnull(doc.existeAutorizacionCreditoExcedido, 0),\r\n" +//359
                          "isnull(usuAutCredExe.id,0),\r\n" +//360
                          "isnull(usuAutCredExe.clave,0),\r\n" +//361
                          "isnull(usuAutCredExe.nombre,''),\r\n" +//362
                          "isnull(doc.existeAutorizacionComprobantesVencidos, 0),\r\n" +//363
                          "isnull(usuAutCompVenci.id,0),\r\n" +
                          "isnull(usuAutCompVenci.clave,0),\r\n" +
                          "isnull(usuAutCompVenci.nombre,''),\r\n" +//366
                          "isnull(doc.importeVentaAutorizada,0),\r\n" +
                          "isnull(doc.noPermiteProducir, 0),\r\n" +//368
                          "isnull(consignado.registroFiscalPaisResidencia,''),\r\n" +//369
                          "isnull(consignado.curp,''),\r\n" +//370
                          "isnull(consignado.rfc,''),\r\n" +
                          "doc.usuarioActualizaFecha,\r\n" +
                          "doc.usuarioActualizaHora,\r\n" +
                          "doc.esVentaGlobal,\r\n" +
                          "isnull(doc.totalSubtotalParaIVASinFormula,0),\r\n" +//375
                          "isnull(doc.totalSubtotalParaTasaCeroSinFormula,0),\r\n" +
                          "isnull(doc.totalSubtotalExentoSinFormula,0),\r\n" +
                          "isnull(doc.totalImporteDescuento,0),\r\n" +
                          "isnull(doc.idCobrador,0),\r\n" +
                          "isnull(doc.idSucursalCopia,0),\r\n" + //380
                          "isnull(doc.requisicionCopiada,0),\r\n" +
                          "tm.id,\r\n" +
                          "isnull(detalle.lotes, ''),\r\n" +
                          "isnull(detalle.PedimentosExistencia, ''),\r\n" +
                          "isnull(doc.esRefacturacion, 0),\r\n" +//385
                          "isnull(doc.serieFolioRefacturacionDe, ''),\r\n" +
                          "isnull(doc.SerieFolioRefacturadoEn,''),\r\n" +
                          "isnull(doc.idRefacturacionDe,0),\r\n" +
                          "isnull(doc.idEstadoOrdenServicio,0),\r\n" +
                          "isnull(detalle.cantidadEnNotaCredito,0),\r\n" +/*390*/
                          "isnull(detalle.costoLista,0),\r\n" +
                          "isnull(detalle.infoLoteDesc,''),\r\n" +
                          "isnull(doc.idComercioExterior,0),\r\n" +
                          "isnull(doc.contactosCotizacion, ''),\r\n" +
                          "isnull(detalle.IdOrdenTrabajoDetalle,0),\r\n" +/*395*/
                          "isnull(doc.idAddendaBrinovo,0),\r\n" +

                          "isnull(doc.codigoTarjetaPuntos,''),\r\n" +
                          "isnull(doc.saldoActualPuntos,0),\r\n" +
                          "isnull(doc.saldoAnteriorPuntos,0),\r\n" +
                          "isnull(doc.puntosAcumulados,0),\r\n" +
                          "isnull(doc.puntosDejoAcumular,0),\r\n" +
                          "isnull(doc.solicitarTarjetaPuntos,0),\r\n" +
                          "isnull(doc.idTipoNotaCreditoSeleccionada,0),\r\n" +
                          "isnull(doc.motivoGanoPerdio,''),\r\n" +
                          "isnull(doc.ganadaPerdida,0),\r\n" +//405
                          "isnull(pro.id,0),\r\n" +
                          "isnull(pro.clave,0),\r\n" +
                          "isnull(pro.nombre,''),\r\n" +
                          "isnull(dirPros.id,0),\r\n" +
                          "isnull(dirPros.geneCP,''),\r\n" +//410
                          "isnull(dirPros.geneCalle,''),\r\n" +
                          "isnull(dirPros.geneCiudad,''),\r\n" +
                          "isnull(dirPros.geneColonia,''),\r\n" +
                          "isnull(dirPros.geneEntre,''),\r\n" +
                          "isnull(dirPros.geneEstado,0),\r\n" +//415
                          "isnull(dirPros.geneEstadoNombre,''),\r\n" +
                          "isnull(dirPros.geneInternet,''),\r\n" +
                          "isnull(dirPros.geneMunicipio,''),\r\n" +
                          "isnull(dirPros.geneNumeroExterior,''),\r\n" +
                          "isnull(dirPros.geneNumeroInterior,''),\r\n" +//420
                          "isnull(dirPros.genePais,0),\r\n" +
                          "isnull(dirPros.genePaisNombre,''),\r\n" +
                          "isnull(dirPros.geneTelefono,''),\r\n" + //423
                          "isnull(pro.rfc,''),\r\n" +//424
                          "isnull(doc.idPeticionCotizacion,0),\r\n" +
                          "isnull(detalle.ordenDeCompraDetalle,''),\r\n" + //426
                          "isnull(detalle.ordenDeServicioDetalle,''),\r\n" + //427
                          "isnull(usoCfdi.id,0),\r\n" + //428
                          "isnull(usoCfdi.clave,''),\r\n" +//429
                          "isnull(usoCfdi.nombre,''),\r\n" +//430

                          "isnull(cfdiRelacionado.id,0),\r\n" +//431
                          "isnull(cfdiRelacionado.uuid,''),\r\n" +//432
                          "isnull(cfdiRelacionado.idTipoRelacion,0),\r\n" +//433

                          "isnull(tipoRelacion.id,0),\r\n" +//434
                          "isnull(tipoRelacion.clave,''),\r\n" +//435
                          "isnull(tipoRelacion.nombre,''),\r\n" +//436

                          "detalle.idAduana,\r\n" +//437
                          "detalle.idPatente,\r\n" +//438
                          "detalle.ejercicio,\r\n" +//439
                          "isnull(detalle.numeroProgresivo,''),\r\n" +//440
                          "isnull(detalle.numeroPedimento33,''),\r\n" +//441

                          "isnull(comPago.id,0),\r\n" +//442
                          "comPago.fechaPago,\r\n" +//443
                          "isnull(comPago.formaDePagoP,''),\r\n" +//444
                          "isnull(comPago.monedaP,''),\r\n" + //445
                          "isnull(comPago.tipoCambioP,''),\r\n" +//446
                          "isnull(comPago.monto,0),\r\n" + //447
                          "isnull(comPago.numOperacion,''),\r\n" +//448
                          "isnull(comPago.rfcEmisorCtaOrd,''),\r\n" + //449
                          "isnull(comPago.nomBancoOrdExt,''),\r\n" + //450
                          "isnull(comPago.ctaOrdenante,''),\r\n" + //451
                          "isnull(comPago.rfcEmisorCtaBen,''),\r\n" + //452
                          "isnull(comPago.ctaBeneficiario,''),\r\n" + //453

                          "0,\r\n" + //454
                          "'',\r\n" + //455
                          "'',\r\n" + //456
                          "'',\r\n" + //457
                          "'',\r\n" + //458
                          "'',\r\n" + //459
                          "'',\r\n" + //460
                          "0,\r\n" + //461
                          "0,\r\n" + //462
                          "0,\r\n" + //463
                          "0,\r\n" + //464

                          "isnull(dcheque.id,0),\r\n" +//465
                          "isnull(dcheque.numerocheque,''),\r\n" +//466
                          "isnull(dcheque.idBanco,0),\r\n" +//467
                          "isnull(dcheque.importe,0),\r\n" +//468
                          "isnull(dcheque.numeroAutorizacion,''),\r\n" +//469
                          "isnull(dcheque.numeroCuentaProteccion,''),\r\n" + //470

                          "isnull(dTarjera.id,0),\r\n"+ //471
                          "isnull(dTarjera.idBanco,0),\r\n"+ //472
                          "isnull(dTarjera.idCuentaBancaria,0),\r\n"+ //473
                          "isnull(dTarjera.idMetodo,0),\r\n"+ //474
                          "isnull(dTarjera.idTerminal,0),\r\n"+ //475
                          "isnull(dTarjera.importe,0),\r\n" + //476

                          "isnull(dDepodito.id,0),\r\n"+//477
                          "isnull(dDepodito.idBanco,0),\r\n" +//478
                          "isnull(dDepodito.idCuentaBancaria,0),\r\n" +//479
                          "isnull(dDepodito.referencia,''),\r\n" +//480
                          "isnull(dDepodito.fecha,''),\r\n" +//481
                          "isnull(dDepodito.importe,0),\r\n" + //482

                          "dcheque.fecha,\r\n" + //483
                          "isnull(dcheque.conciliado,0),\r\n" + //484
                          "isnull(dTarjera.conciliado,0),\r\n" + //485
                          "isnull(dDepodito.conciliado,0),\r\n" + //486

                          "isnull(doc.esAnticipo,0),\r\n" + //487
                          "isnull(doc.aplicadoAnticipo,0),\r\n" + //488
                          "isnull(doc.disponibleAnticipo,0),\r\n" + //489

                          "isnull(ar.id,0),\r\n" +//490
                          "isnull(ar.idEmpresa,0),\r\n" +//491
                          "isnull(ar.idSucursal,0),\r\n" +//492
                          "isnull(ar.idTipoComprobante,0),\r\n" +//493
                          "isnull(ar.serie,''),\r\n" +//494
                          "isnull(ar.folio,0),\r\n" +//495
                          "isnull(ar.uuid,''),\r\n" +//496
                          "isnull(ar.idAnticipo,0),\r\n" +//497
                          "isnull(ar.utilizado,0),\r\n" +//498
                          "isnull(doc.idEgresoAnticipo,0),\r\n" + //499

                          "isnull(doc.idCondicionPago33,0),\r\n" + //500
                          "isnull(doc.idMetodoPago33,0),\r\n" + //501
                          "doc.vencimiento33,\r\n" + //502
                          "isnull(doc.importePago33,0),\r\n" + //503
                          "isnull(doc.noMoverInventario,0),\r\n" + //504
                          "isnull(doc.uuidsRelacionados,''),\r\n" + //505
                          "isnull(doc.idsucursalafecta,0),\r\n" + //506
                          "isnull(facturaPago.id,0),\r\n" +//507
                          "isnull(facturaPago.serie,''),\r\n" +//508
                          "isnull(facturaPago.folio,0),\r\n" +//509
                          "isnull(facturaPago.importePagado,0),\r\n" + //510

                          "isnull(doc.seleccionoUuidNotaCredito,0),\r\n" + //511
                          "isnull(doc.uuidsRelacionadosSinFactura,''),\r\n" + //512
                          "isnull(facturaPago.idDocumentoVenta,0),\r\n" + //513
                          "isnull(facturaPago.idSucursal,0),\r\n" + //514

                          "isnull(deptocliente.id,0),\r\n" +//515
                          "isnull(deptocliente.clave,0),\r\n" +//516
                          "isnull(deptocliente.nombre,''),\r\n" +//517
                          "isnull(doc.numeroRequisicion,''),\r\n" +//518
                          "isnull(doc.serieFolioFacturaReceta,''),\r\n" +//519
                          "isnull(doc.recetaFacturada,0),\r\n" +//520
                          "isnull(detalle.idRecetaMarcoFacturada,''),\r\n" +//521
                          "isnull(cliente.solicitaDepartamento,0),\r\n" +//522
                          "isnull(detalle.complementoConceptoIEDU,''),\r\n" +//523
                          "isnull(detalle.complementoConceptoIEDUXML,''),\r\n" +/*524*/
                          "isnull(cuentaVenta.id,0),\r\n" +/*525*/
                          "isnull(cuentaVenta.pagoA,0),\r\n" +/*526*/
                          "isnull(doc.nombreRecibeMercancia,''),\r\n" +
                          "isnull(doc.tieneFirmaEntrega,0),\r\n" +
                          "isnull(doc.idCuentaInventarioOrigen,0),\r\n" +
                          "isnull(doc.idCuentaInventarioDestino,0),\r\n" +
                          "isnull((select nombre from tblcuentasinventario with(nolock) where id = doc.idCuentaInventarioOrigen),''),\r\n" +
                          "isnull((select nombre from tblcuentasinventario with(nolock) where id = doc.idCuentaInventarioDestino),''),\r\n" +/*532*/
                          "isnull(doc.ComentarioServicio,''), \r\n" + /*533*/
                          "isnull(doc.CalificacionServicio,0), \r\n" +

                          "isnull(facturaPagoManual.id,0),\r\n" +/*535*/
                          "isnull(facturaPagoManual.serie,''),\r\n" +/*536*/
                          "isnull(facturaPagoManual.folio,''),\r\n" +/*537*/
                          "isnull(facturaPagoManual.importeAnterior,0),\r\n" +/*538*/
                          "isnull(facturaPagoManual.importePagado,0),\r\n" +/*539*/
                          "isnull(facturaPagoManual.importeSaldoInsoluto,0),\r\n" +/*540*/
                          "isnull(facturaPagoManual.numeroParcialidad,0),\r\n" +/*541*/
                          "isnull(facturaPagoManual.metodoPagoDR,''),\r\n" +/*542*/
                          "isnull(facturaPagoManual.monedaDR,''),\r\n" +/*543*/
                          "isnull(facturaPagoManual.uuid,''),\r\n" +/*544*/
                          "isnull(doc.totalRep,0),\r\n" +/*545*/
                          "isnull(doc.pagadoPue,0),\r\n" +/*546*/
                          "isnull(doc.estatusCanceladoSAT,0),\r\n" +/*547*/

                          "isnull(detalle.codigoWellario,''),\r\n" +/*548*/
                          "isnull(detalle.materialWellario,''),\r\n" +/*549*/
                          "isnull(detalle.gramosRellenoWellario,''),\r\n" +/*550*/
                          "isnull(detalle.modeloWellario,''),\r\n" +/*551*/

                          "isnull(adcop.id,0),\r\n" +/*552*/
                          "isnull(adcop.noProveedor,''),\r\n" +/*553*/
                          "isnull(adcop.noPedido,''),\r\n" + /*554*/
                          "isnull(adcop.fechaPedido,''),\r\n" + /*555*/
                          "isnull(adcop.fechaEntrega,''),\r\n" + /*556*/
                          "isnull(adcop.nombre,''),\r\n" +/*557*/
                          "isnull(adcop.calle,''),\r\n" +/*558*/
                          "isnull(adcop.ciudad,''),\r\n" +/*559*/
                          "isnull(adcop.codigoPostal,''),\r\n" +/*560*/
                          "isnull(adcop.bodegaDestino,''),\r\n" +/*561*/
                          "isnull(adcop.bodegaReceptora,''),\r\n" +/*562*/
                          "isnull(adcop.fleteContratadoPor,''),\r\n" +/*563*/
                          "isnull(adcop.empresaQueTransporta,''),\r\n" +/*564*/

                          "isnull(doc.totalComprobante,0),\r\n" +/*565*/
                          "isnull(doc.anio,0),\r\n" +/*566*/
                          "isnull(doc.mes,0),\r\n" +/*567*/
                          "isnull(doc.dia,0),\r\n" +/*568*/

                          "isnull(doc.esNotaCreditoAutomatica,0),\r\n" +/*569*/
                          "isnull(doc.ventaAntesCancelar,''), \r\n" + /*570*/
                          "isnull(doc.idVentaCanceladaRojo,0),\r\n" +/*571*/
                          "isnull(doc.nombreDevuelveMercancia,''),\r\n" +/*572*/
                          "isnull(doc.tieneFirmaDevolucion,0),\r\n" +/*573*/
                          "isnull(doc.motivodelaDevolucion,''), \r\n" + /*574*/
                          "isnull(doc.tieneDevolucion,0),\r\n" +/*575*/
                          "isnull(doc.folioPreImpreso,0), \r\n" + /*576*/
                          "isnull(dTarjera.numeroLote,''),\r\n" + /*577*/
                          "isnull(doc.tieneTokenCreditoOffline,0),\r\n" + /*578*/
                          "isnull(doc.esRefacturacionCargaEntrega,0),\r\n" + /*579*/

                          "isnull(doc.totalRegistros,0),\r\n" + /*580*/
                          "isnull(doc.importeResguardoAplicado,0), \r\n" + /*581*/

                          "isnull(doc.leyendaFiscal,''),    \r\n" + /* 582 */
                          "isnull(doc.normaFiscal,''),       \r\n" + /* 583 */
                          "isnull(doc.disposicionFiscal,''), \r\n" + /* 584 */

                          "isnull(consignadoD.id,0),         \r\n" + /* 585 */
                          "isnull(consignadoD.clave,0),      \r\n" + /* 586 */
                          "isnull(consignadoD.nombre,''),    \r\n" + /* 587 */
                          "isnull(detalle.seriesAsignadas,''), \r\n" + /* 588 */

                          "isnull(articulo.idLineaPrimerNivel,0), \r\n" + /* 589 */
                          "isnull(detalle.precioDespuesAutorizacionCosto,0), \r\n" + /* 590 */

                          "isnull(dcheque.sustituyeOtraFactura,0),\r\n" + /*591*/
                          "isnull(dTarjera.sustituyeOtraFactura,0),\r\n" + /*592*/
                          "isnull(dDepodito.sustituyeOtraFactura,0),\r\n" + /*593*/

                          "isnull(dcheque.facturaSustituye,''),\r\n" + /*594*/
                          "isnull(dTarjera.facturaSustituye,''),\r\n" + /*595*/
                          "isnull(dDepodito.facturaSustituye,''),\r\n" + /*596*/

                          "isnull(doc.sePagaConCheque,0),\r\n" + /*597*/
                          "isnull(doc.canceladoAlSustituir,0),\r\n" + /*598*/
                          "isnull(detalle.personas,0), \r\n" + /*599*/
                          "isnull(umConvCE.Id,0),\r\n" + /*600*/
                          "isnull(umConvCE.clave,0),\r\n" + /*601*/
                          "isnull(umConvCE.nombre,''),\r\n" + /*602*/
                          "isnull(articulo.valorConversionComercioExterior,0),\r\n" + /*603*/
                          "isnull(doc.desdeEcommerce,0),\r\n" + /*604*/
                          "isnull(doc.NumeroOrdenComercio,0),\r\n" + /*605*/
                          "isnull(doc.esDonacionCovid,0),\r\n" + /* 606 */
                          "doc.fechaAtencionEmail,\r\n" + /* 607 */
                          "isnull(doc.emailEcommerce,''),\r\n" + /* 608 */
                          "isnull(detalle.idConsignadoA,0),\r\n" + /* 609 */
                          "isnull(detalle.totalIVaRetenidoSinFormula,0),\r\n" + /* 610 */
                          "isnull(detalle.importeIvaDetalle,0),\r\n" + /* 611 */
                          "isnull(doc.totalIvaRetenidoSinFormula,0),\r\n" + /* 612 */
                          "isnull(doc.totalIvaTrasladadoSinFormula,0),\r\n" + /* 613 */
                          "isnull(doc.totalSubtotalSinFormula,0),\r\n" + /* 614 */
                          "isnull(doc.fechaEmisionEntero,0),\r\n" + /* 615 */
                          "isnull(doc.estado,0),\r\n" + /* 616 */
                          "isnull(cliente.margenMinimo,0),\r\n" + /* 617 */
                          "isnull(detalle.tieneToken,0),\r\n" + /* 618 */
                          "isnull(detalle.aplicoPrecioVolumen,0),\r\n" + /* 619 */
                          "isnull(articulo.idlinea,0),\r\n" + /*620*/
                          "isnull(detalle.totalConversion1,0),\r\n" +/*621*/
                          "isnull(detalle.totalConversion2,0),\r\n" +/*622*/
                          "isnull(detalle.totalConversion3,0),\r\n" +/*623*/
                          "isnull(detalle.totalConversion4,0),\r\n" +/*624*/
                          "isnull(precioManualVolumen,0),\r\n" +      /*625*/
                          "isnull(doc.serieFolioComprobanteOriginaDivision, ''),\r\n" +      /*626*/
                          "isnull(doc.idComprobanteOriginaDivision, 0),\r\n" +      /*627*/
                          "isnull(doc.idRemisionesDivididas, ''),\r\n" +      /*628*/
                          "isnull(doc.idsFacturasDivididas, ''),\r\n" +      /*629*/
                          "isnull(doc.dividido,0),\r\n" + /*630*/
                          "isnull(articulo.valorConversion1,0),\r\n" +/*631*/
                          "isnull(articulo.valorConversion2,0),\r\n" +/*632*/
                          "isnull(articulo.valorConversion3,0),\r\n" +/*633*/
                          "isnull(articulo.valorConversion4,0),\r\n" +/*634*/
                          "isnull(articulo.opcionConversion1,0),\r\n" +/*635*/
                          "isnull(articulo.opcionConversion2,0),\r\n" +/*636*/
                          "isnull(articulo.idConversion1,0),\r\n" +/*637*/
                          "isnull(articulo.idConversion2,0),\r\n" +/*638*/
                          "isnull(articulo.idConversion3,0),\r\n" +/*639*/
                          "isnull(articulo.idConversion4,0),\r\n" +/*640*/
                          "isnull(conversion1.abreviacion,''),\r\n" +/*641*/
                          "isnull(conversion2.abreviacion,''),\r\n" +/*642*/
                          "isnull(conversion3.abreviacion,''),\r\n" +/*643*/
                          "isnull(conversion4.abreviacion,''),\r\n" +/*644*/
                          "isnull(doc.tieneComisionLinea,0),\r\n" + /*645*/
                          "isnull(doc.esCargoProrrateado, 0),\r\n" +/*646*/

                          "isnull(doc.motivoCancelacionSolicitud, ''),\r\n" +   /*647*/
                          "isnull(doc.esSolicitudCancelacionEnCeros, 0),\r\n" + /*648*/
                          "isnull(doc.tieneSolicitudCancelacion, 0),\r\n" + /*649*/
                          "isnull(doc.idUsuarioSolicitaCancelacion, 0),\r\n" + /*650*/ 
                          "doc.fechaSolicitaCancelacionUsuario, \r\n" + /*651*/
                          "isnull(doc.copioTicket, 0),\r\n" + /*652*/
                          "isnull(detalle.partida,0),\r\n" + /*653*/
                          "isnull(doc.TotalImpuestoLocalTrasladadoSinFormula, 0), \r\n" + /*654*/
                          "isnull(doc.TotalImpuestoLocalRetenidoSinFormula, 0),\r\n" + /*655*/
                          "isnull(doc.idComplementoCartaPorte,0), \r\n" + /*656*/
                          "isnull(doc.idExportacion,0),\r\n" + /*657*/
                          "isnull(doc.idPeriodicidadFacturaGlobal, 0), \r\n" + /*658*/
                          "isnull(doc.idMesesFacturaGlobal, 0), \r\n" + /*659*/
                          "isnull(doc.anioFacturaGlobal, 0), \r\n" + /*660*/
                          "isnull(ar.esMigracion, 0), \r\n" + /*661*/
                          "emp.clave,\r\n" + /*662*/
                          "suc.clave,\r\n" + /*663*/        
                          "tipoComprobante.clave,\r\n" + /*664*/
                          "isnull(doc.idEstadoSolicitudNotaCredito,0),\r\n" + /*665*/
                          "isnull(doc.observacionesSolicitudNotaCredito,''),\r\n" + /*666*/
                          "isnull(doc.liberoInventario,0),\r\n" + /*667*/
                          "isnull(tci.id,0),\r\n" + /*668*/
                          "isnull(articulo.aplicaTasaCeroAgape,0),\r\n" + /*669*/
                          "isnull(ces.id,0),\r\n" + /*670*/
                          "isnull(ces.clave,0),\r\n" + /*671*/
                          "isnull(ces.nombre,0),\r\n" + /*672*/
                          "isnull(doc.idAddendaInbursa,0),\r\n" + /*673*/
                          "doc.fechaCancelacionSAT,\r\n" + /*674*/
                          "isnull(doc.estatusCancelacionSAT,''), \r\n" + /*675*/
                          "isnull(doc.esVentaEnCorteCaja,0),\r\n" + /*676*/
                          "isnull(doc.esComprobanteGeneradoDividido,0),\r\n" + /*677*/
                          "isnull(doc.confirmacionNotaCreditoVacia,0),\r\n" + /*678*/
                          "isnull(doc.observacionesSolicitudNotaCredito,''),\r\n" + /*679*/
                          "isnull(pago.idConfirmacionDeposito,0),\r\n" + /*680*/
                          "isnull(doc.liberadoCredito,0),\r\n" + /*681*/
                          "isnull(doc.importeLiberado,0),\r\n" + /*682*/
                          "isnull(detalle.usuarioPrecioAutoriza,''),\r\n" +/*683*/
                          "isnull(doc.serieFolioGeneradaOrdenProduccion,''),\r\n" +/*684*/
                          "isnull(doc.IdOrdenProduccionGenerada,0), \r\n" + /*685*/
                          "isnull(cliente.noValidarCredito,0), \r\n" + /*686*/
                          "isnull(detalle.CantidadDespuesConversion,0),\r\n" +/*687*/
                          "isnull(doc.saldoEliminadoAnticipo,0), \r\n" + /*688*/
                          "isnull(infoRenta.id,0), \r\n" + /*689*/
                          "isnull(doc.folioContratoRenta,0) \r\n" + /*690*/

                          ",isnull(doc.descuentoFinanciero,0) \r\n" + /*691*/

                          "from tblDocumentosVentasEmitidos doc WITH(NOLOCK)\r\n " +
                          "left join tblInformacionRenta infoRenta with(nolock) on infoRenta.id = doc.idinformacionrenta \r\n " +
                          "inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa \r\n " +
                          "inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal \r\n " +
                          "inner join tblTiposComprobantesVentas tipoComprobante WITH(NOLOCK) on tipoComprobante.id = doc.idDocumentoVenta \r\n " +
                          "left join tblConceptoEntradaSalida ces with(nolock) on ces.id = tipoComprobante.idConceptoInventario \r\n " +
                          "inner join tblTiposDocumentos tipoDocto WITH(NOLOCK) on tipoDocto.id = tipoComprobante.idComprobanteTipo \r\n " +
                          "left join tblCuentasVentas cuentaVenta WITH(NOLOCK) on cuentaVenta.id = doc.idCuentaVenta \r\n " +
                          "left join tblDepartamentosClientes deptocliente WITH(NOLOCK) on deptocliente.id = doc.idDepartamentoCliente \r\n " +
                          "left join tblDocumentosVentasEmitidosFacturasComplementosPagos facturaPago  WITH(NOLOCK) on facturaPago.idVenta = doc.id \r\n " +
                          "left join tblDocumentosVentasEmitidosFacturasComplementosPagosManuales facturaPagoManual WITH(NOLOCK) on facturaPagoManual.idVenta = doc.id \r\n " +
                          "left join tblProspectos pro WITH(NOLOCK) on pro.id = doc.idProspecto " +
                          "left join tblDirecciones dirPros WITH(NOLOCK) on dirPros.id = pro.idDireccion " +
                          "left join tblUsuarios usuarioElabora WITH(NOLOCK)  on   doc.idUsuarioElabora = usuarioElabora.id \r\n " +
                          "left join tblusuarios usuAutCredSus WITH(NOLOCK) on usuAutCredSus.id = doc.idUsuarioAutorizaCreditoSuspendido\r\n " +
                          "left join tblusuarios usuAutCredExe WITH(NOLOCK) on usuAutCredExe.id = doc.idUsuarioAutorizaCreditoExcedido\r\n " +
                          "left join tblusuarios usuAutCompVenci WITH(NOLOCK) on usuAutCompVenci.id = doc.idUsuarioAutorizaComprobantesVencidos\r\n " +
                          "left join tblMonedas mon WITH(NOLOCK) on mon.id = doc.idMoneda \r\n " +

                          "left join tblc_UsoCFDI usoCfdi WITH(NOLOCK) on usoCfdi.id = doc.idusocfdi \r\n " +
                          "left join tblDocumentosVentasEmitidosComplementosPagos comPago WITH(NOLOCK) on comPago.id = doc.idComplementoPago \r\n " +

                          "left join tblDocumentosVentasEmitidosAnticiposRelacionados ar WITH(NOLOCK) on ar.idDocumentoVentaEmitido = doc.id \r\n " +

                          "left join tblDocumentosVentasEmitidosDetalle detalle WITH(NOLOCK) on doc.id = detalle.idDocumentoVentaEmitido \r\n " +
                          "left join tblDocumentosVentasEmitidoscfdirelacionado cfdiRelacionado WITH(NOLOCK) on cfdiRelacionado.idventa = doc.id \r\n " +
                          "left join tblc_TipoRelacion tipoRelacion WITH(NOLOCK) on tipoRelacion.id = doc.idTipoRelacion \r\n " +

                          "left join tblClientes cliente WITH(NOLOCK) on cliente.id = doc.idCliente \r\n " +
                          "left join tblTiposCalculosiva tci WITH(NOLOCK) on cliente.idTipoCalculoIva = tci.id \r\n " +
                          "left join tblDocumentosVentasEmitidosPagos pago WITH(NOLOCK) on pago.idDocumentoVentaEmitido = doc.id \r\n " +
                          "left join tblDocumentosVentasEmitidosDatosCheques dcheque WITH(NOLOCK) on dcheque.id = pago.idDatosCheque \r\n " +
                          "left join tblDocumentosVentasEmitidosDatosTerminales dTarjera WITH(NOLOCK) on dTarjera.id = pago.idDatosTerminal \r\n " +
                          "left join tblDocumentosVentasEmitidosDatosDepositos dDepodito WITH(NOLOCK) on dDepodito.id = pago.idDatosDeposito \r\n " +

                          "left join tblArticulos articulo WITH(NOLOCK) on articulo.id = detalle.idArticulo \r\n " +
                          "left join tblUnidadesMedida conversion1 WITH(NOLOCK) on conversion1.id = articulo.idConversion1 \r\n " +
                          "left join tblUnidadesMedida conversion2 WITH(NOLOCK) on conversion2.id = articulo.idConversion2 \r\n " +
                          "left join tblUnidadesMedida conversion3 WITH(NOLOCK) on conversion3.id = articulo.idConversion3 \r\n " +
                          "left join tblUnidadesMedida conversion4 WITH(NOLOCK) on conversion4.id = articulo.idConversion4 \r\n " +
                          "left join tblUnidadesMedida umConvCE WITH(NOLOCK) on umConvCE.id = articulo.idConversionComercioExterior \r\n " +
                          "left join tblComprobantesVentasEmitidosDetalleSeriesPedimentos pedimento WITH(NOLOCK) on pedimento.idComprobanteVentaEmitidoDetalle = detalle.id \r\n " +
                          "left join tblDocumentosVentasEmitidosDetalleImpuestos impuesto WITH(NOLOCK) on impuesto.idDocumentoVentaEmitidoDetalle = detalle.id \r\n " +
                          "left join tblDocumentosVentasEmitidosOtros otro WITH(NOLOCK) on otro.idDocumentoVentaEmitido = doc.id \r\n " +
                          "left join tblDocumentosVentasEmitidosEtiquetasCartaPorte carta WITH(NOLOCK) on carta.idDocumentoVentaEmitido = doc.id \r\n " +
                          "left join tblDocumentosVentasEmitidosAfecta afecta WITH(NOLOCK) on afecta.idDocumentoVentaEmitido = doc.id \r\n " +

                          "left join tblDirecciones direccionCliente WITH(NOLOCK) on direccionCliente.id = cliente.idDireccion \r\n " +
                          "left join tblConsignadosA consignado WITH(NOLOCK) on consignado.id = doc.idConsignadoA \r\n " +
                          "left join tblConsignadosA consignadoD WITH(NOLOCK) on consignadoD.id = detalle.idConsignadoA \r\n " +
                          "left join tblDirecciones direccionConsignado WITH(NOLOCK) on direccionConsignado.id = consignado.idDireccion \r\n " +
                          "left join tblUnidadesMedida unidadMedida1 WITH(NOLOCK) on unidadMedida1.id = detalle.idUnidadMedida1 \r\n " +
                          "left join tblUnidadesMedida unidadMedida2 WITH(NOLOCK) on detalle.idUnidadMedida2 = unidadMedida2.id \r\n " +
                          "left join tblFormasPago condicion WITH(NOLOCK) on condicion.id = pago.idCondicion \r\n " +
                          "left join tblMetodosPago metodoPago WITH(NOLOCK) on metodoPago.id = pago.idMetodoPago \r\n " +
                          "left join tblMetodosPago metodoPagoCliente WITH(NOLOCK) on metodoPagoCliente.id = cliente.idMetodoPago \r\n " +
                          "left join tblFormasPago formaPagoCliente WITH(NOLOCK) on formaPagoCliente.id = cliente.idFormaPago \r\n " +
                          "left join tblTiposCondicionesPago tipoCondicionPagoCliente WITH(NOLOCK) on tipoCondicionPagoCliente.id = formaPagoCliente.tipo \r\n " +
                          "left join tblDestinatarios destinatario WITH(NOLOCK) on doc.idDestinatario = destinatario.id \r\n " +
                          "left join tblConsignadosA consignadoDestinatario WITH(NOLOCK) on consignadoDestinatario.id = doc.idConsignadoDestinatario \r\n " +
                          "left join tblDocumentosVentasEmitidosDetalleCartaPorte detalleCartaPorte WITH(NOLOCK) on detalleCartaPorte.idDocumentoVentaEmitido = doc.id \r\n " +
                          "left join tblArticulos articulodetalleCartaPorte WITH(NOLOCK) on detalleCartaPorte.idArticulo = articulodetalleCartaPorte.id \r\n " +
                          "left join tblUnidadesMedida unidadMedidaCartaPorte WITH(NOLOCK) on unidadMedidaCartaPorte.id = detalleCartaPorte.idUnidadMedida \r\n " +
                          "left join tbltiposcartaporte tipoCartaPorte WITH(NOLOCK) on tipoCartaPorte.id = doc.idtipocartaporte \r\n " +
                          "left join tblDirecciones dirFact WITH(NOLOCK) on dirFact.id = doc.idDireccionFacturacion \r\n " +
                          "left join tblCategoriasArticulos catArt WITH(NOLOCK)  on catArt.id = articulo.idCategoria \r\n " +
                          "left join tblClasesArticulo claseArticulo WITH(NOLOCK)  on claseArticulo.id = articulo.idClase \r\n " +
                          "left join tblTiposMonedas tm WITH(NOLOCK) on tm.id = mon.tipoMoneda " +
                          "left join tblAddendaWellario adcop  WITH(NOLOCK) on adcop.id = doc.idAddendaWellario " +
                          "where isnull(doc.esCambioCuentaVenta,0) = 0 and doc.id = " + idVenta + " and doc.totalComprobante >= 0 " +
                          "  order by isnull(detalle.numeroProgresivo,'') " +
                          " --order by doc.id, detalle.id, impuesto.id asc ";



            // Holds the rows for the whole sale. The joins to details, payments, taxes, pedimentos
            // and the other child tables multiply the row count. For example, 3 detail lines, each
            // with 2 taxes, combined with 2 payments give 12 rows, and every header column repeats
            // on each of them.
            System.Data.DataTable result = null;
            // Runs the query inside the transaction that NHibernateHelper reports as current for
            // the active database. WITH(NOLOCK) on every table means the read takes no shared
            // locks and can see rows that are not yet committed.
            result = oDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);
            // Clears the connection pool straight after the first read. The retry query below runs
            // without this extra call.
            oDatos.LimpiarPoolConexiones();

            // The first query keeps only documents whose totalComprobante is zero or more. An
            // empty result triggers a second attempt without that condition, so a document with a
            // negative total is still found.
            if (result.Rows.Count == 0) {
                // Removes the total filter by exact text replacement. Changing the spacing or
                // wording of "and doc.totalComprobante >= 0" in the query above would make this
                // replacement do nothing, and the second query would repeat the first.
                sql = sql.Replace("and doc.totalComprobante >= 0", "");
                result = oDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);
            }

            // Stays null unless at least one row is returned. Everything it holds is built from
            // the rows of this single result.
            SuperADMINISTRADOR.Core.Venta venta = null;
            // Guards the complement payment detail query so it runs once, on the first loop row
            // that finds ComplementoPago set, and not once per joined row.
            Boolean haceEstadoCuenta = false;
            // Receives the id of each detail line as it is added.
            Int64 ultimoId = 0;
            // Copied from column 393 while the header is read. It is used after the loop to decide
            // whether to load the foreign trade complement. Zero means none.
            Int32 idComercioExterior = 0;
            // Copied from column 673. A positive value triggers the Inbursa addenda load after the
            // loop.
            Int32 idAddendaInbursa = 0;
            // Copied from column 396. A positive value triggers the Brinovo addenda load after the
            // loop, without exception handling.
            Int32 idaddendaBrinovo = 0;

            // When the result is non-null and has rows, the header is read from the first row. The
            // loop below then collects the repeating child data from every row.
            if (result != null) {
                if (result.Rows.Count > 0) {
                    // A new Venta starts with each property at its class default. Many assignments
                    // below are conditional, so a property whose source column is NULL or zero
                    // keeps that default.
                    venta = new Core.Venta();
                    // The first row is enough for header fields, because every header column has
                    // the same value on all rows of one sale.
                    System.Data.DataRow row = result.Rows[0];
                    // Unboxing casts such as (Int32)row[n] require the column's value to be
                    // exactly that CLR type. A bigint read with (Int32), or a DBNull read with any
                    // such cast, throws InvalidCastException. That is why some reads here go
                    // through Convert or Parse instead.
                    idComercioExterior = (Int32)row[393];

                    // The credit release flag and amount come from columns 681 and 682. Both are
                    // isnull-wrapped, so they unbox as Boolean and Decimal without a DBNull check.
                    venta.LiberadoCredito = (Boolean)row[681];
                    venta.ImporteLiberado = (Decimal)row[682];
                    venta.SerieFolioGeneradaOrdenProduccion = row[684].ToString();
                    venta.IdOrdenProduccionGenerada = (Int64)row[685];
                    // Reads the contract folio by parsing the column's text. This accepts any
                    // integer-valued SQL type, whereas a direct (Int64) unbox would accept only
                    // bigint.
                    venta.FolioContratoRenta = Int64.Parse(row[690].ToString());
                    // Convert.ToDecimal accepts int, float or decimal values, so this read does
                    // not depend on the exact numeric type of descuentoFinanciero.
                    venta.DescuentoFinanciero = Convert.ToDecimal(row[691]);

                    // Saved for the post-loop lookups rather than loaded here. The addenda
                    // services are called only after the whole row set is processed.
                    idaddendaBrinovo = (Int32)row[396];
                    idAddendaInbursa = (Int32)row[673];
                    // CFDI use is attached only when its id is positive. The isnull in the query
                    // turns a missing link into 0, so a sale without a CFDI use keeps UsoCfdi
                    // null.
                    if ((Int32)row[428] > 0)
                    {
                        venta.UsoCfdi = new c_UsoCFDI()
                        {
                            Id = (Int32)row[428],
                            Clave = row[429].ToString(),
                            Nombre = row[430].ToString()
                        };
                    }
                    // Column 504 is isnull-wrapped, so a NULL noMoverInventario reads as false.
                    venta.NoMoverInventario = (bool)row[504];
                    venta.UuidsRelacionados = row[505].ToString();
                    // The affected branch gets an id-only SucursalDTO, and only when the id is
                    // positive. Other fields of that branch are not loaded here.
                    if ((Int32)row[506] > 0)
                    {
                        venta.SucursalAfecta = new SucursalDTO()
                        {
                            Id = (Int32)row[506]
                        };
                    }
                    // The client department comes from the deptocliente join on
                    // doc.idDepartamentoCliente. A missing department reads as id 0 and leaves
                    // DepartamentoCliente null.
                    if ((Int32)row[515] > 0)
                    {
                        venta.DepartamentoCliente = new DepartamentoCliente()
                        {
                            Id = (Int32)row[515],
                            Clave = (Int32)row[516],
                            Nombre = row[517].ToString()
                        };
                    }
                    // fechaCancelacionSAT is not isnull-wrapped. A DBNull therefore maps
                    // explicitly to a null DateTime?, and a value is boxed as a DateTime? holding
                    // it.
                    if (row[674] != DBNull.Value)
                    {
                        venta.FechaCancelacionSAT = new DateTime?((DateTime)row[674]);
                    }
                    else
                    {
                        venta.FechaCancelacionSAT = null;
                    }
                    // These totals and flags come from isnull-wrapped columns, so each unbox sees
                    // 0 or false rather than DBNull.
                    venta.SaldoEliminadoAnticipo = (Decimal)row[688];
                    venta.EsVentaEnCorteCaja = (Boolean)row[676];
                    venta.EsComprobanteGeneradoDividido = (Boolean)row[677];
                    venta.ConfirmacionNotaCreditoVacia = (Boolean)row[678];
                    venta.ObservacionesSolicitudNotaCredito = row[679].ToString();
                    venta.EstatusCancelacionSAT = row[675].ToString();
                    // Convert.ToBoolean accepts either a bit or an integer column, while the
                    // neighbouring (bool) casts need a bit.
                    venta.TieneComisionLinea = Convert.ToBoolean(row[645]);
                    venta.EsCargoProrrateado = (bool)row[646];
                    venta.TotalImpuestoLocalTrasladadoSinFormula = (decimal)row[654];
                    venta.TotalImpuestoLocalRetenidoSinFormula = (decimal)row[655];
                    // The carta porte complement is loaded through its service right here, during
                    // header reading, and only for a positive id. Any exception from FindById
                    // leaves this method.
                    if ((int)row[656] > 0)
                    {
                        venta.ComplementoCartaPorte = icp.FindById((int)row[656]);
                    }
                    // Export, periodicity and month catalogs get objects that carry only their id.
                    // Each one is set only when its column is positive, so 0 leaves the property
                    // null.
                    if ((int)row[657] > 0)
                    {
                        venta.Exportacion = new c_Exportacion()
                        {
                            Id = (int)row[657]
                        };
                    }
                    if ((int)row[658] > 0)
                    {
                        venta.PeriodicidadFacturaGlobal = new c_Periodicidad()
                        {
                            Id = (int)row[658]
                        };
                    }
                    if ((int)row[659] > 0)
                    {
                        venta.MesesFacturaGlobal = new c_Meses()
                        {
                            Id = (int)row[659]
                        };
                    }
                    // The global invoice year is copied as is, so 0 means the column was NULL or
                    // zero.
                    venta.AnioFacturaGlobal = (int)row[660];
                    venta.MotivoCancelacionSolicitud = row[647].ToString();
                    venta.EsSolicitudCancelacionEnCeros = (bool)row[648];
                    venta.TieneSolicitudCancelacion = (bool)row[649];
                    // A requesting user is attached only for a positive id. For example, 0 gives
                    // null and 15 gives a UsuarioDTO with Id 15 and no other fields.
                    venta.UsuarioSolicitaCancelacion = ((int)row[650] > 0 ? new Usuario()
                    {
                        Id = (int)row[650]
                    } : null);
                    // Left at its default when the request date is NULL. There is no else branch
                    // here.
                    if (row[651] != DBNull.Value)
                    {
                        venta.FechaSolicitaCancelacionUsuario = new DateTime?((DateTime)row[651]);
                    }
                    // ObservacionesSolicitudNotaCredito was already set from column 679, and
                    // column 666 is the same isnull(doc.observacionesSolicitudNotaCredito,'')
                    // expression, so this assignment ends with the same value.
                    venta.IdEstadoSolicitudNotaCredito = (int)row[665];
                    venta.ObservacionesSolicitudNotaCredito = row[666].ToString();
                    venta.LiberoInventario = (bool)row[667];
                    venta.CopioTicket = (bool)row[652];
                    venta.NombreRecibeMercancia = row[527].ToString();
                    venta.TieneFirmaEntrega = (bool)row[528];
                    venta.ComentarioServicio = row[533].ToString();
                    // Parses the rating from text, so any integer-valued column type is accepted.
                    // isnull(...,0) ensures the text is a number.
                    venta.CalificacionServicio = int.Parse(row[534].ToString());
                    venta.DesdeEcommerce = (bool)row[604];
                    venta.NumeroOrdenComercio = (long)row[605];
                    venta.EsDonacionCovid = (bool)row[606];
                    // A nullable date is built only when the email attention date is present.
                    // Otherwise it is null.
                    venta.FechaAtencionEmail = ((row[607] != DBNull.Value) ? new DateTime?((DateTime)row[607]) : null);
                    venta.EmailEcommerce = row[608].ToString();
                    venta.TotalIvaRetenidoSinFormula = (decimal)row[612];
                    venta.TotalIvaTrasladadoSinFormula = (decimal)row[613];
                    venta.TotalSubtotalSinFormula = (decimal)row[614];
                    venta.FechaEmisionEntero = (int)row[615];
                    venta.Estado = (bool)row[616];
                    venta.SerieFolioComprobanteOriginaDivision = row[626].ToString();
                    venta.IdComprobanteOriginaDivision = (long)row[627];
                    venta.IdRemisionesDivididas = row[628].ToString();
                    venta.IdsFacturasDivididas = row[629].ToString();
                    venta.Dividido = (bool)row[630];
                    venta.NombreDevuelveMercancia = row[572].ToString();
                    venta.TieneFirmaDevolucion = (bool)row[573];
                    venta.MotivodelaDevolucion = row[574].ToString();
                    venta.TieneDevolucion = (bool)row[575];
                    venta.FolioPreImpreso = (long)row[576];
                    venta.NumeroRequisicion = row[518].ToString();
                    venta.SeleccionoUuidNotaCredito = (bool)row[511];
                    venta.UuidsRelacionadosSinFactura = row[512].ToString();
                    venta.SerieFolioFacturaReceta = row[519].ToString();
                    venta.RecetaFacturada = (bool)row[520];
                    venta.TotalRep = (decimal)row[545];
                    venta.PagadoPue = (bool)row[546];
                    venta.EstatusCanceladoSAT = (int)row[547];
                    // The Wellario addenda is built only when its id is positive. Its two dates
                    // are unboxed directly from columns 555 and 556, so those columns must arrive
                    // as DateTime values whenever the addenda exists.
                    if ((int)row[552] > 0)
                    {
                        venta.AddendaWellario = new AddendaWellario()
                        {
                            Id = (int)row[552],
                            NoProveedor = row[553].ToString(),
                            NoPedido = row[554].ToString(),
                            FechaPedido = (DateTime)row[555],
                            FechaEntrega = (DateTime)row[556],
                            Nombre = row[557].ToString(),
                            Calle = row[558].ToString(),
                            Ciudad = row[559].ToString(),
                            CodigoPostal = row[560].ToString(),
                            BodegaDestino = row[561].ToString(),
                            BodegaReceptora = row[562].ToString(),
                            FleteContratadoPor = row[563].ToString(),
                            EmpresaQueTransporta = row[564].ToString()
                        };
                    }
                    venta.TotalComprobante = (decimal)row[565];
                    venta.Anio = (int)row[566];
                    venta.Mes = (int)row[567];
                    venta.Dia = (int)row[568];
                    venta.EsNotaCreditoAutomatica = (bool)row[569];                    
                    venta.VentaAntesCancelar = row[570].ToString();
                    // A link to the red-cancelled sale is created only for a positive id. Column
                    // 571 is unboxed as long, so the column must map to bigint.
                    if ((long)row[571] > 0L)
                    {
                        venta.VentaCanceladaRojo = new VentaDTO()
                        {
                            Id = (long)row[571]
                        };
                    }
                    venta.EsAnticipo = (bool)row[487];
                    venta.AplicadoAnticipo = (decimal)row[488];
                    venta.DisponibleAnticipo = (decimal)row[489];
                    venta.IdEgresoAnticipo = (long)row[499];
                    // CondicionPago33 receives a FormaPago built from column 500, and FormaPago33
                    // a MetodoPago built from column 501. Each is null when its id is 0.
                    venta.CondicionPago33 = ((int)row[500] > 0 ? new FormaPago()
                    {
                        Id = (int)row[500]
                    } : null);
                    venta.FormaPago33 = ((int)row[501] > 0 ? new MetodoPago()
                    {
                        Id = (int)row[501]
                    } : null);
                    // Vencimiento33 becomes null when the column is NULL. It is the only one of
                    // these payment fields that is not wrapped in isnull.
                    venta.Vencimiento33 = ((row[502] != DBNull.Value) ? new DateTime?((DateTime)row[502]) : null);
                    venta.ImportePago33 = (decimal)row[503];
                    venta.CodigoTarjetaPuntos = row[397].ToString();
                    venta.SaldoActualPuntos = (int)row[398];
                    venta.SaldoAnteriorPuntos = (int)row[399];
                    venta.PuntosAcumulados = (int)row[400];
                    venta.PuntosDejoAcumular = (int)row[401];
                    venta.SolicitarTarjetaPuntos = (bool)row[402];
                    // A selected credit note type of 0 yields null. Any other id yields a
                    // TipoNotaCredito carrying just that id.
                    venta.TipoNotaCreditoSeleccionada = ((int)row[403] == 0 ? null : new TipoNotaCredito()
                    {
                        Id = (int)row[403]
                    });
                    venta.MotivoGanoPerdio = row[404].ToString();
                    venta.GanadaPerdida = (int)row[405];
                    venta.ContactosCotizacion = row[394].ToString();
                    venta.VentaMovil = (bool)row[351];
                    venta.SubtotalAnticipo = (decimal)row[352];
                    venta.IvaAnticipo = (decimal)row[353];
                    venta.TotalAnticipo = (decimal)row[354];
                    venta.EsRefacturacion = (bool)row[385];
                    venta.SerieFolioRefacturacionDe = row[386].ToString();
                    venta.SerieFolioRefacturadoEn = row[387].ToString();
                    venta.IdRefacturacionDe = (long)row[388];
                    if ((int)row[389] > 0)
                    {
                        venta.EstadoOrdenServicio = new EstadoOrdenDeServicio()
                        {
                            Id = (int)row[389]
                        };
                    }
                    // The update date and update time are set only when present. Otherwise they
                    // stay at the Venta default.
                    if (row[372] != DBNull.Value)
                    {
                        venta.UsuarioActualizaFecha = new DateTime?((DateTime)row[372]);
                    }
                    if (row[373] != DBNull.Value)
                    {
                        venta.UsuarioActualizaHora = new DateTime?((DateTime)row[373]);
                    }
                    venta.ExisteAutorizacionCreditoSuspendido = (bool)row[355];
                    venta.IdPeticionCotizacion = (int)row[425];
                    // The user who authorized suspended credit is attached only when column 356 is
                    // positive. The clave and nombre come from the same usuAutCredSus join.
                    if ((int)row[356] > 0)
                    {
                        venta.UsuarioAutorizaCreditoSuspendido = new UsuarioDTO()
                        {
                            Id = (int)row[356],
                            Clave = (int)row[357],
                            Nombre = row[358].ToString()
                        };
                    }
                    // The prospect is attached only for a positive id. Its RFC comes from column
                    // 424, which sits apart from the other prospect columns.
                    if ((int)row[406] > 0)
                    {
                        venta.Prospecto = new Prospecto()
                        {
                            Id = (int)row[406],
                            Clave = (int)row[407],
                            Nombre = row[408].ToString(),
                            Rfc = row[424].ToString()
                        };
                        // The prospect address requires a positive dirPros id. State and country
                        // columns are isnull-wrapped with 0, so they always unbox into int?
                        // values, even when the stored value is missing.
                        if ((int)row[409] > 0)
                        {
                            venta.Prospecto.Direccion = new Direccion()
                            {
                                Id = (int)row[409],
                                CodigoPostal = row[410].ToString(),
                                Calle = row[411].ToString(),
                                Ciudad = row[412].ToString(),
                                Colonia = row[413].ToString(),
                                EntreCalle = row[414].ToString(),
                                Estado = new int?((int)row[415]),
                                EstadoNombre = row[416].ToString(),
                                Internet = row[417].ToString(),
                                Municipio = row[418].ToString(),
                                NumeroExterior = row[419].ToString(),
                                NumeroInterior = row[420].ToString(),
                                Pais = new int?((int)row[421]),
                                PaisNombre = row[422].ToString(),
                                Telefono = row[423].ToString()
                            };
                        }
                    }
                    // The payment complement header is built only when doc.idComplementoPago links
                    // to a row. Its FechaPago is unboxed directly, so it must be present for such
                    // a row. Its detail lines are loaded later inside the row loop, by a second
                    // query.
                    if ((int)row[442] > 0)
                    {
                        venta.ComplementoPago = new ComplementoPagoVenta()
                        {
                            Id = (int)row[442],
                            FechaPago = (DateTime)row[443],
                            FormaDePagoP = row[444].ToString(),
                            MonedaP = row[445].ToString(),
                            TipoCambioP = row[446].ToString(),
                            Monto = (decimal)row[447],
                            NumOperacion = row[448].ToString(),
                            RfcEmisorCtaOrd = row[449].ToString(),
                            NomBancoOrdExt = row[450].ToString(),
                            CtaOrdenante = row[451].ToString(),
                            RfcEmisorCtaBen = row[452].ToString(),
                            CtaBeneficiario = row[453].ToString()
                        };
                    }
                    venta.ExisteAutorizacionCreditoExcedido = (bool)row[359];
                    venta.IdCuentaInventarioOrigen = (int)row[529];
                    venta.IdCuentaInventarioDestino = (int)row[530];
                    venta.NombreCuentaInventarioOrigen = row[531].ToString();
                    venta.NombreCuentaInventarioDestino = row[532].ToString();
                    if ((int)row[360] > 0)
                    {
                        venta.UsuarioAutorizaCreditoExcedido = new UsuarioDTO()
                        {
                            Id = (int)row[360],
                            Clave = (int)row[361],
                            Nombre = row[362].ToString()
                        };
                    }
                    venta.ExisteAutorizacionComprobantesVencidos = (bool)row[363];
                    if ((int)row[364] > 0)
                    {
                        venta.UsuarioAutorizaComprobantesVencidos = new UsuarioDTO()
                        {
                            Id = (int)row[364],
                            Clave = (int)row[365],
                            Nombre = row[366].ToString()
                        };
                    }
                    venta.ImporteVentaAutorizada = (decimal)row[367];
                    // The anticipo usage flag and amount come from the isnull columns at 322 and
                    // 323, which select doc.utilizoAnticipo and doc.anticipoAplicado.
                    venta.UtilizoAnticipo = (bool)row[322];
                    venta.AnticipoAplicado = (decimal)row[323];
                    venta.EsResguardo = (bool)row[344];
                    venta.IdFacturaRemisionada = (long)row[345];
                    venta.AtencionA = row[346].ToString();
                    venta.CfdiPrueba = (bool)row[341];
                    if (Convert.ToInt64(row[311].ToString()) > 0L)
                    {
                        venta.InformacionMedica = new InformacionMedica()
                        {
                            Id = (long)row[311],
                            Cliente = ((int)row[312] > 0 ? new ClienteDTO()
                            {
                                Id = (int)row[312],
                                Clave = (int)row[321],
                                Nombre = row[324].ToString(),
                                CodigoRutaVenta = row[340].ToString()
                            } : null),
                            Aseguradora = ((int)row[313] > 0 ? new Aseguradora()
                            {
                                Id = (int)row[313],
                                Nombre = row[326].ToString()
                            } : null),
                            Categoria = ((int)row[314] > 0 ? new CategoriaAseguradora()
                            {
                                Id = (int)row[314],
                                Nombre = row[327].ToString()
                            } : null),
                            FechaIngreso = (DateTime)row[315],
                            FechaEgreso = (DateTime)row[316],
                            MedicoTratante = ((int)row[317] > 0 ? new Medico()
                            {
                                Id = (int)row[317],
                                Nombre = row[325].ToString()
                            } : null),
                            NumeroPoliza = row[318].ToString(),
                            NumeroSiniestro = row[319].ToString(),
                            Cirujia = row[320].ToString()
                        };
                    }
                    venta.Id = (Int64)row[0];
                    // Clave is converted through its text, so the company key column can be any
                    // integer-valued type. Id must be a genuine int.
                    venta.Empresa = new EmpresaDTO()
                    {
                        Id = (Int32)row[1],
                        Clave = Convert.ToInt32(row[662].ToString())
                    };
                    venta.NumeroPacUtilizado = (int)row[310];
                    venta.Sucursal = new SucursalDTO()
                    {
                        Id = (Int32)row[2],
                        Clave = Convert.ToInt32(row[663].ToString())
                    };
                    // The receipt type nests the document type from tipoDocto (columns 170 and
                    // 171) and its own clave from column 664. All of these come from inner joins,
                    // so they are present whenever a row is returned.
                    venta.TipoComprobanteVenta = new TipoComprobanteVenta()
                    {
                        Id = (Int32)row[3],
                        Tipo = new TipoDocumento()
                        {
                            Clave = (int)row[170],
                            Nombre = row[171].ToString()
                        },
                        Clave = (int)row[664]
                    };
                    // The inventory concept comes from a left join on
                    // tipoComprobante.idConceptoInventario. It is attached only when its id is
                    // positive.
                    if ((int)row[670] > 0)
                    {
                        venta.TipoComprobanteVenta.ConceptoInventario = new ConceptoEntradaSalida()
                        {
                            Id = (int)row[670],
                            Clave = (int)row[671],
                            Nombre = row[672].ToString()
                        };
                    }
                    // The "marked as supplied" user and date are read together. When column 301
                    // has a value, the date in 302 is unboxed directly, so the code expects the
                    // date whenever the user id is present.
                    if (row[301] != DBNull.Value)
                    {
                        venta.UsuarioMarcoSurtido = new UsuarioDTO()
                        {
                            Id = Convert.ToInt32(row[301])
                        };
                        venta.FechaMarcoSurtido = new DateTime?((DateTime)row[302]);
                    }
                    venta.Uuid = row[297].ToString();
                    venta.FechaTimbrado = ((row[298] != DBNull.Value) ? new DateTime?((DateTime)row[298]) : null);
                    venta.SolicitarAutorizacionFacturar = (bool)row[299];
                    // UsuarioElaboraHora is unboxed without a DBNull test, so it expects
                    // doc.usuarioElaboraHora to be filled on every document.
                    venta.UsuarioElaboraHora = new DateTime?((DateTime)row[295]);
                    venta.IdTipoPolizaGenerada = (int)row[267];
                    venta.NumeroPolizaGenerada = (int)row[268];
                    // A NULL serie becomes an empty string. Folio is unboxed directly as Int64.
                    venta.Serie = ((row[4] == System.DBNull.Value) ? "" : row[4].ToString());
                    venta.Folio = (Int64)row[5];
                    venta.FechaEmision = new DateTime?((DateTime)row[6]);
                    // When horaEmision is NULL, the emission date is used as the time as well. For
                    // example, a NULL time with fechaEmision 2020-03-01 00:00 gives HoraEmision
                    // 2020-03-01 00:00.
                    venta.HoraEmision = (new DateTime?(((row[7].GetType() == typeof(DBNull)) ? ((DateTime)row[6]) : ((DateTime)row[7]))));
                    venta.FechaCancelacion = ((row[8] != System.DBNull.Value) ? new DateTime?((DateTime)row[8]) : null);
                    venta.SerieFolioFacturado = ((row[213] == System.DBNull.Value) ? "" : row[213].ToString());
                    venta.PedidoFacturadoEn = ((row[214] == System.DBNull.Value) ? "" : row[214].ToString());
                    // Impreso is true only when the column is non-null and true, so NULL reads as
                    // false.
                    venta.Impreso = ((row[215] != System.DBNull.Value) && ((bool)row[215]));
                    venta.EstaCopiado = (bool)row[244];
                    // The cancelling user and the authorizing user come from isnull-wrapped ids.
                    // Zero leaves each one null, and a positive value gives an id-only UsuarioDTO.
                    if ((int)row[254] > 0)
                    {
                        venta.UsuarioCancela = new UsuarioDTO()
                        {
                            Id = (int)row[254]
                        };
                    }
                    if (row[255] != DBNull.Value)
                    {
                        venta.HoraCancelacion = new DateTime?((DateTime)row[255]);
                    }
                    if ((int)row[256] > 0)
                    {
                        venta.UsuarioAutoriza = new UsuarioDTO()
                        {
                            Id = (int)row[256]
                        };
                    }
                    if (row[257] != DBNull.Value)
                    {
                        venta.UsuarioAutorizaFecha = new DateTime?((DateTime)row[257]);
                    }
                    if (row[258] != DBNull.Value)
                    {
                        venta.UsuarioAutorizaHora = new DateTime?((DateTime)row[258]);
                    }
                    // Each extra-charge and delivery field is assigned only when its column is
                    // non-null, so a NULL keeps the Venta default rather than becoming false or 0.
                    if (row[259] != DBNull.Value)
                    {
                        venta.IdCargoExtra = (int)row[259];
                    }
                    if (row[260] != DBNull.Value)
                    {
                        venta.MontoCargoExtra = (Decimal)row[260];
                    }
                    if (row[261] != DBNull.Value)
                    {
                        venta.CargoAfectaTotales = (Boolean)row[261];
                    }
                    if (row[262] != DBNull.Value)
                    {
                        venta.CargoAplicaComoDescuento = (Boolean)row[262];
                    }
                    if (row[263] != DBNull.Value)
                    {
                        venta.EntregarPorNuestraCuenta = (Boolean)row[263];
                    }
                    if (row[264] != DBNull.Value)
                    {
                        venta.ClienteLlevoMercancia = (Boolean)row[264];
                    }
                    if (row[265] != DBNull.Value)
                    {
                        venta.FechaClienteLlevoMercancia = (DateTime?)row[265];
                    }
                    // The billing address is loaded only when doc.idDireccionFacturacion matched
                    // and the caller did not pass noColocaDireccionFacturacion. Each text field
                    // falls back to an empty string on DBNull, and state and country fall back to
                    // 0.
                    if (row[269] != DBNull.Value && !noColocaDireccionFacturacion) {
                        venta.DireccionFacturacion = new Direccion() {
                            Id = (Int32)row[269],
                            CodigoPostal = (row[270] == System.DBNull.Value) ? "" : row[270].ToString(), 
                            Calle = (row[271] == System.DBNull.Value) ? "" : row[271].ToString(),
                            Ciudad = (row[272] == System.DBNull.Value) ? "" : row[272].ToString(),
                            Colonia = (row[273] == System.DBNull.Value) ? "" : row[273].ToString(),
                            EntreCalle = (row[274] == System.DBNull.Value) ? "" : row[274].ToString(),
                            Estado = (new int?(((row[275] == System.DBNull.Value) ? 0 : (int)row[275]))),
                            EstadoNombre = (row[276] == System.DBNull.Value) ? "" : row[276].ToString(),
                            Internet = (row[277] == System.DBNull.Value) ? "" : row[277].ToString(),
                            Municipio = (row[278] == System.DBNull.Value) ? "" : row[278].ToString(),
                            NumeroExterior = (row[279] == System.DBNull.Value) ? "" : row[279].ToString(),
                            NumeroInterior = (row[280] == System.DBNull.Value) ? "" : row[280].ToString(),
                            Pais = (new int?(((row[281] == System.DBNull.Value) ? 0 : (int)row[281]))),
                            PaisNombre = (row[282] == System.DBNull.Value) ? "" : row[282].ToString(),
                            Telefono = (row[283] == System.DBNull.Value) ? "" : row[283].ToString(),
                            Nombre = (row[284] == System.DBNull.Value) ? "" : row[284].ToString(),
                            Rfc = (row[285] == System.DBNull.Value) ? "" : row[285].ToString()
                        };
                    }
                    venta.DescripcionFalla = row[286].ToString();
                    venta.ServicioRealizado = row[287].ToString();
                    // destinatario.id is isnull-wrapped, so it arrives as 0 rather than DBNull
                    // when there is no recipient. The positive test is what decides whether
                    // Destinatario is set.
                    if (row[216] != DBNull.Value) {
                        if ((Int32)row[216] > 0) {
                            venta.Destinatario = new Destinatario() {
                                Id = (Int32)row[216],
                                Clave = (Int32)row[217],
                                Nombre = row[218].ToString()
                            };
                        }
                    }
                    if (row[219] != DBNull.Value) {                        
                        if ((Int32)row[219] > 0) {
                            venta.ConsignadoDestinatario = new ConsignadoA() {
                                Id = (Int32)row[219],
                                Clave = (Int32)row[220],
                                Nombre = row[221].ToString()
                            };
                        }
                    }
                    venta.OtrosDatosCartaPorte = row[222].ToString();
                    // The movement type is parsed from text. The isnull turns a missing value into
                    // "0", which yields null, while "3" yields a TipoMovimientoCartaPorte with Id
                    // 3.
                    venta.TipoMovimiento = (Int32.Parse(row[223].ToString()) > 0 ? new TipoMovimientoCartaPorte() { Id = Int32.Parse(row[223].ToString()) } : null);
                    venta.Embarque = row[224].ToString();
                    venta.Referencia = row[225].ToString();
                    venta.Placas = row[226].ToString();
                    // Operator, tractor and trailer use isnull(...,0) in the query. Zero means
                    // none and gives null. Any other value gives an id-only object.
                    venta.Operador = ((Int32)row[56] == 0 ? null : new Operador() { Id = (Int32)row[56] });
                    venta.Tractor = ((Int32)row[57] == 0 ? null : new Tractor() { Id = (Int32)row[57] });
                    venta.Remolque = ((Int32)row[58] == 0 ? null : new Remolque() { Id = (Int32)row[58] });
                    venta.PlazoEntrega = row[229].ToString();
                    venta.Determinante = row[230].ToString();
                    venta.DeterminanteRecoleccion = (row[245] == System.DBNull.Value) ? "" : row[245].ToString();
                    venta.PlacasRemolque = (row[246] == System.DBNull.Value) ? "" : row[246].ToString();
                    venta.AutorizaCartaPorte = (row[247] == System.DBNull.Value) ? "" : row[247].ToString();
                    // TipoCartaPorte needs a positive id. Its name is taken from column 250, which
                    // comes from the same tipoCartaPorte join.
                    venta.TipoCartaPorte = (row[248] == System.DBNull.Value) ? null : (int.Parse(row[248].ToString()) > 0 ? new TipoCartaPorte() { Id = (int)row[248], Nombre = row[250].ToString() } : null);
                    venta.ReferenciaCartaPorteOriginal = (row[249] == System.DBNull.Value) ? "" : row[249].ToString();
                    // The payment form type uses isnull(doc.tipoFormaPago,1), so a NULL reads as
                    // 1, not 0. The two partial-payment counters default to 0.
                    venta.TipoFormaPago = Int32.Parse(row[251].ToString());
                    venta.ParcialidadX = Int32.Parse(row[252].ToString());
                    venta.ParcialidadDeX = Int32.Parse(row[253].ToString());

                    // A client is built only when the cliente join matched, because cliente.id is
                    // not isnull-wrapped and is DBNull when doc.idCliente has no match. Without a
                    // client, Venta.Cliente stays at its default.
                    if (row[9] != System.DBNull.Value) {
                        venta.Cliente = new SuperADMINISTRADOR.Core.ClienteDTO();
                        venta.Cliente.Id = (Int32)row[9];
                        // The VAT calculation type comes from tblTiposCalculosiva, joined through
                        // cliente.idTipoCalculoIva. It is attached only when its id is positive.
                        if ((int)row[668] > 0)
                        {
                            venta.Cliente.TipoCalculoIva = new TipoCalculoIVA()
                            {
                                Id = (int)row[668]
                            };
                        }
                        venta.Cliente.NoValidarCredito = (bool)row[686];
                        venta.Cliente.MargenMinimo = (decimal)row[617];
                        venta.Cliente.SolicitaDepartamento = (bool)row[522];
                        venta.Cliente.Descuento = row[304].ToString();
                        venta.Cliente.AplicarDescuentoGlobal = (bool)row[305];
                        venta.Cliente.Clave = (Int32)row[10];
                        venta.Cliente.Nombre = row[11].ToString();
                        venta.Cliente.Rfc = row[12].ToString();
                        // Both assigned sellers are optional. A NULL id gives null rather than a
                        // UsuarioDTO with Id 0.
                        venta.Cliente.VendedorAsignado = (row[173] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (int)row[173] });
                        venta.Cliente.VendedorAsignado2 = (row[174] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (int)row[174] });
                        // Credit and sale limits fall back to 0 when NULL, so a missing limit
                        // cannot be told apart from a zero limit.
                        venta.Cliente.LimiteCredito = (row[175] == System.DBNull.Value ? new decimal(0) : (decimal)row[175]);
                        venta.Cliente.LimiteVenta = (row[176] == System.DBNull.Value ? new decimal(0) : (decimal)row[176]);
                        // The client address Id is unboxed directly from column 13, while every
                        // other address field falls back to "" or 0 on DBNull. So the code expects
                        // the client to have a linked address.
                        venta.Cliente.Direccion = new SuperADMINISTRADOR.Core.Direccion() {
                            Id = (Int32)row[13],
                            CodigoPostal = (row[14] == System.DBNull.Value) ? "" : row[14].ToString(),
                            Calle = (row[15] == System.DBNull.Value) ? "" : row[15].ToString(),
                            Ciudad = (row[16] == System.DBNull.Value) ? "" : row[16].ToString(),
                            Colonia = (row[17] == System.DBNull.Value) ? "" : row[17].ToString(),
                            EntreCalle = (row[18] == System.DBNull.Value) ? "" : row[18].ToString(),
                            Estado = (new int ? ((row[19] == System.DBNull.Value) ? 0 : (int)row[19])),
                            EstadoNombre = (row[20] == System.DBNull.Value) ? "" : row[20].ToString(),
                            Internet = (row[21] == System.DBNull.Value) ? "" : row[21].ToString(),
                            Municipio = (row[22] == System.DBNull.Value) ? "" : row[22].ToString(),
                            NumeroExterior = (row[23] == System.DBNull.Value) ? "" : row[23].ToString(),
                            NumeroInterior = (row[24] == System.DBNull.Value) ? "" : row[24].ToString(),
                            Pais = (new int ? ((row[25] == System.DBNull.Value) ? 0 : (int)row[25])),
                            PaisNombre = (row[26] == System.DBNull.Value) ? "" : row[26].ToString(),
                            Telefono = (row[27] == System.DBNull.Value) ? "" : row[27].ToString(),
                            Nombre = (row[28] == System.DBNull.Value) ? "" : row[28].ToString(),
                            Rfc = (row[29] == System.DBNull.Value) ? "" : row[29].ToString()
                        };
                        // Overwrites the Rfc assigned a few lines above with column 178. That
                        // column is the same cliente.Rfc wrapped in isnull, so the only difference
                        // is that NULL now becomes an empty string.
                        venta.Cliente.Rfc = (row[178] == System.DBNull.Value ? "" : row[178].ToString());
                        venta.Cliente.IvaIncluido = (row[179] != System.DBNull.Value) && ((bool)row[179]);
                        venta.Cliente.NoCalcularIva = (row[180] != System.DBNull.Value) && ((bool)row[180]);
                        venta.Cliente.SuspenderCredito = (row[243] != System.DBNull.Value) && ((bool)row[243]);
                        // The client's payment method is attached only when its id parses to a
                        // positive number. Its clave is unboxed directly as Int32, and
                        // AplicaDigitos is always false here.
                        if (row[181] != System.DBNull.Value) {
                            if (Int32.Parse(row[181].ToString()) > 0)
                            {
                                venta.Cliente.MetodoPago = new MetodoPago()
                                {
                                    Id = (Int32)row[181],
                                    Clave = (Int32)row[182],
                                    Nombre = (row[183] == System.DBNull.Value) ? "" : row[183].ToString(),
                                    Abreviacion = row[184] == System.DBNull.Value ? "" : row[184].ToString(),
                                    AplicaDigitos = false
                                };
                            }
                        }
                        // The client's payment form also carries a TipoCondicionPago. That
                        // condition type is read from columns 193 to 195, which come from
                        // tipoCondicionPagoCliente joined on formaPagoCliente.tipo.
                        if (row[186] != System.DBNull.Value) {
                            if (Int32.Parse(row[186].ToString()) > 0)
                            {
                                // NumeroPagos and NumeroDias are isnull-wrapped with 0. Their
                                // unbox succeeds even when the form has no terms set.
                                venta.Cliente.FormaPago = new FormaPago()
                                {
                                    Id = (Int32)row[186],
                                    Clave = (Int32)row[187],
                                    Nombre = (row[188] == System.DBNull.Value) ? "" : row[188].ToString(),
                                    Tipo = new TipoCondicionPago() { Id = Int32.Parse(row[193].ToString()), Clave = (Int32)row[194], Nombre = (row[195] == System.DBNull.Value) ? "" : row[195].ToString() },
                                    NumeroPagos = (Int32)row[189],
                                    NumeroDias = (Int32)row[190]
                                };
                            }
                        }
                        venta.Cliente.Addenda = (row[191] == System.DBNull.Value) ? "" : row[191].ToString();
                        venta.Cliente.NumeroCuenta = (row[192] == System.DBNull.Value ? "" : row[192].ToString());
                    }
                    // The consigned-to party is built when doc.idConsignadoA matched. Its
                    // tax-registry, CURP and RFC columns are isnull-wrapped, so they arrive as
                    // empty strings when they are missing.
                    if (row[32] != System.DBNull.Value) {
                        venta.ConsignadoA = new ConsignadoA() {
                            Id = (Int32)row[32],
                            Clave = (Int32)row[33],
                            Nombre = (row[34] == System.DBNull.Value) ? "" : row[34].ToString(),
                            RegistroFiscalPaisResidencia = row[369].ToString(),
                            CURP = row[370].ToString(),
                            RFC = row[371].ToString()
                        };
                        // The address id is checked three ways before the address is built:
                        // non-null, non-empty text, and positive. Only an id such as 42 passes. A
                        // 0 from isnull leaves the address unset.
                        if (row[196] != System.DBNull.Value) {
                            if (!string.IsNullOrEmpty(row[196].ToString())) {
                                if (Int32.Parse(row[196].ToString()) > 0) {
                                    venta.ConsignadoA.Direccion = new Direccion() {
                                        Id = (Int32)row[196],
                                        CodigoPostal = (row[197] == System.DBNull.Value) ? "" : row[197].ToString(),
                                        Calle = (row[198] == System.DBNull.Value) ? "" : row[198].ToString(),
                                        Ciudad = (row[199] == System.DBNull.Value) ? "" : row[199].ToString(),
                                        Colonia = (row[200] == System.DBNull.Value) ? "" : row[200].ToString(),
                                        EntreCalle = (row[201] == System.DBNull.Value) ? "" : row[201].ToString(),
                                        Estado = (new int ? ((row[202] == System.DBNull.Value) ? 0 : (int)row[202])),
                                        EstadoNombre = (row[203] == System.DBNull.Value) ? "" : row[203].ToString(),
                                        Internet = (row[204] == System.DBNull.Value) ? "" : row[204].ToString(),
                                        Municipio = (row[205] == System.DBNull.Value) ? "" : row[205].ToString(),
                                        NumeroExterior = (row[206] == System.DBNull.Value) ? "" : row[206].ToString(),
                                        NumeroInterior = (row[207] == System.DBNull.Value) ? "" : row[207].ToString(),
                                        Pais = (new int ? ((row[208] == System.DBNull.Value) ? 0 : (int)row[208])),
                                        PaisNombre = (row[209] == System.DBNull.Value) ? "" : row[209].ToString(),
                                        Telefono = (row[210] == System.DBNull.Value) ? "" : row[210].ToString(),
                                        Nombre = (row[211] == System.DBNull.Value) ? "" : row[211].ToString(),
                                        Rfc = (row[212] == System.DBNull.Value) ? "" : row[212].ToString()
                                    };
                                }
                            }
                        }
                    }
                    // Reassigns EsResguardo from the same column 344 that was read earlier, so the
                    // value does not change.
                    venta.EsResguardo = (Boolean)row[344];
                    venta.ConductoEntrega = (row[30] == System.DBNull.Value ? null : new ConductoEntrega() { Id = (Int32)row[30] });
                    venta.FechaEntrega = (row[31] != System.DBNull.Value ? (DateTime?)row[31] : null);
                    venta.OrdenCompraCliente = (row[35] == System.DBNull.Value ? "" : row[35].ToString());
                    venta.OrdenCompraFecha = (row[36] != System.DBNull.Value ? (DateTime?)row[36] : null);
                    // Currency and its type come through two joins: tblMonedas on doc.idMoneda,
                    // then tblTiposMonedas on mon.tipoMoneda. TipoMoneda.Id is unboxed directly
                    // from column 382.
                    venta.Moneda = (row[37] == System.DBNull.Value ? null : new Moneda() { Id = (Int32)row[37], TipoMoneda = new TipoMoneda() { Id = (int)row[382] } });
                    venta.TipoCambio = (row[38] == System.DBNull.Value ? new decimal(0) : (decimal)row[38]);
                    venta.TipoEntrega = (row[39] == System.DBNull.Value ? null : new TipoEntregaCliente() { Id = (Int32)row[39] });
                    venta.TextoComentario = (row[40] == System.DBNull.Value ? "" : row[40].ToString());
                    // TextoPagare, TextoObservaciones and ImprimirComentarioGlobal are booleans
                    // despite their names. A NULL column makes each one false.
                    venta.TextoPagare = ((row[41] != System.DBNull.Value) && ((Boolean)row[41]));
                    venta.TextoObservaciones = ((row[42] != System.DBNull.Value) && ((Boolean)row[42]));
                    venta.ImprimirComentarioGlobal = ((row[43] != System.DBNull.Value) && ((Boolean)row[43]));
                    venta.UsuarioElabora = new UsuarioDTO() { Id = (Int32)row[44], Nombre = row[342].ToString() };
                    venta.UsuarioAutoriza = (row[45] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (Int32)row[45] });
                    venta.UsuarioElaboraFecha = (DateTime?)row[46];
                    venta.UsuarioAutorizaFecha = (row[47] != System.DBNull.Value ? (DateTime?)row[47] : null);
                    venta.DescuentoGlobalProrrateado = (row[48] == System.DBNull.Value ? new decimal(0) : (decimal)row[48]);
                    venta.Vendedor = (row[49] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (Int32)row[49] });
                    venta.Trabajador = (row[50] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (Int32)row[50] });
                    // A NULL pagoA becomes 1, not 0. Code that reads PagoA sees 1 for documents
                    // where the column was never filled.
                    venta.PagoA = (row[51] == System.DBNull.Value ? 1 : (int)row[51]);
                    venta.UsuarioEntrega = (row[52] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (Int32)row[52] });
                    venta.UsuarioEntregaFecha = (row[53] != System.DBNull.Value ? (DateTime?)row[53] : null);
                    venta.UsuarioRecibe = (row[54] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (Int32)row[54] });
                    venta.UsuarioRecibeFecha = (row[55] != System.DBNull.Value ? (DateTime?)row[55] : null);
                    venta.SerieDocumentoCopia = (row[59] == System.DBNull.Value ? "" : row[59].ToString());
                    venta.FolioDocumentoCopia = (row[60] == System.DBNull.Value ? 0L : (Int64)row[60]);
                    venta.IvaIncluido = ((row[61] != System.DBNull.Value) && ((Boolean)row[61]));
                    venta.TipoComprobanteVentaCopia = (row[62] == System.DBNull.Value ? null : new TipoComprobanteVenta() { Id = (Int32)row[62] });
                    venta.ObservacionesCancelacion = (row[63] == System.DBNull.Value ? "" : row[63].ToString());
                    venta.EmpresaTraspaso = (row[64] == System.DBNull.Value ? null : new EmpresaDTO() { Id = (Int32)row[64] });
                    venta.SucursalTraspaso = (row[65] == System.DBNull.Value ? null : new SucursalDTO() { Id = (Int32)row[65] });
                    venta.SubtotalAntesDesglose = (row[66] == System.DBNull.Value ? new decimal(0) : (decimal)row[66]);
                    venta.TotalIvaAntesDesglose = (row[67] == System.DBNull.Value ? new decimal(0) : (decimal)row[67]);
                    // CuentaVenta is created only when doc.idCuentaVenta is non-null. Its PagoA is
                    // unboxed from the isnull-wrapped cuentaVenta.pagoA in column 526.
                    venta.CuentaVenta = (row[68] == System.DBNull.Value ? null : new CuentaVenta() { Id = (Int32)row[68], PagoA = (Int32)row[526] });
                    venta.AddendaCapturada = row[308].ToString();
                    venta.AfectaSerie = (row[69] == System.DBNull.Value ? "" : row[69].ToString());
                    venta.AfectaFolio = (row[70] == System.DBNull.Value ? 0L : (Int64)row[70]);
                    venta.CuentaCXCAfecta = (row[71] == System.DBNull.Value ? null : new CuentaDeCuentaPorCobrar() { Id = (Int32)row[71] });
                    venta.IdSerie = (row[72] == System.DBNull.Value ? 0 : (Int32)row[72]);
                    venta.TipoComprobanteAfecta = (row[73] == System.DBNull.Value ? null : new TipoComprobanteVentaDTO() { Id = (Int32)row[73] });
                    // SeEntregoMercancia and SeHizoEntradaMercanciaTraspaso default to true when
                    // NULL. Most other flags in this block default to false.
                    venta.SeEntregoMercancia = (row[74] == System.DBNull.Value ? true : (Boolean)row[74]);
                    venta.TipoNotaCredito = (row[75] == System.DBNull.Value ? 0 : (int)row[75]);
                    venta.IdsComprobantesCopiados = (row[76] == System.DBNull.Value ? "" : row[76].ToString());
                    venta.SeHizoEntradaMercanciaTraspaso = (row[77] == System.DBNull.Value ? true : (Boolean)row[77]);
                    venta.RequisicionesCopiadas = (row[78] == System.DBNull.Value ? "" : row[78].ToString());
                    venta.FechaProximavisita = (row[79] == System.DBNull.Value ? null : (DateTime?)row[79]);
                    venta.FueSoloVisita = (row[80] != System.DBNull.Value && ((Boolean)row[80]));
                    venta.ComentariosVisita = (row[81] == System.DBNull.Value ? "" : row[81].ToString());
                    venta.EfectivoRecibeUsuario = (row[82] == System.DBNull.Value ? new decimal(0) : (decimal)row[82]);
                    venta.CambioRecibeCliente = (row[83] == System.DBNull.Value ? new decimal(0) : (decimal)row[83]);
                    venta.Atendio = (row[84] == System.DBNull.Value ? null : new UsuarioDTO() { Id = (Int32)row[84] });
                    venta.EsAmortizacion = (row[85] == System.DBNull.Value ? false : (Boolean)row[85]);
                    // Convert handles both bit and integer storage for the ticket-invoiced flag
                    // and the ticket id.
                    venta.TiquetFacturado = Convert.ToBoolean(row[328]);
                    venta.IdFacturaTicket = Convert.ToInt64(row[329]);
                    venta.EsVentaGlobal = (row[374] != System.DBNull.Value && ((Boolean)row[374]));
                    venta.TotalSubtotalParaIVASinFormula = Convert.ToDecimal(row[375]);
                    venta.TotalSubtotalParaTasaCero = Convert.ToDecimal(row[376]);
                    venta.TotalSubtotalExentoSinFormula = Convert.ToDecimal(row[377]);
                    venta.TotalImporteDescuento = Convert.ToDecimal(row[378]);
                    // Collector and copy-source branch are attached only for positive ids.
                    venta.Cobrador = (Int32)row[379] > 0 ? new UsuarioDTO() { Id = (Int32)row[379] } : null;
                    venta.SucursalCopia = (Int32)row[380] > 0 ? new SucursalDTO() { Id = (Int32)row[380] } : null;
                    venta.RequisicionCopiada = (bool)row[381];
                    venta.FolioFacturaPadre = (Int64)row[332];
                    venta.SerieFacturaPadre = row[333].ToString();
                    venta.TieneTokenCreditoOffline = (bool)row[578];
                    venta.EsRefacturacionCargaEntrega = (bool)row[579];
                    venta.SePagaConCheque = (bool)row[597];
                    venta.CanceladoAlSustituir = (bool)row[598];
                    venta.TotalRegistros = (Int32)row[580];
                    venta.ImporteResguardoAplicado = (Decimal)row[581];
                    venta.LeyendaFiscal = (String)row[582].ToString();
                    venta.NormaFiscal = (String)row[583].ToString();
                    venta.DisposicionFiscal = (String)row[584].ToString();
                    // The parent invoice receipt type is attached only when its id is positive.
                    // FolioFacturaPadre and SerieFacturaPadre are copied even when they are 0 or
                    // empty.
                    if (row[334] != DBNull.Value) {
                        if ((Int32)row[334] > 0) {
                            venta.TipoComprobanteFacturaPadre = new TipoComprobanteVentaDTO() { Id = (Int32)row[334] };
                        }
                    }
                    venta.EsFacturaPadre = (Boolean)row[335];
                    // The project is built with copies of the sale's company and branch ids taken
                    // from venta.Empresa and venta.Sucursal. That is why those two properties are
                    // set before this line.
                    venta.Proyecto = Convert.ToInt32(row[336].ToString()) > 0 ? new Proyecto { Id = Convert.ToInt32(row[336].ToString()), Empresa = new EmpresaDTO { Id = venta.Empresa.Id }, Sucursal = new SucursalDTO { Id = venta.Sucursal.Id } } : null;
                    venta.Fase = Convert.ToInt32(row[337].ToString()) > 0 ? new FaseProyecto { Id = Convert.ToInt32(row[337].ToString()) } : null;
                    venta.NoPermiteProducir = (bool)row[368];
                    // Detalle is the only collection created before the loop, so it is empty
                    // rather than null for a sale with no lines. The other child lists are created
                    // lazily on the first matching row, and they stay null when the sale has none.
                    venta.Detalle = new List<VentaDetalle>();
                    // Every region below runs for every joined row and adds its item only if that
                    // id is not yet in its list. With 12 rows built from 3 lines, 2 taxes and 2
                    // payments, Detalle ends with 3 entries and Pagos with 2.
                    foreach (System.Data.DataRow data in result.Rows) {
                        #region facturas
                        // Paid invoices come from the facturaPago join on idVenta. A 0 id means
                        // the row has no paid invoice.
                        if (Int32.Parse(data[507].ToString()) > 0) {
                            if (venta.FacturasComplementoPago == null) {
                                venta.FacturasComplementoPago = new List<FacturaComplementoPago>();
                            }
                            // Counts existing entries with the same id to avoid adding duplicates
                            // caused by the join multiplication. The comparison widens both sides
                            // to long, while Id is stored through Convert.ToInt32.
                            Int32 facturaComplementoPagoCont = venta.FacturasComplementoPago.Where(x => x.Id == Convert.ToInt64(data[507].ToString())).Count();



                            if (facturaComplementoPagoCont == 0)
                            {
                                venta.FacturasComplementoPago.Add(new FacturaComplementoPago()
                                {
                                    Id = Convert.ToInt32(data[507].ToString()),
                                    Serie = data[508].ToString(),
                                    Folio = Convert.ToInt64(data[509].ToString()),
                                    ImportePagado = Convert.ToDecimal(data[510].ToString()),
                                    TipoComprobante = new TipoComprobanteVentaDTO()
                                    {
                                        Id = (int)data[513]
                                    },
                                    Sucursal = new SucursalDTO()
                                    {
                                        Id = (int)data[514]
                                    },
                                    Venta = venta
                                });
                            }
                        }

                        #endregion
                        #region Anticipos
                        // Related anticipos come from the ar join on idDocumentoVentaEmitido.
                        // EsMigracion is read from column 661, which comes from the same ar row.
                        if ((Int32)data[490] > 0)
                        {
                            if (venta.AnticiposRelacionados == null)
                            {
                                venta.AnticiposRelacionados = new List<AnticipoRelacionado>();
                            }
                            Int32 articuloInfoContAnti = venta.AnticiposRelacionados.Where(x => x.Id == (Int32)data[490]).Count();

                            if (articuloInfoContAnti == 0)
                            {
                                venta.AnticiposRelacionados.Add(new AnticipoRelacionado()
                                {
                                    Id = (Int32)data[490],
                                    IdEmpresa = (int)data[491],
                                    IdSucursal = (int)data[492],
                                    IdTipoComprobante = (int)data[493],
                                    Serie = data[494].ToString(),
                                    Folio = (long)data[495],
                                    Uuid = data[496].ToString(),
                                    IdAnticipo = (long)data[497],
                                    Utilizado = (decimal)data[498],
                                    EsMigracion = (bool)data[661],
                                    Venta = venta
                                });
                            }
                        }
                        #endregion

                        #region Detalles
                        // A sale with no detail rows returns DBNull in column 86 through the left
                        // join. In that case this region adds nothing and Detalle stays an empty
                        // list.
                        if (data[86] != null && data[86] != DBNull.Value) {

                            // Each detail line is built only the first time its id appears. Later
                            // rows for the same line fall through to the child regions, which
                            // attach pedimentos and taxes to it.
                            if (venta.Detalle.Where(x => x.Id == Convert.ToInt64(data[86])).Count() == 0) {
                                VentaDetalle det = new VentaDetalle();
                                det.Venta = venta;

                                // Every column read in this block without a DBNull test is
                                // isnull-wrapped in the query, so the unbox sees 0, false or an
                                // empty string for missing data.
                                det.CantidadDespuesConversion = (decimal)data[687];
                                det.TieneToken = (bool)data[618];
                                det.UsuarioPrecioAutoriza = data[683].ToString();
                                det.AplicoPrecioVolumen = (bool)data[619];
                                det.ComplementoConceptoIEDU = data[523].ToString();
                                det.ComplementoConceptoIEDUXML = data[524].ToString();
                                det.SeriesAsignadas = data[588].ToString();
                                det.ConsignadoA = (Int32)data[609] > 0 ? new ConsignadoA() : null;
                                det.TotalIvaRetenidoSinFormula = (decimal)data[610];
                                det.TotalConversion1 = (decimal)data[621];
                                det.TotalConversion2 = (decimal)data[622];
                                det.TotalConversion3 = (decimal)data[623];
                                det.TotalConversion4 = (decimal)data[624];
                                det.PrecioManualVolumen = (bool)data[625];
                                det.Partida = (int)data[653];
                                det.ImporteIvaDetalle = (decimal)data[611];
                                det.CodigoWellario = data[548].ToString();
                                det.MaterialWellario = data[549].ToString();
                                det.GramosRellenoWellario = data[550].ToString();
                                det.ModeloWellario = data[551].ToString();
                                det.PrecioDespuesAutorizacionCosto = (decimal)data[590];
                                det.IdRecetaMarcoFacturada = data[521].ToString();
                                // Customs office, patent and fiscal year are not isnull-wrapped,
                                // so they are tested for DBNull and mapped to 0.
                                det.IdAduana = data[437] != DBNull.Value ? (int)data[437] : 0;
                                det.IdPatente = data[438] != DBNull.Value ? (int)data[438] : 0;
                                det.Ejercicio = data[439] != DBNull.Value ? (int)data[439] : 0;
                                det.NumeroProgresivo = data[440].ToString();
                                det.NumeroPedimento33 = data[441].ToString();
                                det.OrdenDeCompraDetalle = data[426].ToString();
                                det.OrdenDeServicioDetalle = data[427].ToString();
                                det.IdOrdenTrabajoDetalle = (Int32)data[395];
                                det.CostoLista = (decimal)data[391];
                                det.InfoLoteDesc = data[392].ToString();
                                det.CostoMostrar = (decimal)data[339];
                                det.PedimentosExistencia = data[307].ToString();
                                det.Lotes = data[383].ToString();
                                det.CantidadEnNotaCredito = (decimal)data[390];
                                // PedimentosExistencia was set from column 307 just above, and
                                // column 384 selects the same detalle field, so this second
                                // assignment is the value that remains.
                                det.PedimentosExistencia = data[384].ToString();
                                det.SolicitarSeries = (bool)data[296];
                                det.DescripcionAdicional = data[343].ToString();
                                det.SolicitarInformacionAduaneraAlGrabar = (bool)data[309];
                                det.PrecioBaseConDescuentoIncluido = (decimal)data[288];
                                det.IdTipoComprobanteSolicitudCompra = (int)data[289];
                                det.SerieSolicitudCompra = data[290].ToString();
                                det.FolioSolicitudCompra = (long)data[291];
                                det.CantidadEntregadaAntesMarcar = (decimal)data[300];
                                det.NombreUsuarioAutorizaCosto = data[292].ToString();
                                det.CondicionDeEntrega = data[347].ToString();
                                det.Envase = data[348].ToString();
                                det.Origen = data[349].ToString();
                                det.CantidadOriginalCopiada = (decimal)data[350];
                                det.PrecioAntesAutorizacionCosto = (decimal)data[293];
                                det.PrecioDespuesAutorizacionCosto = (decimal)data[294];
                                det.Medidas = (data[266] == System.DBNull.Value) ? "" : data[266].ToString();

                                det.Id = (Int64)data[86];
                                det.Aduana = (data[87] == System.DBNull.Value) ? "" : data[87].ToString();
                                det.AduanaFecha = (data[88] != System.DBNull.Value ? (DateTime?)data[88] : null);
                                det.AduanaPedimento = (data[89] == System.DBNull.Value ? "" : data[89].ToString());
                                det.Articulo = new ArticuloDTO();
                                // Articulo.Id is unboxed from detalle.idArticulo as Int64. The
                                // article's line and first-level line come from isnull-wrapped
                                // columns, so they unbox even when the article join fails.
                                det.Articulo.Id = (Int64)data[90];
                                det.Articulo.Linea = new Linea { Id = (int)data[620] };
                                det.Articulo.Clave = data[121].ToString();
                                det.Articulo.IdLineaPrimerNivel = (int)data[589];
                                det.Articulo.ClaseArticulo = (data[330] == System.DBNull.Value ? null : new ClaseArticulo() { Id = (Int32)data[330], Clave = (Int32)data[331] });
                                det.Articulo.Categoria = (data[303] == System.DBNull.Value ? null : new CategoriaArticulo() { Id = (Int32)data[303], Clave = (Int32)data[306] });
                                det.Articulo.Costo = (data[122] == System.DBNull.Value ? new decimal(0) : (decimal)data[122]);
                                det.Articulo.Nombre = (data[172] == System.DBNull.Value ? "" : data[172].ToString());
                                det.Articulo.NombreCorto = (data[123] == System.DBNull.Value ? "" : data[123].ToString());
                                // NoImprimirEnFactura uses OR with the DBNull test, so a NULL
                                // reads as true (do not print). EsAnticipo uses AND, so a NULL
                                // reads as false.
                                det.Articulo.NoImprimirEnFactura = (data[124] == System.DBNull.Value) || ((Boolean)data[124]);
                                det.Articulo.EsAnticipo = (data[125] != System.DBNull.Value) && ((Boolean)data[125]);
                                det.Articulo.CuentaSAInventario = (data[177] == System.DBNull.Value ? null : new CuentaInventario() { Id = (Int32)data[177] });
                                det.Articulo.ManejoCostoIdentificado = (data[242] != System.DBNull.Value && ((Boolean)data[242]));
                                det.Articulo.ValorConversion1 = (decimal)data[631];
                                det.Articulo.ValorConversion2 = (decimal)data[632];
                                det.Articulo.ValorConversion3 = (decimal)data[633];
                                det.Articulo.ValorConversion4 = (decimal)data[634];
                                det.Articulo.AplicaTasaCeroAgape = (bool)data[669];
                                det.Articulo.OpcionConversion1 = (bool)data[635];
                                det.Articulo.OpcionConversion2 = (bool)data[636];
                                // Each of the four conversion units is attached only when its id
                                // is positive, with the abbreviation from the matching conversionN
                                // join.
                                if ((int)data[637] > 0) {
                                    det.Articulo.Conversion1 = new UnidadMedida() {
                                        Id = (int)data[637],
                                        Abreviacion = data[641].ToString()
                                    };
                                }
                                if ((int)data[638] > 0) {
                                    det.Articulo.Conversion2 = new UnidadMedida()
                                    {
                                        Id = (int)data[638],
                                        Abreviacion = data[642].ToString()
                                    };
                                }
                                if ((int)data[639] > 0) {
                                    det.Articulo.Conversion3 = new UnidadMedida()
                                    {
                                        Id = (int)data[639],
                                        Abreviacion = data[643].ToString()
                                    };
                                }
                                if ((int)data[640] > 0) {
                                    det.Articulo.Conversion4 = new UnidadMedida()
                                    {
                                        Id = (int)data[640],
                                        Abreviacion = data[644].ToString()
                                    };
                                }
                                // Cantidad1 is unboxed without a DBNull test. Cantidad2 and the
                                // amounts below fall back to 0 on NULL.
                                det.Cantidad1 = (decimal)data[91];
                                det.Cantidad2 = (data[92] == System.DBNull.Value ? new decimal(0) : (decimal)data[92]);
                                det.CuentaInventario = (data[93] == System.DBNull.Value ? null : new CuentaInventarioDTO() { Id = (Int32)data[93] });
                                det.CuentaPredial = (data[94] == System.DBNull.Value ? "" : data[94].ToString());
                                det.Descripcion = (data[95].ToString());
                                det.DescuentoGlobalProrrateado = (data[96] == System.DBNull.Value ? new decimal(0) : (decimal)data[96]);
                                det.DescuentoUnidadMedida1 = (data[97] == System.DBNull.Value ? new decimal(0) : (decimal)data[97]);
                                det.Moneda = (data[98] == System.DBNull.Value ? null : new Moneda() { Id = (Int32)data[98] });
                                det.Series = (data[99] == System.DBNull.Value ? "" : data[99].ToString());
                                det.Subtotal = (data[100] == System.DBNull.Value ? new decimal(0) : (decimal)data[100]);
                                det.Total = (data[101] == System.DBNull.Value ? new decimal(0) : (decimal)data[101]);
                                det.SubTotalQueGravaIva = (data[102] == System.DBNull.Value ? new decimal(0) : (decimal)data[102]);
                                det.SubTotalIeps = (data[103] == System.DBNull.Value ? new decimal(0) : (decimal)data[103]);
                                det.UnidadMedida1 = (data[104] == System.DBNull.Value ? null : new UnidadMedida() { Id = (Int32)data[104], Abreviacion = (data[105] == System.DBNull.Value ? "" : data[105].ToString()), Nombre = (data[106] == System.DBNull.Value ? "" : data[106].ToString()) });
                                det.UnidadMedida2 = (data[107] == System.DBNull.Value ? null : new UnidadMedida() { Id = (Int32)data[107], Abreviacion = (data[108] == System.DBNull.Value ? "" : data[108].ToString()), Nombre = (data[109] == System.DBNull.Value ? "" : data[109].ToString()) });
                                det.PrecioBase = (data[110] == System.DBNull.Value ? new decimal(0) : (decimal)data[110]);
                                det.UnidadMedida1Nombre = (data[111] == System.DBNull.Value ? "" : data[111].ToString());
                                det.TipoIeps = (data[112] == System.DBNull.Value ? "" : data[112].ToString());
                                det.PrecioBaseantesIva = (data[113] == System.DBNull.Value ? new decimal(0) : (decimal)data[113]);
                                det.SubTotalAntesIva = (data[114] == System.DBNull.Value ? new decimal(0) : (decimal)data[114]);
                                det.OtrasConversiones = (data[115] == System.DBNull.Value ? "" : data[115].ToString());
                                det.PrecioBaseAntesDescuento = (data[116] == System.DBNull.Value ? new decimal(0) : (decimal)data[116]);
                                det.DescuentoUnidadMedidaTotal = (data[117] == System.DBNull.Value ? new decimal(0) : (decimal)data[117]);
                                det.NumeroOrdenTicketExtra = (data[118] == System.DBNull.Value ? "" : data[118].ToString());
                                det.AgenciaAduanal = (data[119] == System.DBNull.Value ? "" : data[119].ToString());
                                det.CantidadEntregada = (data[120] == System.DBNull.Value ? new decimal(0) : (decimal)data[120]);
                                // CodigoBarra is filled from column 121, the same articulo.clave
                                // column used for Articulo.Clave.
                                det.CodigoBarra = data[121].ToString();
                                det.NoImprimirEnFactura = (data[124] == System.DBNull.Value) || ((Boolean)data[124]);
                                det.Articulo.ValorConversionComercioExterior = (decimal)data[603];
                                // The foreign trade conversion unit is attached only for a
                                // positive umConvCE id. Its name falls back to an empty string.
                                if (data[600] != System.DBNull.Value) {
                                    if ((Int32)data[600] > 0) {
                                        det.Articulo.ConversionComercioExterior = new UnidadMedida() { Id = (Int32)data[600], Clave = (Int32)data[601], Nombre = (data[602] == System.DBNull.Value) ? "" : data[602].ToString() };
                                    }
                                }

                                if (data[585] != System.DBNull.Value) {
                                    if ((Int32)data[585] > 0) {
                                        det.ConsignadoA = new ConsignadoA() { 
                                            Id = (Int32)data[585],
                                            Clave = (Int32)data[586],
                                            Nombre = (data[587] == System.DBNull.Value) ? "" : data[587].ToString()
                                        };
                                    }
                                }


                                // Personas is set only for a positive value, so 0 leaves the
                                // VentaDetalle default.
                                if (data[599] != System.DBNull.Value) {
                                    if ((Decimal)data[599] > 0) {
                                        det.Personas = (Decimal)data[599];
                                    }
                                }
                                
                                // The budget assignment detail id is parsed from text, and 0 gives
                                // null.
                                det.AsignacionPresupuestoProyectoDetalle = (Convert.ToInt64(data[338].ToString()) > 0 ? new AsignacionPresupuestoProyectoDetalle { Id = Convert.ToInt64(data[338].ToString()) } : null);
                                ultimoId = (Int64)data[86];
                                venta.Detalle.Add(det);
                            }
                        }
                        #endregion
                        #region Pedimentos
                        // Pedimentos are attached to the detail line added most recently, not
                        // looked up by the row's detail id. This holds only while every row for
                        // one line arrives before any row of the next line.
                        if (venta.Detalle != null) {
                            if (venta.Detalle.Count > 0) {
                                // Takes the last element of Detalle. When the current row created
                                // a new line, this is that line. Otherwise it is the line created
                                // by an earlier row.
                                VentaDetalle det = venta.Detalle[venta.Detalle.Count - 1];
                                if (data[138] != System.DBNull.Value) {
                                    if (det.SeriePedimento == null) {
                                        det.SeriePedimento = new List<VentaDetalleSeriePedimento>();
                                    }
                                    // Each pedimento id is added once per line. NULL serie,
                                    // number, customs and agency fields become empty strings, a
                                    // NULL date stays null, and a NULL identified article becomes
                                    // 0.
                                    if (det.SeriePedimento.Where(x => x.Id == Convert.ToInt64(data[138])).Count() == 0) {
                                        det.SeriePedimento.Add(new VentaDetalleSeriePedimento() { Detalle = det, Id = (Int64)data[138], Serie = (data[140] == System.DBNull.Value ? "" : data[140].ToString()), NumeroPedimento = (data[141] == System.DBNull.Value ? "" : data[141].ToString()), FechaPedimento = (data[142] != System.DBNull.Value ? (DateTime?)data[142] : null), Aduana = (data[143] == System.DBNull.Value ? "" : data[143].ToString()), AgenciaAduanal = (data[144] == System.DBNull.Value ? "" : data[144].ToString()), IdArticuloIdentificado = (data[145] == System.DBNull.Value ? 0L : (Int64)data[145]) });
                                    }
                                }
                            }
                        }
                        #endregion
                        #region impuestos
                        // Taxes use the same last-added detail line as pedimentos.
                        if (venta.Detalle != null) {
                            if (venta.Detalle.Count > 0) {
                                VentaDetalle det = venta.Detalle[venta.Detalle.Count - 1];
                                if (data[146] != System.DBNull.Value) {
                                    if (det.Impuestos == null) {
                                        det.Impuestos = new List<VentaImpuesto>();
                                    }
                                    // Besides the duplicate test, this requires the last-added
                                    // line's id to equal the row's detalle.id. A tax row belonging
                                    // to any other line is skipped rather than attached to the
                                    // wrong line.
                                    if (det.Impuestos.Where(x => x.Id == Convert.ToInt64(data[146])).Count() == 0 && det.Id == Convert.ToInt64(data[86])) {
                                        det.Impuestos.Add(new VentaImpuesto() {
                                            Detalle = det,
                                            Id = (Int64)data[146],
                                            Numero = (data[147] == System.DBNull.Value ? 0 : (int)data[147]), IdImpuesto = (data[148] == System.DBNull.Value ? 0 : (int)data[148]),
                                            Tasa = (data[149] == System.DBNull.Value ? new decimal(0) : (decimal)data[149]),
                                            Importe = (data[150] == System.DBNull.Value ? new decimal(0) : (decimal)data[150]),
                                            Base = (data[151] == System.DBNull.Value ? new decimal(0) : (decimal)data[151]),
                                            Tipo = (data[152] == System.DBNull.Value ? "" : data[152].ToString()),
                                            IncluidoEnPrecio = (data[153] != System.DBNull.Value && ((Boolean)data[153])),
                                            NombreImpuesto = (data[154] == System.DBNull.Value ? "" : data[154].ToString()),
                                            Impuesto = (data[155] == System.DBNull.Value ? null : new ImpuestoTipo() { Id = (Int32)data[155] }),
                                            ImpuestoId = (data[156] == System.DBNull.Value ? 0 : (int)data[156])
                                        });
                                    }
                                }
                            }
                        }
                        #endregion
                        #region detalleCartaPorte
                        // Carta porte detail ids are isnull-wrapped, so a missing row gives 0 and
                        // is skipped by the parse-and-compare.
                        if (data[231] != System.DBNull.Value) {
                            if (Int64.Parse(data[231].ToString()) > 0) {
                                if (venta.DetalleCartaPorte == null) {
                                    venta.DetalleCartaPorte = new List<VentaDetalleCartaPorte>();
                                }
                                if (venta.DetalleCartaPorte.Where(x => x.Id == Convert.ToInt64(data[231])).Count() == 0) {
                                    // Each carta porte line carries its article and unit of
                                    // measure built from the isnull-wrapped join columns, so both
                                    // objects exist even when those joins found nothing.
                                    venta.DetalleCartaPorte.Add(new VentaDetalleCartaPorte() { Venta = venta, Id = (Int64)data[231], Cantidad = (data[232] == System.DBNull.Value ? new decimal(0) : (decimal)data[232]), Peso = (data[233] == System.DBNull.Value ? "" : data[233].ToString()), Marca = (data[234] == System.DBNull.Value ? "" : data[234].ToString()), ValorDeclarado = (data[235] == System.DBNull.Value ? "" : data[235].ToString()), Descripcion = (data[236] == System.DBNull.Value ? "" : data[236].ToString()), Articulo = new ArticuloCartaPorte() { Id = (Int64)data[237], Clave = (data[238] == System.DBNull.Value ? "" : data[238].ToString()) }, UnidadMedida = new UnidadMedida() { Id = (Int32)data[239], Abreviacion = (data[240] == System.DBNull.Value ? "" : data[240].ToString()) } });
                                }
                            }
                        }
                        #endregion

                        #region otros
                        // Extra label and value pairs for the sale come from
                        // tblDocumentosVentasEmitidosOtros. They are deduplicated by id across the
                        // multiplied rows.
                        if (data[157] != System.DBNull.Value)
                        {
                            if (venta.Otros == null)
                            {
                                venta.Otros = new List<VentaOtro>();
                            }
                            if (venta.Otros.Where(x => x.Id == Convert.ToInt64(data[157])).Count() == 0)
                            {
                                venta.Otros.Add(new VentaOtro() { Venta = venta, Id = (Int64)data[157], Etiqueta = (data[158] == System.DBNull.Value ? "" : data[158].ToString()), Tipo = (data[159] == System.DBNull.Value ? 0 : (int)data[159]), Valor = (data[160] == System.DBNull.Value ? "" : data[160].ToString()) });
                            }
                        }
                        #endregion

                        #region InformacionRenta
                        // Column 689 is the same on every row. The null test below means the
                        // rental service is called on the first row with a positive id and skipped
                        // after that.
                        if (Int64.Parse(data[689].ToString()) > 0)
                        {
                            if (venta.InformacionRenta == null)
                            {
                                // Assigns whatever FindById returns. If it returns null, the next
                                // row's null test calls the service again.
                                venta.InformacionRenta = sir.FindById(Int64.Parse(data[689].ToString()));
                            }
                        }
                        #endregion

                        #region EtiqutasCartaPorte
                        // Carta porte labels keep id, label text and type. Column 163, the parent
                        // document id, is not read.
                        if (data[161] != System.DBNull.Value)
                        {
                            if (venta.EtiquetasCartaPorte == null)
                            {
                                venta.EtiquetasCartaPorte = new List<VentaCartaPorte>();
                            }
                            if (venta.EtiquetasCartaPorte.Where(x => x.Id == Convert.ToInt64(data[161])).Count() == 0)
                            {
                                venta.EtiquetasCartaPorte.Add(new VentaCartaPorte() { Venta = venta, Id = (Int64)data[161], Etiqueta = (data[162] == System.DBNull.Value ? "" : data[162].ToString()), Tipo = (data[164] == System.DBNull.Value ? 0 : (int)data[164]) });
                            }
                        }
                        #endregion
                        #region VentasAfectas
                        // Affected documents read their id through Convert.ToInt64, which accepts
                        // int or bigint, while folio and importe are unboxed directly.
                        if (data[165] != System.DBNull.Value)
                        {
                            if (venta.VentaAfecta == null)
                            {
                                venta.VentaAfecta = new List<VentaAfecta>();
                            }
                            if (venta.VentaAfecta.Where(x => x.Id == Convert.ToInt64(data[165])).Count() == 0)
                            {
                                // Column 167 (afecta.idDocumentoVentaEmitido) is not mapped. Each
                                // VentaAfecta only points back to this venta object.
                                venta.VentaAfecta.Add(new VentaAfecta() { Venta = venta, Id = Convert.ToInt64(data[165]), Folio = (data[166] == System.DBNull.Value ? 0L : (Int64)data[166]), Importe = (data[168] == System.DBNull.Value ? new decimal(0) : (decimal)data[168]), Serie = (data[169] == System.DBNull.Value ? "" : data[169].ToString()) });
                            }
                        }
                        #endregion
                        #region formasPago
                        // A payment row exists when pago.id is non-null. Its cheque, terminal and
                        // deposit data come from left joins keyed on pago.idDatosCheque,
                        // idDatosTerminal and idDatosDeposito.
                        if (data[126] != System.DBNull.Value) {
                            if (venta.Pagos == null) {
                                venta.Pagos = new List<VentaPago>();
                            }
                            // Counts payments that already have this id. For example, a sale with
                            // 2 payments and 3 detail lines returns 6 rows, and each payment is
                            // added only on its first row.
                            Int32 con = venta.Pagos.Where(x => x.Id == Convert.ToInt64(data[126])).Count();
                            if (con == 0) {
                                // Each of the three bank-data blocks is built only when its
                                // isnull-wrapped id is positive. A payment with none of them keeps
                                // all three properties null. Cheque date and deposit date are
                                // unboxed directly whenever their block is built.
                                venta.Pagos.Add(new VentaPago() {
                                    Venta = venta,
                                    Id = (Int64)data[126],
                                    Condicion = (data[127] == System.DBNull.Value ? null : new FormaPago() { Id = (Int32)data[127], Clave = (Int32)data[128], Nombre = data[129].ToString() }),
                                    Metodo = (data[130] == System.DBNull.Value ? null : new MetodoPago() { Id = (Int32)data[130], Clave = (Int32)data[131], Nombre = data[132].ToString() }),
                                    IdConfirmacionDeposito = (Int64)data[680],
                                    Vencimiento = (data[133] != System.DBNull.Value ? (DateTime?)data[133] : null),
                                    Importe = (decimal)data[134],
                                    Digitos = (data[137] == System.DBNull.Value ? "" : data[137].ToString()),
                                    DatosCheque = (Int64)data[465] > 0 ? new DatosCheque()
                                    {
                                        Id = (Int64)data[465],
                                        NumeroCheque = data[466].ToString(),
                                        Banco = new Banco()
                                        {
                                            Id = (int)data[467]
                                        },
                                        Importe = (decimal)data[468],
                                        NumeroAutorizacion = data[469].ToString(),
                                        NumeroCuentaProteccion = data[470].ToString(),
                                        Conciliado = (bool)data[484],
                                        Fecha = (DateTime)data[483],
                                        SustituyeOtraFactura = (bool)data[591],
                                        FacturaSustituye = data[594].ToString()
                                    } : null,
                                    DatosTerminal = (Int64)data[471] > 0 ? new DatosTerminal()
                                    {
                                        Id = (Int64)data[471],
                                        Banco = new Banco()
                                        {
                                            Id = (int)data[472]
                                        },
                                        CuentaBancaria = new CuentaBancaria()
                                        {
                                            Id = (int)data[473]
                                        },
                                        Metodo = new MetodoPagoIngreso()
                                        {
                                            Id = (int)data[474]
                                        },
                                        Terminal = new TerminalBancaria()
                                        {
                                            Id = (int)data[475]
                                        },
                                        Importe = (decimal)data[476],
                                        NumeroLote = data[577].ToString(),
                                        Conciliado = (bool)data[485],
                                        SustituyeOtraFactura = (bool)data[592],
                                        FacturaSustituye = data[595].ToString()
                                    } : null,
                                    DatosDeposito = (Int64)data[477] > 0 ? new DatosDeposito()
                                    {
                                        Id = (Int64)data[477],
                                        Banco = new Banco()
                                        {
                                            Id = (int)data[478]
                                        },
                                        CuentaBancaria = new CuentaBancaria()
                                        {
                                            Id = (int)data[479]
                                        },
                                        Referencia = data[480].ToString(),
                                        Fecha = (DateTime)data[481],
                                        Importe = (decimal)data[482],
                                        Conciliado = (bool)data[486],
                                        SustituyeOtraFactura = (bool)data[593],
                                        FacturaSustituye = data[596].ToString()
                                    } : null
                                });
                          }
                        }
                        #endregion
                        #region cfdisRelacionados
                        // Related CFDIs are joined on cfdiRelacionado.idventa. TipoRelacion comes
                        // from doc.idTipoRelacion, so every related CFDI of one sale gets the same
                        // relation type, or null when it is 0.
                        if (Int64.Parse(data[431].ToString()) > 0) {
                            if (venta.CfdisRelacionados == null) {
                                venta.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                            }
                            Int32 con = venta.CfdisRelacionados.Where(x => x.Id == Convert.ToInt64(data[431])).Count();
                            if (con == 0) {
                                // The relation type is unboxed from isnull-wrapped columns 434 to
                                // 436.
                                venta.CfdisRelacionados.Add(new VentaCfdiRelacionado() { Venta = venta, Id = (Int64)data[431], Uuid = data[432].ToString(), TipoRelacion = ((int)data[434] == 0 ? null : new c_TipoRelacion() { Id = (int)data[434], Clave = data[435].ToString(), Nombre = data[436].ToString() }) });
                            }
                        }
                        #endregion

                        #region complementosPago
                        // ComplementoPago was set from the header before the loop, so this branch
                        // takes effect on the first row of the loop.
                        if (venta.ComplementoPago != null)
                        {
                            // Setting the flag before the query keeps the detail query from
                            // running again on later rows.
                            if (haceEstadoCuenta == false)
                            {
                                haceEstadoCuenta = true;
                                // Runs a separate query for the payment complement lines, using
                                // the id already loaded on ComplementoPago. It goes through a
                                // connection string rather than the current transaction used by
                                // the main query.
                                DataTable complementoPagoDet = oDatos.ObtenerDataTable(sm.cadenaConexion, "select " +
                          "isnull(comPagoDet.id,0),\r\n" +
                          "isnull(comPagoDet.Uuid,''),\r\n" +
                          "isnull(comPagoDet.Serie,''),\r\n" +
                          "isnull(comPagoDet.Folio,''),\r\n" +
                          "isnull(comPagoDet.MonedaDR,''),\r\n" +
                          "isnull(comPagoDet.TipoCambioDR,''),\r\n" +
                          "isnull(comPagoDet.MetodoDePagoDR,''),\r\n" +
                          "isnull(comPagoDet.NumeroParcialidad,0),\r\n" +
                          "isnull(comPagoDet.ImpSaldoAnterior,0),\r\n" +
                          "isnull(comPagoDet.ImpPagado,0),\r\n" +
                          "isnull(comPagoDet.ImpSaldoInsoluto,0)\r\n" +
                          "from tblDocumentosVentasEmitidosComplementosPagosDetalle comPagoDet with(nolock) where comPagoDet.idComplementoPago = " + venta.ComplementoPago.Id);

                                // When no complement lines exist, Detalle on the complement is
                                // left as it was.
                                if (complementoPagoDet.Rows.Count > 0)
                                {
                                    if (venta.ComplementoPago.Detalle == null)
                                    {
                                        venta.ComplementoPago.Detalle = new List<ComplementoPagoDetalle>();
                                    }

                                    foreach (System.Data.DataRow datac in complementoPagoDet.Rows)
                                    {
                                        // The id is converted through its text. NumeroParcialidad,
                                        // ImpSaldoAnterior and ImpPagado are unboxed directly.
                                        // ImpSaldoInsoluto is parsed back from its text form, and
                                        // ToString and Parse both use the current culture.
                                        venta.ComplementoPago.Detalle.Add(new ComplementoPagoDetalle()
                                        {
                                            Id = Convert.ToInt32(datac[0].ToString()),
                                            Uuid = datac[1].ToString(),
                                            Serie = datac[2].ToString(),
                                            Folio = datac[3].ToString(),
                                            MonedaDR = datac[4].ToString(),
                                            TipoCambioDR = datac[5].ToString(),
                                            MetodoDePagoDR = datac[6].ToString(),
                                            NumeroParcialidad = (int)datac[7],
                                            ImpSaldoAnterior = (decimal)datac[8],
                                            ImpPagado = (decimal)datac[9],
                                            ImpSaldoInsoluto = Decimal.Parse(datac[10].ToString()),
                                        });
                                    }
                                }
                            }
                        }
                        #endregion

                        #region facturas
                        // Manual paid invoices come from
                        // tblDocumentosVentasEmitidosFacturasComplementosPagosManuales joined on
                        // idVenta. Their id is isnull-wrapped, so 0 means none.
                        if (Int32.Parse(data[535].ToString()) > 0)
                        {
                            if (venta.FacturasComplementoPagoManual == null)
                            {
                                venta.FacturasComplementoPagoManual = new List<FacturaComplementoPagoManual>();
                            }
                            // Duplicate test for manual invoices, using the same widen-to-long
                            // comparison as the automatic ones.
                            Int32 facturaPagoManual = venta.FacturasComplementoPagoManual.Where(x => x.Id == Convert.ToInt64(data[535].ToString())).Count();



                            if (facturaPagoManual == 0)
                            {
                                venta.FacturasComplementoPagoManual.Add(new FacturaComplementoPagoManual()
                                {
                                    Id = Convert.ToInt32(data[535].ToString()),
                                    Serie = data[536].ToString(),
                                    Folio = data[537].ToString(),
                                    ImporteAnterior = Convert.ToDecimal(data[538].ToString()),
                                    ImportePagado = Convert.ToDecimal(data[539].ToString()),
                                    ImporteSaldoInsoluto = Decimal.Parse(data[540].ToString()),
                                    NumeroParcialidad = Convert.ToInt32(data[541].ToString()),
                                    MetodoPagoDR = data[542].ToString(),
                                    MonedaDR = data[543].ToString(),
                                    Uuid = data[544].ToString(),
                                });
                            }
                        }
                        #endregion

                    }
                }
            }
            // Sorts the lines by NumeroProgresivo as a string, with empty for none. The comparison
            // is by text, so "10" sorts before "2". OrderBy keeps equal keys in their insertion
            // order, so lines without a number stay in the order they were read. The result
            // replaces the list with a new one.
            venta.Detalle = venta.Detalle.OrderBy(f => ((!String.IsNullOrEmpty(f.NumeroProgresivo))) ? f.NumeroProgresivo : "").ToList();

            // The foreign trade complement is loaded only after the loop, using the id saved from
            // column 393.
            if(idComercioExterior > 0)
            {
                // Any exception from this lookup is swallowed, so the sale is still returned with
                // ComplementoComercioExterior unset.
                try
                {
                    venta.ComplementoComercioExterior = ice.FindById(idComercioExterior);

                }
                catch { }
            }

            // Same pattern for the Inbursa addenda: a positive id triggers the load, and an
            // exception leaves it unset.
            if (idAddendaInbursa > 0)
            {
                try
                {
                    venta.AddendaInbursa = iai.FindById(idAddendaInbursa);

                }
                catch { }
            }

            // The Brinovo addenda load has no try/catch, so a failure here is raised to the caller
            // after all other data has been read.
            if (idaddendaBrinovo > 0)
            {
                venta.AddendaBrinovo = la.FindById(idaddendaBrinovo);
            }


            // Rewrites each line's description so that any pedimento note already present is
            // removed and exactly one "Número Pedimento SAT" note is added at the end. Loading and
            // saving the same sale repeatedly then does not pile up notes.
            if (venta.Detalle != null) {
                foreach (VentaDetalle det in venta.Detalle)
                {
                    // Lines without NumeroPedimento33 keep their description untouched.
                    if (!string.IsNullOrEmpty(det.NumeroPedimento33))
                    {
                        // First removes the "\n Número Pedimento SAT:" form with a real newline.
                        // Replace removes every occurrence, not just the first.
                        string aquitaPedimento = "\n Número Pedimento SAT:" + det.NumeroPedimento33;
                        if (det.Descripcion.IndexOf(aquitaPedimento) != -1)
                        {
                            det.Descripcion = det.Descripcion.Replace(aquitaPedimento, "");
                        }
                        // The same note written with a literal backslash followed by n, as two
                        // characters, is removed as well.
                        aquitaPedimento = "\\n Número Pedimento SAT:" + det.NumeroPedimento33;
                        if (det.Descripcion.IndexOf(aquitaPedimento) != -1)
                        {
                            det.Descripcion = det.Descripcion.Replace(aquitaPedimento, "");
                        }

                        // Also removes a form where double spaces in the pedimento number were
                        // collapsed. For example, number "AB  12" also matches note text "AB 12".
                        aquitaPedimento = "\n Número Pedimento SAT:" + det.NumeroPedimento33.Replace("  ", " ");
                        if (det.Descripcion.IndexOf(aquitaPedimento) != -1)
                        {
                            det.Descripcion = det.Descripcion.Replace(aquitaPedimento, "");
                        }


                        // Repeats the three removals for the shorter "\n Pedimento: " label: real
                        // newline, literal backslash-n, and collapsed spaces.
                        aquitaPedimento = "\n Pedimento: " + det.NumeroPedimento33;
                        if (det.Descripcion.IndexOf(aquitaPedimento) != -1)
                        {
                            det.Descripcion = det.Descripcion.Replace(aquitaPedimento, "");
                        }
                        aquitaPedimento = "\\n Pedimento: " + det.NumeroPedimento33;
                        if (det.Descripcion.IndexOf(aquitaPedimento) != -1)
                        {
                            det.Descripcion = det.Descripcion.Replace(aquitaPedimento, "");
                        }

                        aquitaPedimento = "\n Pedimento: " + det.NumeroPedimento33.Replace("  ", " ");
                        if (det.Descripcion.IndexOf(aquitaPedimento) != -1)
                        {
                            det.Descripcion = det.Descripcion.Replace(aquitaPedimento, "");
                        }

                        // When the description still ends with a newline, the last two characters
                        // are dropped, which removes a trailing "\r\n" pair.
                        if (det.Descripcion.EndsWith("\n"))
                        {
                            det.Descripcion = det.Descripcion.Substring(0, det.Descripcion.Length - 2);
                        }
                        // Removes any trailing whitespace left by the removals before the note is
                        // appended.
                        det.Descripcion = det.Descripcion.TrimEnd();

                        // Appends the single canonical note. For example, "Tornillo\n Pedimento:
                        // AB 12" with NumeroPedimento33 "AB 12" becomes "Tornillo\n Número
                        // Pedimento SAT:AB 12".
                        aquitaPedimento = "\n Número Pedimento SAT:" + det.NumeroPedimento33;
                        det.Descripcion += aquitaPedimento;
                    }
                }
            }
            



            // The sale is returned with header, lines, payments, related documents and complements
            // filled. Only the child lists that had matching rows are created; the others stay
            // null.
            return venta;
        }

    }
}
