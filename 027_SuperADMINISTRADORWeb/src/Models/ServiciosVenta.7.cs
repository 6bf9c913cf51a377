/*
 * Saves a sale document through the single-argument Save and then runs the follow-up work its type
 * calls for, inside the current database transaction. That work includes marking copied source
 * documents, applying and returning customer advances, updating receivables, generating purchase
 * requests and production orders, moving inventory, posting partial payments, building the PDF and
 * writing an audit entry. Most branches are chosen by the numeric Tipo.Clave of the document's
 * type and by per-company/branch settings read through ObtenerDiversosEmpresaSucursal.
 * Collaborating services are pulled from the Spring context on each call, and progress messages go
 * to a socket channel keyed by the HTTP session id. Two small helpers shape the values that are
 * concatenated into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.CFD;
using log4net;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Venta, long>
    {
        #region Generales

        /// <summary>
        /// Returns entityTemporal, the entity handed back by the single-argument Save, after every
        /// dependent step has run against it; the points-card step may swap it for the object its
        /// service returns. sqlTran falls back to the session's current NHibernate transaction.
        /// generarInventario and generarCartera gate the inventory and receivables moves and can be
        /// switched off inside when tickets are invoiced. bValidarCSD and nogenerarpdf are used
        /// only by the ImprimirDocumentoVenta call. The method calls itself for the production
        /// orders and advance egress notes it creates, so those documents pass through these same
        /// steps.
        /// </summary>
        public SuperADMINISTRADOR.Core.Venta Save(SuperADMINISTRADOR.Core.Venta entity, bool bValidarCSD, System.Data.SqlClient.SqlTransaction sqlTran = null, bool generarInventario = true, bool generarCartera = true, bool escribirSocket = true, bool nogenerarpdf = false)
        {
            // Every collaborator below is looked up by object name in the Spring context and cast
            // to its interface, once per call rather than once per instance. A renamed object
            // definition or a mismatched type therefore fails here, before Save(entity) writes
            // anything.
            var context = ContextRegistry.GetContext();
            // This service answers every type question in the method: the traspaso type key read
            // just below, the CXC type of this document and of its source, and the inventory-move
            // configuration of a type.
            var ServiciosTipoComprobanteVentas = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");
            var ServiciosSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)context.GetObject("ServiciosSucursal");
            var ServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var ServiciosConfirmacionesDepositos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDeposito)(context.GetObject("ServiciosConfirmacionDeposito"));
            var ServiciosConfiguracionBaseDatosEcommerce = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionBaseDatosEcommerce)(context.GetObject("ServiciosConfiguracionBaseDatosEcommerce"));
            var ServiciosMovimientoCXC = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC)context.GetObject("ServiciosMovimientoCXC");
            var ServiciosArticulo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var ServiciosCompras = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCompra)(context.GetObject("ServiciosCompra"));
            var ServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)(context.GetObject("ServiciosBaseDatos"));
            var ServiciosCliente = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCliente)context.GetObject("ServiciosCliente");
            var ServiciosImpuestos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosImpuestoVentaCompra)context.GetObject("ServiciosImpuestoVentaCompra");
            var ServiciosArticuloCosteo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");
            var ServiciosSeriesFoliosDocumentos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
            var ServiciosComisionesLinea = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionLinea)context.GetObject("ServiciosComisionLinea");
            var ServiciosBitacoraControlDescuento = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBitacoraControlDescuento)context.GetObject("ServiciosBitacoraControlDescuento");
            var ServiciosProduccionUnitaria = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria)context.GetObject("ServiciosProduccionUnitaria");
            // The rental movement service is used in one place only: when a type whose own Clave
            // is 8 copies a rental document, one outgoing MovimientoRenta is recorded per line.
            var ServiciosMovimientoRenta =
                (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoRenta)
                context.GetObject("ServiciosMovimientoRenta");

            // tipoDocumentoV is the numeric key of this document's type and picks most branches
            // below. The code's own messages and region titles tie 50 to credit notes, 30 to
            // invoices, 58 to partial payments and 21/22 to remissions against a reserve invoice;
            // 1, 5 and 10 are the keys that get a PDF in this method. Several later blocks fetch
            // ts/tc through ObtenerTipoComprobanteCXC and compare their Tipo.Clave, which is a
            // separate lookup from this one.
            var tipoDocumentoV = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteTraspaso(entity.TipoComprobanteVenta.Id).Tipo.Clave;

            // Becomes true only after every advance listed in AnticiposRelacionados has been
            // applied to its source row; it then triggers the advance-balance re-check and the
            // automatic egress note near the end of the method.
            var esCopiaPedidoRemisionFactura = false;
            // Filled while advances are applied and read again when the egress note is built. It
            // is non-null whenever esCopiaPedidoRemisionFactura is true, because the advance block
            // throws when no configuration exists.
            ConfiguracionEgresoAnticipo configuracionEgresoAnticipo = null;
            // Read once at the start; it only decides which UsoCfdi the automatic egress note
            // receives when EsKN does not accept the company name.
            var usarCFDI40 = ServiciosEmpresa.EmpresaUsaCfdiVersion40(entity.Empresa.Id);

            // Statements below use either sqlTran or a fresh GetCurrentTransaction call, so a
            // transaction supplied by the caller reaches only some of them; the default here makes
            // both the same one.
            if (sqlTran == null)
            {
                sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            }

            // The duplicate check is skipped when FechaCancelacion is set and when
            // EsComprobanteGeneradoDividido is true; every other save goes through
            // ValidarComprobanteRepetido before anything is written.
            if ((!entity.FechaCancelacion.HasValue) && (!entity.EsComprobanteGeneradoDividido))
            {
                ValidarComprobanteRepetido(entity);
            }

            // Only new documents (Id 0) that are not cancellations are checked against the
            // company's minimum process date; edits and cancellations of existing documents pass
            // whatever their date.
            if (entity.Id == 0 && (!entity.FechaCancelacion.HasValue))
            {
                DateTime? fechaMinimaProceso = ServiciosEmpresa.ObtenerFechaMinimaProceso(entity.Empresa.Id ,0);
                if (fechaMinimaProceso.HasValue)
                {
                    // Both dates become yyyyMMdd integers, so the comparison ignores time of day:
                    // an emission dated the day before the minimum gives a smaller integer and
                    // throws, while any hour on the minimum day itself passes. FechaEmision must
                    // have a value here, since .Value is read directly.
                    int iFechaMinimaProceso = int.Parse(fechaMinimaProceso.Value.ToString("yyyyMMdd"));
                    int iFechaEmision = int.Parse(entity.FechaEmision.Value.ToString("yyyyMMdd"));
                    if (iFechaEmision < iFechaMinimaProceso)
                    {
                        throw new CFDException("La fecha del comprobante es menor a la fecha mínima de proceso:" + fechaMinimaProceso.Value.ToString("dd/MM/yyyy"), 0, "");
                    }
                }
            }
            
            Venta entityTemporal = null;
            
            // Progress messages are keyed by the current HTTP session id, so with escribirSocket
            // true this method needs a request that has session state; the recursive calls further
            // down also pass true.
            if (escribirSocket) { CFSocketServer.EscribirSocket("Guardando...", HttpContext.Current.Session.SessionID); }

            // Previews take the server's current time as their emission hour; for real documents
            // HoraEmision is kept as supplied by the caller.
            if (entity.EsVistaPrevia) 
            { 
                entity.HoraEmision = DateTime.Now.ToLocalTime();
            }

            // FechaEmisionEntero stores the emission date as year times 10000 plus month times 100
            // plus day, the same integer form used by the minimum-date check; it stays untouched
            // when FechaEmision is null.
            if (entity.FechaEmision.HasValue)
                entity.FechaEmisionEntero = int.Parse(((DateTime)entity.FechaEmision).ToString("yyyyMMdd"));

            // The single-argument Save writes the document and returns the entity used from here
            // on; every later step reads its Id to link rows in other tables to this document.
            entityTemporal = Save(entity);

            if (escribirSocket) { CFSocketServer.EscribirSocket("Guardó...", HttpContext.Current.Session.SessionID); }

            // Documents with a series id get that series' schema copied onto the saved entity; an
            // IdSerie of 0 or less leaves Esquema as Save returned it.
            if (entityTemporal.IdSerie > 0)
            {
                entityTemporal.Esquema = ServiciosSeriesFoliosDocumentos.ObtenerEsquema(entityTemporal.IdSerie);
            }

            // When the document was copied from another one (a source type and a source folio
            // above 0), RemisionarComprobante is called for the source in this document's branch,
            // and ActualizarCotizacion receives the source's type, series, folio and SucursalCopia
            // together with this document's cancellation date.
            if (entity.FolioDocumentoCopia > 0 && entity.TipoComprobanteVentaCopia != null)
            {
                RemisionarComprobante(entityTemporal, entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                ActualizarCotizacion(entityTemporal.TipoComprobanteVenta.Id, entityTemporal.Empresa.Id, entityTemporal.SucursalCopia.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia, entityTemporal.FechaCancelacion);
            }
            
            // This block needs a source type, a source folio above 0 and a series that is not the
            // empty string; a null SerieDocumentoCopia still passes the test. Here ts is this
            // document's CXC type and tc the source's.
            if (entityTemporal.TipoComprobanteVentaCopia != null && entityTemporal.SerieDocumentoCopia != "" && entityTemporal.FolioDocumentoCopia > 0)
            {
                // ObtenerTipoComprobanteCXC is asked once for each document; the tests below
                // compare Tipo.Clave of both and, in one case, the type's own Clave.
                var ts = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVenta.Id);
                var tc =
                 ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVentaCopia.Id);

                // A key-23 document copied from a key-24 source sets requisicionCopiada on the
                // source row to 1 when saved and back to 0 when cancelled. The source row is found
                // by its type, escaped series, folio and SucursalCopia.
                if ((ts.Tipo.Clave == 23) && (tc.Tipo.Clave == 24)) //REQUISICION
                {
                    string sql = "";
                    if (!entityTemporal.FechaCancelacion.HasValue)
                    {
                        sql = string.Format("update tblDocumentosVentasEmitidos with(rowlock) set requisicionCopiada = 1 where idDocumentoVenta = {0} and serie = '{1}' and folio = {2} and idSucursal = {3}", entityTemporal.TipoComprobanteVentaCopia.Id, EscaparSql(entityTemporal.SerieDocumentoCopia), entityTemporal.FolioDocumentoCopia, entityTemporal.SucursalCopia.Id);
                    }
                    else
                    {
                        sql = string.Format("update tblDocumentosVentasEmitidos with(rowlock) set requisicionCopiada = 0 where idDocumentoVenta = {0} and serie = '{1}' and folio = {2} and idSucursal = {3}", entityTemporal.TipoComprobanteVentaCopia.Id, EscaparSql(entityTemporal.SerieDocumentoCopia), entityTemporal.FolioDocumentoCopia, entityTemporal.SucursalCopia.Id);
                    }
                    // Runs in the current transaction, so the flag change is part of the same unit
                    // of work as the sale.
                    ServiciosBaseDatos.ExecuteNonQuery(sql, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }

                // Rental handling applies when the source type asks for rental data and its key is
                // 30. Two independent checks follow: RegresarArticuloRentas on this document's
                // type marks the rental as delivered, and a type whose own Clave (not Tipo.Clave)
                // is 8 records outgoing rental movements.
                if (tc.SolicitarDatosRentas && tc.Tipo.Clave == 30)
                {
                    if (ts.RegresarArticuloRentas)
                    {
                        // The source sale is searched in this document's branch, not in
                        // SucursalCopia. Its idInformacionRenta decides the outcome: a positive id
                        // sets entregado to 1 and the real delivery date to the database server's
                        // current date and time, while 0 (isnull maps a missing link to 0) aborts
                        // the save.
                        var idventa = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);

                        var idInformacionRenta = (long)ServiciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(idInformacionRenta,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + idventa);

                        if (idInformacionRenta > 0)
                        {
                            ServiciosBaseDatos.ExecuteNonQuery(
                                sm.cadenaConexion,
                                "update tblinformacionrenta set entregado = 1, fechaEntregadoReal = GETDATE() where id =" +
                                idInformacionRenta, null);
                        }
                        else
                        {
                            // A source without rental information stops the whole save at this
                            // point, after Save(entity) has already written the sale in the
                            // transaction.
                            throw new CFDException("El comprobante copiado no contiene información de rentas.");
                        }
                    }
                    
                    // For a type whose own Clave is 8, each line of the saved document becomes one
                    // outgoing rental movement of Cantidad1 units dated today, tied to the source
                    // sale id and to this document's id. The else branch throws the same
                    // missing-rental message both when the source has no rental link and when this
                    // save is a cancellation, because both conditions share one test.
                    if (ts.Clave == 8)
                    {
                        var idventa = BuscarIdVentaPorEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id,
                            entity.TipoComprobanteVentaCopia.Id,
                            entity.SerieDocumentoCopia, entity.FolioDocumentoCopia);

                        var idInformacionRenta = (long) ServiciosBaseDatos.ExecuteScalar(sm.cadenaConexion,
                            "select isnull(idInformacionRenta,0) from tblDocumentosVentasEmitidos with(nolock) where id = " +
                            idventa);
                        if (idInformacionRenta > 0 && entity.FechaCancelacion == null)
                        {
                            foreach (var componente in entityTemporal.Detalle)
                            {
                                
                                var movimientoRenta = new MovimientoRenta
                                {
                                    Cantidad = componente.Cantidad1,
                                    EsSalida = true,
                                    EsEntrada = false,
                                    IdFactura = idventa,
                                    IdArticulo = componente.Articulo.Id,
                                    Fecha = DateTime.Today,
                                    IdDocumentoSalidaEntrada = entityTemporal.Id
                                };
                                ServiciosMovimientoRenta.Save(movimientoRenta);
                            }
                        }
                        else
                        {
                            throw new CFDException("El comprobante copiado no contiene información de rentas.");
                        }
                    }
                }
            }
            
            // Payments carrying a deposit confirmation id are linked to this sale through
            // AsignarConfirmacionDeposito using the saved entity's Id; during a cancellation the
            // confirmations are left as they are here.
            if (entityTemporal.Pagos != null)
            {
                foreach (var pago in entityTemporal.Pagos)
                {
                    if (pago.IdConfirmacionDeposito > 0)
                    {
                        if (!entityTemporal.FechaCancelacion.HasValue)
                        {
                            ServiciosConfirmacionesDepositos.AsignarConfirmacionDeposito(pago.IdConfirmacionDeposito,
                                entityTemporal.Id, 0, 0, 0);
                        }
                    }
                }
            }

            
            // Ticket invoicing runs for real documents that are not cancellations, and only when
            // DiversosVentasFacturaTicketsEmision parses as true; a missing setting counts as
            // false, while text that bool.Parse cannot read makes the save throw.
            if (!entity.EsVistaPrevia)
            {
                var sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                // Every value read through ObtenerDiversosEmpresaSucursal in this method goes
                // through bool.Parse of its text. This read and a few others treat null as false;
                // DiversosVentasNoInveCopiar, DiversosVentasRemisionValidarImportes,
                // DiversosVentasNCrRegresaAnticipo and DiversosVentasComisionesLinea are parsed
                // without that guard, so those settings must exist.
                var valorDiversos = ObtenerDiversosEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, "DiversosVentasFacturaTicketsEmision", sqlTransaction);
                if ((valorDiversos != null? bool.Parse(valorDiversos.ToString()):false) && (!entityTemporal.FechaCancelacion.HasValue))
                {
                    // Two paths: a single source document named by type and folio, or (else
                    // branch) a comma list of source ids in IdsComprobantesCopiados. The
                    // single-source path needs this document's key to be 30 or 31 and the source's
                    // key to be 1.
                    if ((entityTemporal.TipoComprobanteVentaCopia != null) && (entityTemporal.FolioDocumentoCopia > 0))
                    {
                        var ts = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVenta.Id);
                        var tc = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVentaCopia.Id);

                        // tipoMovInventario describes how the source type moves inventory and
                        // receivables; it decides below whether this invoice repeats those moves.
                        var tipoMovInventario = 
                            ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteParaMovimientoInventario(entityTemporal.TipoComprobanteVentaCopia.Id);

                        //SI ES FACTURAR TICKETS DE EMBARQUE
                        if ((ts.Tipo.Clave == 30 || ts.Tipo.Clave == 31) && (tc.Tipo.Clave == 1))
                        {
                            // The ticket is looked up by type, series and folio only, with no
                            // company or branch filter, taking the first match; column 0 is
                            // fechaCancelacion and column 1 the row id.
                            var dtTicketsFacturados = ServiciosBaseDatos.ObtenerDataTable(sqlTransaction,
                                string.Format(
                                    "select top 1 fechaCancelacion, id from tblDocumentosVentasEmitidos with(nolock) where idDocumentoVenta = {0} and serie = '{1}' and folio = {2}",
                                    entityTemporal.TipoComprobanteVentaCopia.Id, EscaparSql(entityTemporal.SerieDocumentoCopia),
                                    entityTemporal.FolioDocumentoCopia));

                            // Nothing happens when the ticket is not found. When it is found, its
                            // fechaCancelacion must be null for invoicing to go on; otherwise the
                            // save fails reporting the cancellation timestamp.
                            if (dtTicketsFacturados != null)
                            {
                                if (dtTicketsFacturados.Rows.Count > 0)
                                {
                                    if (dtTicketsFacturados.Rows[0][0] == System.DBNull.Value)
                                    {
                                        // If the ticket's type has both an inventory account and
                                        // concept, this invoice does not post inventory; likewise
                                        // a receivable account and concept on the ticket's type
                                        // turn off this invoice's receivables update. Either flag
                                        // keeps the caller's value when the configuration is
                                        // incomplete.
                                        if ((tipoMovInventario.CuentaInventario != null) &&
                                            (tipoMovInventario.ConceptoInventario != null))
                                        {
                                            generarInventario = false;
                                        }
                                        if ((tipoMovInventario.CuentaxCobrar != null) &&
                                            (tipoMovInventario.ConceptoxCobrar != null))
                                        {
                                            generarCartera = false;
                                        }
                                        
                                        // Marks the ticket row as invoiced: serieFolioFacturado
                                        // gets this invoice's series and folio joined without
                                        // separator (series A and folio 15 give A15; a null series
                                        // gives 15), tiquetFacturado becomes 1 and
                                        // idComprobanteFactura points at this invoice.
                                        StringBuilder sqlTickets = new StringBuilder();
                                        sqlTickets.Append(
                                            string.Format(
                                                "UPDATE tblDocumentosVentasEmitidos with(rowlock) SET serieFolioFacturado = '{0}', ",
                                                EscaparSql((entityTemporal.Serie == null ? "" : entityTemporal.Serie) +
                                                entityTemporal.Folio)));
                                        sqlTickets.Append(
                                            " tiquetFacturado = 1, idComprobanteFactura = " + entityTemporal.Id);
                                        sqlTickets.Append(
                                            string.Format(
                                                " where id = {0}",
                                                dtTicketsFacturados.Rows[0][1].ToString()));
                                        // Runs on the sqlTransaction captured at the start of this
                                        // block.
                                        ServiciosBaseDatos.ExecuteNonQuery(sqlTickets.ToString(), sqlTransaction);
                                        // The comment text gains a small-font block listing the
                                        // ticket as series plus folio followed by a comma; the
                                        // Substring call then drops that last character, so ticket
                                        // T7 ends as T7 followed by the closing font tag. A null
                                        // TextoComentario works because string concatenation
                                        // treats null as empty.
                                        entityTemporal.TextoComentario += "<font size=\"2\">Tickets facturados:<br>";
                                        entityTemporal.TextoComentario +=
                                            String.Format("{0}{1},",
                                                entityTemporal.SerieDocumentoCopia == null
                                                    ? ""
                                                    : entityTemporal.SerieDocumentoCopia,
                                                entityTemporal.FolioDocumentoCopia);
                                        entityTemporal.TextoComentario = entityTemporal.TextoComentario.Substring(0,
                                            entityTemporal.TextoComentario.Length - 1);
                                        entityTemporal.TextoComentario += "</font>";
                                        // A single ticket invoiced this way marks the invoice as
                                        // not global and records that a ticket was copied; the
                                        // multi-id path below sets EsVentaGlobal to true instead.
                                        entityTemporal.EsVentaGlobal = false;
                                        entityTemporal.CopioTicket = true;
                                    }
                                    else
                                    {
                                        // The message formats the cancellation timestamp with a
                                        // 12-hour clock (hh) and no AM/PM marker.
                                        throw new VelleLioException("El ticket que intenta Facturar se encuentra cancelado con fecha " + ((DateTime)dtTicketsFacturados.Rows[0][0]).ToString("dd/MM/yyyy hh:mm:ss"));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The text 0 is treated as no copied ids and cleared, so the next test
                        // skips the multi-id path for it.
                        if (!String.IsNullOrEmpty(entityTemporal.IdsComprobantesCopiados))
                        {
                            if (entityTemporal.IdsComprobantesCopiados == "0")
                            {
                                entityTemporal.IdsComprobantesCopiados = "";
                            }
                        }
                        // Multi-id path for key 30/31 documents: inventory is not posted again,
                        // receivables are turned off unless EsSelva accepts the session's company
                        // name, and every listed source row is marked as invoiced by this
                        // document.
                        if (!String.IsNullOrEmpty(entityTemporal.IdsComprobantesCopiados))
                        {
                            var ts =
                                ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(
                                    entityTemporal.TipoComprobanteVenta.Id);
                            //SI ES FACTURAR TICKETS DE EMBARQUE Y/O VENTAS
                            if ((ts.Tipo.Clave == 30 || ts.Tipo.Clave == 31))
                            {
                                generarInventario = false;
                                if (!EsSelva(sm.nombreEmpresa))
                                {
                                    generarCartera = false;
                                }
                                
                                // Same update as the single-ticket path, addressed with an id
                                // list; LimpiarIds keeps only digits, commas and spaces of the
                                // stored list before it is placed in the SQL.
                                StringBuilder sqlTickets = new StringBuilder();
                                sqlTickets.Append(
                                    String.Format(
                                        "UPDATE tblDocumentosVentasEmitidos with(rowlock) SET serieFolioFacturado = '{0}', ",
                                        EscaparSql((entityTemporal.Serie == null ? "" : entityTemporal.Serie) +
                                        entityTemporal.Folio)));
                                sqlTickets.Append(" tiquetFacturado = 1, idComprobanteFactura = " + entityTemporal.Id);
                                sqlTickets.Append(String.Format(" where id in ({0})",
                                    LimpiarIds(entityTemporal.IdsComprobantesCopiados)));
                                ServiciosBaseDatos.ExecuteNonQuery(sqlTickets.ToString(), sqlTransaction);
                                entityTemporal.TextoComentario += "<font size=\"2\">Comprobantes facturados:<br>";
                                string ids = "";
                                // Reads back series plus folio of every marked row (isnull turns a
                                // null series into empty text) and appends them comma-separated to
                                // the comment; the Substring after the loop drops the final comma.
                                // Rows holding A1 and A2 end the comment with A1,A2 and the
                                // closing font tag.
                                var dtFacturados =
                                    ServiciosBaseDatos.ObtenerDataTable(sqlTransaction,
                                        "select isnull(serie,'') +cast(folio as varchar) from tblDocumentosVentasEmitidos with(nolock) where id in(" +
                                        LimpiarIds(entityTemporal.IdsComprobantesCopiados) + ")");
                                foreach (DataRow dr in dtFacturados.Rows)
                                {
                                    ids += dr[0].ToString() + ",";
                                }
                                entityTemporal.TextoComentario += ids;
                                entityTemporal.TextoComentario = entityTemporal.TextoComentario.Substring(0,
                                    entityTemporal.TextoComentario.Length - 1);
                                entityTemporal.TextoComentario += "</font>";
                                // The multi-source case marks the invoice as a global sale.
                                entityTemporal.EsVentaGlobal = true;
                            }
                        }
                    }
                }
            }
            
            //Si los pagos son una aplicacion de un anticipo, se van actualizando las cantidades que se van aplicando
            if (!entity.EsVistaPrevia && (tipoDocumentoV == 30 || tipoDocumentoV == 31))
            {
                // Advances are applied only when the invoice lists AnticiposRelacionados and is
                // not a cancellation. Three preconditions can abort the save: no egress
                // configuration for the company and branch, no series/folio configuration for the
                // configured egress type and series, and no advance with balance for this client
                // and company.
                if (entityTemporal.AnticiposRelacionados != null && (!entity.FechaCancelacion.HasValue))
                {
                    // The configuration supplies the type, series, article and payment method that
                    // the egress note uses at the end of the method.
                    configuracionEgresoAnticipo = ObtenerConfiguracionEgresoAnticipo(entity.Empresa.Id, entity.Sucursal.Id);
                    if (configuracionEgresoAnticipo == null)
                    {
                        throw new CFDException("Primero se debe de configurar los parametros para el Egreso por anticipo, vaya a la configuración de la Venta, pestaña Notas de Crédito.");
                    }
                    // The configured egress type and series must also exist as a series/folio
                    // configuration for this company and branch.
                    var serieFolioDocumentoConsulta = ServiciosSeriesFoliosDocumentos.ObtenerSerieFolioDocumentoConsulta(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, configuracionEgresoAnticipo.IdTipoComprobante, configuracionEgresoAnticipo.Serie);
                    if (serieFolioDocumentoConsulta == null)
                    {
                        throw new CFDException("Primero se debe de configurar los parametros para el Egreso por anticipo, vaya a la configuración de la Venta, pestaña Notas de Crédito.");
                    }
                    if (configuracionEgresoAnticipo == null)
                    {
                        throw new CFDException("Primero se debe de configurar los parametros para el Egreso por anticipo, vaya a la configuración de la Venta, pestaña Notas de Crédito.");
                    }

                    // ObtenerAnticiposPorAplicar returns the client's advances that still have
                    // balance in this company; an empty list stops the save.
                    var anticipos = ObtenerAnticiposPorAplicar(entityTemporal.Cliente.Id, entityTemporal.Empresa.Id);
                    if (anticipos.Count == 0)
                    {
                        throw new CFDException("No hay anticipos con saldos, verifique.");
                    }
                    ///Monedas
                    entityTemporal.Moneda.TipoMoneda = new TipoMoneda() { Id = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select tipoMoneda from tblMonedas with(nolock) where id =" + entityTemporal.Moneda.Id) };
                    // The line above loads the tipoMoneda of the document's currency so
                    // conversions can be decided. For each advance to apply, the available balance
                    // of all advances with the same TipoMoneda must reach Utilizado, otherwise the
                    // save stops. When the advance's currency type is not 1 but the document's is
                    // 1, the amount is divided by the advance's TipoCambio: Utilizado 1,900 at
                    // TipoCambio 19 adds 100 to aplicadoAnticipo and takes 100 from
                    // disponibleAnticipo.
                    foreach (var aplicar in entityTemporal.AnticiposRelacionados)
                    {
                        if (anticipos.Where(a => a.TipoMoneda == aplicar.TipoMoneda).Sum(a => a.DisponibleAnticipo) >= aplicar.Utilizado)
                        {
                            // Regular advances live in tblDocumentosVentasEmitidos
                            // (aplicadoAnticipo/disponibleAnticipo) and migrated ones in
                            // tblAnticiposMigrados (Utilizado/Disponible). Both updates add and
                            // subtract the same converted amount, so applied plus available stays
                            // constant for each advance.
                            if (!aplicar.EsMigracion)
                            {
                                ServiciosBaseDatos.ExecuteNonQuery(@"
                                    update tblDocumentosVentasEmitidos with(rowlock) set aplicadoAnticipo = aplicadoAnticipo + " + @aplicar.Utilizado / (aplicar.TipoMoneda != 1 && entityTemporal.Moneda.TipoMoneda.Id == 1 ? aplicar.TipoCambio : 1) + ", disponibleAnticipo = disponibleAnticipo - " + @aplicar.Utilizado / (aplicar.TipoMoneda != 1 && entityTemporal.Moneda.TipoMoneda.Id == 1 ? aplicar.TipoCambio : 1) + " where id = " + @aplicar.IdAnticipo
                                , NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                            }
                            else
                            {
                                //Aplica a los anticipos migrados
                                ServiciosBaseDatos.ExecuteNonQuery(@"
                                    update tblAnticiposMigrados with(rowlock) set Utilizado = Utilizado + " + @aplicar.Utilizado / (aplicar.TipoMoneda != 1 && entityTemporal.Moneda.TipoMoneda.Id == 1 ? aplicar.TipoCambio : 1) + ", Disponible = Disponible - " + @aplicar.Utilizado / (aplicar.TipoMoneda != 1 && entityTemporal.Moneda.TipoMoneda.Id == 1 ? aplicar.TipoCambio : 1) + " where id = " + @aplicar.IdAnticipo
                                , NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                            }
                            
                        }
                        else
                        {
                            // One advance without enough same-currency balance stops the save;
                            // advances updated earlier in this loop were already written in the
                            // transaction.
                            throw new CFDException("No hay disponible en anticipos, verifique.");
                        }
                    }
                    // Reached only when every listed advance passed the balance test; the flag
                    // enables the later balance re-check and the egress note.
                    esCopiaPedidoRemisionFactura = true;
                }
            }
            // verificoAnticipo becomes true when VerificarAnticipo or VerificarAnticipo33 returns
            // true, and then the receivables update below is skipped. Verification covers keys 30,
            // 12 and 50 for real documents that are not returns of an advance remainder.
            var verificoAnticipo = false;
            if (!entity.EsVistaPrevia && (tipoDocumentoV == 30 || tipoDocumentoV == 12 || tipoDocumentoV == 50) && tipoDocumentoV != 58 && !entity.EsRegresoDeAnticipo)
            {
                if (escribirSocket) { CFSocketServer.EscribirSocket("Verificando anticipos...", HttpContext.Current.Session.SessionID); }

                // noManejaAnticipos holds the negation of the company column noManejaAnticiposCXC
                // (null read as 0), so it is true when that column is 0, and only then is the
                // advance verified. The same inverted test appears in the later advance blocks.
                var noManejaAnticipos =
                !(bool)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(noManejaAnticiposCXC,0) from tblempresas with(nolock) where id = " + entity.Empresa.Id);
                if (noManejaAnticipos)
                {
                    // Documents without a UsoCfdi go through VerificarAnticipo; documents that
                    // carry one go through VerificarAnticipo33.
                    if (entityTemporal.UsoCfdi == null)
                    {
                        verificoAnticipo = VerificarAnticipo(entityTemporal, tipoDocumentoV);
                    }
                    else
                    {
                        verificoAnticipo = VerificarAnticipo33(entityTemporal, tipoDocumentoV);
                    }                    
                }
            }
            
            // Type-50 credit notes (non-advance), for the company EsCALNORIA matches, are validated
            // against each invoice they affect when the sale account's pagoA is 2.
            if (!entity.EsVistaPrevia && tipoDocumentoV == 50 && (entity.FechaCancelacion == null && this.EsCALNORIA()) && entity.EsAnticipo == false)
            {
                var cuentaV = entity.CuentaVenta == null ? 0 : entity.CuentaVenta.Id;
                // pagoA is read from the sale account by entity.CuentaVenta.Id; the per-invoice
                // checks below run only when it is 2 and the note lists affected invoices.
                var cuentaPagoA = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select pagoA from tblCuentasVentas with(nolock) where id = " + entity.CuentaVenta.Id);
                // Balance shortfalls are collected here instead of thrown one by one, so a single
                // message lists every affected invoice whose balance is too small; a missing
                // invoice, a wrong account or a different client still throw at once.
                string msgs = "";
                if (entity.VentaAfecta != null && (cuentaPagoA == 2))
                {
                    // For each affected invoice, the first live charge row ('C', not cancelled) in
                    // this branch with its series and folio gives the CXC account and the client.
                    // The invoice must exist in receivables, CuentaCXCAfecta must be set and equal
                    // that account, and the client must be the note's. Example: a balance of 800
                    // against an amount to apply of 1,000 adds one line to msgs, and the save
                    // fails after the loop.
                    foreach (VentaAfecta vafecta in entity.VentaAfecta)
                    {
                        //buscar idCxc del docu a afectar
                        var idcxc = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 idcxc from tblMovimientosCXCDetalle with(nolock) where fechaCancelacion is null and cargoAbono = 'C' and docuSerie = '" + EscaparSql(vafecta.Serie) + "' and docuNumero = " + vafecta.Folio + " and idsucursal = " + entityTemporal.Sucursal.Id + "),0)");
                        if(idcxc == 0)
                        {
                            throw new VelleLioException("El comprobante a afectar " + vafecta.Serie + vafecta.Folio.ToString() + " no existe, para poder aplicarlo el comprobante debe de existir en cartera y tener saldo por pagar.");
                        }
                        if (entity.CuentaCXCAfecta == null)
                        {
                            throw new VelleLioException("Debe de indicar la Cuenta de CXC que afecta.");
                        }
                        if (idcxc != entity.CuentaCXCAfecta.Id)
                        {
                            throw new VelleLioException("La cuenta de CXC seleccionada es diferente a la que pertenece el Comprobante: " + vafecta.Serie + vafecta.Folio.ToString());
                        }
                        
                        // The balance is asked for this series and folio on the account found
                        // above, in this company and branch.
                        decimal saldo = ServiciosMovimientoCXC.ObtenerSaldoPorComprobante(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, vafecta.Serie, vafecta.Folio, idcxc);
                        if (vafecta.Importe > saldo)
                        {
                            msgs = msgs + "El saldo del comprobante " + vafecta.Serie + vafecta.Folio + " es menor (" + saldo.ToString("#,##0.00") + ") al importe a aplicar por la Nota de Crédito (" + vafecta.Importe.ToString("#,##0.00") + ").</br>";
                        }

                        var idClienteCXC = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 idCliente from tblMovimientosCXCDetalle with(nolock) where fechaCancelacion is null and cargoAbono = 'C' and docuSerie = '" + EscaparSql(vafecta.Serie) + "' and docuNumero = " + vafecta.Folio + " and idsucursal = " + entityTemporal.Sucursal.Id + "),0)");
                        if (idClienteCXC != entity.Cliente.Id)
                        {
                            throw new VelleLioException("El comprobante a afectar " + vafecta.Serie + vafecta.Folio.ToString() + " es de un Cliente distinto al de la Nota de Crédito, verifique.");
                        }
                    }
                    if (!string.IsNullOrEmpty(msgs))
                    {
                        throw new VelleLioException(msgs);
                    }
                }
            }

            // The receivables update is skipped for previews, documents flagged NoMoverCartera,
            // advance-remainder returns and whenever the advance verification above returned true;
            // within it, key 58 documents and a false generarCartera are also left out.
            if (!entity.EsVistaPrevia && (!entity.NoMoverCartera && !entity.EsRegresoDeAnticipo) && verificoAnticipo == false)
            {
                ///SE ACTUALIZA CARTERA DEL CLIENTE

                if (generarCartera && ((tipoDocumentoV != 58)))
                {
                    // Cancelling an advance credit note (key 50) that has no abono row in
                    // receivables turns generarCartera off; the outer isnull yields 0 when no 'A'
                    // row exists for this sale id.
                    if (entityTemporal.EsAnticipo && tipoDocumentoV == 50 && entityTemporal.FechaCancelacion.HasValue)
                    {
                        int idcxc = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 isnull(idcxc,0) from tblMovimientosCXCDetalle with(nolock) where cargoAbono = 'A' and idVenta = " + entityTemporal.Id + " order by idcxc),0)");
                        if (idcxc == 0) {
                            generarCartera = false;
                        }
                    }
                    if (generarCartera)
                    {
                        ModificarCarteraClientes(entityTemporal);    

                    }                    
                }
            }

            // Returning an advance remainder with a key-50 note, when not cancelling: the first
            // line must use an advance article, the total must not exceed the client's advance
            // balance taken without sign (-1,200 counts as 1,200, so a total of 500 passes), a
            // charge is posted on the advance account, and the related advance invoice's applied
            // and available amounts move by the note's total.
            if (!entity.EsVistaPrevia && (entity.EsRegresoDeAnticipo && tipoDocumentoV == 50))
            { 
                if (entity.FechaCancelacion == null )
                {
                    // Only the first detail line is checked and used, so the note needs at least
                    // one line; its article must be flagged esAnticipo and its Total is the amount
                    // charged.
                    var det = entity.Detalle[0];
                    var esAnticipo = (bool)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(esAnticipo,0) from tblArticulos with(nolock) where id = " + det.Articulo.Id);
                    if (!esAnticipo)
                    {
                        throw new CFDException("Para poder regresar el remanente de Anticipo, el Artículo en la Nota de Crédito debe de ser el de Anticipo.");
                    }

                    var saldoAnticipo = ServiciosMovimientoCXC.ObtenerTotalAnticipo(entity.Cliente.Id);
                    if (saldoAnticipo < 0) { saldoAnticipo = saldoAnticipo * -1; }
                    if (entity.Total > saldoAnticipo)
                    {
                        throw new VelleLioException("El Cliente no tiene saldo disponible en la Cuenta de Anticipos para aplicar el remanente, el saldo actual es de: " + saldoAnticipo.ToString("#,##0.00"));
                    }
                    // ObtenerArticuloAnticipo returns an object array whose positions 1, 2 and 3
                    // are cast to int into idCuentaCXCAnticipo, idCuentaSACXCAfectaAnticipo and
                    // idConceptoCXCAnticipo, so it must hold at least four elements.
                    object[] datosAnticipoArticulo = ServiciosArticulo.ObtenerArticuloAnticipo(det.Articulo.Id);
                    var idCuentaCXCAnticipo = (int)datosAnticipoArticulo[1];
                    var idCuentaSACXCAfectaAnticipo = (int)datosAnticipoArticulo[2];
                    var idConceptoCXCAnticipo = (int)datosAnticipoArticulo[3];

                    // The charge ('C') uses this note's series and folio, the first line's total
                    // as amount and a description with series and folio in brackets.
                    InsertaMovimientoCXC(entity.Empresa.Id, entity.Sucursal.Id, (DateTime)entity.FechaEmision, idCuentaCXCAnticipo, entity.Cliente.Id, idCuentaSACXCAfectaAnticipo, entity.Serie, entity.Folio, det.Total, entity.Id, entity.UsuarioElabora.Id, "C", "Ant Reman [" + entity.Serie + entity.Folio + "]", true);
                    // The related invoice is the one named by TipoComprobanteAfecta, AfectaSerie
                    // and AfectaFolio in this branch; it must exist and be an advance invoice,
                    // otherwise the save fails.
                    var facturaAnticipoRelacionada = BuscarIdVentaPorEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id,
                        entity.TipoComprobanteAfecta.Id, entity.AfectaSerie,
                        entity.AfectaFolio);
                    
                    if ( facturaAnticipoRelacionada > 0)
                    {
                        var esAnticipoFacturaAnticipoRelacionada = (bool)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(esAnticipo,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + facturaAnticipoRelacionada);
                        if (!esAnticipoFacturaAnticipoRelacionada)
                        {
                            throw new CFDException("La factura relacionada no es de Anticipo, solo se pueden regresar remanentes de Facturas de Anticipo, verifique.");
                        }
                        // Adds the note's total to aplicadoAnticipo and takes it from
                        // disponibleAnticipo on the advance invoice, keeping their sum unchanged.
                        ServiciosBaseDatos.ExecuteNonQuery(@"update tblDocumentosVentasEmitidos with(rowlock) set aplicadoAnticipo = aplicadoAnticipo + " + entity.Total + ", disponibleAnticipo = disponibleAnticipo - " + entity.Total + " where id = " + facturaAnticipoRelacionada, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                    else
                    {
                        throw new CFDException("La factura de anticipo a la cual se aplicará el remanente no existe, verifique.");
                    }

                }
            }

            #region COPIAR COTIZACION
            // In this block ts is the source's CXC type and tc this document's type, the reverse
            // of the block near the top.
            if ((entity.TipoComprobanteVentaCopia != null && entity.FolioDocumentoCopia > 0))
            {
                var ts = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entity.TipoComprobanteVentaCopia.Id);
                var tc = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entity.TipoComprobanteVenta.Id);

            #region SI ES FACTURA COPIADA SE ACTUALIZA LO VENDIDO EN LAS SOLICITUDES DE COMPRA.
                // An invoice (key 30) copied from a key-10 source passes each line's quantity to
                // the purchase-request service for the request the line came from: on save
                // Cantidad1 goes in the fourth argument, on cancellation in the fifth. A line of 3
                // units sends 3 and 0 when saved, 0 and 3 when cancelled. Lines without a request
                // type or folio are skipped.
                if (tc.Tipo.Clave == 30 && ts.Tipo.Clave == 10)
                {
                    foreach (VentaDetalle det in entity.Detalle)
                    {
                        if (det.IdTipoComprobanteSolicitudCompra > 0 && det.FolioSolicitudCompra > 0)
                        {
                            if (escribirSocket) { CFSocketServer.EscribirSocket("Afectando Solicitudes de Compra...", HttpContext.Current.Session.SessionID); }
                            if (!entity.FechaCancelacion.HasValue)
                            {
                                ServiciosCompras.ActualizarCantidadVendidaSolicCompra(det.IdTipoComprobanteSolicitudCompra, det.SerieSolicitudCompra, det.FolioSolicitudCompra, det.Cantidad1, 0);
                            }
                            else
                            {
                                ServiciosCompras.ActualizarCantidadVendidaSolicCompra(det.IdTipoComprobanteSolicitudCompra, det.SerieSolicitudCompra, det.FolioSolicitudCompra, 0, det.Cantidad1);
                            }
                        }
                    }
                }
            #endregion
            }
            #endregion
            
            #region Nota de Crédito copiada de Factura, verificar que no sea copiada de una factura que se subio mediante división.
            if ((entity.TipoComprobanteVentaCopia != null && entity.FolioDocumentoCopia > 0))
            {
                var ts = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entity.TipoComprobanteVentaCopia.Id);
                var tc = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entity.TipoComprobanteVenta.Id);

                // A key-50 note copied from a key-30 invoice is rejected when that invoice is
                // Dividido and carries the series/folio of the document it was divided from; the
                // invoice is searched in this note's branch.
                if (tc.Tipo.Clave == 50 && ts.Tipo.Clave == 30) //Nota Credito = 50 , Factura = 30
                {
                    var idventa = BuscarIdVentaPorEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id,                        
                        entity.TipoComprobanteVentaCopia.Id,
                        entity.SerieDocumentoCopia, entity.FolioDocumentoCopia);
                    if (idventa > 0)
                    {
                        // The source is loaded through the session connection string; a null
                        // result or an id of 0 skips the check.
                        var venta = ObtenerVentaPorIdPantalla(idventa, sm.cadenaConexion);
                        if (venta != null)
                        {
                            if (venta.Dividido  && !string.IsNullOrEmpty(venta.SerieFolioComprobanteOriginaDivision))
                            {
                                throw new VelleLioException("No se puede aplicar una Nota de Crédito a una Factura que fue generada por División de Comprobantes.");
                            }
                        }
                    }
                }
            }
            #endregion
            #region "GENERAR SOLICITUD DE COMPRAS AUTOMATICA Y ORDEN DE PRODUCCION AUTOMATICA"
            // Purchase requests are generated for real, non-cancelled documents whose series
            // configuration has GeneraSolicitudCompra set.
            if (!entity.EsVistaPrevia && !entity.FechaCancelacion.HasValue)
            {
                // The production-order block below reads the same configuration again with the
                // same arguments.
                var configsDocumento = ServiciosSeriesFoliosDocumentos.ObtenerSerieFolioDocumentoImpresion(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.TipoComprobanteVenta.Id, entityTemporal.Serie);
                if (configsDocumento.GeneraSolicitudCompra)
                {
                    var valorDiversosSolicitudCompra = ObtenerDiversosEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, "DiversosVentasSolCompSoloOrdenCompra", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    
                    // With DiversosVentasSolCompSoloOrdenCompra true, a document without a
                    // customer purchase order (OrdenCompraCliente empty) produces no request;
                    // every other combination evaluates the lines.
                    if (((valorDiversosSolicitudCompra != null ? bool.Parse(valorDiversosSolicitudCompra.ToString()) : false) && (string.IsNullOrEmpty(entity.OrdenCompraCliente))) == false)
                    {
                        IList<CompraDetalle> detalle = new List<CompraDetalle>();
                        foreach (VentaDetalle det in entityTemporal.Detalle)
                        {
                            if (det.Articulo != null)
                            {
                                // idClase is read per article and cast to int; class 2 lines are
                                // skipped, as the existing note on the next line says.
                                var claseArt = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select idClase from tblArticulos with(nolock) where id = " + det.Articulo.Id);
                                if (claseArt != 2) //SI ES KIT NO SE GENERA SOLICITUD
                                {
                                    // Stock on hand for the line's inventory account is the
                                    // starting point of the comparison.
                                    var existenciaActual = ServiciosArticuloCosteo.ObtenerExistenciaArticulo(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, det.CuentaInventario.Id, det.Articulo.Id, null);

                                    decimal sumDetallesPorSurtir = 0;
                                    // With RestarComprobantesNoSurtidos, stock is reduced by this
                                    // article's quantities on other live documents of the same
                                    // type, company and branch that carry a customer purchase
                                    // order and that no document with idDocumentoVenta 4 has
                                    // copied by series and folio; this document is excluded by id.
                                    // Stock 10 with 14 pending gives -4, which the clamp below
                                    // turns into 0.
                                    if (configsDocumento.RestarComprobantesNoSurtidos)
                                    {
                                        //Se restan los comprobantes que no se han surtido
                                        var sumaDetallesPorSurtirObject = ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                                                        string.Format("select isnull(sum(ved.cantidad1), 0) from tblDocumentosVentasEmitidos ven with(nolock) " +
                                                                        "inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) " +
                                                                        "on ved.idDocumentoVentaEmitido = ven.id " +
                                                                        "where " +
                                                                        "isnull((select  count(id) from tblDocumentosVentasEmitidos dode with(nolock) where dode.idDocumentoVenta = 4 " +
                                                                        " and dode.serieDocumentoCopia = ven.serie and dode.folioDocumentoCopia = ven.folio  ),0) = 0 " +
                                                                        "   and ven.fechaCancelacion is null " +
                                                                        " and  ven.idDocumentoVenta = {2} and ven.ordenCompraCliente is not null and ven.ordenCompraCliente <> '' " +
                                                                        "and ven.idEmpresa = {0} and ven.idsucursal = {1} and  ved.idArticulo  = {3}  and" +
                                                                        "   ven.id <> {4} ", entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.TipoComprobanteVenta.Id, det.Articulo.Id, entityTemporal.Id));
                                        if (sumaDetallesPorSurtirObject != null)
                                            sumDetallesPorSurtir = (decimal)sumaDetallesPorSurtirObject;

                                        existenciaActual -= sumDetallesPorSurtir;
                                    }

                                    if (existenciaActual < 0)
                                        existenciaActual = 0;

                                    // DiversosVentasSolCompExActual picks between two rules.
                                    // False: a line copied with CantidadOriginalCopiada 10 that
                                    // now sells 6 has 4 missing units, requested only when stock
                                    // is below 10. True: the request is Cantidad1 minus stock
                                    // whenever Cantidad1 exceeds stock, so 8 sold with 5 in stock
                                    // requests 3.
                                    var valorDiversosPendientes = ObtenerDiversosEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, "DiversosVentasSolCompExActual", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                    var diversosPendientes = valorDiversosPendientes != null ? bool.Parse(valorDiversosPendientes.ToString()):false;
                                    decimal cantidadACompararFaltantes = det.CantidadOriginalCopiada -det.Cantidad1;
                                    if (!diversosPendientes)                                     
                                    {
                                        if (cantidadACompararFaltantes > 0)
                                        {
                                            // Under the first rule stock is compared with the
                                            // originally copied quantity, not with what is being
                                            // sold now; stock 3 against an original 10 requests
                                            // the 4 missing units.
                                            if (existenciaActual < det.CantidadOriginalCopiada)
                                            {
                                                // The article's purchase unit is read by joining
                                                // idUnidadMedidaCompra; Rows[0] is read directly, so
                                                // an article without a matching unit throws an
                                                // IndexOutOfRangeException here.
                                                var dtUnidadCompra = ServiciosBaseDatos.ObtenerDataTable(
                                                    NHibernateHelper.Instance.GetCurrentTransaction(
                                                        sm.currentDataBase),
                                                    "select um.id, um.clave, isnull(um.nombre,''), isnull(um.abreviacion,'') from tblunidadesmedida um with(nolock) inner join tblArticulos art with(nolock) on art.idUnidadMedidaCompra = um.id where art.id =" + det.Articulo.Id);

                                                UnidadMedida umCompra = new UnidadMedida()
                                                {
                                                    Id = (int)dtUnidadCompra.Rows[0][0],
                                                    Clave = (int)dtUnidadCompra.Rows[0][1],
                                                    Nombre = dtUnidadCompra.Rows[0][2].ToString(),
                                                    Abreviacion = dtUnidadCompra.Rows[0][3].ToString()
                                                };


                                                // The request line copies the sale line's article,
                                                // accounts, currency and amounts; PrecioBase takes
                                                // the line's Costo, and Cantidad1 takes the missing
                                                // quantity worked out above.
                                                CompraDetalle cDetalle = new CompraDetalle()
                                                {
                                                    Aduana = "",
                                                    AduanaPedimento = "",
                                                    UnidadMedidaCompra = umCompra,
                                                    Articulo = det.Articulo,
                                                    Cantidad1 = cantidadACompararFaltantes, 
                                                    CodigoBarra = det.CodigoBarra,
                                                    Costo = det.Costo,
                                                    CuentaInventario = det.CuentaInventario,
                                                    CuentaPredial = det.CuentaPredial,
                                                    Descripcion = det.Descripcion,
                                                    Moneda = det.Moneda,
                                                    Partida = det.Partida,
                                                    PrecioBase = det.Costo,
                                                    Subtotal = det.Subtotal,
                                                    SubTotalIeps = det.SubTotalIeps,
                                                    SubTotalQueGravaIva = det.SubTotalQueGravaIva,
                                                    TipoCambio = det.TipoCambio,
                                                    TipoIeps = det.TipoIeps,
                                                    TipoIvaTrasladado = det.TipoIvaTrasladado,
                                                    TipoRenglon = det.TipoRenglon,
                                                    Total = det.Total,
                                                    UnidadMedida1 = det.UnidadMedida1,
                                                    UnidadMedida1Nombre = det.UnidadMedida1Nombre,
                                                    UnidadMedida2 = det.UnidadMedida2
                                                };
                                                // Taxes are copied by identity and rate with Base
                                                // and Importe set to 0, each one pointing at the new
                                                // request line.
                                                IList<CompraImpuesto> lstImps = new List<CompraImpuesto>();
                                                foreach (VentaImpuesto impVenta in det.Impuestos)
                                                {
                                                    lstImps.Add(
                                                        new CompraImpuesto()
                                                        {
                                                            Base = 0,
                                                            Detalle = cDetalle,
                                                            IdImpuesto = impVenta.IdImpuesto,
                                                            Importe = 0,
                                                            Impuesto = impVenta.Impuesto,
                                                            ImpuestoId = impVenta.ImpuestoId,
                                                            IncluidoEnPrecio =
                                                                impVenta.IncluidoEnPrecio,
                                                            NombreImpuesto = impVenta.NombreImpuesto,
                                                            Numero = impVenta.Numero,
                                                            Tasa = impVenta.Tasa,
                                                            Tipo = impVenta.Tipo
                                                        });
                                                }
                                                // The tax list is built after the request line
                                                // exists so that each tax can reference it through
                                                // Detalle.
                                                cDetalle.Impuestos = lstImps;

                                                detalle.Add(cDetalle);
                                            }
                                        }
                                        
                                    }
                                    else //usando sol de compra restar existencia actual o restar faltantes
                                    {
                                        if (det.Cantidad1 > existenciaActual)
                                        {
                                            var dtUnidadCompra = ServiciosBaseDatos.ObtenerDataTable(
                                                    NHibernateHelper.Instance.GetCurrentTransaction(
                                                        sm.currentDataBase),
                                                    "select um.id, um.clave, isnull(um.nombre,''), isnull(um.abreviacion,'') from tblunidadesmedida um with(nolock) inner join tblArticulos art with(nolock) on art.idUnidadMedidaCompra = um.id where art.id =" + det.Articulo.Id);

                                            UnidadMedida umCompra = new UnidadMedida()
                                            {
                                                Id = (int)dtUnidadCompra.Rows[0][0],
                                                Clave = (int)dtUnidadCompra.Rows[0][1],
                                                Nombre = dtUnidadCompra.Rows[0][2].ToString(),
                                                Abreviacion = dtUnidadCompra.Rows[0][3].ToString()
                                            };


                                            // Same request line as under the other rule, except
                                            // that Cantidad1 is the sold quantity minus available
                                            // stock.
                                            CompraDetalle cDetalle = new CompraDetalle()
                                            {
                                                Aduana = "",
                                                AduanaPedimento = "",
                                                UnidadMedidaCompra = umCompra,
                                                Articulo = det.Articulo,
                                                Cantidad1 = det.Cantidad1 - existenciaActual,
                                                CodigoBarra = det.CodigoBarra,
                                                Costo = det.Costo,
                                                CuentaInventario = det.CuentaInventario,
                                                CuentaPredial = det.CuentaPredial,
                                                Descripcion = det.Descripcion,
                                                Moneda = det.Moneda,
                                                Partida = det.Partida,
                                                PrecioBase = det.Costo,
                                                Subtotal = det.Subtotal,
                                                SubTotalIeps = det.SubTotalIeps,
                                                SubTotalQueGravaIva = det.SubTotalQueGravaIva,
                                                TipoCambio = det.TipoCambio,
                                                TipoIeps = det.TipoIeps,
                                                TipoIvaTrasladado = det.TipoIvaTrasladado,
                                                TipoRenglon = det.TipoRenglon,
                                                Total = det.Total,
                                                UnidadMedida1 = det.UnidadMedida1,
                                                UnidadMedida1Nombre = det.UnidadMedida1Nombre,
                                                UnidadMedida2 = det.UnidadMedida2
                                            };

                                            IList<CompraImpuesto> lstImps = new List<CompraImpuesto>();
                                            foreach (VentaImpuesto impVenta in det.Impuestos)
                                            {
                                                lstImps.Add(
                                                    new CompraImpuesto()
                                                    {
                                                        Base = 0,
                                                        Detalle = cDetalle,
                                                        IdImpuesto = impVenta.IdImpuesto,
                                                        Importe = 0,
                                                        Impuesto = impVenta.Impuesto,
                                                        ImpuestoId = impVenta.ImpuestoId,
                                                        IncluidoEnPrecio =
                                                            impVenta.IncluidoEnPrecio,
                                                        NombreImpuesto = impVenta.NombreImpuesto,
                                                        Numero = impVenta.Numero,
                                                        Tasa = impVenta.Tasa,
                                                        Tipo = impVenta.Tipo
                                                    });
                                            }
                                            cDetalle.Impuestos = lstImps;

                                            detalle.Add(cDetalle);
                                        }
                                    }

                                }
                            }
                        }

                        //SI HAY ARTICULOS A SOLICITAR SE CREA LA SOLICITUD
                        if (detalle.Count > 0)
                        {
                            // Any failure while generating the request is logged under a logger
                            // named after the request URL and swallowed, so it does not stop the
                            // save.
                            try
                            {
                                // Without TipoComprobanteCompra in the series configuration no
                                // request is created and an error is logged instead. The request
                                // gets this document's series plus folio as origin reference and
                                // the same elaborating user.
                                if (configsDocumento.TipoComprobanteCompra != null)
                                {
                                    if (escribirSocket) { CFSocketServer.EscribirSocket("Generando Solicitud de Compra...", HttpContext.Current.Session.SessionID); }

                                    ServiciosCompras.GeneracionSolicitudesDeOrderAut(
                                        detalle, entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id,
                                        configsDocumento.TipoComprobanteCompra.Id, configsDocumento.SerieSoliciudCompra,
                                        configsDocumento.CorreosSolicitudCompra,
                                        ((entityTemporal.Serie != null ? entityTemporal.Serie : "")) + entityTemporal.Folio.ToString(),
                                        entityTemporal.UsuarioElabora.Id);
                                }
                                else
                                {
                                    ILog logger = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                                    logger.Error("Error al generar la solicitud de compra del comprobante: " + (entityTemporal.Serie != null ? entityTemporal.Serie : "") + entityTemporal.Folio + ": No se ha configurado el Tipo y Comprobante en la Configuración de SERIES, favor de verificar.");
                                }

                            }
                            catch (Exception con)
                            {
                                ILog logger = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                                logger.Error("Error al generar la solicitud de compra del comprobante: " + (entityTemporal.Serie != null ? entityTemporal.Serie : "") + entityTemporal.Folio + ": " + con.Message);
                            }
                        }
                    }
                }
            }
            // Production orders: for real, non-cancelled documents whose series configuration has
            // GeneraOrdenProduccion, each line whose article is not class 2 and appears as
            // idArticuloPertenece in tblArticuloKIT is considered.
            if (!entity.EsVistaPrevia && !entity.FechaCancelacion.HasValue)
            {
                var configsDocumento = ServiciosSeriesFoliosDocumentos.ObtenerSerieFolioDocumentoImpresion(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.TipoComprobanteVenta.Id, entityTemporal.Serie);
                if (configsDocumento.GeneraOrdenProduccion)
                {
                    
                    IList<VentaDetalle> detalle = new List<VentaDetalle>();
                    foreach (VentaDetalle det in entityTemporal.Detalle)
                    {
                        if (det.Articulo != null)
                        {
                            // Class and kit membership are read per line; the decision below
                            // depends on the class and on whether the kit query found a row.
                            var claseArt = (int)ServiciosBaseDatos
                                .ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                    "select idClase from tblArticulos with(nolock) where id = " + det.Articulo.Id);
                            var Kit = ServiciosBaseDatos
                                .ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                    "select top 1 idarticulo from tblArticuloKIT with(nolock) where idArticuloPertenece =  " +
                                    det.Articulo.Id);
                            long IdKit = 0;
                            if (Kit != null)
                            {
                                IdKit = (long) Kit;
                            }
                            if (claseArt != 2 && Kit != null)
                            {
                                // The article's idCuentaSAInventario is read through the session
                                // connection string and cast to int.
                                int IdCuentaSaInventario =
                                    (int)
                                        ServiciosBaseDatos.ExecuteScalar(sm.cadenaConexion,
                                            "select idCuentaSAInventario from tblArticulos with(nolock) where id = " +
                                            det.Articulo.Id);
                                // ObtenerCantidadAProducirEnBasePedidos gets company, branch, that
                                // inventory account, the article, the document key, a fixed 30,
                                // the line quantity, the Venta module id and this document's
                                // trimmed series plus folio; a result above 0 becomes a production
                                // line. entity.Serie is trimmed here, so the document needs a
                                // non-null series on this path.
                                var cantidadFinalAProducir =
                                    ServiciosArticuloCosteo.ObtenerCantidadAProducirEnBasePedidos(
                                        entityTemporal.Empresa.Id,
                                        entityTemporal.Sucursal.Id,
                                        IdCuentaSaInventario,
                                        det.Articulo.Id,
                                        tipoDocumentoV,
                                        30,
                                        det.Cantidad1,
                                        (int)(Core.Enumeraciones.ModulosGenerador.Venta),
                                        entity.Serie.Trim() + entity.Folio.ToString());

                                if (cantidadFinalAProducir > 0)
                                {
                                    // The line is copied by serializing it to JSON and back, then
                                    // reset as a new line (Id 0) for the quantity to produce,
                                    // priced at PrecioBase with no discounts and no taxes:
                                    // PrecioBase 25 and 4 units give 100 for Subtotal, Total and
                                    // the other subtotals.
                                    var detConFormula = (VentaDetalle) JsonManager.ConvertJsonToObject(typeof (VentaDetalle), JsonManager.ConvertObjectToJSON(det, ""));
                                    detConFormula.Id = 0;
                                    detConFormula.Cantidad1 = cantidadFinalAProducir;
                                    detConFormula.OtrasConversiones = "";
                                    detConFormula.Subtotal = detConFormula.PrecioBase*detConFormula.Cantidad1;
                                    detConFormula.Total = detConFormula.Subtotal;
                                    detConFormula.DescuentoGlobalProrrateado = 0;
                                    detConFormula.SubTotalAntesIva = detConFormula.Subtotal;
                                    detConFormula.SubTotalQueGravaIva = detConFormula.Subtotal;
                                    detConFormula.SubTotalAntesDescuento = detConFormula.Subtotal;
                                    detConFormula.DescuentoUnidadMedida1 = 0;
                                    detConFormula.DescuentoUnidadMedidaTotal = 0;
                                    // The copy carries no taxes, which is why its Total equals its
                                    // Subtotal.
                                    detConFormula.Impuestos = new List<VentaImpuesto>();

                                    detalle.Add(detConFormula);
                                }
                            }
                        }
                    }

                    //SI HAY ARTICULOS A PRODUCIR SE CREA LA ORDEN DE PRODUCCION
                    if (detalle.Count > 0)
                    {
                        // The order is a new Venta built from this document: same client,
                        // accounts, currency, staff and exchange rate, type and series from the
                        // configuration, and source fields pointing back at this document; a
                        // missing emission date falls back to now, used for both date and hour.
                        var fechaEmision = entityTemporal.FechaEmision;
                        if (!fechaEmision.HasValue)
                        {
                            fechaEmision = DateTime.Now;
                        }
                        Venta nuevaVenta = new Venta();                        
                        nuevaVenta.Detalle = new List<VentaDetalle>();
                        foreach(VentaDetalle det in detalle)
                        {
                            det.Venta = nuevaVenta;
                            nuevaVenta.Detalle.Add(det);
                        }
                        nuevaVenta.Empresa = entityTemporal.Empresa;
                        nuevaVenta.Sucursal = entityTemporal.Sucursal;
                        nuevaVenta.EsVistaPrevia = entityTemporal.EsVistaPrevia;
                        // Type and series come from TipoComprobanteOrdenProduccion and
                        // SerieOrdenProduccion of this document's series configuration, and
                        // ObtenerFolioFacturaGeneral proposes the first folio.
                        nuevaVenta.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = configsDocumento.TipoComprobanteOrdenProduccion.Id };
                        nuevaVenta.Serie = configsDocumento.SerieOrdenProduccion;
                        nuevaVenta.Folio = ObtenerFolioFacturaGeneral(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, configsDocumento.TipoComprobanteOrdenProduccion.Id, configsDocumento.SerieOrdenProduccion);
                        nuevaVenta.Cliente = entityTemporal.Cliente;
                        nuevaVenta.CuentaVenta = entityTemporal.CuentaVenta;
                        nuevaVenta.Cobrador = entityTemporal.Cobrador;
                        nuevaVenta.Vendedor = entityTemporal.Vendedor;
                        nuevaVenta.Moneda = entityTemporal.Moneda;
                        nuevaVenta.Trabajador = entityTemporal.Trabajador;
                        nuevaVenta.ConsignadoA = entityTemporal.ConsignadoA;
                        nuevaVenta.EsAnticipo = true;
                        nuevaVenta.FechaEmision = fechaEmision;
                        nuevaVenta.HoraEmision = fechaEmision;
                        nuevaVenta.TipoCambio = entityTemporal.TipoCambio;
                        nuevaVenta.UsuarioElabora = entityTemporal.UsuarioElabora;
                        nuevaVenta.UsuarioElaboraFecha = DateTime.Now;
                        nuevaVenta.UsuarioElaboraHora = DateTime.Now;
                        // The copy fields name this document's type, branch, series and folio as
                        // the order's source.
                        nuevaVenta.TipoComprobanteVentaCopia = new TipoComprobanteVenta() { Id = entityTemporal.TipoComprobanteVenta.Id };
                        nuevaVenta.SucursalCopia = new SucursalDTO() { Id = entityTemporal.Sucursal.Id };
                        nuevaVenta.SerieDocumentoCopia = entityTemporal.Serie;
                        nuevaVenta.FolioDocumentoCopia = entityTemporal.Folio;
                        nuevaVenta.TipoFormaPago = 1;
                        nuevaVenta.Estado = true;

                        // Folio retry: when the proposed folio is rejected, the first retry asks
                        // ObtenerUltimoFolio for the series' last folio and uses the next one;
                        // each further retry adds 1 to the previous attempt. Example: proposal 120
                        // rejected, last folio 125, then 126 is tried, then 127. The loop repeats
                        // until ValidarFolioComprobante returns true.
                        bool verif = ValidarFolioComprobante(nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id,
                            nuevaVenta.TipoComprobanteVenta.Id, nuevaVenta.Serie, nuevaVenta.Folio);

                        int intento = 0;
                        while (verif == false)
                        {
                            int foliouy = 0;
                            bool fst_ = false,
                                brango_ = false,
                                bnocrear_ = false,
                                bfoliosconsecs_ = false,
                                belectronico_ = false,
                                bpermitenota_ = false,
                                bpredefinido_ = false,
                                elecPredef_ = false;
                            string nombre_ = "",
                                esquema_ = "",
                                valoraprobacion_ = "";
                            SerieFolioDocumento configs = null;
                            int tamfolio_ = 0;
                            long SigFol_ = nuevaVenta.Folio;
                            if (intento == 0)
                            {
                                // Only the returned folio is used; the out parameters are filled
                                // because the signature requires them.
                                SigFol_ = ServiciosSeriesFoliosDocumentos.ObtenerUltimoFolio(nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id, nuevaVenta.TipoComprobanteVenta.Id, nuevaVenta.Serie, out foliouy, out fst_, out brango_, out bnocrear_, out bfoliosconsecs_, out belectronico_, out bpermitenota_, out nombre_, out bpredefinido_, out configs, out esquema_, out tamfolio_, out elecPredef_, out valoraprobacion_, false);
                            }

                            nuevaVenta.Folio = SigFol_ + 1;

                            verif = ValidarFolioComprobante(nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id, nuevaVenta.TipoComprobanteVenta.Id, nuevaVenta.Serie, nuevaVenta.Folio);
                            intento++;
                        }

                        //Se pagan en la fecha de emision
                        nuevaVenta.Pagos = new List<VentaPago>();
                        // The order's single payment copies the condition and method of this
                        // document's first payment, so this document must have at least one
                        // payment; its amount is the order's Total and it falls due today.
                        nuevaVenta.Pagos.Add(new VentaPago()
                        {
                            Condicion = entityTemporal.Pagos[0].Condicion,
                            Metodo = new MetodoPago() { Id = entityTemporal.Pagos[0].Metodo.Id},
                            Importe = nuevaVenta.Total,
                            Vencimiento = DateTime.Today,
                            Venta = nuevaVenta
                        });
                        // TotalSubtotalSinFormula sums line subtotals and feeds the IVA subtotal
                        // as well; line count and Total are copied into TotalRegistros and
                        // TotalComprobante before saving.
                        nuevaVenta.TotalSubtotalSinFormula = nuevaVenta.Detalle.Sum(P => P.Subtotal);
                        nuevaVenta.TotalSubtotalParaIVASinFormula = nuevaVenta.TotalSubtotalSinFormula;
                        // The origin text is series and folio separated by one space, and the
                        // comment names that origin.
                        nuevaVenta.SerieFolioOriginaOrdenProduccion = string.Format("{0} {1}", entityTemporal.Serie,
                            entityTemporal.Folio.ToString());
                         nuevaVenta.TextoComentario = "Orden generada de manera automática desde: " + nuevaVenta.SerieFolioOriginaOrdenProduccion;

                        if (nuevaVenta.FechaEmision.HasValue)
                        {
                            nuevaVenta.Anio = nuevaVenta.FechaEmision.Value.Year;
                            nuevaVenta.Mes = nuevaVenta.FechaEmision.Value.Month;
                            nuevaVenta.Dia = nuevaVenta.FechaEmision.Value.Day;
                        }
                        nuevaVenta.TotalRegistros = nuevaVenta.Detalle.Count;
                        nuevaVenta.TotalComprobante = nuevaVenta.Total;

                        // Recursive save of the order with CSD validation off, the same sqlTran,
                        // inventory and receivables on and socket messages on; every step of this
                        // method runs again for the order under its own type and series
                        // configuration.
                        Save(nuevaVenta, false, sqlTran, true, true, true, false);
                        
                        // Links this document to its order by series/folio text and by id.
                        entityTemporal.SerieFolioGeneradaOrdenProduccion = string.Format("{0} {1}", nuevaVenta.Serie,
                        nuevaVenta.Folio.ToString());

                        entityTemporal.IdOrdenProduccionGenerada = nuevaVenta.Id;

                        // One production record per order line: folio from the branch's next
                        // production folio, quantity from the line, finished-goods account from
                        // the line's inventory account when present, client data from this
                        // document.
                        if (nuevaVenta.Detalle.Count > 0)
                        {
                            foreach (var mov in nuevaVenta.Detalle)
                            {
                                ProduccionUnitaria prod = new ProduccionUnitaria();
                                // The next folio is asked for once per line, before that line's
                                // record is saved.
                                int FolioProd =
                                    ServiciosProduccionUnitaria.ObtenerFolioSiguienteProduccionUnitaria(
                                        nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id);
                                prod.Folio = FolioProd;
                                prod.Fecha = DateTime.Now;
                                prod.Hora = DateTime.Now;
                                prod.Empresa = nuevaVenta.Empresa;
                                prod.Sucursal = nuevaVenta.Sucursal;
                                prod.SerieComprobanteGenera = nuevaVenta.Serie;
                                prod.FolioComprobanteGenera = int.Parse(nuevaVenta.Folio.ToString());
                                prod.ArticuloServicio = mov.Articulo;
                                prod.NombreArticulo = mov.Articulo.Nombre;
                                prod.Observaciones = "Generada automaticamente por Existencia Insuficiente para surtir el Documento :" + entityTemporal.Serie + entityTemporal.Folio+ " Generando la Orden de Produccion : " + nuevaVenta.Serie + nuevaVenta.Folio;
                                // Each record starts in BORRADOR status dated now, with an
                                // observation naming this document and the order.
                                prod.EstatusProduccion = new EstatusProduccion() { Id = (int) Core.Enumeraciones.EnumEstatusProduccion.BORRADOR };
                                if( mov.CuentaInventario != null)
                                {
                                    prod.CuentaInventarioProductoTerminado = new CuentaInventario() { Id = mov.CuentaInventario.Id };

                                }
                                prod.Cantidad = mov.Cantidad1;

                                prod.UsuarioElabora = entityTemporal.UsuarioElabora;
                                prod.IdCliente = entityTemporal.Cliente.Id;
                                prod.ClaveCliente = entityTemporal.Cliente.Clave;
                                prod.NombreCliente = entityTemporal.Cliente.Nombre;
                                
                                var componentesObj = new List<ProduccionUnitariaArticulosComponentes>();
                                var componentested = new List<ArticuloKIT>();
                                // Kit components of the article become component rows.
                                // TotalCantidad is the component quantity per unit times the
                                // quantity to produce, so 2 per unit for 5 units gives 10; each
                                // unit cost comes from ObtenerCostoFinalNuevo for the component's
                                // own inventory account, which must be set.
                                componentested = ServiciosArticulo.ObtenerComponentesKIT(mov.Articulo.Id);
                                
                                if (componentested.Count > 0)
                                {
                                    foreach (ArticuloKIT comp in componentested)
                                    {
                                        ProduccionUnitariaArticulosComponentes componentes = new ProduccionUnitariaArticulosComponentes();
                                        componentes.Articulo = comp.Articulo;
                                        componentes.ArticuloPertenece = prod.ArticuloServicio;
                                        componentes.Cantidad = comp.Cantidad;
                                        componentes.CantidadProductoTerminado = prod.Cantidad;
                                        componentes.TotalCantidad = comp.Cantidad * prod.Cantidad;
                                        componentes.ProduccionPertenece = prod;
                                        componentes.ConceptoES = comp.ConceptoES;
                                        componentes.CuentaInventario = comp.CuentaInventario;
                                        componentes.CostoUnitario =
                                            ServiciosArticuloCosteo.ObtenerCostoFinalNuevo(prod.Empresa.Id,
                                                prod.Sucursal.Id, componentes.CuentaInventario.Id,
                                                componentes.Articulo.Id, null);
                                        
                                        componentesObj.Add(componentes);
                                    }
                                }

                                prod.ComponentesDetalle = componentesObj;


                                // Records are saved one by one through the production service with
                                // their components attached through ComponentesDetalle.
                                ServiciosProduccionUnitaria.Save(prod);
                            }
                        }
                    }
                }
            }
            #endregion
            
            #region ACTUALIZA INVENTARIO
            // configObj is this document's type configuration for inventory moves; its account and
            // concept decide below whether inventory is posted.
            var configObj = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteParaMovimientoInventario(entity.TipoComprobanteVenta.Id);
            // DiversosVentasNoInveCopiar is read without a null check, so the setting must exist
            // and hold a value bool.Parse accepts.
            var diversosNoCopiarInven = bool.Parse(ObtenerDiversosEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, "DiversosVentasNoInveCopiar", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString());
            

            // With that setting on, documents copied from another one or listing copied ids do not
            // post inventory; one exception restores the move when the source type's own Clave is
            // 5 and the session's company name equals a fixed string.
            if (
                (
                    (entity.TipoComprobanteVentaCopia != null && entity.FolioDocumentoCopia > 0) ||
                    (string.IsNullOrEmpty(entity.IdsComprobantesCopiados) == false)
                ) && diversosNoCopiarInven
            )
            {
                // The flag is set on entity, the object read by the inventory test below, not on
                // entityTemporal.
                entity.NoMoverInventario = true;
                if (entity.TipoComprobanteVentaCopia != null && entity.FolioDocumentoCopia > 0)
                {
                    var tc = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVentaCopia.Id);
                    if (tc.Clave == 5 && sm.nombreEmpresa == "COMERCIALIZADORA EJEMPLO")
                    {
                        entity.NoMoverInventario = false;
                    }
                }
            }
            // Inventory is posted only when the document is not flagged, not a preview, the
            // company has the Inventarios module, the type has an inventory concept and account,
            // the document is not a cancellation, generarInventario is still true and the key is
            // not 58. GuardarMovimientoInventario receives entity, not entityTemporal.
            if (!entity.NoMoverInventario && !entity.EsVistaPrevia && ServiciosEmpresa.VerificarModuloEmpresa(entity.Empresa.Id, Core.Enumeraciones.enumModulosEmpresa.Inventarios))
            {
                if (configObj.ConceptoInventario != null && configObj.CuentaInventario != null && !entity.FechaCancelacion.HasValue)
                {
                    if (generarInventario && tipoDocumentoV != 58)
                    {
                        if (escribirSocket) { CFSocketServer.EscribirSocket("Afectando Inventario...", HttpContext.Current.Session.SessionID); }
                        GuardarMovimientoInventario(entity, configObj);
                    } 
                }
            }
            #endregion

            #region "PAGOS EN PARCIALIDADES"

            // A key-58 document posts an abono against the invoice it pays when
            // DiversosVentasConceptoPagoParcial holds a concept other than empty or 0. The abono
            // goes on the account of the original's first charge row, carries the original's
            // series and folio and this document's total, and is labelled with ParcialidadX and
            // ParcialidadDeX, such as Parcialidad 2 de 3.
            if (tipoDocumentoV == 58)
            {
                // This setting is read through ServiciosBaseDatos.ObtenerDiversos, not
                // ObtenerDiversosEmpresaSucursal, and below it is parsed as an int, so it must
                // hold digits.
                var exp = ServiciosBaseDatos.ObtenerDiversos(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, 
                    "DiversosVentasConceptoPagoParcial", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                if (exp != null)
                {
                    if (string.IsNullOrEmpty(exp.ToString()) == false)
                    {
                        if (exp.ToString() != "0")
                        {
                            var concPag = int.Parse(exp.ToString());

                            // The original invoice is matched by uuid alone against
                            // FolioFiscalOriginal, taking the first row; columns are read as long
                            // id, text series and long folio.
                            var dt = ServiciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                "select top 1 id, isnull(serie,''), folio from tblDocumentosVentasEmitidos with(rowlock) where uuid = '" + EscaparSql(entityTemporal.FolioFiscalOriginal) + "'");

                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    var idVenta = (long) dt.Rows[0][0];
                                    var serOrg = dt.Rows[0][1].ToString();
                                    var folOrg = (long)dt.Rows[0][2];
                                    
                                    // Only the first charge row of the original sale is used; when
                                    // none exists nothing is posted and the save goes on.
                                    var dtCXC = ServiciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                        "select top 1 idcxc from tblmovimientoscxcdetalle with(rowlock) where cargoabono = 'C' and idventa = " + idVenta);

                                    int idcxcOriginal = 0;

                                    if (dtCXC.Rows.Count > 0)
                                    {
                                        idcxcOriginal = (int)dtCXC.Rows[0][0];

                                        // The user id comes from the session (sm.idUsuario parsed
                                        // as int), not from UsuarioElabora.
                                        InsertaMovimientoCXC(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, (DateTime)entityTemporal.FechaEmision,
                                            idcxcOriginal, entityTemporal.Cliente.Id, concPag,
                                            serOrg, folOrg,
                                            entityTemporal.Total, entityTemporal.Id,
                                            int.Parse(sm.idUsuario), "A", 
                                            string.Format("Parcialidad {0} de {1}", entityTemporal.ParcialidadX, entityTemporal.ParcialidadDeX), true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region "CONTROL DE CANTIDADES EN NOTAS DE CREDITO"
            // Runs when the type Id (not the key) is 24 and there is a client, and acts only when
            // the company RFC and the value returned by ObtenerRFCCliente equal two fixed strings.
            // For each line, the article's Clave is matched against invoice lines (keys 30/31, not
            // cancelled) of that company and client, and the note's quantity is recorded in
            // cantidadEnNotaCredito across them.
            if (entity.TipoComprobanteVenta.Id == 24 && entity.Cliente != null)
            {
                try
                {
                    string rfcEmpresa = ServiciosEmpresa.BuscarRfcEmpresa(entity.Empresa.Id);
                    string regimenFiscalCliente = ServiciosCliente.ObtenerRFCCliente(entity.Cliente.Id);

                    if (rfcEmpresa == "EEM010101AA1" && regimenFiscalCliente == "EEC010101BB2")
                    {
                        foreach (var det in entity.Detalle)
                        {
                            // The SQL template fills a table variable with each matching invoice
                            // line and its remaining quantity (cantidad1 minus
                            // cantidadEnNotaCredito) and returns rows with remaining 0 or more
                            // ordered by description. Column 0 of the result is the identity,
                            // column 1 the invoice line id and column 4 the remaining quantity.
                            var sqlnc =
                                @"
                              DECLARE @tabla TABLE
                              (
                                id int identity, 
                                idDetalle bigint,
                                codigoBarra varchar(50),
                                descripcion varchar(1500),
                                disponible decimal(18,6),
                                precioFacturado decimal(18,6),
                                fechaEmision smalldatetime,
                                sumaTotal decimal(18,6)
                              )

                              INSERT INTO @tabla
                              select
                              det.id,
                              det.codigoBarra,
                              det.descripcion,
                              det.cantidad1 - isnull(det.cantidadEnNotaCredito,0) as disponible,
                              det.precioBase,
                              doc.fechaEmision,
				                              (
				                              select
				                              sum(det2.cantidad1 - isnull(det2.cantidadEnNotaCredito,0)) as disponible
				                              from tblDocumentosVentasEmitidosDetalle det2 with(nolock) 
				                              inner join tblDocumentosVentasEmitidos doc2 with(nolock) on doc2.id = det2.idDocumentoVentaEmitido
				                              inner join tblTiposComprobantesVentas tcv2 with(nolock) on tcv2.id = doc2.idDocumentoVenta
				                              inner join tblTiposDocumentos td2 with(nolock) on td2.id = tcv2.idComprobanteTipo
				                              inner join tblClientes cli2 with(nolock) on cli2.id = doc2.idCliente
				                              inner join tblEmpresas emp2 with(nolock) on emp2.id = doc2.idEmpresa
				                              where emp2.rfc = 'EEM010101AA1' 
					                                and cli2.rfc = 'EEC010101BB2' 
					                                and (td2.clave = 30 or td2.clave = 31)
					                                and doc2.fechaCancelacion is null
					                                and det2.codigoBarra = det.codigoBarra
					                                )
                              from tblDocumentosVentasEmitidosDetalle det with(nolock) 
                              inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                              inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                              inner join tblTiposDocumentos td with(nolock) on td.id = tcv.idComprobanteTipo
                              inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                              inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                              where emp.rfc = 'EEM010101AA1' 
	                                and cli.rfc = 'EEC010101BB2' 
	                                and (td.clave = 30 or td.clave = 31)
                                    and doc.fechaCancelacion is null
	                                and det.codigoBarra = '{0}'
	                                select * from  @tabla where disponible >= 0
	                                order by descripcion
                              ";
                            // The article's Clave fills the single barcode placeholder after
                            // passing through EscaparSql.
                            string sql = string.Format(sqlnc, EscaparSql(det.Articulo.Clave));
                            var dt = ServiciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);

                            // cantidadNC is what is still left to distribute over the invoice
                            // lines.
                            decimal cantidadNC = det.Cantidad1;

                            // Distributes the note's quantity over the rows in order. A row whose
                            // remaining quantity covers what is left takes it all and the loop
                            // stops; otherwise it takes its full remaining quantity and the rest
                            // moves on, and the last row takes whatever is still left, even beyond
                            // its remaining quantity. Example: 10 units over rows with 4, 3 and 2
                            // left adds 4, then 3, then 3 to the last row.
                            for (int a = 0; a < dt.Rows.Count; a++)
                            {
                                if ((decimal)dt.Rows[a][4] >= cantidadNC)
                                {
                                    string sqlnc2 =
                                        "update tblDocumentosVentasEmitidosDetalle set cantidadEnNotaCredito = isnull(cantidadEnNotaCredito,0) + " +
                                        cantidadNC + " where id = " + dt.Rows[a][1].ToString();

                                    ServiciosBaseDatos.ExecuteNonQuery(sqlnc2, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                    break;
                                }
                                else
                                {
                                    if ((a + 1) < dt.Rows.Count)
                                    {
                                        string sqlnc2 =
                                            "update tblDocumentosVentasEmitidosDetalle set cantidadEnNotaCredito = isnull(cantidadEnNotaCredito,0) +" +
                                            dt.Rows[a][4] + " where id = " + dt.Rows[a][1].ToString();

                                        ServiciosBaseDatos.ExecuteNonQuery(sqlnc2, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                        cantidadNC -= (decimal)dt.Rows[a][4];
                                    }
                                    else
                                    {
                                        string sqlnc2 =
                                            "update tblDocumentosVentasEmitidosDetalle set cantidadEnNotaCredito = isnull(cantidadEnNotaCredito,0) + " +
                                            cantidadNC + " where id = " + dt.Rows[a][1].ToString();

                                        ServiciosBaseDatos.ExecuteNonQuery(sqlnc2, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure in this block, query errors included, is replaced by one
                    // Exception with a fixed message; the original exception is not attached.
                    throw new Exception("Ocurrio un error al colocar las cantidades de las notas de crédito");
                }
            }
            #endregion

            #region "COLOCAR EL FOLIO EN EL DETALLE COMO USADO EN ORDEN DE TRABAJO"
            // Lines that came from a work-order line set that line's facturado to 1 with this
            // document's series plus folio as facturadoEn, or clear both on cancellation.
            if (!entity.EsVistaPrevia && tipoDocumentoV != 58)
            {
                foreach (VentaDetalle det in entityTemporal.Detalle)
                {
                    if (det.IdOrdenTrabajoDetalle > 0)
                    {
                        if (!entityTemporal.FechaCancelacion.HasValue)
                        {
                            ServiciosBaseDatos.ExecuteNonQuery(
                                string.Format(
                                    "update tblOrdenesTrabajoDetalle set facturado = 1, facturadoEn = '{0}{1}' where id = {2}",
                                    string.IsNullOrEmpty(entityTemporal.Serie) ? "" : EscaparSql(entityTemporal.Serie), entityTemporal.Folio, det.IdOrdenTrabajoDetalle
                                ),
                                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                        }
                        else
                        {
                            ServiciosBaseDatos.ExecuteNonQuery(
                                "update tblOrdenesTrabajoDetalle set facturado = 0, facturadoEn = '' where id = " + det.IdOrdenTrabajoDetalle,
                                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                        }
                    }
                    // This statement marks every work order whose lines are all facturado; it has
                    // no filter on this document, runs once for each line of the document, and its
                    // errors are ignored.
                    try
                    {
                        ServiciosBaseDatos.ExecuteNonQuery(@"
                      update ot
                      set ot.facturado = 1
                      from tblOrdenesDeTrabajo ot with(nolock) 
                      where (select count(id) from tblOrdenesTrabajoDetalle otd with(nolock) where isnull(otd.facturado,0) = 1 and otd.idOrdenTrabajo = ot.id)
	                      = 
	                      (select count(id) from tblOrdenesTrabajoDetalle otd with(nolock) where otd.idOrdenTrabajo = ot.id)
                      ", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                    catch
                    {
                    }
                }
               
            }
            if (!entity.EsVistaPrevia && tipoDocumentoV != 58)
            {
                // The points-card step needs DiversosVentasGanaGana true, a card code on the
                // document, a real non-cancelled document with key 1, 30 or 31, and a card found
                // for that code in this company and branch.
                var valorGanaGana = ObtenerDiversosEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, "DiversosVentasGanaGana", sqlTran);
                var ganaGana = valorGanaGana != null ? bool.Parse(valorGanaGana.ToString()) : false;
                if (ganaGana)
                {
                    if (!string.IsNullOrEmpty(entityTemporal.CodigoTarjetaPuntos) && !entityTemporal.EsVistaPrevia &&
                        !entityTemporal.FechaCancelacion.HasValue &&
                        (tipoDocumentoV == 1 || tipoDocumentoV == 30 || tipoDocumentoV == 31))
                    {
                        var movimientoTarjeta =
                            (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTarjeta)context.GetObject("ServiciosMovimientoTarjeta");
                        var serviciosTarjeta =
                            (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarjetaDePuntos)context.GetObject("ServiciosTarjetaDePuntos");
                        var tarjetaPuntos = serviciosTarjeta.ObtenerTarjetaPorCodigo(entityTemporal.CodigoTarjetaPuntos, entityTemporal.Empresa.Id,
                            entityTemporal.Sucursal.Id);
                        if (tarjetaPuntos != null)
                        {
                            // GuardarMovimientoTarjetadePuntos returns the entity that replaces
                            // entityTemporal for every later step and for the return value;
                            // SolicitarTarjetaPuntos is then cleared on it.
                            entityTemporal = movimientoTarjeta.GuardarMovimientoTarjetadePuntos(entityTemporal, tarjetaPuntos, false);
                            entityTemporal.SolicitarTarjetaPuntos = false;
                        }
                    }
                }
            }
            #endregion

            #region ActualizarSaldoAnticipo
            // After advances were applied, the client's total advance balance without sign (-3,000
            // counts as 3,000) must still cover the sum of Utilizado, or the save fails; this
            // check runs under the same inverted noManejaAnticipos test as the verification above.
            if (esCopiaPedidoRemisionFactura)
            {
                if (entityTemporal.Cliente != null)
                {
                    var noManejaAnticipos =
                    !(bool)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(noManejaAnticiposCXC,0) from tblempresas with(nolock) where id = " + entity.Empresa.Id);
                    if (noManejaAnticipos)
                    {
                        var saldoAnticipo = ServiciosMovimientoCXC.ObtenerTotalAnticipo(entityTemporal.Cliente.Id);
                        if (saldoAnticipo < 0) { saldoAnticipo = saldoAnticipo * -1; }

                        if (entityTemporal.AnticiposRelacionados.Sum(P => P.Utilizado) > saldoAnticipo)
                        {
                            throw new VelleLioException("El Cliente no tiene saldo disponible en la Cuenta de Anticipos, el saldo actual es de: " + saldoAnticipo.ToString("#,##0.00"));
                        }
                    }
                }
                
            }
            #endregion

            #region Validar cantidades devueltas en Nota de Crédito
            // Returned quantities on a non-cancelled key-50 note copied from another document: the
            // source is searched in this branch first and in SucursalCopia when not found. When
            // the source's key is not 50, for each article the quantity invoiced on the source
            // must cover what live key-50 notes with that source in idVentaCopiada already
            // returned plus this note's quantity. Invoiced 10, returned 7 and 4 more now gives 11
            // and fails.
            if (!entity.EsVistaPrevia && tipoDocumentoV == 50 && !entityTemporal.FechaCancelacion.HasValue)
            {
                if (entityTemporal.TipoComprobanteVentaCopia != null && entityTemporal.FolioDocumentoCopia > 0 && !string.IsNullOrEmpty(entityTemporal.SerieDocumentoCopia))
                {
                    var idVentaCopiada = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);
                    if (idVentaCopiada == 0 && entityTemporal.SucursalCopia != null)
                    {
                        idVentaCopiada = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.SucursalCopia.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);
                    }
                    // ObtenerTipoDeComprobantePorId gives the source's key; a source that is
                    // itself a key-50 note skips the quantity check.
                    var tipoComprobanteCopiado = ObtenerTipoDeComprobantePorId(idVentaCopiada);
                    if (tipoComprobanteCopiado != 50)
                    {
                        foreach (VentaDetalle det in entityTemporal.Detalle)
                        {
                            // Invoiced quantity is the sum of this article's lines on the source
                            // document, 0 when none.
                            var cantidadFacturada = (decimal)ServiciosBaseDatos.ExecuteScalar(sqlTran, @"select 
                                                                  isnull(sum(det.cantidad1),0)
                                                                  from tblDocumentosVentasEmitidos doc with(nolock)
                                                                  inner join tblDocumentosVentasEmitidosDetalle det  with(nolock) on det.idDocumentoVentaEmitido = doc.id
                                                                  where doc.id = " + idVentaCopiada + " and det.idArticulo = " + det.Articulo.Id);
                            if (cantidadFacturada > 0)
                            {
                                // Returned quantity sums this article on non-cancelled key-50
                                // documents whose idVentaCopiada is the source.
                                var cantidadDevuelta = (decimal)ServiciosBaseDatos.ExecuteScalar(sqlTran, @"select 
                                                                  isnull(sum(det.cantidad1),0)
                                                                  from tblDocumentosVentasEmitidos doc with(nolock)
                                                                  inner join tblDocumentosVentasEmitidosDetalle det  with(nolock) on det.idDocumentoVentaEmitido = doc.id
                                                                  inner join tblTiposComprobantesVentas tcv  with(nolock) on tcv.id = doc.idDocumentoVenta
                                                                  inner join tblTiposDocumentos tdv  with(nolock) on tdv.id = tcv.idComprobanteTipo
                                                                  where det.idArticulo = " + det.Articulo.Id + " and doc.fechaCancelacion is null and tdv.clave in(50) and doc.idVentaCopiada = " + idVentaCopiada);
                                if (cantidadDevuelta + det.Cantidad1 > cantidadFacturada)
                                {
                                    throw new CFDException("La cantidad a devolver del Artículo " + det.CodigoBarra + " es mayor a lo facturado:\n\n Facturado: " + cantidadFacturada.ToString("#,##0.####") + "\n Devuelto en otras NC: " + cantidadDevuelta.ToString("#,##0.####") + "\n A devolver en esta NC: " + det.Cantidad1.ToString("#,##0.####"));
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region Validar importes de remisiones contra factura de resguardo
            // DiversosVentasRemisionValidarImportes must exist and parse as a boolean. When true,
            // a key 21 or 22 remission copied from a reserve invoice consumes that invoice's
            // remaining amount, TotalComprobante minus ImporteResguardoAplicado, and a cancelled
            // reserve invoice is refused. Example: total 10,000 with 7,500 applied leaves 2,500; a
            // remission of 2,000 raises the applied amount to 9,500, one of 3,000 fails.
            // Cancelling a remission changes nothing here.
            var validarImportesRemision = bool.Parse(ObtenerDiversosEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, "DiversosVentasRemisionValidarImportes", sqlTran).ToString());
            if (validarImportesRemision)
            {
                if (tipoDocumentoV == 21 || tipoDocumentoV == 22)
                {
                    if (entity.FolioDocumentoCopia > 0 && entity.TipoComprobanteVentaCopia != null)
                    {
                        // The reserve invoice is searched in this document's branch.
                        var idFacturaResguardo = BuscarIdVentaPorEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, entity.TipoComprobanteVentaCopia.Id, entity.SerieDocumentoCopia, entity.FolioDocumentoCopia);
                        if (idFacturaResguardo > 0)
                        {
                            // Column 0 is the applied amount and column 1 the invoice total, both
                            // null read as 0; column 2 is the cancellation date.
                            var dtResguardo = ServiciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(ImporteResguardoAplicado,0), isnull(TotalComprobante,0), fechaCancelacion from tblDocumentosVentasEmitidos with(nolock) where id = " + idFacturaResguardo);
                            if (dtResguardo.Rows[0][2] != System.DBNull.Value && dtResguardo.Rows[0][2] != null)
                            {
                                throw new CFDException("La factura de resguardo a la que intenta generar remisión se encuentra cancelada, no se puede generar una remisión a una Factura cancelada.");
                            }
                            var importeAplicado = (decimal)dtResguardo.Rows[0][0];
                            var totalFactura = (decimal)dtResguardo.Rows[0][1];
                            var disponibleRemision = totalFactura - importeAplicado;
                            if (!entity.FechaCancelacion.HasValue)
                            {
                                if (entity.Total <= disponibleRemision)
                                {
                                    ServiciosBaseDatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos set ImporteResguardoAplicado = isnull(ImporteResguardoAplicado,0) + " + entity.Total + " where id = " + idFacturaResguardo, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                }
                                else
                                {
                                    throw new CFDException("El importe de la Remisión es mayor al importe disponible en la factura, Disponible para remisiónes: " + disponibleRemision.ToString("#,##0.00"));
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region Bitácora de descuentos autorizados
            // Lines flagged GuardaBitacoraDescuento write one audit row each with the authorizing
            // user, the price before and after authorization and their absolute difference, so 120
            // to 100 records 20. Any error is rethrown as a CFDException whose message has
            // apostrophes removed.
            try
            {
                foreach (VentaDetalle det in entityTemporal.Detalle)
                {
                    if (det.GuardaBitacoraDescuento)
                    {
                        ServiciosBitacoraControlDescuento.Save(new BitacoraControlDescuento()
                        {
                            Empresa = new EmpresaDTO() { Id = entityTemporal.Empresa.Id },
                            Sucursal = new SucursalDTO() { Id = entityTemporal.Sucursal.Id },
                            UsuarioAutoriza = new UsuarioDTO() { Id = det.UsuarioAutorizaPrecio.Id },
                            UsuarioElabora = new UsuarioDTO() { Id = entityTemporal.UsuarioElabora.Id },
                            Cliente = new ClienteDTO() { Id = entityTemporal.Cliente.Id },
                            Articulo = new ArticuloDTO() { Id = det.Articulo.Id },
                            Fecha = DateTime.Now,
                            TipoComprobante = new TipoComprobanteVentaDTO() { Id = entityTemporal.TipoComprobanteVenta.Id },
                            Serie = entityTemporal.Serie,
                            Folio = entityTemporal.Folio,
                            PrecioAnterior = det.PrecioAntesAutorizacionCosto,
                            PrecioNuevo = det.PrecioDespuesAutorizacionCosto,
                            Diferencia = Math.Abs(det.PrecioAntesAutorizacionCosto - det.PrecioDespuesAutorizacionCosto)
                        });
                    }
                }
            }
            catch (Exception con)
            {
                throw new CFDException("Ocurrio un error al guardar bitácora de descuentos: " + con.Message.Replace("'", ""));
            }
            #endregion

            #region "colocar las cajas completas antes de generar el pdf"
            // Box breakdown for real, non-cancelled documents when EsIXVITEC returns true. For
            // articles with cantidadPorCaja above 0, full boxes are the quantity divided by box
            // size rounded down and loose pieces the rest: 25 units at 12 per box give 2 boxes and
            // 1 piece, adding 25 to totalPiezas. Lines with box size 0 keep their values.
            if (!entityTemporal.FechaCancelacion.HasValue && !entityTemporal.EsVistaPrevia && EsIXVITEC())
            {
                var totalPiezas = 0;
                try
                {
                    foreach (VentaDetalle det in entityTemporal.Detalle)
                    {
                        // Each article field is read with its own query; a missing article or a
                        // null column yields 0 through the nested isnull.
                        int cantidadPorCaja = (int)ServiciosBaseDatos.ExecuteScalar(sqlTran, string.Format(@"select isnull((select isnull(cantidadPorCaja,0) from tblArticulos with(nolock) where id = {0}),0);", det.Articulo.Id));
                        if (cantidadPorCaja > 0)
                        {

                            det.CajasCompletas = Convert.ToInt32(Math.Floor(det.Cantidad1 / (decimal)cantidadPorCaja));
                            totalPiezas += (det.CajasCompletas * cantidadPorCaja);

                            // Loose pieces are converted with Convert.ToInt32, which rounds a
                            // fractional remainder to the nearest integer, ties going to the even
                            // one.
                            det.PiezasSueltas = Convert.ToInt32(det.Cantidad1 - (decimal)(det.CajasCompletas * cantidadPorCaja));
                            totalPiezas += det.PiezasSueltas;

                            int capacidadCodigo = (int)ServiciosBaseDatos.ExecuteScalar(sqlTran, string.Format(@"select isnull((select isnull(capacidadCodigo,0) from tblArticulos with(nolock) where id ={0}),0)", det.Articulo.Id));

                            if (capacidadCodigo > 0)
                            {
                                det.EtiquetaCapacidad = "";
                                // Capacity is capacidadCodigo times quantity divided by 1000, so
                                // 750 for 25 units gives 18.75; the capacity label shows the code
                                // capacity and unit abbreviation only when a capacity unit is set.
                                det.Capacidad = ((decimal)(capacidadCodigo)) * det.Cantidad1 / 1000;
                                
                                int unidadMedida = (int)ServiciosBaseDatos.ExecuteScalar(sqlTran, string.Format(@"select isnull((select isnull(idUnidadMedidaCapacidad,0) from tblArticulos with(nolock) where id ={0}),0) ", det.Articulo.Id));
                                string uM = "";
                                if (unidadMedida > 0)
                                {
                                    uM = ServiciosBaseDatos.ExecuteScalar(sqlTran, string.Format(@"select isnull((select abreviacion from tblUnidadesMedida with(nolock) where id = {0}),'')", unidadMedida)).ToString();
                                
                                    det.EtiquetaCapacidad = string.Format("{0} {1}", capacidadCodigo, uM);
                                }
                            }

                            int idMedidaEmbalaje = (int)ServiciosBaseDatos.ExecuteScalar(sqlTran, string.Format(@"select isnull((select isnull(idUnidadMedidaEmbalaje,0) from tblArticulos with(nolock) where id={0}),0) ", det.Articulo.Id));
                            string um = "";

                            if (idMedidaEmbalaje > 0)
                            {
                                um = ServiciosBaseDatos.ExecuteScalar(sqlTran, string.Format(@"select isnull((select abreviacion from tblUnidadesMedida with(nolock) where id = {0}),'')", idMedidaEmbalaje)).ToString();
                            }
                            
                            // The packaging label shows boxes, packaging abbreviation and loose
                            // pieces: 2 boxes and 1 piece with abbreviation CJ give 2 CJ - 1 Pzas.
                            // With no full box it shows only the pieces, or stays empty when there
                            // are none.
                            if (det.CajasCompletas > 0)
                            {
                                det.EtiquetaEmbalaje = string.Format("{0} {1} {2}", det.CajasCompletas, um, (det.PiezasSueltas > 0) ? "- " + det.PiezasSueltas.ToString() + " Pzas." : "");
                            }
                            else
                            {
                                det.EtiquetaEmbalaje = string.Format("{0}", (det.PiezasSueltas > 0) ? det.PiezasSueltas.ToString() + " Pzas." : "");
                            }
                        }
                    }
                }
                catch
                {
                }


                // Errors inside the loop are ignored, so document totals are sums over whatever
                // lines were filled before a failure; totalPiezas counts full-box pieces plus
                // loose pieces.
                entityTemporal.CajasCompletas = entityTemporal.Detalle.Sum(P => P.CajasCompletas);
                entityTemporal.TotalTKL = entityTemporal.Detalle.Sum(P => P.Capacidad);
                entityTemporal.PiezasSueltas = entityTemporal.Detalle.Sum(P => P.PiezasSueltas);
                entityTemporal.TotalPiezas = totalPiezas;
            }
            #endregion

            #region GENERA PDF
            // Only keys 1, 10 and 5 generate their PDF in this method, and only for real
            // documents; ImprimirDocumentoVenta receives entity together with the caller's
            // bValidarCSD and nogenerarpdf.
            switch (tipoDocumentoV)
            {
                case 1:
                case 10:
                case 5:
                    if (!entity.EsVistaPrevia)
                    {
                        if (escribirSocket) { CFSocketServer.EscribirSocket("Generando PDF...", HttpContext.Current.Session.SessionID); }

                        ImprimirDocumentoVenta(entity, false, false, false, bValidarCSD, false, false, false, "", false, false, "", false, nogenerarpdf);    
                    }

                    break;
            }
            #endregion

            #region "COLOCAR EN EL DOCUMENTO CLIENTE LE REGRESARON EL ANTICIPO"
            // Credit notes (key 50) that name an affected document try to give back the advance
            // that document consumed; the path depends on DiversosVentasNCrRegresaAnticipo and on
            // whether the affected invoice has an egress note.
            if (tipoDocumentoV == 50) //nota de credito
            {
                if (!entityTemporal.FechaCancelacion.HasValue && !entityTemporal.EsVistaPrevia)
                {
                    if (entityTemporal.Cliente != null && entityTemporal.TipoComprobanteAfecta != null && entityTemporal.AfectaFolio > 0)
                    {
                        bool regresarAnticipo =
                            bool.Parse(
                                ObtenerDiversosEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id,
                                    "DiversosVentasNCrRegresaAnticipo", sqlTran).ToString());
                        bool regreso = false;
                        if (regresarAnticipo)
                        {
                            var noManejaAnticipos =
                                !(bool) ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(noManejaAnticiposCXC,0) from tblempresas with(nolock) where id = " + entity.Empresa.Id);

                            long idVentaEgreso = 0;
                            long idVentaFacturaAntReg = 0;
                            decimal saldoCXCFactura = 0;
                            decimal importeAntARegresar = 0;
                            // The affected invoice id, its idEgresoAnticipo and that egress note's
                            // TotalComprobante are read in turn; each query wraps a subquery in
                            // isnull, so a missing row yields 0.
                            idVentaFacturaAntReg =
                                (long) ServiciosBaseDatos.ExecuteScalar(sqlTran,
                                    "select isnull((select top 1 id from tbldocumentosventasemitidos with(nolock) where idEmpresa = " +
                                    entityTemporal.Empresa.Id + " and idSucursal = " + entityTemporal.Sucursal.Id +
                                    " and idDocumentoVenta = " + entityTemporal.TipoComprobanteAfecta.Id +
                                    " and serie = '" + EscaparSql(entityTemporal.AfectaSerie) + "' and folio = " +
                                    entityTemporal.AfectaFolio + "),0)");
                            idVentaEgreso =
                                (long) ServiciosBaseDatos.ExecuteScalar(sqlTran,
                                    "select isnull((select top 1 idEgresoAnticipo from tbldocumentosventasemitidos with(nolock) where id = " +
                                    idVentaFacturaAntReg + "),0)");

                            saldoCXCFactura =
                                (decimal) ServiciosBaseDatos.ExecuteScalar(sqlTran, "select isnull((select top 1 totalcomprobante from tbldocumentosventasemitidos with(nolock) where id = " +
                                    idVentaEgreso + "),0)");

                            // With an egress note, the amount to give back is the smaller of the
                            // note's total and the egress total. Example: egress 1,000 and note
                            // 1,500 give back 1,000 and leave 500; a note of 600 gives back 600.
                            if (idVentaEgreso > 0)
                            {
                                if (entityTemporal.Total >= saldoCXCFactura)
                                {
                                    importeAntARegresar = saldoCXCFactura;
                                }
                                else
                                {
                                    importeAntARegresar = entityTemporal.Total;
                                }
                                
                                // Under the inverted noManejaAnticipos test, the first article
                                // anywhere in tblArticulos flagged esAnticipo supplies the advance
                                // account and concept, and an abono for the amount given back is
                                // posted on the advance account referencing the affected invoice's
                                // series and folio.
                                if (noManejaAnticipos)
                                {
                                    var idConceptoCXCArticuloAnticipo =
                                    (long)ServiciosBaseDatos.ExecuteScalar(sqlTran, "select isnull((select top 1 id from tblArticulos with(nolock) where esAnticipo = 1),0)");

                                    if (idConceptoCXCArticuloAnticipo > 0)
                                    {
                                        object[] datosAnticipoArticulo = ServiciosArticulo.ObtenerArticuloAnticipo(
                                            idConceptoCXCArticuloAnticipo);
                                        var idCuentaCXCAnticipo = (int) datosAnticipoArticulo[1];
                                        var idCuentaSACXCAfectaAnticipo = (int) datosAnticipoArticulo[2];
                                        var idConceptoCXCAnticipo = (int) datosAnticipoArticulo[3];

                                        InsertaMovimientoCXC(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id,
                                            entityTemporal.FechaEmision.Value,
                                            idCuentaCXCAnticipo, entityTemporal.Cliente.Id, idConceptoCXCAnticipo, entityTemporal.Serie,
                                            entityTemporal.Folio, importeAntARegresar, entityTemporal.Id, entityTemporal.UsuarioElabora.Id, "A",
                                            "Nota Crédito Regresa Anticipo", false, 0, entityTemporal.AfectaSerie,
                                            entityTemporal.AfectaFolio.ToString());

                                        decimal remanenteFactGen = 0;
                                        // The note's other abono rows (any account except the
                                        // advance one, same series and folio) are rewritten: when
                                        // the note's total covers the egress total they are set to
                                        // the excess, 500 in the example above; otherwise they are
                                        // deleted.
                                        if (entityTemporal.Total >= saldoCXCFactura)
                                        {
                                            remanenteFactGen = entityTemporal.Total - saldoCXCFactura;
                                            string actFact =
                                                "update tblMovimientosCXCDetalle set importeAbono = " +
                                                remanenteFactGen + " where idcxc != " + idCuentaCXCAnticipo +
                                                " and cargoAbono = 'A' and docuSerie = '" + EscaparSql(entityTemporal.Serie) +
                                                "' and docuNumero = " + entityTemporal.Folio;
                                            ServiciosBaseDatos.ExecuteNonQuery(actFact, sqlTran);
                                        }
                                        else
                                        {
                                            remanenteFactGen = saldoCXCFactura - entityTemporal.Total;
                                            string actFact =
                                                "delete tblMovimientosCXCDetalle where idcxc != " + idCuentaCXCAnticipo +
                                                " and cargoAbono = 'A' and docuSerie = '" + EscaparSql(entityTemporal.Serie) +
                                                "' and docuNumero = " + entityTemporal.Folio;
                                            ServiciosBaseDatos.ExecuteNonQuery(actFact, sqlTran);
                                        }
                                    }
                                    
                                }
                                // Advances related to the affected invoice are walked in the order
                                // returned, each giving back up to its utilizado until the amount
                                // runs out: 1,000 over rows of 600 and 700 returns 600 then 400.
                                // Each return lowers utilizado on the relation row and moves the
                                // same amount from aplicadoAnticipo back to disponibleAnticipo on
                                // the advance document.
                                var dtEgresoRelacionados =
                                    ServiciosBaseDatos.ObtenerDataTable(sqlTran,
                                        "select id, idanticipo, utilizado from tblDocumentosVentasEmitidosAnticiposRelacionados with(nolock) where idDocumentoVentaEmitido = " + idVentaFacturaAntReg);

                                foreach (DataRow dr in dtEgresoRelacionados.Rows)
                                {
                                    if (importeAntARegresar > 0)
                                    {
                                        decimal importeUtilizadoAnticipo = (decimal)dr[2];
                                        decimal importeAntRegreso = 0;
                                        if (importeUtilizadoAnticipo <= importeAntARegresar)
                                        {
                                            importeAntRegreso = importeUtilizadoAnticipo;
                                        }
                                        else
                                        {
                                            importeAntRegreso = importeAntARegresar;
                                        }
                                        importeAntARegresar -= importeAntRegreso;


                                        string actegre =
                                            "update tblDocumentosVentasEmitidosAnticiposRelacionados with(rowlock) set utilizado = utilizado - " +
                                            importeAntRegreso + " where id = " + dr[0].ToString();

                                        ServiciosBaseDatos.ExecuteNonQuery(actegre, sqlTran);



                                        string act =
                                            "update tblDocumentosVentasEmitidos with(rowlock) set aplicadoAnticipo = aplicadoAnticipo - " +
                                            importeAntRegreso + ", disponibleAnticipo = disponibleAnticipo + " +
                                            importeAntRegreso + " where id = " + dr[1].ToString();

                                        ServiciosBaseDatos.ExecuteNonQuery(act, sqlTran);

                                    }
                                }
                                // regreso records that the egress path ran, which skips the
                                // fallback below.
                                regreso = true;
                            }
                        }

                        // When no advance was given back, an affected document that is itself an
                        // advance gets disponibleAnticipo set to 0, and if the article of one of
                        // its lines has a CXC concept, the note's abono rows become a charge for
                        // the note's total with that concept and a fixed payment-form text.
                        if (regreso == false)
                        {
                            var esAnticipoDocReferenciado =
                                (bool)
                                    ServiciosBaseDatos.ExecuteScalar(sqlTran,
                                        "select isnull((select top 1 esAnticipo from tbldocumentosventasemitidos with(nolock) where idEmpresa = " +
                                        entityTemporal.Empresa.Id + " and idSucursal = " + entityTemporal.Sucursal.Id +
                                        " and idDocumentoVenta = " + entityTemporal.TipoComprobanteAfecta.Id +
                                        " and serie = '" + EscaparSql(entityTemporal.AfectaSerie) + "' and folio = " +
                                        entityTemporal.AfectaFolio + "),0)");
                            if (esAnticipoDocReferenciado)
                            {
                                string actMain =
                                    "update tblDocumentosVentasEmitidos set disponibleAnticipo = 0 where idEmpresa = " +
                                    entityTemporal.Empresa.Id + " and idSucursal = " + entityTemporal.Sucursal.Id +
                                    " and idDocumentoVenta = " + entityTemporal.TipoComprobanteAfecta.Id +
                                    " and serie = '" +
                                    EscaparSql(entityTemporal.AfectaSerie) + "' and folio = " + entityTemporal.AfectaFolio;
                                ServiciosBaseDatos.ExecuteNonQuery(actMain,
                                    NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                                var idVentaFacturaAntReg =
                                    (long)
                                        ServiciosBaseDatos.ExecuteScalar(sqlTran, "select isnull((select top 1 id from tbldocumentosventasemitidos with(nolock) where idEmpresa = " + entityTemporal.Empresa.Id + " and idSucursal = " + entityTemporal.Sucursal.Id + " and idDocumentoVenta = " + entityTemporal.TipoComprobanteAfecta.Id + " and serie = '" + EscaparSql(entityTemporal.AfectaSerie) + "' and folio = " + entityTemporal.AfectaFolio + "),0)");
                                var idConceptoCXCArticuloDocuRelacionado =
                                    (int)ServiciosBaseDatos.ExecuteScalar(sqlTran, "select top 1 isnull(art.idConceptoCXC ,0) from tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblArticulos art with(nolock) on art.id = det.idArticulo where det.idDocumentoVentaEmitido = " + idVentaFacturaAntReg);

                                if (idConceptoCXCArticuloDocuRelacionado > 0)
                                {
                                    string actMainCXC =
                                    "update tblMovimientosCXCDetalle set formaPago = 'Cancelación por NC', idConceptoCargoAbonoCXC = " +
                                    idConceptoCXCArticuloDocuRelacionado +
                                    ", importeAbono = 0, cargoAbono = 'C', importeCargo = " + entityTemporal.Total.ToString() +
                                    "  where docuSerie = '" +
                                    EscaparSql(entityTemporal.Serie) + "' and docuNumero = " + entityTemporal.Folio +
                                    " and cargoAbono = 'A'";
                                    ServiciosBaseDatos.ExecuteNonQuery(actMainCXC, sqlTran);
                                }

                                
                            }
                        }

                        
                    }
                }
            }
            #endregion

            #region Generar Egreso Anticipo
            // The egress note is a new document of the configured type and series that affects
            // this invoice, relates its UUID, carries the applied advances and has one line of the
            // configured article for the sum of Utilizado.
            if(esCopiaPedidoRemisionFactura)
            {
                if (configuracionEgresoAnticipo != null)
                {
                    try
                    {
                        //Generar Nota de Crédito para el egreso
                        DateTime? fechaEmision = entityTemporal.FechaEmision;
                        // A missing emission date falls back to now, used for both date and hour
                        // of the egress note.
                        if (!fechaEmision.HasValue)
                        {
                            fechaEmision = DateTime.Now;
                        }
                        Venta nuevaVenta = new Venta();
                        nuevaVenta.Empresa = entityTemporal.Empresa;
                        nuevaVenta.Sucursal = entityTemporal.Sucursal;
                        nuevaVenta.EsVistaPrevia = entityTemporal.EsVistaPrevia;
                        nuevaVenta.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = configuracionEgresoAnticipo.IdTipoComprobante };
                        nuevaVenta.Serie = configuracionEgresoAnticipo.Serie;
                        nuevaVenta.Folio = ObtenerFolioFacturaGeneral(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, configuracionEgresoAnticipo.IdTipoComprobante, configuracionEgresoAnticipo.Serie);
                        nuevaVenta.Cliente = entityTemporal.Cliente;
                        nuevaVenta.CuentaVenta = entityTemporal.CuentaVenta;
                        nuevaVenta.Cobrador = entityTemporal.Cobrador;
                        nuevaVenta.Vendedor = entityTemporal.Vendedor;
                        nuevaVenta.Moneda = entityTemporal.Moneda;
                        nuevaVenta.Trabajador = entityTemporal.Trabajador;
                        nuevaVenta.ConsignadoA = entityTemporal.ConsignadoA;
                        // The egress note is flagged EsAnticipo and points back at this invoice
                        // through TipoComprobanteAfecta, AfectaSerie and AfectaFolio rather than
                        // through copy fields.
                        nuevaVenta.EsAnticipo = true;
                        nuevaVenta.FechaEmision = fechaEmision;
                        nuevaVenta.HoraEmision = fechaEmision;
                        nuevaVenta.TipoCambio = entityTemporal.TipoCambio;
                        nuevaVenta.UsuarioElabora = entityTemporal.UsuarioElabora;
                        nuevaVenta.UsuarioElaboraFecha = DateTime.Now;
                        nuevaVenta.UsuarioElaboraHora = DateTime.Now;
                        nuevaVenta.TipoComprobanteAfecta = new TipoComprobanteVentaDTO() { Id = entityTemporal.TipoComprobanteVenta.Id };
                        nuevaVenta.AfectaSerie = entityTemporal.Serie;
                        nuevaVenta.AfectaFolio = entityTemporal.Folio;
                        nuevaVenta.TipoFormaPago = 1;
                        nuevaVenta.Estado = true;

                        // Same folio retry as for production orders: the first retry jumps to the
                        // last folio plus 1 and later retries add 1 until the folio validates.
                        bool verif = ValidarFolioComprobante(nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id,
                            nuevaVenta.TipoComprobanteVenta.Id, nuevaVenta.Serie, nuevaVenta.Folio);

                        int intento = 0;
                        while (verif == false)
                        {
                            int foliouy = 0;
                            bool fst_ = false,
                                brango_ = false,
                                bnocrear_ = false,
                                bfoliosconsecs_ = false,
                                belectronico_ = false,
                                bpermitenota_ = false,
                                bpredefinido_ = false,
                                elecPredef_ = false;
                            string nombre_ = "",
                                esquema_ = "",
                                valoraprobacion_ = "";
                            SerieFolioDocumento configs = null;
                            int tamfolio_ = 0;
                            long SigFol_ = nuevaVenta.Folio;
                            if (intento == 0)
                            {
                                SigFol_ = ServiciosSeriesFoliosDocumentos.ObtenerUltimoFolio(nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id, nuevaVenta.TipoComprobanteVenta.Id, nuevaVenta.Serie, out foliouy, out fst_, out brango_, out bnocrear_, out bfoliosconsecs_, out belectronico_, out bpermitenota_, out nombre_, out bpredefinido_, out configs, out esquema_, out tamfolio_, out elecPredef_, out valoraprobacion_, false);
                            }

                            nuevaVenta.Folio = SigFol_ + 1;

                            verif = ValidarFolioComprobante(nuevaVenta.Empresa.Id, nuevaVenta.Sucursal.Id, nuevaVenta.TipoComprobanteVenta.Id, nuevaVenta.Serie, nuevaVenta.Folio);
                            intento++;
                        }

                        // The invoice's charge account with the lowest idcxc becomes
                        // CuentaCXCAfecta when one exists; when none exists the recursive save
                        // below runs with generarCartera false.
                        var idCuentaCXCAfecta = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 isnull(idcxc,0) from tblMovimientosCXCDetalle with(nolock) where cargoAbono = 'C' and idVenta = " + entityTemporal.Id + " order by idcxc),0)");
                        if (idCuentaCXCAfecta > 0)
                        {
                            nuevaVenta.CuentaCXCAfecta = new CuentaDeCuentaPorCobrar() { Id = idCuentaCXCAfecta };
                        }
                        // The affected-document amount is the sum of Utilizado written with two
                        // decimals and parsed back, so 1,234.567 becomes 1234.57.
                        nuevaVenta.VentaAfecta = new List<VentaAfecta>
                        {
                            new VentaAfecta
                            {
                                Venta = nuevaVenta,
                                Folio = entityTemporal.Folio,
                                Serie = entityTemporal.Serie,
                                Sucursal = entityTemporal.Sucursal,
                                Importe = decimal.Parse(entityTemporal.AnticiposRelacionados.Sum(P=> P.Utilizado).ToString("0.00"))
                            }
                        };
                        // Each related advance is copied into a new AnticipoRelacionado owned by
                        // the egress note.
                        nuevaVenta.AnticiposRelacionados = new List<AnticipoRelacionado>();
                        foreach (var relacionado in entityTemporal.AnticiposRelacionados)
                        {
                            nuevaVenta.AnticiposRelacionados.Add(new AnticipoRelacionado()
                            {
                                IdAnticipo = relacionado.IdAnticipo,
                                Folio = relacionado.Folio,
                                IdEmpresa = relacionado.IdEmpresa,
                                IdSucursal = relacionado.IdSucursal,
                                IdTipoComprobante = relacionado.IdTipoComprobante,
                                Serie = relacionado.Serie,
                                Utilizado = relacionado.Utilizado,
                                Uuid = relacionado.Uuid,
                                Venta = nuevaVenta
                            });
                        }

                        // The relation to this invoice uses its Uuid and TipoRelacionSAT, and the
                        // same TipoRelacionSAT is set on the egress note itself.
                        nuevaVenta.CfdisRelacionados = new List<VentaCfdiRelacionado>
                        {
                            new VentaCfdiRelacionado()
                            {
                                Uuid = entityTemporal.Uuid,
                                Venta = nuevaVenta,
                                TipoRelacion = entityTemporal.TipoRelacionSAT
                            }
                        };
                        nuevaVenta.TipoRelacionSAT = entityTemporal.TipoRelacionSAT;

                        // UsoCfdi: companies accepted by EsKN and companies on CFDI 4.0 reuse the
                        // invoice's UsoCfdi; the rest get the fixed Id 22 with key P01.
                        var FindEmpresa = ServiciosEmpresa.ObtenerNombreEmpresa(entity.Empresa.Id);
                        if (EsKN(FindEmpresa))
                        {
                            nuevaVenta.UsoCfdi = new c_UsoCFDI() { Id = entity.UsoCfdi.Id, Clave = entity.UsoCfdi.Clave };
                        }
                        else
                        {
                            if (!usarCFDI40)
                            {
                                nuevaVenta.UsoCfdi = new c_UsoCFDI() { Id = 22, Clave = "P01" };
                            }
                            else
                            {
                                nuevaVenta.UsoCfdi = new c_UsoCFDI() { Id = entity.UsoCfdi.Id, Clave = entity.UsoCfdi.Clave };
                            }
                        }

                        nuevaVenta.Detalle = new List<VentaDetalle>();

                        // The configured article is found by key in this company and branch, and a
                        // missing article aborts the egress; it is then reloaded by id, and the
                        // reloaded object supplies the tax data used below.
                        var art = ServiciosArticulo.BuscarArticuloPorEmpresaSucursal(configuracionEgresoAnticipo.Articulo, entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, true);
                        if (art == null)
                        {
                            throw new Exception("No existe el artículo: " + configuracionEgresoAnticipo.Articulo);
                        }
                        art = ServiciosArticulo.FindById(art.Id);
                        VentaDetalle det = new VentaDetalle();

                        // The line's article is a DTO carrying the reloaded article's identity,
                        // classification, accounts and first unit; the line quantity is 1.
                        det.Articulo = new ArticuloDTO()
                        {
                            Id = art.Id,
                            Categoria = art.Categoria,
                            ClaseArticulo = art.ClaseArticulo,
                            Clave = art.Clave,
                            CuentaSAInventario = art.CuentaSAInventario,
                            CuentaVenta = art.CuentaVenta,
                            Empresa = art.Empresa,
                            Sucursal = art.Sucursal,
                            TipoArticulo = art.TipoArticulo,
                            UnidadMedidaUno = art.UnidadMedidaUno,
                            Nombre = art.Nombre,
                            NombreCorto = art.NombreCorto
                        };

                        det.UnidadMedida1Nombre = art.UnidadMedidaUno.Nombre;
                        det.UnidadMedida1 = art.UnidadMedidaUno;
                        det.CodigoBarra = art.Clave;

                        det.Cantidad1 = 1;


                        // UtilizaListadePrecio in tblConfiguracionGlobal chooses the tax source:
                        // text that Convert.ToBoolean reads as true uses the price-list tax, while
                        // anything else, including empty or unreadable text, uses the tax of the
                        // last price-history entry.
                        var usarListaPrecios = ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 valor from tblConfiguracionGlobal with(nolock) where campo = 'UtilizaListadePrecio' and idEmpresa = " + entityTemporal.Empresa.Id + " and idSucursal = " + entityTemporal.Sucursal.Id + "),'')").ToString();
                        bool usarLista = false;
                        ArticuloImpuestoAplicable iva = null;
                        if (!string.IsNullOrEmpty(usarListaPrecios))
                        {
                            try
                            {
                                usarLista = Convert.ToBoolean(usarListaPrecios);
                            }
                            catch
                            {
                                usarLista = false;
                            }
                        }
                        if (usarLista)
                        {
                            iva = art.ImpuestoLista;
                        }
                        else
                        {
                            // With no price history, iva stays null.
                            if (art.HistoricosPrecioVenta != null)
                            {
                                iva = art.HistoricosPrecioVenta[art.HistoricosPrecioVenta.Count -1].Impuesto;
                            }
                        }
                        if (iva != null)
                        {                                                        
                            // Because && binds tighter than ||, a client whose Rfc equals the
                            // fixed value checked here takes this branch on its own. Otherwise a
                            // non-exempt tax with no transferred IVA gives type T with the full
                            // advance sum as base, an exempt tax gives E with the full sum, and
                            // the rest are type G with the sum treated as tax-inclusive.
                            if (!iva.IVATrasladadoExcento && iva.IVATrasladado == null || nuevaVenta.Cliente.Rfc == "XEXX010101000")
                            {
                                det.TipoIvaTrasladado = "T";
                                det.PrecioBase = entityTemporal.AnticiposRelacionados.Sum(P=> P.Utilizado);
                            }
                            else
                            {
                                det.TipoIvaTrasladado = "G";
                                if (iva.IVATrasladadoExcento)
                                {
                                    det.TipoIvaTrasladado = "E";
                                    det.PrecioBase = entityTemporal.AnticiposRelacionados.Sum(P => P.Utilizado);
                                }
                                else
                                {

                                    // For type G the rounded advance sum is split. Without
                                    // retained IVA the base is sum / (1 + rate/100) rounded to 2
                                    // decimals: 1,160 at 16 gives 1,000. With retained IVA at rate
                                    // 6 the base is the sum times 0.909090909 rounded, 1,160
                                    // giving 1,054.55; with another retained rate it is sum / (1 +
                                    // rate/100) without rounding.
                                    decimal totalAnticipos = Math.Round(entityTemporal.AnticiposRelacionados.Sum(P => P.Utilizado), 2);
                                    if (iva.IVARetenido != null)
                                    {
                                        if (iva.IVARetenido.Tasa == 6)
                                        {
                                            det.PrecioBase = Math.Round((totalAnticipos * decimal.Parse("0.909090909")), 2);
                                        }
                                        else
                                        {
                                            det.PrecioBase = totalAnticipos / (1 + (iva.IVATrasladado.Tasa / 100));
                                        }
                                    }
                                    else
                                    {
                                        det.PrecioBase = Math.Round(totalAnticipos / (1 + (iva.IVATrasladado.Tasa / 100)), 2);
                                    }

                                }
                            }

                        }
                        // The Rfc test is repeated after the tax branch, so that client ends with
                        // type T and the full advance sum as base even when no tax data was found.
                        if (entityTemporal.Cliente.Rfc == "XEXX010101000")
                        {
                            {
                                det.TipoIvaTrasladado = "T";
                                det.PrecioBase = entityTemporal.AnticiposRelacionados.Sum(P => P.Utilizado);
                            }
                        }
                        det.Descripcion = "Aplicación de anticipo";
                        // Subtotal and the related subtotals are built by adding to the new line's
                        // initial values; Total is the advance sum rounded to 2 decimals,
                        // independent of the base computed above.
                        det.Subtotal += det.PrecioBase;
                        det.Total = det.Total + Math.Round(entityTemporal.AnticiposRelacionados.Sum(P => P.Utilizado), 2);
                        det.DescuentoGlobalProrrateado = 0;
                        det.SubTotalAntesIva += det.Subtotal;
                        det.SubTotalQueGravaIva += det.Subtotal;
                        det.PrecioBaseAntesDescuento = det.Subtotal;
                        det.SubTotalAntesDescuento = det.Subtotal;
                        det.DescuentoUnidadMedida1 = 0;
                        det.DescuentoUnidadMedidaTotal = 0;
                        List<VentaImpuesto> lstImps = new List<VentaImpuesto>();
                        det.Impuestos = new List<VentaImpuesto>();	
						// sumaImpuestos accumulates subtotal plus transferred minus retained taxes
						// so it can be compared with Total below.
						decimal sumaImpuestos = 0;

						sumaImpuestos += det.Subtotal;

						// First tax is transferred IVA (IdImpuesto 1): 0 for types T and E,
						// otherwise VerificarLimites over PrecioBase times the rate rounded to 2
						// decimals, so 1,000 at 16 passes 160. Its tax type comes from the tax
						// catalog when the set has transferred IVA, or Id 1 otherwise.
						det.Impuestos.Add(new VentaImpuesto()
                        {
                            Base = det.Subtotal,
                            IdImpuesto = 1,
                            Importe = (det.TipoIvaTrasladado == "T" || det.TipoIvaTrasladado == "E") ? 0 : VerificarLimites(det.Subtotal, Math.Round(det.PrecioBase * (iva.IVATrasladado.Tasa / 100), 2), 2, iva.IVATrasladado.Tasa),
                            Impuesto = iva.IVATrasladado != null ? ServiciosImpuestos.FindById(iva.IVATrasladado.Id).ImpuestoTipo : new ImpuestoTipo() { Id = 1 },
                            ImpuestoId = iva.IVATrasladado != null ? iva.IVATrasladado.Id : 0,
                            IncluidoEnPrecio = false,
                            NombreImpuesto = iva.IVATrasladado != null ? iva.IVATrasladado.Nombre : "",
                            Tasa = (det.TipoIvaTrasladado == "T" || det.TipoIvaTrasladado == "E") ? 0 : iva.IVATrasladado != null ? iva.IVATrasladado.Tasa : 0,
                            Tipo = det.TipoIvaTrasladado,
                            Detalle = det
                        });

						sumaImpuestos += det.Impuestos[0].Importe;
                        
                        // Retained IVA (IdImpuesto 5) uses the unrounded PrecioBase times the
                        // retained rate passed through VerificarLimites, and is subtracted from
                        // the running sum.
                        if (iva.IVARetenido != null)
                        {

                           
                            det.Impuestos.Add(
                                new VentaImpuesto()
                                {
                                    Base = det.Subtotal,
                                    IdImpuesto = 5,
                                    Importe = VerificarLimites(det.Subtotal, det.PrecioBase * (iva.IVARetenido.Tasa / 100), 2, iva.IVARetenido.Tasa),
                                    Impuesto = iva.IVARetenido != null ? ServiciosImpuestos.FindById(iva.IVARetenido.Id).ImpuestoTipo : new ImpuestoTipo() { Id = 1 },
                                    ImpuestoId = iva.IVARetenido != null ? iva.IVARetenido.Id : 0,
                                    IncluidoEnPrecio = false,
                                    NombreImpuesto = iva.IVARetenido != null ? iva.IVARetenido.Nombre : "",
                                    Tasa = iva.IVARetenido != null ? iva.IVARetenido.Tasa : 0,
                                    Tipo = "IVA",
                                    Detalle = det
                                }
                                );
                            sumaImpuestos -= det.Impuestos[1].Importe;	
                        }

						// Si se generó una diferencia dentro de los impuestos y el total, se colocará en el primer impuesto de la primer línea
						if (sumaImpuestos != det.Total)
						{
							// Se calcula trasladados - retenidos y comparamos contra el total
							if (sumaImpuestos > det.Total)
							{
								// Example: a total of 2.50 at 16 gives base 2.16 and IVA 0.35, a
								// sum of 2.51; the 0.01 excess comes off the IVA, leaving 0.34 so
								// base plus taxes equals Total.
								decimal diferencia = sumaImpuestos - det.Total;

								// Si hay una diferencia se afecta el primer impuesto de la primer linea con la diferencia obtenida
								det.Impuestos[0].Importe -= diferencia;
							}
							else if (sumaImpuestos < det.Total)
							{
								decimal diferencia = det.Total - sumaImpuestos;

								// Si hay una diferencia se afecta el primer impuesto de la primer linea con la diferencia obtenida
								det.Impuestos[0].Importe += diferencia;
							}
						}

						det.Venta = nuevaVenta;
                        nuevaVenta.Detalle.Add(det);

                        // The egress note gets one payment with the condition of the invoice's
                        // first payment, the configured payment method and the advance sum as
                        // amount, due today; the invoice must therefore carry at least one
                        // payment.
                        nuevaVenta.Pagos = new List<VentaPago>();
                        var pago = entityTemporal.Pagos[0];
                        nuevaVenta.Pagos.Add(new VentaPago()
                        {
                            Condicion = pago.Condicion,
                            Metodo = new MetodoPago() { Id = configuracionEgresoAnticipo.FormaDePago },
                            Importe = entityTemporal.AnticiposRelacionados.Sum(P => P.Utilizado),
                            Vencimiento = DateTime.Today,
                            Venta = nuevaVenta
                        });
                        nuevaVenta.TotalSubtotalSinFormula = nuevaVenta.Detalle.Sum(P => P.Subtotal);
                        nuevaVenta.TotalSubtotalParaIVASinFormula = nuevaVenta.TotalSubtotalSinFormula;

                        if (nuevaVenta.FechaEmision.HasValue)
                        {
                            nuevaVenta.Anio = nuevaVenta.FechaEmision.Value.Year;
                            nuevaVenta.Mes = nuevaVenta.FechaEmision.Value.Month;
                            nuevaVenta.Dia = nuevaVenta.FechaEmision.Value.Day;
                        }
                        nuevaVenta.TotalRegistros = nuevaVenta.Detalle.Count;
                        nuevaVenta.TotalComprobante = nuevaVenta.Total;
                        
                        // Recursive save of the egress note with CSD validation off, the same
                        // sqlTran, and receivables only when a charge account was found above.
                        Save(nuevaVenta, false, sqlTran, true, (idCuentaCXCAfecta > 0), true, false);

                        // The in-memory relationship list on the egress note is emptied after the
                        // note has been saved.
                        nuevaVenta.AnticiposRelacionados.Clear();

                        if (nuevaVenta.ConsignadoA != null)
                        {
                            // When a consignee is set, the egress note's receivable rows get its
                            // id.
                            ServiciosBaseDatos.ExecuteNonQuery(@"update tblMovimientosCXCDetalle set idConsignado = " + nuevaVenta.ConsignadoA.Id + " where idVenta = " + nuevaVenta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                        }
                        // Moves the configured egress series' ultimoFolio up by one for this
                        // company and branch.
                        ServiciosBaseDatos.ExecuteNonQuery(string.Format("update tblSeriesFoliosDocumentos with(rowlock) set ultimoFolio = isnull(ultimoFolio,0) + 1 where idEmpresa = {0} and idSucursal = {1} and idTipoDocto = {2} and serie = '{3}'", entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, configuracionEgresoAnticipo.IdTipoComprobante, EscaparSql(configuracionEgresoAnticipo.Serie)), NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                        // Links the invoice to its egress note.
                        entityTemporal.IdEgresoAnticipo = nuevaVenta.Id;
                    }
                    catch (VelleLioException nc)
                    {
                        // If the egress fails, the already-saved invoice is cancelled through
                        // Cancelar after a 3-second pause, with cancellation date and hour set to
                        // now. Either way the save ends with an exception whose text says whether
                        // the automatic cancellation went through and quotes the invoice UUID;
                        // this branch also passes on XmlGenerado from the original error.
                        var seguirCancelar = false;
                        try
                        {
                            System.Threading.Thread.Sleep(3000);
                            entityTemporal.FechaCancelacion = DateTime.Now;
                            entityTemporal.HoraCancelacion = DateTime.Now;
                            Cancelar(entityTemporal);
                            seguirCancelar = true;
                        }
                        catch { }
                        if (!seguirCancelar)
                        {
                            string jsonDatosSentCancel = nc.XmlGenerado;
                            throw new VelleLioException("Error al generar el Egreso: " + nc.Message + ",  [la factura si se timbró con el uuid: " + entity.Uuid + " el cual tendrá que cancelar directo en la página del SAT ]", 0, jsonDatosSentCancel);
                        }
                        else
                        {
                            string jsonDatosSentCancel = nc.XmlGenerado;
                            throw new VelleLioException("Error al generar el Egreso: " + nc.Message + ",  [la factura si se timbró con el uuid: " + entity.Uuid + ", la cual fue cancelada en automático en el SAT]", 0, jsonDatosSentCancel);
                        }
                    }
                    catch (Exception con)
                    {
                        // Same recovery for any other exception, raised as a CFDException without
                        // generated XML.
                        var seguirCancelar = false;
                        try
                        {
                            System.Threading.Thread.Sleep(3000);
                            entityTemporal.FechaCancelacion = DateTime.Now;
                            entityTemporal.HoraCancelacion = DateTime.Now;
                            Cancelar(entityTemporal);
                            seguirCancelar = true;
                        }
                        catch { }
                        if (!seguirCancelar)
                        {
                            throw new CFDException("Error al generar el Egreso: " + con.Message + ",  [la factura si se timbró con el uuid: " + entity.Uuid + " el cual tendrá que cancelar directo en la página del SAT ]");
                        }
                        else
                        {
                            throw new CFDException("Error al generar el Egreso: " + con.Message + ",  [la factura si se timbró con el uuid: " + entity.Uuid + ", la cual fue cancelada en automático en el SAT]");
                        }
                    }
                }
            }
            #endregion

            // With DiversosVentasCopiarDocumentosDigitales on, the digital-documents folder of the
            // source sale is copied into a new folder for this sale under the application base
            // directory, grouped by database id. The copy happens only when the source folder
            // exists and the destination does not, and any file-system error is ignored.
            if(!entity.FechaCancelacion.HasValue && !entity.EsVistaPrevia )
            {
                var valorDiverso = ObtenerDiversosEmpresaSucursal(entityTemporal.Empresa.Id,
                    entityTemporal.Sucursal.Id, "DiversosVentasCopiarDocumentosDigitales", sqlTran);
                var diversoCopiarDocumentosDigitales = valorDiverso != null ? bool.Parse(valorDiverso.ToString()) : false;
                if (diversoCopiarDocumentosDigitales)
                {
                    if ((entityTemporal.TipoComprobanteVentaCopia != null && entityTemporal.FolioDocumentoCopia > 0))
                    {   
                        var idventa = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.Sucursal.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);
                        
                        if (idventa > 0)
                        {
                            // Both folders sit under DocumentosDigitalesVentas and sm.idBaseDatos;
                            // the source ends in the copied sale's id, the destination in this
                            // sale's id.
                            var rutaDocumentosDigitalesOrigen = AppDomain.CurrentDomain.BaseDirectory + "DocumentosDigitalesVentas\\" + sm.idBaseDatos + "\\" + idventa;
                            var rutaDocumentosDigitalesDestino = AppDomain.CurrentDomain.BaseDirectory + "DocumentosDigitalesVentas\\" + sm.idBaseDatos + "\\" + entityTemporal.Id;
                            try
                            {
                                if (System.IO.Directory.Exists(rutaDocumentosDigitalesOrigen))
                                {
                                    if (!System.IO.Directory.Exists(rutaDocumentosDigitalesDestino))
                                    {
                                        System.IO.Directory.CreateDirectory(rutaDocumentosDigitalesDestino);
                                        var ficheros =
                                            System.IO.Directory.GetFiles(rutaDocumentosDigitalesOrigen);
                                        foreach (string fichero in ficheros)
                                        {
                                            // Each file keeps its name, taken as the text after
                                            // the last backslash of its path; subfolders are not
                                            // copied because only GetFiles of the top folder is
                                            // read.
                                            System.IO.File.Copy(fichero,
                                                rutaDocumentosDigitalesDestino + @"\" + fichero.Split('\\')[
                                                    fichero.Split('\\').Length -1]);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // Profit per line of a document that is not an automatic note, when its total and the
            // line subtotal are non-zero: with CostoLista above 0, Utilidad is Subtotal minus
            // CostoLista times quantity and the percentage is Utilidad over Subtotal, both rounded
            // to 2 decimals (500 with cost 80 for 5 units gives 100 and 20%); without cost the
            // whole subtotal counts as profit at 100%. A negative document total flips the
            // percentage sign.
            try
            {
                foreach (VentaDetalle det in entityTemporal.Detalle)
                {
                    if (!entityTemporal.EsNotaCreditoAutomatica)
                    {
                        if (entityTemporal.Total != 0)
                        {
                            if (det.Subtotal != 0)
                            {
                                if (det.CostoLista > 0)
                                {
                                    det.Utilidad = Math.Round((det.Subtotal) - det.CostoLista * det.Cantidad1, 2);
                                    det.PorcentajeUtilidad = Math.Round(det.Utilidad / det.Subtotal * 100, 2);
                                }
                                else
                                {
                                    det.Utilidad = det.Subtotal;
                                    det.PorcentajeUtilidad = 100;
                                }
                                if (entityTemporal.Total < 0)
                                {
                                    det.PorcentajeUtilidad = det.PorcentajeUtilidad * (-1);
                                }
                            }
                            else
                            {
                                det.Utilidad = 0;
                                det.PorcentajeUtilidad = 0;
                            }
                        }
                        else
                        {
                            det.Utilidad = 0;
                            det.PorcentajeUtilidad = 0;
                        }
                    }
                    else
                    {
                        //Las NC Automaticas no van a llevar Costeo
                        if (entityTemporal.Total != 0)
                        {
                            // Automatic credit notes take the note's total as a percentage of
                            // TotalFacturasNotaCreditoAutomatica, formatted to two decimals: 250
                            // of 1,000 gives 25.00.
                            det.PorcentajeUtilidad =
                                decimal.Parse(
                                    (entityTemporal.Total*100/entityTemporal.TotalFacturasNotaCreditoAutomatica).ToString("0.00"));
                        }
                    }
                }
                // Document totals: Utilidad sums line profits and the percentage divides it by
                // TotalSubtotal; automatic notes copy the first line's percentage; a zero total
                // zeroes both. The surrounding catch ignores every error, including a division by
                // zero when TotalSubtotal or TotalFacturasNotaCreditoAutomatica is 0, leaving the
                // values computed so far.
                if (entityTemporal.Total != 0)
                {
                    if (!entityTemporal.EsNotaCreditoAutomatica)
                    {
                        entityTemporal.Utilidad = entityTemporal.Detalle.Sum(P => P.Utilidad);

                        entityTemporal.PorcentajeUtilidad = Math.Round(entityTemporal.Utilidad / entityTemporal.TotalSubtotal * 100, 2);
                        if (entityTemporal.Total < 0)
                        {
                            entityTemporal.PorcentajeUtilidad = entityTemporal.PorcentajeUtilidad * (-1);
                        }
                    }
                    else
                    {
                        entityTemporal.PorcentajeUtilidad = entityTemporal.Detalle[0].PorcentajeUtilidad;
                    }
                }
                else
                {
                    entityTemporal.PorcentajeUtilidad = 0;
                    entityTemporal.Utilidad = 0;
                }
            }
            catch { }

            #region BITACORA
            // Writes one audit entry of type Alta for real documents, with company, branch and
            // user names from the session and a text made of series, folio and
            // MensajeCambioCuenta; failures are logged, not thrown.
            try
            {
                if (!entity.EsVistaPrevia && !entityTemporal.EsVistaPrevia)
                {
                    if (escribirSocket) { CFSocketServer.EscribirSocket("Generando bitácora...", HttpContext.Current.Session.SessionID); }
                    // The audit service is resolved here rather than with the other services at
                    // the start.
                    var ServiciosBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)context.GetObject("ServiciosBitacora");
                    int IdEmpresa = entity.Empresa.Id;
                    int IdSucursal = entity.Sucursal.Id;
                    int IdUsuario = int.Parse(sm.idUsuario.ToString());
                    string NombreEmpresa = sm.nombreEmpresa.ToString();
                    string NombreSucursal = sm.nombreSucursal.ToString();
                    string NombreUsuario = sm.nombreUsuario.ToString();

                    var bitacora = new VelleLio.Infraestructure.Core.Bitacora(IdEmpresa, NombreEmpresa, IdSucursal, NombreSucursal, IdUsuario, NombreUsuario, "Venta", VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta, "Alta Comp Venta: " + entity.Serie + entity.Folio + " " + entity.MensajeCambioCuenta);
                    ServiciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }
            }
            catch (Exception con)
            {
                ILog logger = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                logger.Error(con);
            }
            #endregion

            // For key 58 documents the payment complement's amount is exposed as TotalRep when a
            // complement exists.
            if (tipoDocumentoV == 58)
            {
                if (entityTemporal.ComplementoPago != null)
                {
                    entityTemporal.TotalRep = entityTemporal.ComplementoPago.Monto;
                }
            }

            // DiversosVentasComisionesLinea must exist and parse as a boolean; when true, line
            // commissions of the source sale, searched in SucursalCopia, are copied to this sale
            // for non-cancelled copies.
            if (bool.Parse(ObtenerDiversosEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, "DiversosVentasComisionesLinea", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString()))
            {
                if (entityTemporal.SucursalCopia != null && entityTemporal.TipoComprobanteVentaCopia != null && entityTemporal.FolioDocumentoCopia > 0 && !entityTemporal.FechaCancelacion.HasValue)
                {
                    var idventa = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.SucursalCopia.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);
                    entityTemporal.TieneComisionLinea = ServiciosComisionesLinea.CopiarComisionesVenta(idventa, entityTemporal.Id);
                }
            }

            // IdVentaCopiada records the source sale id, searched in SucursalCopia, for
            // non-cancelled copies.
            if (entityTemporal.SucursalCopia != null && entityTemporal.TipoComprobanteVentaCopia != null && entityTemporal.FolioDocumentoCopia > 0 && !entityTemporal.FechaCancelacion.HasValue)
            {
                var idventa = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.SucursalCopia.Id, entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);
                entityTemporal.IdVentaCopiada = idventa;
            }

            //Para actualizar las solicitues ecommerce Facturadas.
            if (!entityTemporal.EsVistaPrevia && !entityTemporal.FechaCancelacion.HasValue)
            {
                // An invoice (key 30) copied from a key-5 source that came through the ecommerce
                // channel tells the ecommerce service it was invoiced, giving this invoice's
                // series plus folio.
                if ((entityTemporal.TipoComprobanteVentaCopia != null && entityTemporal.SerieDocumentoCopia != "" && entityTemporal.FolioDocumentoCopia > 0))
                {
                    var ts = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVenta.Id);
                    var tc = ServiciosTipoComprobanteVentas.ObtenerTipoComprobanteCXC(entityTemporal.TipoComprobanteVentaCopia.Id);

                    if (ts.Tipo.Clave == 30 && tc.Tipo.Clave == 5)
                    {
                        var idventa = BuscarIdVentaPorEmpresaSucursal(entityTemporal.Empresa.Id, entityTemporal.SucursalCopia.Id,
                        entityTemporal.TipoComprobanteVentaCopia.Id, entityTemporal.SerieDocumentoCopia, entityTemporal.FolioDocumentoCopia);
                        // The copied document is loaded through the session connection string, and
                        // its DesdeEcommerce flag decides whether the update runs.
                        Venta copiada = ObtenerVentaPorIdPantalla(idventa, sm.cadenaConexion);
                        if (copiada.DesdeEcommerce)
                        {
                            ServiciosConfiguracionBaseDatosEcommerce.ActualizarCotizacionEcommerceFacturada(idventa, String.Format("{0}{1}", string.IsNullOrEmpty(entityTemporal.Serie) ? "" : entityTemporal.Serie, entityTemporal.Folio));
                        }
                    }
                }
            }
            //Para Guardar las NC Relacionadas desde una Factura
            if (!entityTemporal.FechaCancelacion.HasValue)
            {   
                // StrFacturasNotaCreditoAutomatica holds a JSON list of related credit-note
                // records; each is deserialized and saved with this sale's id.
                if (!string.IsNullOrEmpty(entityTemporal.StrFacturasNotaCreditoAutomatica))
                {
                    var serviciosVentaNotaCreditoRelacionada = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVentaNotaCreditoRelacionada)context.GetObject("ServiciosVentaNotaCreditoRelacionada");
                    var ncrelacionadas = (List<VentaNotaCreditoRelacionada>)JsonManager.ConvertJsonToObject(typeof(List<VentaNotaCreditoRelacionada>), entityTemporal.StrFacturasNotaCreditoAutomatica);
                    foreach (VentaNotaCreditoRelacionada ncr in ncrelacionadas)
                    {
                        ncr.IdVenta = entityTemporal.Id;
                        serviciosVentaNotaCreditoRelacionada.Save(ncr);
                    }
                }         
            }

            #region Seteo para crédito automático si la cuenta es de 2 días
            // Clients flagged suspenderCreditoautomatico get suspenderCredito set to 1 when this
            // real, non-divided document uses a sale account whose pagoa is 2.
            if (!entityTemporal.EsVistaPrevia)
            {
                if (entityTemporal.Cliente != null)
                {
                    if ((bool)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(suspenderCreditoautomatico,0) from tblclientes with(nolock) where id = " + entityTemporal.Cliente.Id) && !entityTemporal.Dividido)
                    {
                        if (entityTemporal.CuentaVenta != null)
                        {
                            var cuetaDiasPago = (int)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(pagoa, 0) from tblCuentasVentas with(nolock) where id = " + entityTemporal.CuentaVenta.Id);
                            if (cuetaDiasPago == 2)
                            {
                                ServiciosBaseDatos.ExecuteNonQuery("update tblClientes set suspenderCredito = 1 where id = " + entityTemporal.Cliente.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                            }
                        }
                    }
                }
            }
            #endregion


            // The end message is sent before the final copied-flag update below.
            if (escribirSocket) { CFSocketServer.EscribirSocket("Fin Guardar", HttpContext.Current.Session.SessionID); }

            // Every source id in IdsComprobantesCopiados gets estaCopiado 1 when this document is
            // saved and 0 when it is cancelled, after the list passes through LimpiarIds. The text
            // 0 was cleared earlier only on the ticket-invoicing path; elsewhere it reaches this
            // update as id 0.
            if (!string.IsNullOrEmpty(entityTemporal.IdsComprobantesCopiados))
            {
                if (escribirSocket) { CFSocketServer.EscribirSocket("Actualizando documento copiado", HttpContext.Current.Session.SessionID); }
                ServiciosBaseDatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos with(rowlock) set estaCopiado= "+ (!entityTemporal.FechaCancelacion.HasValue ? "1" : "0") +" where id in (" + LimpiarIds(entityTemporal.IdsComprobantesCopiados) + ")", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }


            // Returns entityTemporal with the comment, flags and links set above; it may be the
            // object returned by the points-card service.
            return entityTemporal;
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal: A'B
        /// becomes A''B. A null input returns null, which string concatenation and string.Format
        /// turn into empty text, giving an empty literal in the SQL.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and spaces of an id list, so 12, 15 stays the same while 3;4
        /// becomes 34, joining the two ids. Null or empty input is returned as is.
        /// </summary>
        private static string LimpiarIds(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            return new string(ids.Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
        }
        #endregion
    }
}
