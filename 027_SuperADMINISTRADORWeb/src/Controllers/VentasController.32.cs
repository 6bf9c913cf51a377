/*
 * Exposes MVC actions for load-and-delivery handling and for small maintenance edits on sales
 * documents, series, addresses and commissions. The main flow, GenerarRegresoMaterial, decodes a
 * Base64 JSON CargaEntrega and clones the source sale into a new return document. It links that
 * document to its sources through IServiciosVenta, saves it, then walks the idVentaCopiada chain
 * to refresh delivery state. Every action looks up its services by name from the Spring context.
 * Writes run raw SQL through IServiciosBaseDatos, usually inside the request transaction that
 * NHibernateHelper keeps for sm.currentDataBase. Results go back as JsonDataResult strings.
 */
using System;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using System.Security.Cryptography.X509Certificates;
using ClosedXML.Excel;
using System.Data.SqlClient;
namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. A null argument returns null, which string concatenation and
        /// string.Format both render as empty text.
        /// </summary>
        private static string EscaparTextoSql(object valor)
        {
            return valor == null ? null : valor.ToString().Replace("'", "''");
        }

        [SessionPerRequestFilter]
        public ActionResult GenerarRegresoMaterial(string strCargaEntrega, int tipoDeComprobante = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaVehiculo serviciosCargaVehiculo = (IServiciosCargaVehiculo)ContextRegistry.GetContext().GetObject("ServiciosCargaVehiculo");
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionCargaEntrega serviciosConfiguracionCargaEntrega = (IServiciosConfiguracionCargaEntrega)ctx.GetObject("ServiciosConfiguracionCargaEntrega");
            IServiciosVenta servicioVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosSerieFolioDocumento serviciosSerieFolio = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var success = "true";
            var _mensaje = "";
            string docOrigen = "";
            // The raw SQL calls and RemisionarComprobante below all share this transaction, and
            // the catch block rolls it back.
            var idTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var cargaEntrega = (CargaEntrega)JsonManager.ConvertJsonToObject(typeof(CargaEntrega), EncryptionHelper.Base64Decode(strCargaEntrega));

            try
            {
                var comprobante = servicioVenta.ObtenerVentaPorIdPantalla(cargaEntrega.ComprobanteId, sm.cadenaConexion, false);
                if (comprobante == null) { throw new Exception("El Comprobante no existe."); }

                // Chooses the document to clone. If tipoDeComprobante is not Remision, it uses
                // IdFacturaRemisionada when that is non-zero and the comprobante itself otherwise;
                // for Remision it always uses the comprobante. Example: comprobante 50 with
                // IdFacturaRemisionada 40 and a non-Remision type clones document 40.
                var documentoOrigen = servicioVenta.ObtenerVentaPorIdPantalla(tipoDeComprobante != (int)ETiposComprobantesVentaDTO.Remision ? (comprobante.IdFacturaRemisionada == 0 ? comprobante.Id : comprobante.IdFacturaRemisionada) : comprobante.Id, sm.cadenaConexion, false);
                if (documentoOrigen == null) { throw new Exception("El Comprobante no existe."); }

                // The third argument is 1 when the origin is delivered by the company's own means
                // and 0 otherwise, so each case can have its own configuration.
                var configuracionCargaEntrega = serviciosConfiguracionCargaEntrega.ObtenerConfiguracion(documentoOrigen.Empresa.Id, documentoOrigen.Sucursal.Id, documentoOrigen.EntregarPorNuestraCuenta ? 1 : 0);
                if (configuracionCargaEntrega.SerieRegresaMaterial == null) { throw new Exception("No se ha definido una Serie para generar la devolución de Artículos."); }

                // A JSON round-trip gives a separate object graph, so the field changes below
                // don't touch documentoOrigen.
                var remision = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), JsonManager.ConvertObjectToJSON(documentoOrigen, null));

                // Id 0 makes the later Save treat the clone as a new document.
                remision.Id = 0;
                remision.IdSerie = configuracionCargaEntrega.SerieRegresaMaterial.Id;
                remision.Serie = configuracionCargaEntrega.SerieRegresaMaterial.Serie;
                remision.SucursalCopia = new SucursalDTO { Id = documentoOrigen.Sucursal.Id };
                // The next folio is the last issued folio for the return series plus one, e.g. 120
                // gives 121.
                remision.Folio = serviciosSerieFolio.ObtenerUltimoFolio(configuracionCargaEntrega.IdEmpresa, configuracionCargaEntrega.IdSucursal, configuracionCargaEntrega.SerieRegresaMaterial.TipoComprobante.Id, configuracionCargaEntrega.SerieRegresaMaterial.Serie) + 1;
                remision.TipoComprobanteVenta = new TipoComprobanteVenta { Id = configuracionCargaEntrega.SerieRegresaMaterial.TipoComprobante.Id };
                remision.SeEntregoMercancia = true;
                remision.IdFacturaRemisionada = documentoOrigen.Id;
                remision.FolioDocumentoCopia = documentoOrigen.Folio;
                remision.SerieDocumentoCopia = documentoOrigen.Serie;
                // Serie and folio joined with no separator, e.g. "A" and 15 give "A15"; a null
                // serie gives "15".
                docOrigen = string.Format("{0}{1}", documentoOrigen.Serie != null ? documentoOrigen.Serie : "", documentoOrigen.Folio);
                remision.TipoComprobanteVentaCopia = documentoOrigen.TipoComprobanteVenta;

                remision.Estado = true;
                // The copied lines are discarded. The detail is rebuilt only from the returned
                // articles.
                remision.Detalle = new List<VentaDetalle>();
                remision.FechaEmision = DateTime.Now;
                remision.HoraEmision = DateTime.Now;
                remision.UsuarioElabora = serviciosUsuario.obtenerUsuarioClaveNombrePorId(Convert.ToInt32(sm.idUsuario));
                // Keeps only the date part; the time goes into UsuarioElaboraHora.
                remision.UsuarioElaboraFecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                remision.UsuarioElaboraHora = DateTime.Now;
                remision.MotivoRegreso = cargaEntrega.Motivo;
                remision.Impreso = false;
                remision.ImprimirComentarioGlobal = true;

                remision.TextoComentario = "Se regreso material del comprobante: " + docOrigen + ". " + cargaEntrega.Observaciones;

                // Numbers the new lines' Partida from 1 in the order of cargaEntrega.Detalle.
                var consecutivo = 1;
                foreach (var cargaEntregaDetalle in cargaEntrega.Detalle)
                {
                    // Takes the first line of the comprobante, not the origin, that has the same
                    // article. If no line matches, indexing [0] throws and the catch rolls back.
                    var documentoDetalle = comprobante.Detalle.Where(d => d.Articulo.Id == cargaEntregaDetalle.Articulo.Id).ToList()[0];
                    // The line is cloned by JSON so its price, taxes and other fields carry over
                    // without sharing the object.
                    var remisionDetalle = (VentaDetalle)JsonManager.ConvertJsonToObject(typeof(VentaDetalle), JsonManager.ConvertObjectToJSON(documentoDetalle, null));

                    remisionDetalle.Id = 0;
                    // The returned quantity replaces both the ordered and the delivered quantity
                    // of the cloned line.
                    remisionDetalle.Cantidad1 = cargaEntregaDetalle.Cantidad;
                    remisionDetalle.CantidadEntregada = cargaEntregaDetalle.Cantidad;
                    // The line's inventory account comes from the return series' document type, or
                    // is cleared when that type has none.
                    if (configuracionCargaEntrega.SerieRegresaMaterial.TipoComprobante.CuentaInventario != null)
                    {
                        remisionDetalle.CuentaInventario = new CuentaInventarioDTO { Id = configuracionCargaEntrega.SerieRegresaMaterial.TipoComprobante.CuentaInventario.Id };
                    }
                    else
                    {
                        remisionDetalle.CuentaInventario = null;
                    }
                    remisionDetalle.Partida = consecutivo;

                    // Tax rows get Id 0 and point to the cloned line, so they are saved as new
                    // rows that belong to the return.
                    foreach (var impuesto in remisionDetalle.Impuestos)
                    {
                        impuesto.Id = 0;
                        impuesto.Detalle = remisionDetalle;
                    }
                    remisionDetalle.Venta = remision;
                    remision.Detalle.Add(remisionDetalle);
                    consecutivo++;
                }

                if (remision.Pagos != null)
                {
                    remision.Pagos = new List<VentaPago>();
                    foreach (var pago in remision.Pagos)
                    {
                        pago.Id = 0;
                        pago.Venta = remision;
                    }
                }

                // For the first link, the copy type is the comprobante's own type, matching the
                // comprobante serie and folio passed next.
                remision.TipoComprobanteVentaCopia = comprobante.TipoComprobanteVenta;
                if (!servicioVenta.RemisionarComprobante(remision, remision.Empresa.Id, remision.Sucursal.Id, comprobante.Serie, comprobante.Folio, idTransaccion))
                {
                    throw new Exception("SalidaPorCarga Surtida");
                }
                // Only when no SerieRegresa is configured does the return also link to the origin
                // document. The copy type is switched to the origin's type for that case and for
                // the BuscarIdVentaPorEmpresaSucursal lookup below.
                if (configuracionCargaEntrega.SerieRegresa==null)
                {
                    remision.TipoComprobanteVentaCopia = documentoOrigen.TipoComprobanteVenta;
                    int tipoFactura = 0;
                    if(documentoOrigen.TipoComprobanteVenta!=null)
                    { 
                        // Reads the clave of the document type behind the copy's comprobante type.
                        // That clave is compared with the ETiposComprobantesVentaDTO values.
                        tipoFactura = (int)servicioBase.ExecuteScalar(idTransaccion, "select td.clave from tblTiposComprobantesVentas tt with(nolock) inner join tblTiposDocumentos td with(nolock) on td.id= tt.idComprobanteTipo where tt.id = " + remision.TipoComprobanteVentaCopia.Id + "");
                        if(remision.Cliente==null)
                        {
                            // For Factura and FacturaOtrosServ origins with no client, the return
                            // gets the first client whose rfc and name match the fixed patterns,
                            // if one is found.
                            if (tipoFactura == (int)ETiposComprobantesVentaDTO.Factura || tipoFactura == (int)ETiposComprobantesVentaDTO.FacturaOtrosServ)
                            {
                                var idC = (int)servicioBase.ExecuteScalar(idTransaccion, "select top 1 id from tblClientes with(nolock) where rfc like '%XAXX010101000%' and nombre  like '%public%'");
                                if (idC > 0)
                                {
                                    remision.Cliente = new ClienteDTO { Id = idC, Rfc = "XAXX010101000" };
                                }
                            }

                        }
                       
                    }
                    // The second link is skipped when the origin's clave is Factura,
                    // FacturaOtrosServ or CtasPorCobrar. It happens for any other clave, including
                    // when tipoFactura stayed 0 because the origin had no type.
                    if (!(tipoFactura == (int)ETiposComprobantesVentaDTO.Factura || tipoFactura == (int)ETiposComprobantesVentaDTO.FacturaOtrosServ || tipoFactura == (int)ETiposComprobantesVentaDTO.CtasPorCobrar))
                    {
                        if (!servicioVenta.RemisionarComprobante(remision, remision.Empresa.Id, remision.Sucursal.Id, documentoOrigen.Serie, documentoOrigen.Folio, idTransaccion))
                        {
                            throw new Exception("Factura Surtida");
                        }
                    }
                }

                // Records the comprobante and finds the id of the copied document by company, copy
                // branch, copy type, serie and folio. That document becomes the start of the
                // delivery walk below.
                remision.IdDocumentoRemision = cargaEntrega.ComprobanteId;
                var idCopia = servicioVenta.BuscarIdVentaPorEmpresaSucursal(remision.Empresa.Id, remision.SucursalCopia.Id, remision.TipoComprobanteVentaCopia.Id, remision.SerieDocumentoCopia, remision.FolioDocumentoCopia, false);
                remision.IdVentaCopiada = idCopia;

                // Save returns the persisted entity, which holds the new Id used in the message
                // and in cargaEntrega.
                remision = servicioVenta.Save(remision, false, null, true, false, true, false);

                cargaEntrega.RemisionId = remision.Id;

                // The message is "id|text" so the caller can split out the new return's id.
                _mensaje = remision.Id + "|" + "Se Regreso correctamente.";
               
                // The query ends in "v.id = " and the document id is appended to it each time it
                // is run.
                string consulta = " select td.clave from tbldocumentosVentasEmitidos as v with(NOLOCK)  inner join  tblTiposComprobantesVentas tt with(NOLOCK)  on tt.id = v.idDocumentoVenta  inner join tblTiposDocumentos td with(NOLOCK) on td.id= tt.idComprobanteTipo where v.id = ";
                var tipoDocumento = (int)servicioBase.ExecuteScalar(idTransaccion, consulta + idCopia);
                // Refreshes the delivered quantities of the copied document first, using its own
                // type clave.
                servicioVenta.ActualizarEntregas(idCopia, tipoDocumento);

                //Obtener El Documento Origen
                long idDoc = idCopia;
                // Follows idVentaCopiada upward until it reaches a Remision or a document with no
                // parent. Example: invoice 90 copied from document 80, whose clave is Remision,
                // stops at 80. If the copied document is already a Remision, the loop doesn't run
                // and idDoc stays idCopia.
                while (tipoDocumento != (int)ETiposComprobantesVentaDTO.Remision)
                {
                    long idDocOrigen = (long)servicioBase.ExecuteScalar(idTransaccion, "select isnull(idVentaCopiada,0) from tbldocumentosVentasEmitidos as v with(NOLOCK) where v.id =" + idDoc + "");
                    if (idDocOrigen != 0)
                    {
                        idDoc = idDocOrigen;
                    }
                    else
                    {
                        break;
                    }
                    tipoDocumento = (int)servicioBase.ExecuteScalar(idTransaccion, consulta + idDoc);

                }
                // Refreshes deliveries again at the end of the chain. When the loop did not move,
                // this repeats the update for idCopia.
                servicioVenta.ActualizarEntregas(idDoc, tipoDocumento);

                // Clears the delivered date on the document at the end of the chain.
                var sql = string.Format("update tbldocumentosventasemitidos with(rowlock) set fechaEntregado = null where id = {0}", idDoc);
                servicioBase.ExecuteNonQuery(sql, idTransaccion);
            }
            catch (Exception ex)
            {
                // Undoes every write made through idTransaccion, and the exception text becomes
                // the reply message.
                idTransaccion.Rollback();
                success = "false";
                _mensaje = ex.Message;
            }

            return new JsonDataResult("{success:" + success + ",message:'" + _mensaje + "'}");
        }

        [SessionPerRequestFilter]

        public ActionResult GrabarLogotipoOrdenCarga(int id)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosConfiguracionCargaEntrega serviciosOrdenCarga = (IServiciosConfiguracionCargaEntrega)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionCargaEntrega");
                ConfiguracionCargaEntrega ordenCarga = serviciosOrdenCarga.FindById(id);
                PostedFile _file = (PostedFile)Session["file"];

                if (ordenCarga != null && _file != null)
                    ordenCarga = serviciosOrdenCarga.GrabarImagen(ordenCarga, _file);

                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                // Rolls back the request's transaction for the current database and returns the
                // exception text.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerCargaEntregaSurtida(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaEntrega serviciosCargaEntrega = (IServiciosCargaEntrega)ContextRegistry.GetContext().GetObject("ServiciosCargaEntrega");
            IServiciosVenta serviciosVenta = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            var venta = serviciosVenta.ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion, false);
            venta.Detalle = venta.Detalle.Where(P => P.CantidadEntregada > 0).Cast<VentaDetalle>().ToList();
            foreach (var det in venta.Detalle)
            {
                det.Cantidad1 = det.CantidadEntregada;
            }
            var listaPrecioPartidasResult = serviciosCargaEntrega.ObtenerCargaEntrega(venta);
            ActionResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(listaPrecioPartidasResult, null));
            return result;
        }
        [TransaccionSinBloqueos]
        public ActionResult ObtenerCargaEntregaSinSurtir(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaEntrega serviciosCargaEntrega = (IServiciosCargaEntrega)ContextRegistry.GetContext().GetObject("ServiciosCargaEntrega");
            IServiciosVenta serviciosVenta = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            var venta = serviciosVenta.ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion, false);
            venta.Detalle = venta.Detalle.Where(P => P.CantidadEntregada < P.Cantidad1).Cast<VentaDetalle>().ToList();
            foreach (var det in venta.Detalle)
            {
                det.Cantidad1 = det.Cantidad1 - det.CantidadEntregada;
            }
            var listaPrecioPartidasResult = serviciosCargaEntrega.ObtenerCargaEntrega(venta);
            ActionResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(listaPrecioPartidasResult, null));
            return result;
        }


        [TransaccionSinBloqueos]
        public ActionResult ObtenerSeriesFormatos70(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaccionBd = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<SerieFolioDocumentoDTO> lst = new List<SerieFolioDocumentoDTO>();

            var consulta = "select s.id,(convert(varchar,suc.clave) + ' ' + suc.nombre) 'Sucursal' ,ISNULL(s.serie,'') 'Serie' ,(convert(varchar,ttc.clave ) + ' ' + ttc.nombre) 'TipoComprobante' ,s.formatoImpresion from tblSeriesFoliosDocumentos s with(NOLOCK) inner join tblEmpresas emp  with(NOLOCK) on emp.id = s.idEmpresa inner join tblSucursales suc with(NOLOCK) on suc.id = s.idSucursal inner join tblTiposComprobantesVentas tc with(NOLOCK) on tc.id = s.idTipoDocto inner join tblTiposDocumentos ttc with(NOLOCK) on ttc.id = tc.idComprobanteTipo inner join tblEsquemasCFDs esq with(NOLOCK) on esq.id = s.idEsquema where esq.clave = 70 and emp.id = " + idEmpresa + " order by emp.clave,suc.clave ";
            DataTable tabla = servicioBase.ObtenerDataTable(sm.cadenaConexion, consulta);
            foreach (DataRow fila in tabla.Rows)
            {
                // Columns are read by position, so the SELECT list order must stay id, branch
                // label, serie, type label, print format.
                lst.Add(new SerieFolioDocumentoDTO { Id = Convert.ToInt32(fila[0]), Sucursal = fila[1].ToString(), Serie = fila[2].ToString(), TipoComprobante = fila[3].ToString(), FormatoImpresion = fila[4].ToString() });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst, null));
        }

        [SessionPerRequestFilter]
        public ActionResult AsignarFormatoImpresion33(string nombreFormato, string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaccionBd = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Keeps only the comma-separated entries that parse as long after trimming, e.g. "5,
            // x,7" becomes "5,7". Only numbers reach the IN list.
            var idsValidos = string.Join(",", (ids ?? "").Split(',').Select(x => x.Trim()).Where(x => { long numero; return long.TryParse(x, out numero); }));
            var consulta = "update s set formatoImpresion = '" + EscaparTextoSql(nombreFormato) + "' from tblSeriesFoliosDocumentos s with(nolock) where s.id in (" + idsValidos + ");";
            servicioBase.ExecuteNonQuery(consulta, transaccionBd);

            return new JsonDataResult("{success:true}");
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerCambiosVentas(int idEmp, int idSuc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBitacoraConfiguracionVenta serviciosBitaconfiguracionVentas = (IServiciosBitacoraConfiguracionVenta)ContextRegistry.GetContext().GetObject("ServiciosBitacoraConfiguracionVenta");
            var cambios = serviciosBitaconfiguracionVentas.FindAll(idEmp, idSuc);
            cambios = cambios.OrderBy(P => P.Fecha).Cast<BitacoraConfiguracionVenta>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cambios, ""));
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerListasPreciosVolumenAplicar(int idSuc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosListaPrecioVolumen serviciosListaPreciosVolumen = (IServiciosListaPrecioVolumen)ContextRegistry.GetContext().GetObject("ServiciosListaPrecioVolumen");
            var listas = serviciosListaPreciosVolumen.ObtenerListasPreciosVolumenAplicar(idSuc);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listas, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarDireccionFacturaPublico(long idComprobante, string direccion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaccionBd = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Reads the document's billing address id. A null id becomes 0, and then no update is
            // made and an empty result is returned.
            var idDir = (int)servicioBase.ExecuteScalar(sm.cadenaConexion, "select isnull(v.idDireccionFacturacion,0) from tblDocumentosVentasEmitidos as v with(nolock) where v.id = " + idComprobante);
            var dir = EncryptionHelper.Base64Decode(direccion);
            var dirc = (Direccion)JsonManager.ConvertJsonToObject(typeof(Direccion), dir);
            if (idDir>0)
            {
                var p = ""; var e = "";
                // Estado and Pais go into the SQL without quotes. When they are null, the literal
                // null is written into the column.
                p = dirc.Pais == null ? "null" : dirc.Pais.ToString();
                e = dirc.Estado == null ? "null" : dirc.Estado.ToString();
                string consulta = string.Format(@"update d set d.geneCalle = '{0}', d.geneCiudad = '{1}', d.geneColonia = '{2}', d.geneCP = '{3}',d.geneEntre = '{4}',d.geneInternet = '{5}',
                                                     d.geneMunicipio = '{6}',d.geneTelefono = '{7}',d.nombre = '{8}',d.rfc = '{9}', d.geneNumeroExterior = '{10}',
                                                     d.geneNumeroInterior = '{11}', d.geneEstado = {12}, d.geneEstadoNombre = '{13}', d.genePais = {14}, d.genePaisNombre = '{15}'
                                                     from tblDirecciones as d with(nolock) where d.id = {16} ",
                                                             EscaparTextoSql(dirc.Calle),
                                                             EscaparTextoSql(dirc.Ciudad),
                                                             EscaparTextoSql(dirc.Colonia),
                                                             EscaparTextoSql(dirc.CodigoPostal),
                                                             EscaparTextoSql(dirc.EntreCalle),
                                                             EscaparTextoSql(dirc.Internet),
                                                             EscaparTextoSql(dirc.Municipio),
                                                             EscaparTextoSql(dirc.Telefono),
                                                             EscaparTextoSql(dirc.Nombre),
                                                             EscaparTextoSql(dirc.Rfc),
                                                             EscaparTextoSql(dirc.NumeroExterior),
                                                             EscaparTextoSql(dirc.NumeroInterior),
                                                             e,
                                                             EscaparTextoSql(dirc.EstadoNombre),
                                                             p,
                                                             EscaparTextoSql(dirc.PaisNombre),
                                                             idDir);
                servicioBase.ExecuteNonQuery(consulta, transaccionBd);
            }

            return new JsonDataResult("");
        }
        [SessionPerRequestFilter]
        public ActionResult ActualizarDatosRuta(long id, string CadenaDistancia, int distancia, string CadenaDuracion, int duracion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaccionBd = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            servicioBase.ExecuteNonQuery("update tblDocumentosVentasEmitidos set cadenaDistanciaRuta ='" + EscaparTextoSql(CadenaDistancia) + "', distanciaRuta=" + distancia + ",cadenaDuracionRuta ='" + EscaparTextoSql(CadenaDuracion) + "',duracionRuta = " + duracion + " where id  = " + id, transaccionBd);
            return new JsonDataResult("");
        }
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantePorId(long idDoc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            var comprobante = serviciosVenta.ObtenerVentaPorId(idDoc, sm.cadenaConexion);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(comprobante, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult CopiarComision(string jsonComision)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosComision serviciosComision = (IServiciosComision)ContextRegistry.GetContext().GetObject("ServiciosComision");
            Comision comision = (Comision)JsonManager.ConvertJsonToObject(typeof(Comision), jsonComision);
            // The next clave is the highest existing one plus one within the same company and
            // branch, e.g. 7 gives 8, and 1 when there are none.
            var consecutivo = (int)servicioBase.ExecuteScalar(sm.cadenaConexion, "select isnull(max(clave),0)+1 from tblComisiones with(nolock) where idEmpresa = " + comision.Empresa.Id + " and idSucursal = " + comision.Sucursal.Id + "");
            comision.Clave = consecutivo;
            // Details and rules are pointed back at this commission before Save so they are stored
            // as its children.
            foreach (ComisionDetalle x in comision.Detalle)
            {
                x.Comision = comision;
            }
            foreach (ComisionRegla x in comision.Reglas)
            {
                x.Comision = comision;
            }
            serviciosComision.Save(comision);
            return new JsonDataResult(comision.Id.ToString());
        }
    }
}
