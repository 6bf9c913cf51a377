/*
 * Sales controller actions that each resolve a service from the Spring.NET context by name, pass
 * the request values to it, and return hand-built JSON strings wrapped in JsonDataResult. Nearly
 * every action runs under SessionPerRequestFilter; only ObtenerConfiguracion uses
 * TransaccionSinBloqueos instead. Error paths in the invoicing actions call RollbackTransactionOn
 * for sm.currentDataBase and then report success:false, with the text escaped by
 * CodificarTextoJson. Configuration actions follow a find-then-save-or-update pattern.
 * DividirComprobante can undo its own work after computing it, which gives a preview mode.
 */
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using System.Transactions;


using log4net;
using System.Net.Mail;
using System.Xml.Schema;
using HtmlAgilityPack;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.CFD;
using VelleLio.CFDI.Core;
using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerInformacionFactura(int idEmpresa, int idSucursal, int idDocto, string serie, long folio)
        {
            // The `as` cast yields null when the object named "ServiciosVenta" does not implement
            // IServiciosVenta, and the next call would then throw NullReferenceException.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta servicioVenta = context.GetObject("ServiciosVenta") as IServiciosVenta;

            InformacionFactura respuesta = servicioVenta.ObtenerInformacionFactura(idEmpresa, idSucursal, idDocto, serie, folio, sm.cadenaConexion);
            // A null result becomes an empty response body instead of a JSON object.
            return new JsonDataResult(respuesta == null ? "" : JsonManager.ConvertObjectToJSON(respuesta, ""));
        }

        /// <summary>
        /// The series, folios and amounts arrive as single strings and go unparsed to
        /// ProcesoGenerarNotasCreditoProntoPago, whose returned text becomes the success message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarNotaCreditoAutomaticaProntoPago(int idEmpresa, int idSucursal, string series, string folios,string importes, string strFechaEmision,string strHoraEmision, int iIdUsoCfdi, int iIdTipoRelacionSat, string uuidsRelacionados)
        {
            string mensaje = "";
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosVenta servicioVenta = context.GetObject("ServiciosVenta") as IServiciosVenta;
                mensaje = servicioVenta.ProcesoGenerarNotasCreditoProntoPago(idEmpresa, idSucursal, series, folios, importes, strFechaEmision,strHoraEmision, iIdUsoCfdi, iIdTipoRelacionSat, uuidsRelacionados);
            }
            catch (Exception ex)
            {
                // Any exception from the service triggers RollbackTransactionOn for
                // sm.currentDataBase before the error JSON is built.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception text is encoded so that quotes in it cannot close the
                // single-quoted message literal.
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(ex.Message) + "'}");
            }
            
            return new JsonDataResult("{success:true, message:'" + CodificarTextoJson(mensaje) + "'}");
        }

/// <summary>
/// When the request omits them, comentarioGlobal is empty and idUsoCfdi and idTipoRelacionSat are
/// 0. idsVentas is passed through as one string.
/// </summary>
[SessionPerRequestFilter]
        public ActionResult GenerarNotaCreditoAutomatica(int idEmpresa, int idSucursal,string idsVentas,string comentarioGlobal="",int idUsoCfdi=0, int idTipoRelacionSat =0)
        {
            string mensaje = "";
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosVenta servicioVenta = context.GetObject("ServiciosVenta") as IServiciosVenta;
                mensaje = servicioVenta.ProcesoGenerarNotasCredito(idEmpresa, idSucursal , idsVentas,comentarioGlobal, idUsoCfdi, idTipoRelacionSat);
            }            
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(ex.Message) + "'}");
            }
            return new JsonDataResult("{success:true, message:'" + CodificarTextoJson(mensaje) + "'}");
        }

       
        /// <summary>
        /// The service moves importe from the origin voucher toward the destination company, branch
        /// and voucher type and returns the resulting divisions. With esVistaPrevia the same work
        /// is rolled back, but the computed divisions are still returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DividirComprobante(int idEmpOrigen, int idSucOrigen, int idCompOrigen, string serieOrigen, long folioOrigen, int idEmpDestino, int idSucDestino, int idCompDestino, string serieDestino, decimal importe, bool esVistaPrevia)
        {
            IList<DivisionComprobante> divisiones = new List<DivisionComprobante>();
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosVenta servicioVenta = context.GetObject("ServiciosVenta") as IServiciosVenta;
                divisiones = servicioVenta.DividirComprobante(idEmpOrigen, idSucOrigen, idCompOrigen, serieOrigen, folioOrigen, idEmpDestino, idSucDestino, idCompDestino, serieDestino, importe);
                
                if (esVistaPrevia)
                {
                    // The rollback happens after the list is obtained, so a preview shows the real
                    // computed divisions without keeping them.
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }

                // The serialized list is Base64-encoded, so it needs no escaping inside the
                // single-quoted message. The client must decode it before parsing.
                string division = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(divisiones, ""));
                return new JsonDataResult("{success:true, message:'" + division + "'}");
            }
            catch (VelleLioException eex)
            {
                // error stays empty unless the generated XML is written out, and that name is what
                // XmlError reports.
                string error = "";
                if (!string.IsNullOrEmpty(eex.XmlGenerado))
                {                    
                    // Write failures are swallowed. Because error is assigned before writing, the
                    // response still carries the name even if the write failed.
                    try
                    {
                        // The file goes under the ErroresTimbrado folder of the application base
                        // directory, named after the current tick count plus ".xml".
                        // File.CreateText overwrites a file that already has that name.
                        string rutaErrores = AppDomain.CurrentDomain.BaseDirectory + "ErroresTimbrado\\";
                        error = DateTime.Now.Ticks.ToString() + ".xml";
                        if (!System.IO.Directory.Exists(rutaErrores))
                        {
                            System.IO.Directory.CreateDirectory(rutaErrores);
                        }

                        using (StreamWriter writer = System.IO.File.CreateText(rutaErrores + error))
                        {
                            writer.Write(eex.XmlGenerado);
                        }
                    }
                    catch
                    {
                    }
                                    
                }
                // StackTrace with true captures file and line information where available. Single
                // and double quotes are replaced by spaces before logging, and the logger is named
                // after the request URL.
                try
                {
                    StackTrace st = new StackTrace(eex, true);
                    ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());                    
                    logger.Error(st.ToString().Replace("'", " ").Replace("\"", " "));
                    logger.Error(eex.Message.Replace("'", " ").Replace("\"", " "));
                }
                catch {
                    // Fallback when building or logging the stack trace throws: only the message
                    // is logged.
                    ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    logger.Error(eex.Message.Replace("'", " ").Replace("\"", " "));
                }
                // The rollback runs after the XML dump and logging, so the response is sent with
                // XmlError holding the file name.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(eex.Message) + "', XmlError:'" + CodificarTextoJson(error) + "'}");
            }
            catch (Exception ex)
            {
                // Exceptions other than VelleLioException get a rollback and a message only, with
                // no XmlError field.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(ex.Message) + "'}");
            }            
        }

        /// <summary>
        /// Delegates to CancelarComprobanteVenta using today's date and the given reason. The
        /// remaining positional flags and ids are fixed constants, so callers cannot vary them
        /// through this action.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarPedidoConError(long idPedido, string motivo)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta servicioVenta = context.GetObject("ServiciosVenta") as IServiciosVenta;
            try
            {
                // The date is passed as text in "dd/MM/yyyy" form.
                CancelarComprobanteVenta(idPedido, DateTime.Today.ToString("dd/MM/yyyy"), motivo, 0, "", 0, false, true, false, false,true, 0, "", false, false, false, false);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Single quotes are stripped from the message before encoding.
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(ex.Message.Replace("'", "")) + "'}");
            }
        }

        /// <summary>
        /// Returns the service's message on success. Both failure branches roll back and append
        /// text saying the order was cancelled automatically.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DividirComprobanteFacturas(long idPedido)
        {
            string mensaje = "";
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta servicioVenta = context.GetObject("ServiciosVenta") as IServiciosVenta;
            try
            {
                mensaje = servicioVenta.DividirComprobanteFactura(idPedido);
                return new JsonDataResult("{success:true, message:'" + CodificarTextoJson(mensaje) + "'}");
            }                        
            catch (VelleLioException eex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Here XmlError carries the encoded XML content itself, not a file name as in
                // DividirComprobante.
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(eex.Message.Replace("'", "")) + ", El pedido se canceló de manera automática.', XmlError:'" + CodificarTextoJson(eex.XmlGenerado) + "'}");
            }
            catch (Exception ex)
            {                
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + CodificarTextoJson(ex.Message.Replace("'", "")) + ", El pedido se canceló de manera automática.'}");
            }
        }

        /// <summary>
        /// Stores the per-line sales configuration. When no rows exist it saves a new entity.
        /// Otherwise it rewrites the seven linea and seven columna values of the row with id = 1
        /// through raw SQL. Exceptions are not caught here.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionVentasPorLinea(string json)
        {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfiguracionVentasPorLinea servicios = context.GetObject("ServiciosConfiguracionVentasPorLinea") as IServiciosConfiguracionVentasPorLinea;
       
                IList<ConfiguracionVentasPorLinea> listaConfigs = servicios.FindAll();
                IServiciosBaseDatos servicioBD = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

                // The JSON is deserialized before branching, so the insert and update paths write
                // the same values.
                ConfiguracionVentasPorLinea configuracion = (ConfiguracionVentasPorLinea)JsonManager.ConvertJsonToObject(typeof(ConfiguracionVentasPorLinea), json);
                // The current transaction is fetched so that the raw UPDATE runs inside it rather
                // than on a separate connection.
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                // Only an empty table leads to Save. With one or more rows present, the UPDATE
                // touches id = 1 only.
                if (listaConfigs.Count == 0)
                {
                    servicios.Save(configuracion);
                }
                else
                {
                    // Each value goes through EscaparValorSql, so "it's" is written as 'it''s'
                    // inside the literal.
                    servicioBD.ExecuteNonQuery("update tblConfiguracionVentasPorLinea set linea1 = '"+EscaparValorSql(configuracion.Linea1)+"' ,linea2 = '"+EscaparValorSql(configuracion.Linea2)+"' ,linea3 = '"+EscaparValorSql(configuracion.Linea3)+"' ,linea4 = '"+EscaparValorSql(configuracion.Linea4)+"' ,linea5 = '"+EscaparValorSql(configuracion.Linea5)+"' ,linea6 = '"+EscaparValorSql(configuracion.Linea6)+"' ,linea7 = '"+EscaparValorSql(configuracion.Linea7)+"' ,columna1 = '"+EscaparValorSql(configuracion.Columna1)+"' ,columna2 = '"+EscaparValorSql(configuracion.Columna2)+"' ,columna3 = '"+EscaparValorSql(configuracion.Columna3)+"' ,columna4 = '"+EscaparValorSql(configuracion.Columna4)+"' ,columna5 = '"+EscaparValorSql(configuracion.Columna5)+"' ,columna6 = '"+EscaparValorSql(configuracion.Columna6)+"' ,columna7 = '"+EscaparValorSql(configuracion.Columna7)+"' where id = 1 ",transaccion);
                }
                   
                return new JsonDataResult("");
                
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, so a null property is stored as ''.
        /// Doubling single quotes keeps the value inside its SQL string literal.
        /// </summary>
        private static string EscaparValorSql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        private static string CodificarTextoJson(object valor)
        {
            return global::System.Web.HttpUtility.JavaScriptStringEncode(Convert.ToString(valor));
        }

        /// <summary>
        /// Returns the Empresas text of the first configuration row as-is, not JSON-serialized, or
        /// an empty body when no row exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionCfdiPueCancelar()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosConfiguracionCfdiPUE servicios = context.GetObject("ServiciosConfiguracionCfdiPUE") as IServiciosConfiguracionCfdiPUE;

            ConfiguracionCfdiPUE ws = servicios.FindAll().FirstOrDefault();
            if (ws == null)
            {
                return new JsonDataResult("");
            }
            else
            {
                return new JsonDataResult(ws.Empresas);
            }
        }

        /// <summary>
        /// Treats the first stored row as the single configuration: it creates one when none
        /// exists, otherwise it replaces its Empresas and updates it. It then returns the
        /// serialized entity.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionCfdiPueCancelar(string empresas)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosConfiguracionCfdiPUE servicios = context.GetObject("ServiciosConfiguracionCfdiPUE") as IServiciosConfiguracionCfdiPUE;

            ConfiguracionCfdiPUE ws = servicios.FindAll().FirstOrDefault();

            if (ws == null)
            {
                ws = new ConfiguracionCfdiPUE()
                {
                    Empresas = empresas,
                };
                servicios.Save(ws);
            }
            else
            {
                ws.Empresas = empresas;
                servicios.Update(ws);
            }

            return new JsonDataResult(ws == null ? "" : JsonManager.ConvertObjectToJSON(ws, ""));            
        }

        /// <summary>
        /// Looks up the automatic credit-note configuration for the company and branch. When none
        /// exists, ParametrizarConfiguracion builds one from the arguments and it is saved;
        /// otherwise the existing one is overwritten and updated.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionNotaCreditoAutomatica(int idEmpresa, int idSucursal, int idTipo, string serie, int idCXC)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosConfiguracionNotaCreditoAutomatica servicios = context.GetObject("ServiciosConfiguracionNotaCreditoAutomatica") as IServiciosConfiguracionNotaCreditoAutomatica;

            ConfiguracionNotaCreditoAutomatica ws = servicios.ObtenerConfiguracion(idEmpresa, idSucursal);

            if (ws == null)
            {
                ws = servicios.ParametrizarConfiguracion(idEmpresa, idSucursal, idTipo, serie, idCXC);
                servicios.Save(ws);
            }
            else
            {
                // IdEmpresa and IdSucursal are reassigned with the same values used for the
                // lookup. The other three fields take the new request values.
                ws.IdEmpresa = idEmpresa;
                ws.IdSucursal = idSucursal;
                ws.IdTipoComprobante = idTipo;
                ws.Serie = serie;
                ws.IdCuentaCXC = idCXC;
                servicios.Update(ws);
            }

            return new JsonDataResult(ws == null ? "" : JsonManager.ConvertObjectToJSON(ws, ""));
        }

        /// <summary>
        /// fechaEntrega goes to ActualizarDatosEntregaFactura as unparsed text. The action always
        /// answers with an empty body, because exceptions are not caught here.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarDatosEntregas(int idTipo, int idConducto, string fechaEntrega, long idComprobante)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            servicio.ActualizarDatosEntregaFactura(idTipo, idConducto, fechaEntrega, idComprobante, sm.cadenaConexion);

            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerDireccionEntregaPorComprobante(long idComprobante)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta servicio = context.GetObject("ServiciosVenta") as IServiciosVenta;
            // A comprobante without a delivery address yields an empty body.
            Direccion direccion = servicio.ObtenerDireccionEntregaPorComprobante(idComprobante);
            return new JsonDataResult(direccion == null ? "" : JsonManager.ConvertObjectToJSON(direccion, ""));
        }

        /// <summary>
        /// Reads shipping data by fixed column position: 0 registration date, 4 carrier, 5 tracking
        /// number, 6 weight, 7 dimensions, 8 comments. Only the first row is used.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFacturaPaqueteria(string serie, long folio)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            DataTable dtInfo = servicio.BuscarFacturaPaqueteria(sm.cadenaConexion, serie, folio);

            // A null table and an empty table both give success:false.
            if (dtInfo == null)
                return new JsonDataResult("{success:false}");
            else if (dtInfo.Rows.Count > 0)
            {
                DataRow dr = dtInfo.Rows[0];
                // Column 0 is cast directly to DateTime, which throws on DBNull. The "hh" format
                // is a 12-hour clock with no AM/PM marker, so 14:05:09 appears as 02:05:09.
                return new JsonDataResult("{success:true, paqueteria: '" + CodificarTextoJson(dr[4]) + "', numeroGuia :'" + CodificarTextoJson(dr[5]) + "', fechaAlta: '" + ((DateTime)dr[0]).ToString("dd/MM/yyyy hh:mm:ss") + "', peso: '" + CodificarTextoJson(dr[6]) + "', dimensiones: '" + CodificarTextoJson(dr[7]) + "', comentarios: '" + CodificarTextoJson(dr[8]) + "' }");
            }
            else
                return new JsonDataResult("{success:false}");
        }

        /// <summary>
        /// Uses the same ObtenerConfiguracion lookup as GuardarConfiguracionNotaCreditoAutomatica,
        /// but under TransaccionSinBloqueos, and returns an empty body when nothing is configured.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracion(int idEmpresa, int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosConfiguracionNotaCreditoAutomatica servicios = context.GetObject("ServiciosConfiguracionNotaCreditoAutomatica") as IServiciosConfiguracionNotaCreditoAutomatica;

            ConfiguracionNotaCreditoAutomatica ws = servicios.ObtenerConfiguracion(idEmpresa, idSucursal);

            return new JsonDataResult(ws == null ? "" : JsonManager.ConvertObjectToJSON(ws, ""));
            
        }
    }
}
