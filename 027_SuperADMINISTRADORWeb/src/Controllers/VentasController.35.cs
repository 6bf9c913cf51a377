/*
 * Exposes sales-related controller actions that each resolve a named service from the Spring
 * application context, call it, and return a JsonDataResult. Most read actions serialize the
 * service's list with JsonManager. Two report actions also store a list and a ParametrosReporteDTO
 * in session under the keys ImpresionListObject and ImpresionParametros, so the last such call
 * decides what those keys hold. TransferirMovimientos resolves two documents to sale ids and then
 * rewrites their links with SQL text inside the current transaction.
 * GuardarSalidaEntradaVehiculoCargaEntrega decodes a Base64 JSON payload, links its detail lines
 * to the header, and saves or updates it by its Id.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using System.Web.Mvc;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Retenciones;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.Security;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Validation;
using VelleLio.Base;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.OleDb;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Fetches grouped sales by payment form for one company, branch, date and cashier.
        /// esTotales is passed to the service unchanged, and esReporte only adds the session side
        /// effect, so the JSON response is the same either way.
        /// </summary>
        public ActionResult ObtenerVentasFormasPago(int idEmpresa, int idSucursal, string fecha, int idCajero, bool esTotales, bool esReporte = false)
        {

            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosVenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)objectFactory.GetObject("ServiciosVenta");

            IList<VentaAgrupada> ventasAgrupadas = new List<VentaAgrupada>();
            ventasAgrupadas = serviciosVenta.ObtenerVentasFormasPago(idEmpresa, idSucursal, fecha, idCajero, esTotales);

            if (esReporte)
            {
                ParametrosReporteDTO parametros = new ParametrosReporteDTO();
                // The title is the fixed prefix followed by fecha exactly as the client sent it.
                parametros.Titulo = "FACTURAS POR FORMAS DE PAGO DEL " + fecha;
                parametros.TipoReporte = "true";
                parametros.Entidad = "FacturasFormaPago";
                parametros.Reporte = "FacturasFormaPago";
                parametros.Hql = "";
                parametros.IsTotalesDetalles = "";
                parametros.NombrePantalla = "";
                parametros.ExtraParams = "";
                parametros.NumeroCeros = "";
                parametros.Seleccion = "";
                parametros.OcultarEncabezados = false;

                // Session.Add replaces any value already stored under a key, so these overwrite
                // whatever an earlier report action left there.
                Session.Add("ImpresionListObject", ventasAgrupadas);
                Session.Add("ImpresionParametros", parametros);
            }

            // ToList and Cast build a new List<VentaAgrupada> from the service result before
            // JsonManager serializes it.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ventasAgrupadas.ToList().Cast<VentaAgrupada>().ToList()));
        }

        /// <summary>
        /// Returns the text form of ExisteTarjeta's result for the card code in the given company
        /// and branch, not a JSON object.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ExisteTarjetaPuntos(string codigo, int idEmp, int idSuc)
        {
            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosTarjetaPuntos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarjetaDePuntos)objectFactory.GetObject("ServiciosTarjetaDePuntos");

            return new JsonDataResult(serviciosTarjetaPuntos.ExisteTarjeta(codigo, idEmp, idSuc).ToString());
        }

        /// <summary>
        /// Builds the vehicle service schedule report for a date range. The response is an empty
        /// JsonDataResult, and the output exists only in session.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirProgramaServiciosVehiculo(int idVehiculo, string fechainicio, string fechaFin, string titulo, string rangoFecha)
        {
            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosVehiculo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVehiculo)objectFactory.GetObject("ServiciosVehiculo");

            // The title arrives with & and + spelled as placeholder tokens. For example,
            // "Flota_ampersam_Norte_mas_" becomes "Flota&Norte+", and other text is untouched.
            titulo = titulo.Replace("_ampersam_", "&").Replace("_mas_", "+");

            IList<ServicioProgramadoDetalle> detalles = serviciosVehiculo.ImprimirProgramaServiciosVehiculo(idVehiculo, fechainicio, fechaFin);

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            // rangoFecha is appended with no separator, so any spacing must come with the
            // argument.
            parametros.Titulo = titulo + rangoFecha;
            parametros.TipoReporte = "true";
            parametros.Entidad = "ServiciosProgramadosVehiculo";
            parametros.Reporte = "ServiciosProgramadosVehiculo";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.ExtraParams = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = "";
            parametros.OcultarEncabezados = false;

            Session.Add("ImpresionListObject", detalles);
            Session.Add("ImpresionParametros", parametros);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Moves the documents that reference an origin invoice over to a destination invoice. Both
        /// use company idEmp; the origin is identified by idSuc, idtc, serie and folio, and the
        /// destination by idSuc2, idtc2, serie2 and folio2.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TransferirMovimientos(int idEmp, int idSuc, int idtc, string serie, long folio, int idSuc2, int idtc2, string serie2, long folio2)
        {
            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioVenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)objectFactory.GetObject("ServiciosVenta");
            
            var serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)objectFactory.GetObject("ServiciosBaseDatos");

            // A returned id of 0 means the lookup found no sale, and the action returns before
            // touching any data.
            long idVentaPadre = servicioVenta.BuscarIdVentaPorEmpresaSucursal(idEmp, idSuc, idtc, serie, folio, false);

            if (idVentaPadre == 0)
            {
                // The message joins serie and folio directly, so serie "A" with folio 120 gives
                // "A120".
                return new JsonDataResult("{success:false, message:'La Factura origen " + serie + folio + " no existe, verifique.'}");
            }

            long idVentaHija = servicioVenta.BuscarIdVentaPorEmpresaSucursal(idEmp, idSuc2, idtc2, serie2, folio2, false);

            if (idVentaHija == 0)
            {
                return new JsonDataResult("{success:false, message:'La Factura destino " + serie2 + folio2 + " no existe, verifique.'}");
            }

            // Single quotes are doubled because these values are placed inside quoted literals in
            // the SQL text below. A null serie becomes an empty string.
            string serieSql = (serie ?? "").Replace("'", "''");
            string serie2Sql = (serie2 ?? "").Replace("'", "''");

            // The scalar read and the update both run on this transaction, so the client lookup
            // sees the same transactional state as the update.
            SqlTransaction currentTransaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The outer isnull(..., 0) makes the query return 0 rather than null when the
            // destination document has no row, so the int cast gets a number.
            int idClienteVentaFacturada = (int)serviciosBaseDatos.ExecuteScalar(currentTransaction, string.Format(@"select isnull((select top 1 idCliente from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = {0} and idSucursal = {1} and idDocumentoVenta = {2} and serie = '{3}' and folio = {4}),0)",
                 idEmp, idSuc2, idtc2, serie2Sql, folio2));
 
            // Placeholders {1} to {4} select rows whose copy reference points at the origin
            // document, and {5} to {8} replace it with the destination. {9} moves those rows to
            // the destination's client, which is 0 if none was found. The second statement
            // repoints idFacturaRemisionada from the origin sale id {10} to the destination id
            // {11}.
            string sql = string.Format(
                                   @"update doc
                                          set  doc.idSucursalCopia = {5},
	                                             doc.idTipoComprobanteCopia = {6},
	                                             doc.serieDocumentoCopia = '{7}',
	                                             doc.folioDocumentoCopia = {8},
                                               doc.idCliente = {9}
                                          from tblDocumentosVentasEmitidos doc
                                               where
                                                  doc.idEmpresa = {0}
                                                  and doc.idSucursalCopia = {1}
                                                  and doc.idTipoComprobanteCopia = {2}
                                                  and doc.serieDocumentoCopia = '{3}'
                                                  and doc.folioDocumentoCopia = {4}
                                          update tblDocumentosVentasEmitidos set idFacturaRemisionada = {11} where idFacturaRemisionada = {10}
                                   ",
                                   idEmp, idSuc, idtc, serieSql, folio, idSuc2, idtc2, serie2Sql, folio2, idClienteVentaFacturada, idVentaPadre, idVentaHija);


            // Both statements are sent in one ExecuteNonQuery call within the current transaction.
            serviciosBaseDatos.ExecuteNonQuery(sql, currentTransaction);

            // Doubled braces are literal braces in string.Format, so ids 15 and 22 produce
            // {success:true, message:'15|22'}.
            return new JsonDataResult(string.Format("{{success:true, message:'{0}|{1}'}}", idVentaPadre.ToString(), idVentaHija.ToString()));
        }

        /// <summary>
        /// Returns the survey questions for one delivery document. Any exception is turned into a
        /// success:false JSON reply that carries the exception message instead of propagating.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListadePreguntasparaEncuestaMovil(int idEmpresa, int idSucursal, int idPersonaEntrega, int idDocumentoEntrega, string serieDocumentoentrega, int folioDocumentoEntrega)
        {
            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioEncuestasEntrega = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEncuestasSatisfaccionEntrega)objectFactory.GetObject("ServiciosEncuestasSatisfaccionEntrega");

            try
            {
                IList<EncuestasSatisfaccionEntrega> reportes = servicioEncuestasEntrega.ObtenerListadePreguntasparaEncuesta(idEmpresa, idSucursal, idPersonaEntrega, idDocumentoEntrega, serieDocumentoentrega, folioDocumentoEntrega);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(reportes));

            }
            catch (Exception e)
            {
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Each filter defaults to 0, an empty string or false, and all are handed to
        /// ObtenerVentasDiariasMoviles in declaration order. Failures are reported the same way as
        /// in ObtenerListadePreguntasparaEncuestaMovil.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult DiarioVentasMovil(int idUsuario = 0, string fechaInicio = "", string fechaFin = "", string empresa = "", string sucursal = "", string tipoComprobante = "", string cliente = "", string vendedor = "", bool esVendedor = false, string serie = "", string folio = "")
        {

            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioObtenerVenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)objectFactory.GetObject("ServiciosVenta");

            try
            {
                IList<DiarioVentaMovil> ventaM = servicioObtenerVenta.ObtenerVentasDiariasMoviles(idUsuario,
                                                                                                        fechaInicio,
                                                                                                        fechaFin,
                                                                                                        empresa,
                                                                                                        sucursal,
                                                                                                        tipoComprobante,
                                                                                                        cliente,
                                                                                                        vendedor,
                                                                                                        esVendedor,
                                                                                                        serie,
                                                                                                        folio);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(ventaM));

            }
            catch (Exception e)
            {
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
        }
        
        /// <summary>
        /// Returns the list from ObtenerCuentasVentasSQL as JSON. There is no try/catch here, so
        /// exceptions propagate.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerCuentasVentasSQL()
        {
            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioObtenerCuenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaVenta)objectFactory.GetObject("ServiciosCuentaVenta");

            IList<CuentaVenta> cuentas = servicioObtenerCuenta.ObtenerCuentasVentasSQL();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cuentas));
        }

        /// <summary>
        /// Accepts the record as Base64-encoded JSON, so the payload is decoded before it is
        /// deserialized.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarSalidaEntradaVehiculoCargaEntrega(string SalidaEntradaVehiculoCargaEntrega)
        {
            var objectFactory = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioVehiculoEntrega = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSalidaEntradaVehiculoCargaEntrega)objectFactory.GetObject("ServiciosSalidaEntradaVehiculoCargaEntrega");

            SalidaEntradaVehiculoCargaEntrega = EncryptionHelper.Base64Decode(SalidaEntradaVehiculoCargaEntrega);

            SuperADMINISTRADOR.Core.SalidaEntradaVehiculoCargaEntrega V;

            V = (SuperADMINISTRADOR.Core.SalidaEntradaVehiculoCargaEntrega)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.SalidaEntradaVehiculoCargaEntrega), SalidaEntradaVehiculoCargaEntrega);

            // Each detail line gets a reference back to the header object before saving. A null
            // Detail list is skipped.
            if (V.Detalle != null)
            {
                for (int i = 0; i < V.Detalle.Count; i++)
                {
                    V.Detalle[i].SalidaEntradaVehiculoCargaEntrega = V;
                }
            }


            // Id 0 marks a new record and goes to Save. Any other Id is treated as existing and
            // goes to Update.
            if (V.Id == 0)
            {
                servicioVehiculoEntrega.Save(V);
            }
            else
            {
                servicioVehiculoEntrega.Update(V);
            }

            // The reply is V.Id as read after Save or Update.
            return new JsonDataResult(V.Id.ToString());
        }
    }

}
