/*
 * Turns the invoices on a vehicle load, or a single load entry, into new sales documents copied
 * from their source documents, and exposes two small helper actions for printing and copy
 * tracking. Each action resolves its services from the Spring context and reads the database,
 * connection and user from the session object sm. GenerarRemisionesCargaVehiculo and
 * GenerarSurtidoMaterial follow the same pattern: copy the source Venta by a JSON round trip,
 * reset its identity, number it with the next folio of the configured series, rebuild its lines
 * from the requested quantities, then call serviciosVenta.Save. Every action answers with a
 * JsonDataResult holding a success flag and usually a message, built by string concatenation. On
 * any exception in the two generating actions, the current transaction is rolled back and the
 * exception text becomes the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        //Controlador para generar remisiones Carga y Entrega
        [SessionPerRequestFilter]
        public ActionResult GenerarRemisionesCargaVehiculo(long id, int tipo, String lista = "")
        {
            // Services are looked up by name on every request rather than held in fields, so each
            // call gets whatever objects the context hands out at that moment.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaVehiculo serviciosCargaVehiculo = (IServiciosCargaVehiculo)ctx.GetObject("ServiciosCargaVehiculo");
            IServiciosConfiguracionCargaEntrega sConfiguracionCargaEntrega = (IServiciosConfiguracionCargaEntrega)ctx.GetObject("ServiciosConfiguracionCargaEntrega");
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSerieFolioDocumento sSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // success and message are strings because they are pasted directly into the JSON text
            // returned at the end.
            var success = "true";
            var message = "";
            var facturaRemision = "";
            // con is the session's current SqlTransaction; the customer lookup and
            // RemisionarComprobante run on it, while several other queries run on
            // sm.cadenaConexion instead.
            var con = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            try
            {
                var listaImpresionComprobantes = new List<ImpresionComprobanteCargaEntrega>();
                var cargaVehiculo = serviciosCargaVehiculo.FindById(id);
                var configuracion = sConfiguracionCargaEntrega.ObtenerConfiguracion(cargaVehiculo.Empresa.Id, cargaVehiculo.Sucursal.Id, tipo);
                // lista arrives as Base64 text holding a JSON ListaFacturasDireccionRutas; after
                // each remision is saved, its entries supply route order, coordinates and
                // suggested route for the matching load entry.
                var Lista = JsonManager.ConvertJsonToObject(typeof (ListaFacturasDireccionRutas), EncryptionHelper.Base64Decode(lista)) as ListaFacturasDireccionRutas;

                foreach (var cargaEntrega in cargaVehiculo.Detalle)
                {
                    var v = cargaEntrega;
                    // Reads the document-type key of the source document and passes it with the id
                    // to ActualizarEntregas before the source is loaded. The same pair of calls is
                    // repeated for every entry once all remisiones are saved.
                    var itd = (int) serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, 
                        "select td.clave from tblDocumentosVentasEmitidos v with(nolock) inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = v.idDocumentoVenta inner join tblTiposDocumentos td with(nolock) on td.id = tcv.idComprobanteTipo where v.id = "+v.ComprobanteId);
                    serviciosVenta.ActualizarEntregas(v.ComprobanteId, itd);
                    var venta = serviciosVenta.ObtenerVentaPorIdPantalla(cargaEntrega.ComprobanteId, sm.cadenaConexion.ToString(), false);
                    // Serializing and deserializing produces a separate Venta object, so the edits
                    // below change only the new document and leave venta intact for the later
                    // comparisons and messages.
                    var ventaGenerada = (Venta)JsonManager.ConvertJsonToObject(typeof (Venta),
                        JsonManager.ConvertObjectToJSON(venta));
                    // Identity, UUID, relation and anticipo fields are cleared so that none of
                    // them carry over from the source document into the new one.
                    ventaGenerada.Id = 0;
                    ventaGenerada.Uuid = "";
                    ventaGenerada.UuidPagoSustituye = "";
                    ventaGenerada.UuidsRelacionados = "";
                    
                    ventaGenerada.UuidsRelacionadosSinFactura = "";

                    ventaGenerada.AnticiposRelacionados = null;
                    ventaGenerada.TipoRelacionSAT = null;
                    
                    ventaGenerada.IdSerie = configuracion.Serie.Id;
                    ventaGenerada.Serie = configuracion.Serie.Serie;
                    
                    
                    // Bank, deposit and terminal data are dropped from every copied payment; the
                    // payments themselves are kept and re-linked further down.
                    if (ventaGenerada.Pagos != null)
                    {
                        foreach (var pago in ventaGenerada.Pagos)
                        {
                            pago.DatosCheque = null;
                            pago.DatosDeposito = null;
                            pago.DatosTerminal = null;
                        }
                    }

                    // The folio is the last folio of the configured series plus one, for example
                    // 121 when the last issued was 120.
                    ventaGenerada.Folio = sSerieFolioDocumento.ObtenerUltimoFolio(configuracion.IdEmpresa, configuracion.IdSucursal, configuracion.Serie.TipoComprobante.Id, configuracion.Serie.Serie) + 1;
                    
                    ventaGenerada.TipoComprobanteVenta = new TipoComprobanteVenta {Id = configuracion.Serie.TipoComprobante.Id};
                    ventaGenerada.SeEntregoMercancia = true;
                    // These fields point back to the source: its id, folio, series, branch and
                    // comprobante type. facturaRemision joins series and folio, giving "A15" for
                    // series A and folio 15, or just "15" when the series is null.
                    ventaGenerada.IdFacturaRemisionada = venta.Id;

                    ventaGenerada.FolioDocumentoCopia = venta.Folio;
                    ventaGenerada.SerieDocumentoCopia = venta.Serie;
                    facturaRemision = string.Format("{0}{1}", venta.Serie != null ? venta.Serie : "", venta.Folio);

                    ventaGenerada.SucursalCopia = new SucursalDTO {Id = venta.Sucursal.Id};
                    ventaGenerada.TipoComprobanteVentaCopia = venta.TipoComprobanteVenta;
                    ventaGenerada.Estado = true;
                    ventaGenerada.Detalle = new List<VentaDetalle>();

                    ventaGenerada.FechaEmision = DateTime.Now;
                    ventaGenerada.HoraEmision = DateTime.Now;
                    ventaGenerada.UsuarioElabora = serviciosUsuario.obtenerUsuarioClaveNombrePorId(Convert.ToInt32(sm.idUsuario));
                    // UsuarioElaboraFecha keeps only the date at midnight, while the emission and
                    // hour fields keep the full current time.
                    ventaGenerada.UsuarioElaboraFecha = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day);
                    ventaGenerada.UsuarioElaboraHora = DateTime.Now;
                    ventaGenerada.Impreso = configuracion.MarcarImpresa;
                    ventaGenerada.ImprimirComentarioGlobal = true;
                    
                    // Reset to zero here and then increased by the base of every tax of type G on
                    // the new lines, so two such lines with bases 100 and 50 leave 150.
                    ventaGenerada.TotalSubtotalParaIVASinFormula = 0;
                    
                    // A default client is filled in only when the source has a comprobante type
                    // and the copy has no client. It happens only for document-type keys 23 and
                    // 24, and it uses the first client whose rfc and name match the patterns in
                    // the query.
                    if (venta.TipoComprobanteVenta != null)
                    {
                        if (ventaGenerada.Cliente == null)
                        {
                            var tipoC = (int)serviciosBaseDatos.ExecuteScalar(con, "select td.clave from tblTiposComprobantesVentas tt with(nolock) inner join tblTiposDocumentos td with(nolock) on td.id= tt.idComprobanteTipo where tt.id = " + venta.TipoComprobanteVenta.Id);
                            if (tipoC == 23) //Recibo
                            {
                                var idRecibo = (int)serviciosBaseDatos.ExecuteScalar(con,
                                    "select top 1 id from tblClientes with(nolock) where rfc like '%XAXX010101000%' and nombre  like '%public%'");
                                if (idRecibo > 0)
                                {
                                    ventaGenerada.Cliente = new ClienteDTO() {Id = idRecibo, Rfc = "XAXX010101000"};
                                }
                            }
                            else if (tipoC == 24) //ticket
                            {
                                var idRecibo = (int)serviciosBaseDatos.ExecuteScalar(con,
                                    "select top 1 id from tblClientes with(nolock) where rfc like '%XAXX010101000%' and nombre  like '%public%'");
                                if (idRecibo > 0)
                                {
                                    ventaGenerada.Cliente = new ClienteDTO() {Id = idRecibo, Rfc = "XAXX010101000"};
                                }
                            }
                        }
                    }

                    // numero gives consecutive Partida values 1, 2, 3 in the order the load detail
                    // lists its lines.
                    var numero = 1;
                    foreach (var detalleCargaEntrega in cargaEntrega.Detalle)
                    {
                        var detalle = new VentaDetalle();
                        // Finds the source line with the same id as the load line; if none
                        // matches, detalle stays a blank VentaDetalle and the copy is built from
                        // that.
                        for (var i = 0; i < venta.Detalle.Count(); i++)
                        {
                            if (venta.Detalle[i].Id == detalleCargaEntrega.ComprobanteDetalleId)
                            {
                                detalle = venta.Detalle[i];
                                break;
                            }
                        }
                        var ventaDetalle = (VentaDetalle) JsonManager.ConvertJsonToObject(typeof (VentaDetalle), JsonManager.ConvertObjectToJSON(detalle));
                        ventaDetalle.Id = 0;
                        ventaDetalle.Cantidad1 = detalleCargaEntrega.Cantidad;
                        // ventaDetalle is a copy of detalle, so this is the source quantity minus
                        // what was already delivered. With 10 ordered and 4 delivered, pendiente
                        // is 6 and loading 7 throws.
                        var pendiente = detalle.Cantidad1 - ventaDetalle.CantidadEntregada;
                        if (detalleCargaEntrega.Cantidad>pendiente)
                        {
                            // When the copied line has no article, its name is taken from the load
                            // line for the message.
                            throw new Exception("No se puede generar la remisión para la factura " + venta.Serie + venta.Folio + ", la cantidad a entregar supera el pendiente de entregar del artículo " + (ventaDetalle.Articulo== null? detalleCargaEntrega.Articulo.Nombre:ventaDetalle.Articulo.Nombre) + ", verifique.");                            
                        }
                        ventaDetalle.CantidadEntregada = detalleCargaEntrega.Cantidad;

                        // The inventory account comes from the configured series' comprobante
                        // type, and only when that type has one; otherwise the copied line keeps
                        // the account it already had.
                        if (configuracion.Serie.TipoComprobante.CuentaInventario != null)
                        {
                            ventaDetalle.CuentaInventario = new CuentaInventarioDTO() { Id = configuracion.Serie.TipoComprobante.CuentaInventario.Id };
                        }

                        ventaDetalle.Partida = numero;
                        
                        if (ventaDetalle.Impuestos != null)
                        {
                            // Each copied tax row gets id 0 and is pointed at the new line so it
                            // belongs to the new document rather than the source one.
                            foreach (var imp in ventaDetalle.Impuestos)
                            {
                                imp.Id = 0;
                                imp.Detalle = ventaDetalle;
                                if (imp.Tipo == "G")
                                {
                                    ventaGenerada.TotalSubtotalParaIVASinFormula += imp.Base;
                                }
                            }
                        }
                        ventaDetalle.Venta = ventaGenerada;
                        
                        ventaGenerada.Detalle.Add(ventaDetalle);
                        
                        numero++;
                    }

                    // A null payment list is replaced by an empty one so the loop below and Save
                    // always see a list.
                    if (ventaGenerada.Pagos == null)
                    {
                        ventaGenerada.Pagos = new List<VentaPago>();
                    }

                    foreach (var pago in ventaGenerada.Pagos)
                    {
                        pago.Id = 0;
                        pago.Venta = ventaGenerada;
                    }
                    
                    // The cancellation check runs before RemisionarComprobante and Save, so a
                    // cancelled source stops the whole load and the catch rolls back the
                    // transaction.
                    if (venta.FechaCancelacion != null)
                    {
                        throw new Exception(string.Format("El comprobante {0}{1} no se puede entregar, se encuentra CANCELADO verifique.", venta.Serie, venta.Folio));
                    }
                    
                    // RemisionarComprobante runs on the transaction with the source series and
                    // folio; a false result is reported as the source already being delivered by
                    // other documents.
                    if (!serviciosVenta.RemisionarComprobante(ventaGenerada, ventaGenerada.Empresa.Id, ventaGenerada.Sucursal.Id, venta.Serie, venta.Folio,con))
                    {
                        throw new Exception(string.Format("El comprobante {0}{1} no se puede entregar ya que ya fue entregado con otros documentos, verifique.", venta.Serie, venta.Folio));
                    }
                    
                    // After Save, ventaGenerada is the returned object, and its Id is used for the
                    // print query, the RemisionId and the print list.
                    ventaGenerada = serviciosVenta.Save(ventaGenerada, false, null, true, false, true);
                    
                    // Mail goes out only when the configuration asks for it and the new document
                    // has a client; the address is that client's correoAvisoEntrega column.
                    if (configuracion.MandarCorreoCliente)
                    {
                        if (ventaGenerada.Cliente != null)
                        {
                            var correo =
                                serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion,
                                        "select correoAvisoEntrega from tblClientes with(nolock) where id = " +
                                        ventaGenerada.Cliente.Id)
                                    .ToString();
                            EnviarCorreoCE(ventaGenerada.Cliente.Nombre, ventaGenerada.SerieDocumentoCopia, ventaGenerada.FolioDocumentoCopia.ToString(), correo, ventaGenerada.Empresa.Nombre, configuracion.CuerpoCorreoCliente);
                        }
                    }

                    // Reads the print settings of the series of the saved document. isnull turns
                    // missing values into false, false and an empty name, so the casts below see
                    // no DBNull.
                    var table =
                        serviciosBaseDatos.ObtenerDataTable(
                            NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                            "select top 1 isnull(serie.imprimirImpresoraPredeterminada,0), isnull(serie.imprimeDirectoTipoTexto,0), isnull(serie.nombreImpresora,'') from tblDocumentosVentasEmitidos doc with(nolock) inner join tblSeriesFoliosDocumentos serie with(nolock) on serie.id = doc.idSerie where doc.id = "+ventaGenerada.Id);

                    var esImpresionDirecta = false;
                    var esImpresionTipoTexto = false;
                    var nombreImpresora = "";
                    
                    // Row 0 is read without a count check; if the query returns no row, indexing
                    // throws and the catch rolls back.
                    esImpresionDirecta = (bool) table.Rows[0][0];
                    esImpresionTipoTexto = (bool) table.Rows[0][1];
                    nombreImpresora = table.Rows[0][2].ToString();
                    
                    // Stores the new document's id on the load entry, linking the entry to its
                    // remision.
                    cargaEntrega.RemisionId = ventaGenerada.Id;
                    
                    // Entries are matched by SerieFolio. Coordinates overwrite existing values
                    // only when the sent text is non-empty, and the route is Base64-decoded before
                    // storing.
                    for (var i = 0; i < Lista.Count(); i++)
                    {
                        if (cargaEntrega.SerieFolio == Lista[i].SerieFolio)
                        {
                            cargaEntrega.Orden = Lista[i].Orden;
                            if (!string.IsNullOrEmpty(Lista[i].Longitud))
                                cargaEntrega.Longitud = Lista[i].Longitud;
                            if (!string.IsNullOrEmpty(Lista[i].Latitud))
                                cargaEntrega.Latitud = Lista[i].Latitud;
                            if (Lista[i].RutaJson != null)
                                cargaEntrega.RutaSugerida =
                                    EncryptionHelper.Base64Decode(Lista[i].RutaJson);
                        }
                    }

                    // One print instruction is collected per remision, with an empty series when
                    // the new document has none.
                    listaImpresionComprobantes.Add(new ImpresionComprobanteCargaEntrega()
                    {
                        EsImpresionDirecta = esImpresionDirecta, EsImpresionTipoTexto = esImpresionTipoTexto,
                        NombreImpresora = nombreImpresora, ComprobanteId = ventaGenerada.Id,
                        Folio = ventaGenerada.Folio,
                        Index = 0,
                        Serie = ventaGenerada.Serie != null ? ventaGenerada.Serie : ""
                    });
                }

                // The load is marked as loaded only after every entry produced its remision
                // without an exception.
                cargaVehiculo.Estado = CargaVehiculoEstados.Cargado;

                foreach (var cargaEntrega in cargaVehiculo.Detalle)
                {
                    var v = cargaEntrega;
                    var itd = (int) serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select td.clave from tblDocumentosVentasEmitidos v with(nolock) inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = v.idDocumentoVenta inner join tblTiposDocumentos td with(nolock) on td.id = tcv.idComprobanteTipo where v.id = "+v.ComprobanteId);
                    serviciosVenta.ActualizarEntregas(v.ComprobanteId, itd);
                }
                
                
                // On success, the message is the JSON array of print instructions, one per saved
                // remision.
                message = JsonManager.ConvertObjectToJSON(listaImpresionComprobantes);
            }
            catch (Exception ex)
            {
                // Rolls back through the helper for the session's database, then returns the
                // exception text as the message.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                message = ex.Message;
            }

            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }
        
        
        /// <summary>
        /// Sets impreso to 0 for one sales document on the current transaction. Any failure only
        /// turns success to false; nothing is rolled back here and no message is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MarcarSalidaPorVentaNoImpresa(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction con = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var success = "true";
            try
            {
                serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos set impreso = 0 where id = "+idVenta.ToString()+";", con);
            }
            catch
            {
                success = "false";
            }
            return new JsonDataResult("{success:" + success + "}");
        }
        
        /// <summary>
        /// Passes the id to serviciosVenta.AsignacionIdCopiado and always reports success with an
        /// empty message; idComprobante defaults to 0 when not sent.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignacionIdCopiado(long idComprobante = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            serviciosVenta.AsignacionIdCopiado(idComprobante);
            return new JsonDataResult("{success:true,message:''}");
        }
        
        
        /// <summary>
        /// Builds one material-supply document from a single load entry, which is sent as Base64
        /// JSON of a CargaEntrega.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarSurtidoMaterial(string strCargaEntrega, int tipoDeComprobante = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaVehiculo serviciosCargaVehiculo = (IServiciosCargaVehiculo)ctx.GetObject("ServiciosCargaVehiculo");
            IServiciosConfiguracionCargaEntrega sConfiguracionCargaEntrega = (IServiciosConfiguracionCargaEntrega)ctx.GetObject("ServiciosConfiguracionCargaEntrega");
            IServiciosVenta sVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosSerieFolioDocumento sSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            var success = "true";
            var message = "";
            var facturaRemision = "";
            var con = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // The entry is decoded before the try block, so a decoding failure is not turned into
            // the JSON error response.
            var ced = JsonManager.ConvertJsonToObject(typeof(CargaEntrega), EncryptionHelper.Base64Decode(strCargaEntrega)) as CargaEntrega;
            try
            {
                var venta = sVenta.ObtenerVentaPorIdPantalla(ced.ComprobanteId, sm.cadenaConexion.ToString(), false);
                if (venta == null)
                {
                    throw new Exception("El Comprobante no existe.");
                }

                // Chooses the header source. When tipoDeComprobante is 30, or the document has no
                // IdFacturaRemisionada, it is the document itself; otherwise it is the document it
                // was remisioned from, so document 500 with IdFacturaRemisionada 320 loads 320.
                var ventaND = sVenta.ObtenerVentaPorIdPantalla(tipoDeComprobante == 30 ? venta.Id:venta.IdFacturaRemisionada == 0 ? venta.Id : venta.IdFacturaRemisionada, sm.cadenaConexion.ToString(), false);
                if (ventaND == null)
                {
                    throw new Exception("El Comprobante no existe.");
                }
                
                // The configuration kind is 1 when the source delivers on its own account and 0
                // otherwise.
                var configuracion = sConfiguracionCargaEntrega.ObtenerConfiguracion(
                    ventaND.Empresa.Id, ventaND.Sucursal.Id, ventaND.EntregarPorNuestraCuenta? 1:0);

                if (configuracion.SerieSurteMaterial == null)
                {
                    throw new Exception("No se ha definido una Serie para generar la devolución de Artículos.");
                }
                
                // The header is copied from ventaND, but the lines below are taken from venta, the
                // document named in the request.
                var ventaGenerada = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), JsonManager.ConvertObjectToJSON(ventaND));
                ventaGenerada.Id = 0;
                ventaGenerada.IdSerie = configuracion.SerieSurteMaterial.Id;
                ventaGenerada.Serie = configuracion.SerieSurteMaterial.Serie;
                ventaGenerada.SucursalCopia = new SucursalDTO() { Id = ventaND.Sucursal.Id };

                ventaGenerada.Folio = sSerieFolioDocumento.ObtenerUltimoFolio(configuracion.IdEmpresa, configuracion.IdSucursal, configuracion.SerieSurteMaterial.TipoComprobante.Id, configuracion.SerieSurteMaterial.Serie) + 1;
                ventaGenerada.TipoComprobanteVenta = new TipoComprobanteVenta { Id = configuracion.SerieSurteMaterial.TipoComprobante.Id };
                ventaGenerada.SeEntregoMercancia = true;
                ventaGenerada.IdFacturaRemisionada = ventaND.Id;

                ventaGenerada.FolioDocumentoCopia = ventaND.Folio;
                ventaGenerada.SerieDocumentoCopia = ventaND.Serie;
                facturaRemision = string.Format("{0}{1}", ventaND.Serie != null ? ventaND.Serie : "", ventaND.Folio);
                
                ventaGenerada.TipoComprobanteVentaCopia = ventaND.TipoComprobanteVenta;
                ventaGenerada.Estado = true;
                ventaGenerada.Detalle = new List<VentaDetalle>();

                // Unlike the remision action, the emission date here is truncated to midnight, and
                // the document is never marked as printed.
                ventaGenerada.FechaEmision = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                ventaGenerada.HoraEmision = DateTime.Now;
                ventaGenerada.UsuarioElabora = serviciosUsuario.obtenerUsuarioClaveNombrePorId(Convert.ToInt32(sm.idUsuario));
                ventaGenerada.UsuarioElaboraFecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                ventaGenerada.UsuarioElaboraHora = DateTime.Now;
                ventaGenerada.Impreso = false;
                ventaGenerada.ImprimirComentarioGlobal = true;
                // For example, source A15 with the observation "falta caja" gives "Se surte
                // material del comprobante: A15. falta caja".
                ventaGenerada.TextoComentario = "Se surte material del comprobante: " + facturaRemision +". " + ced.Observaciones;
                
                var numero = 1;
                foreach (var detalleCargaEntrega in ced.Detalle)
                {
                    // Takes the first source line with the requested id; if none matches, indexing
                    // [0] throws and the catch rolls back.
                    var detalle = venta.Detalle.Where(d => d.Id == detalleCargaEntrega.ComprobanteDetalleId).ToList()[0];
                    var ventaDetalle = (VentaDetalle)JsonManager.ConvertJsonToObject(typeof(VentaDetalle), JsonManager.ConvertObjectToJSON(detalle));
                    ventaDetalle.Id = 0;
                    ventaDetalle.Cantidad1 = detalleCargaEntrega.Cantidad;
                    // Quantity and delivered quantity are both set to the requested amount, with
                    // no check against what is still pending.
                    ventaDetalle.CantidadEntregada = detalleCargaEntrega.Cantidad;

                    // The inventory account is cleared when the supply series' comprobante type
                    // has none, unlike the remision action, which leaves the copied value.
                    if(configuracion.SerieSurteMaterial.TipoComprobante.CuentaInventario != null)
                    {
                        ventaDetalle.CuentaInventario = new CuentaInventarioDTO() { Id = configuracion.SerieSurteMaterial.TipoComprobante.CuentaInventario.Id };
                    }
                    else
                    {
                        ventaDetalle.CuentaInventario = null;
                    }
                    
                    ventaDetalle.Partida = numero;

                    foreach (var imp in ventaDetalle.Impuestos)
                    {
                        imp.Id = 0;
                        imp.Detalle = ventaDetalle;
                    }

                    ventaDetalle.Venta = ventaGenerada;
                    ventaGenerada.Detalle.Add(ventaDetalle);
                    
                    numero++;
                }
                
                if (ventaGenerada.Pagos != null)
                {
                    ventaGenerada.Pagos = new List<VentaPago>();
                    foreach (var pago in ventaGenerada.Pagos)
                    {
                        pago.Id = 0;
                        pago.Venta = ventaGenerada;
                    }
                }

                if (configuracion.SerieSurteMaterial == null)
                {
                    ventaGenerada.TipoComprobanteVentaCopia = ventaND.TipoComprobanteVenta;
                    if (!sVenta.RemisionarComprobante(ventaGenerada, ventaGenerada.Empresa.Id, ventaGenerada.Sucursal.Id, ventaND.Serie, ventaND.Folio, con))
                    {
                        throw new Exception("Factura Surtida");
                    }
                }

                // IdDocumentoRemision records the document named in the request, not ventaND.
                ventaGenerada.IdDocumentoRemision = ced.ComprobanteId;
                ventaGenerada = sVenta.Save(ventaGenerada, false, null, true, false, true);

                ced.RemisionId = ventaGenerada.Id;
                // The message puts the new id before a vertical bar, for example "842|Se Genero
                // ...", so the caller can split on the bar to get the id.
                message = ventaGenerada.Id.ToString()+"|Se Genero el comprobante que surte correctamente.";
                                
                // This is the same service call that the AsignacionIdCopiado action makes, applied
                // here to the new document.
                sVenta.AsignacionIdCopiado(ventaGenerada.Id);
            }
            catch (Exception ex)
            {
                // Rolls back directly on the transaction obtained at the start of the method, not
                // through the helper.
                con.Rollback();
                success = "false";
                message = ex.Message;
            }

            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }
        

    }
}
