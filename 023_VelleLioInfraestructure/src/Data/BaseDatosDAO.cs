/*
 * Builds, in memory and without touching any database, a fixed catalogue of Indexado descriptors,
 * each naming a table and either one column (Columna) or an ordered list of columns (Columnas),
 * often with an Include string of pipe-separated column names. The only input is a database name,
 * and it decides whether one group of tblMovimientosCXCDetalle entries goes into the result. Every
 * call builds and returns a new list in a fixed order, and no state is shared between calls. The
 * caller receives the list and decides what to do with the descriptors.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using System.Web;
using System.Data.SqlClient;
using Spring.Context.Support;

namespace VelleLio.Infraestructure.Data
{
    public partial class BaseDatosDAO : IBaseDatosDAO
    {

        /// <summary>
        /// Returns 153 descriptors when nombreBD passes the name check and 140 when it does not.
        /// The 13-entry difference is the tblMovimientosCXCDetalle group. nombreBD must not be
        /// null, because it is lowercased before any other work. A null name throws
        /// NullReferenceException, and no list is returned.
        /// </summary>
        public List<VelleLio.Infraestructure.Core.Indexado> ObtenerListaIndexados(String nombreBD)
        {

            // The list is created fresh on every call. A caller that adds, removes or edits
            // entries changes only its own copy. Later calls still get the full, unchanged
            // catalogue.
            List<VelleLio.Infraestructure.Core.Indexado> xmlIndexados = new List<VelleLio.Infraestructure.Core.Indexado>();
            // This is the multi-column form: Columnas holds five names in a set order, and Include
            // names one more column. The order of Columnas is kept exactly as written, because
            // List<string> preserves insertion order.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblPlaneacionyPronosticosProductosSucursal",
                Include = "proyeccionEstacionalMes",
                Columnas = new List<string>() { "idEmpresa", "idSucursal", "idArticulo", "mes", "anno" }
            });
            // This is the single-column form, which sets only Tabla and Columna. Include is left
            // unset here, unlike the entries that assign it.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCFDDetalle", Columna = "idCFD" });
            // Include may hold several names joined by the pipe character. Here that is two names,
            // fecha and UUID. Any code that reads this value has to split on that character to
            // recover the separate names.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCFD",
                Include = "fecha|UUID",
                Columnas = new List<string>() { "tipoComprobante", "cfdEnviado" }
            });
            // The next two entries target different tables on the same column name, uUID. Each
            // descriptor is matched only by its own Tabla value.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblGastos", Columna = "uUID" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCajasChicaDetalle", Columna = "uUID" });
            // Columna and Include can both be set on the single-column form. This entry names
            // idCompra as its extra column.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasXmls", Columna = "uUID", Include = "idCompra" });
            // The multi-column form can also appear without Include. Here only Tabla and a
            // two-name Columnas list are set.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMovimientosCXPDetalle",
                Columnas = new List<string>() { "idCompra", "idCheque" }
            });
            // The comparison is case-insensitive because the name is lowercased first. "SOLTEDEX",
            // "Soltedex" and "soltedex" all skip the block, while any other name enters it.
            // ToLower uses the current culture, so the match depends on the thread's culture
            // settings.
            if (nombreBD.ToLower() != "soltedex")
            {
                // Inside the block, the first nine entries each name tblMovimientosCXCDetalle with
                // a different single column. That gives one separate descriptor per column, rather
                // than one combined entry.
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "idcxc" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "idCliente" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "importeCargo" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "importeAbono" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "diferencia" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "docuAfectaSerie" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "docuAfectaNumero" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "docuSerie" });
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "docuNumero" });
                // This entry keys on idCliente and carries a long Include list, which repeats
                // several names that also have single-column entries above. Nothing in the method
                // checks for overlap between entries, so the repetition stays in the result.
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
                {
                    Tabla = "tblMovimientosCXCDetalle",
                    Include = "id|idMovimientoCXC|idcxc|idConsignado|idEmpresa|idSucursal|numeroGuia|idConceptoCargoAbonoCXC|docuSerie|docuNumero|docuAfectaSerie|docuAfectaNumero|importeCargo|importeAbono|importeAbonado|diferencia|importeFactura|fechaVencimiento|fechaCancelacion|impMonedaExtranjera|subtotal|iva|formaPago|idVenta|folioPago",
                    Columnas = new List<string>() { "idCliente" }
                });
                // This entry and the next both use idCliente, cargoAbono and fechaCancelacion, in
                // different positions and with different companions. Here idcxc comes first and
                // importeCargo is an Include name. The next entry starts with idCliente and puts
                // importeCargo in Columnas.
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
                {
                    Tabla = "tblMovimientosCXCDetalle",
                    Include = "id|idMovimientoCXC|idConceptoCargoAbonoCXC|docuSerie|docuNumero|importeCargo|fechaVencimiento|impMonedaExtranjera|idVenta|idMoneda",
                    Columnas = new List<string>() { "idcxc", "idCliente", "cargoAbono", "fechaCancelacion" }
                });
                // The Include list here is only three names, a much shorter set than the entry
                // before it.
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
                {
                    Tabla = "tblMovimientosCXCDetalle",
                    Include = "idMovimientoCXC|docuSerie|docuNumero",
                    Columnas = new List<string>() { "idCliente", "cargoAbono", "fechaCancelacion", "importeCargo" }
                });
                // This is the last of the 13 conditional entries. Everything after the closing
                // brace is added whatever the database name is.
                xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXCDetalle", Columna = "idVenta" });
            }
            // tblArticuloCosteo returns several times later with other shapes: as a five-column
            // entry, as idAfecta alone, and as a run of single columns. The list keeps every entry
            // as given; it neither merges nor deduplicates them.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblArticuloCosteo",
                Include = "idEmpresa|idSucursal|idCuentaInventario|cantidadCargo|cantidadAbono",
                Columnas = new List<string>() { "idArticuloServicio" }
            });
            // This entry keys tblDocumentosVentasEmitidos on anio then mes. Its Include names the
            // identifier columns of the document, such as idCliente, idEmpresa and idVendedor.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "id|idCliente|idDocumentoVenta|idEmpresa|idCuentaVenta|idSucursal|idVendedor",
                Columnas = new List<string>() { "anio", "mes" }
            });
            // This entry keys on idDocumentoVenta alone, with an Include list covering totals,
            // copy references, dates and the comment text.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "totalComprobante|idsComprobantesCopiados|idEmpresa|idSucursalCopia|fechaCancelacion|fechaEmision|folio|serieDocumentoCopia|folioDocumentoCopia|idTipoComprobanteCopia|serie|idSucursal|textoComentario",
                Columnas = new List<string>() { "idDocumentoVenta" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "totalComprobante|idsComprobantesCopiados|idEmpresa|idSucursalCopia|fechaCancelacion|fechaEmision|folio|serieDocumentoCopia|folioDocumentoCopia|idTipoComprobanteCopia|serie|idSucursal|textoComentario",
                Columnas = new List<string>() { "idDocumentoVenta" }
            });
            // This is the detail-table counterpart: the key is idArticulo, and Include carries the
            // parent document id and the line total.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidosDetalle",
                Include = "idDocumentoVentaEmitido|total",
                Columnas = new List<string>() { "idArticulo" }
            });
            // Two columns, totalComprobante then fechaCancelacion, form the key here, and
            // fechaEmision is the only Include name.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "fechaEmision",
                Columnas = new List<string>() { "totalComprobante", "fechaCancelacion" }
            });
            // The tax-detail table is keyed on tipo, with the parent detail id and base as Include
            // names.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidosDetalleImpuestos",
                Include = "idDocumentoVentaEmitidoDetalle|base",
                Columnas = new List<string>() { "tipo" }
            });
            // A run of single-column entries starts here, one per table, each naming a lookup
            // column such as codigoExtra, idPoliza or rfc.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblClientes", Columna = "codigoExtra" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCapturasPoliza", Columna = "idCompra" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCheques", Columna = "idPoliza" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCapturasPolizaDetalle", Columna = "idCapturaSAT" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCapturaPolizaDetalleComprobantesNacionales", Columna = "idCapturaSAT" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblProveedoresXmlRecibido", Columna = "rfc" });
            // tblCFD now has its third entry, after the earlier cfdEnviado-based composite. This
            // one is a four-column key with no Include.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCFD",
                Columnas = new List<string>() { "serie", "folio", "UUID", "fechaCancelacion" }
            });
            // This tblCFD entry keys on cfdEnviado alone and includes the issuer name and RFC
            // columns. It differs from the earlier tblCFD entry, which put tipoComprobante in
            // front of cfdEnviado.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCFD",
                Include = "emisorNombre|emisorRFC",
                Columnas = new List<string>() { "cfdEnviado" }
            });
            // This entry and the next keep the same table and Include, idDocumentoVentaEmitido,
            // and change only Columna. A third variant keyed on idDatosTerminal appears further
            // down.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidosPagos",
                Include = "idDocumentoVentaEmitido",
                Columna = "idDatosCheque"
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidosPagos",
                Include = "idDocumentoVentaEmitido",
                Columna = "idDatosDeposito"
            });
            // This entry and the next share both table and Columna (uuid) and differ only in the
            // single Include name: tipoCambio here, tipoFormaPago next. Because they are separate
            // descriptors, a consumer gets two entries for the same key column.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "tipoCambio",
                Columna = "uuid"
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "tipoFormaPago",
                Columna = "uuid"
            });
            // For tblMovimientosPagos, the key is idSucursal. Include names the payment id,
            // method, the user who prepared it and the preparation date.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMovimientosPagos",
                Include = "id|idMetodo|idUsuarioElabora|fechaElabora",
                Columna = "idSucursal"
            });
            // The multi-line initializer here sets only Tabla and Columna. It has the same shape
            // as the one-line single-column entries.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMovimientosPagosDetalle",
                Columna = "idMovimientoPago"
            });
            // This entry and the next are two-column keys without Include, on the cash-cut and
            // price-list tables.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCortesCajaGeneral",
                Columnas = new List<string>() { "idCajero", "importePagosCXCNoEfectivo" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMantenimientoDetalleDeListaDePrecio",
                Columnas = new List<string>() { "idListaDePrecio", "idArticulo" }
            });
            // This entry keys on idVentaCanceladaRojo and carries fechaEmision as its only Include
            // name.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "fechaEmision",
                Columna = "idVentaCanceladaRojo"
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidosPagos",
                Include = "idDocumentoVentaEmitido",
                Columna = "idDatosTerminal"
            });
            // idEmpresa then idSucursal form the key here. The Include names the document id, its
            // type id and the emission date and time.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "id|idDocumentoVenta|fechaEmision|horaEmision",
                Columnas = new List<string>() { "idEmpresa", "idSucursal" }
            });
            // This entry and the next mirror each other. This one keys on
            // idComprobanteCompraDetalle and lists idComprobanteVentaDetalle among its Include
            // names. The next one keys on idComprobanteVentaDetalle and lists
            // idComprobanteCompraDetalle. Each key column also appears in the other entry's
            // Include.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMovimientosInventariosDetalle",
                Include = "id|idMovimiento|idCuentaInventario|idArticuloServicio|idConceptoEntradaSalida|orden|comprobanteSerie|comprobanteFolio|precioVentaBase|precioVentaReal|idTipoComprobante|idTipoComprobanteCompra|idOrigenDestino|observacionesOrigenDestino|idOrigenDestinoAlterno|observacionesOrigenDestinoAlterno|referencia|comprobanteAfectaSerie|comprobanteAfectaFolio|movimientoAutomatico|cantidadCompra|cantidadVenta|factorConversion|costoUnitarioCompra|costoUnitarioVenta|importeCargo|importeAbono|CargoAbono|cantidadDos|idPersona|fecha|hora|idInformacionAduanera|idComprobanteVentaDetalle|idPostProduccionDetalle|idProveedor|idLote|fechaCancelado|esVentaKit|idArticuloKit|cantidadEnKit|proporcionPrecioKit|idMoneda|tipodeCambio|costoUnitarioCompraOtraMoneda|costoUnitarioVentaOtraMoneda|importeCargoOtraMoneda|importeAbonoOtraMoneda|cuentaContable|centroCosto|idCuentaContable|idCentroCosto|idCentrodeCosto",
                Columna = "idComprobanteCompraDetalle"
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMovimientosInventariosDetalle",
                Include = "idMovimiento|idCuentaInventario|idArticuloServicio|idConceptoEntradaSalida|orden|comprobanteSerie|comprobanteFolio|precioVentaBase|precioVentaReal|idTipoComprobante|idTipoComprobanteCompra|idOrigenDestino|observacionesOrigenDestino|idOrigenDestinoAlterno|observacionesOrigenDestinoAlterno|referencia|comprobanteAfectaSerie|comprobanteAfectaFolio|movimientoAutomatico|cantidadCompra|cantidadVenta|factorConversion|costoUnitarioCompra|costoUnitarioVenta|importeCargo|importeAbono|CargoAbono|cantidadDos|idPersona|fecha|hora|idInformacionAduanera|idComprobanteCompraDetalle|idPostProduccionDetalle|idProveedor|idLote|fechaCancelado|esVentaKit|idArticuloKit|cantidadEnKit|proporcionPrecioKit|idMoneda|tipodeCambio|costoUnitarioCompraOtraMoneda|costoUnitarioVentaOtraMoneda|importeCargoOtraMoneda|importeAbonoOtraMoneda]",
                Columna = "idComprobanteVentaDetalle"
            });
            // The inventory movements key is five columns, ending with anio and mes, and clave is
            // its only Include. A similar tblCapturasPoliza entry further down uses mes without
            // anio.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblMovimientosInventarios",
                Include = "clave",
                Columnas = new List<string>() { "idEmpresa", "idSucursal", "idTipoPoliza", "anio", "mes" }
            });
            // This second tblArticuloCosteo composite puts idArticuloServicio fourth, after the
            // company, branch and inventory account, with fecha last. The earlier entry keyed on
            // idArticuloServicio alone.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblArticuloCosteo",
                Include = "cantidadCargo|cantidadAbono",
                Columnas = new List<string>() { "idEmpresa", "idSucursal", "idCuentaInventario", "idArticuloServicio", "fecha" }
            });
            // This entry and the next both cover tblCapturasPolizaDetalle with importeCargo and
            // importeAbono as Include names. The first keys on idCapturaPoliza, and the second
            // keys on idCuentaContable and includes idCapturaPoliza.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPolizaDetalle",
                Include = "importeCargo|importeAbono",
                Columnas = new List<string>() { "idCapturaPoliza" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPolizaDetalle",
                Include = "idCapturaPoliza|idCentroCosto|importeCargo|importeAbono",
                Columnas = new List<string>() { "idCuentaContable" }
            });
            // tblCapturasPoliza gets several entries from here on, keyed variously by
            // company/branch/type/clave/estado, by mes/estado, by idSucursal, by
            // company/branch/type/mes and by estado alone. Each entry is independent of the
            // others.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPoliza",
                Include = "mes|fecha|concepto|PolizaModelo|alta|baja|cambio|comentarios|codigoUsuario|numeroCheque|idCompra",
                Columnas = new List<string>() { "idEmpresa", "idSucursal", "idTipoPoliza", "clave", "estado" }
            });
            // In this entry, idEmpresa and idSucursal are Include names rather than key columns,
            // which is the reverse of their role in the entry just before.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPoliza",
                Include = "idEmpresa|idSucursal|fecha",
                Columnas = new List<string>() { "mes", "estado" }
            });
            // tblCuentasContables is keyed on cuentaNivel1 and includes idNivel and
            // idNaturalezaSaldo. Single-column entries on idPadreNivel and idNivel for the same
            // table appear near the end.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCuentasContables",
                Include = "idNivel|idNaturalezaSaldo",
                Columnas = new List<string>() { "cuentaNivel1" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturaPolizaDetalleTransferencias",
                Include = "",
                Columnas = new List<string>() { "idCapturaSAT" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturaPolizaDetalleCheques",
                Include = "",
                Columnas = new List<string>() { "idCapturaSAT" }
            });
            // This entry keys tblCapturasPoliza on idSucursal and includes idTipoPoliza.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPoliza",
                Include = "idTipoPoliza",
                Columnas = new List<string>() { "idSucursal" }
            });
            // The detail table is keyed on idCarteraContabilidadCXP and includes only id.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPolizaDetalle",
                Include = "id",
                Columnas = new List<string>() { "idCarteraContabilidadCXP" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPoliza",
                Include = "clave",
                Columnas = new List<string>() { "idEmpresa", "idSucursal", "idTipoPoliza", "mes" }
            });
            // tblCarteraContabilidadCXP gets three entries. Two begin with idEmpresa then
            // idProveedor, and the third keys on idProveedor alone with id included.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCarteraContabilidadCXP",
                Include = "factura|importeAbono|importeCargo",
                Columnas = new List<string>() { "idEmpresa", "idProveedor", "idCarteraContabilidadCXPTipo" }
            });
            // This five-column key has no Include. It adds factura and porcentajeProntoPago to the
            // key columns of the entry before it.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCarteraContabilidadCXP",
                Columnas = new List<string>() { "idEmpresa", "idProveedor", "factura", "idCarteraContabilidadCXPTipo", "porcentajeProntoPago" }
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCarteraContabilidadCXP",
                Include = "id",
                Columnas = new List<string>() { "idProveedor" }
            });
            // The key is estado alone, and id is the only Include name.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCapturasPoliza",
                Include = "id",
                Columnas = new List<string>() { "estado" }
            });
            // The monthly-balance table is keyed with anio first, then company, supplier and type,
            // and id is included.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCarteraContabilidadCXPSaldosMensuales",
                Include = "id",
                Columnas = new List<string>() { "anio", "idEmpresa", "idProveedor", "idCarteraContabilidadCXPTipo" }
            });
            // Here the key is anio alone. The Include list carries the three identifying columns
            // plus 26 balance columns, h00 to h12 and d00 to d12, 13 of each.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCarteraContabilidadCXPSaldosMensuales",
                Include = "idEmpresa|idProveedor|idCarteraContabilidadCXPTipo|h00|h01|h02|h03|h04|h05|h06|h07|h08|h09|h10|h11|h12|d00|d01|d02|d03|d04|d05|d06|d07|d08|d09|d10|d11|d12",
                Columnas = new List<string>() { "anio" }
            });
            // The key is id, and the Include is limited to the two opening-balance columns h00 and
            // d00.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblCarteraContabilidadCXPSaldosMensuales",
                Include = "h00|d00",
                Columnas = new List<string>() { "id" }
            });
            // From here to the end, almost every entry is the single-column form. The only
            // exception is one composite on tblDocumentosVentasEmitidos.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "idAfecta" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidos", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidos", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidos", Columna = "idDocumentoCompra" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidos", Columna = "serie" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidos", Columna = "folio" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidos", Columna = "fechaEmision" });
            // A sales-document column is placed among the purchase-document entries. Its position
            // in the list follows its position in this code, not the table name.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idFacturaRemisionada" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidosDetalle", Columna = "idArticulo" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidosDetalle", Columna = "idDocumentoCompraEmitido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosComprasEmitidosDetalleImpuestos", Columna = "idDocumentoCompraEmitidoDetalle" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tbldocumentosventasemitidosdetalle", Columna = "idDocumentoVentaEmitido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosOtros", Columna = "idDocumentoVentaEmitido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosPagos", Columna = "idDocumentoVentaEmitido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosAnticiposRelacionados", Columna = "idDocumentoVentaEmitido" });
            // tblInformacionMedica gets four single-column entries, one for each reference column.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblInformacionMedica", Columna = "idCliente" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblInformacionMedica", Columna = "idMedico" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblInformacionMedica", Columna = "idAseguradora" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblInformacionMedica", Columna = "idCategoria" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblProspectos", Columna = "idDireccion" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idProspecto" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulos", Columna = "idClase" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulos", Columna = "idCategoria" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosEtiquetasCartaPorte", Columna = "idDocumentoVentaEmitido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosDetalleImpuestos", Columna = "idDocumentoVentaEmitidoDetalle" });
            // This composite keys on five columns and includes folio. The five single-column
            // entries right after it repeat idEmpresa, idSucursal, the document id, serie and
            // folio as separate descriptors.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado()
            {
                Tabla = "tblDocumentosVentasEmitidos",
                Include = "folio",
                Columnas = new List<string>() {"idDocumentoVenta", "idSucursal", "idEmpresa", "serie", "totalcomprobante"}
            });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "iddocumentoventa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "serie" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "folio" });

            // A run of single-column entries on tblDocumentosVentasEmitidos covers copy-related
            // references and three user-authorization columns.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idventacopiada" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idComplementoPago" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idSucursalCopia" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idTipoComprobanteCopia" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "serieDocumentoCopia" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "folioDocumentoCopia" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idUsuarioAutorizaCreditoSuspendido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idUsuarioAutorizaCreditoExcedido" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idUsuarioAutorizaComprobantesVencidos" });
            
            // The closing run gives separate single-column entries to company, branch and clave
            // for several master tables. tblArticulos and tblClientes each get three, and
            // tblMovimientosInventarios gets three.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulos", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulos", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulos", Columna = "clave" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblClientes", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblClientes", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblClientes", Columna = "clave" });
            // tblArticuloCosteo gets seven single-column entries here. Several of them repeat
            // columns already used in its composite entries.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "idMovimientoInventarioDetalle" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "idCuentaInventario" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "idArticuloServicio" });   
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "fecha" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticuloCosteo", Columna = "costo" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventarios", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventarios", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventarios", Columna = "clave" });
            // The inventory detail table gets single-column entries for its movement, account,
            // concept, voucher and article columns.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventariosDetalle", Columna = "idMovimiento" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventariosDetalle", Columna = "idCuentaInventario" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventariosDetalle", Columna = "idConceptoEntradaSalida" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventariosDetalle", Columna = "comprobanteSerie" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventariosDetalle", Columna = "comprobanteFolio" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosInventariosDetalle", Columna = "idArticuloServicio" });
            // More single-column entries cover sales columns: customer, emission date, detail
            // article, subtotal, quantity and seller.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idCliente" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "fechaEmision" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosDetalle", Columna = "idArticulo" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosDetalle", Columna = "subtotal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidosDetalle", Columna = "cantidad1" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblDocumentosVentasEmitidos", Columna = "idVendedor" });
            // These entries cover receivables movements, receivable accounts, article categories
            // and the account hierarchy columns.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXC", Columna = "fecha" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblMovimientosCXC", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCuentasDeCuentasPorCobrar", Columna = "clave" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCategoriasArticulos", Columna = "clave" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCuentasContables", Columna = "idPadreNivel" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCuentasContables", Columna = "idNivel" });
            // tblSaldosMensualesCapturaPoliza gets four single-column entries: company, branch,
            // account and anio.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblSaldosMensualesCapturaPoliza", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblSaldosMensualesCapturaPoliza", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblSaldosMensualesCapturaPoliza", Columna = "idCuentaContable" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblSaldosMensualesCapturaPoliza", Columna = "anio" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCuentasTesoreriaNivel", Columna = "idNivel" });
            // The remaining treasury, supplier-code and level entries each name one column on a
            // different table.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblCodigosContablesProveedor", Columna = "codigoContable2" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblChequerasTesoreria", Columna = "idCuentaTesoreriaNivel" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblNiveles", Columna = "lineaImpresion" });
            // The last four entries cover tblArticulosMaxMinReOPeriodo by company, branch, article
            // and inventory account.
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulosMaxMinReOPeriodo", Columna = "idEmpresa" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulosMaxMinReOPeriodo", Columna = "idSucursal" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulosMaxMinReOPeriodo", Columna = "idArticulo" });
            xmlIndexados.Add(new VelleLio.Infraestructure.Core.Indexado() { Tabla = "tblArticulosMaxMinReOPeriodo", Columna = "idCuentaInventario" });            
            // The list is returned in the order entries were added, conditional block included.
            // With a database name other than the excluded one, it holds 153 descriptors; with the
            // excluded name, it holds 140.
            return xmlIndexados;
        }
    }
}
