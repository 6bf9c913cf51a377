/*
 * Partial MVC controller for the sales area in which each action resolves a service from the
 * Spring application context by name, calls it, and answers with a JsonDataResult. That result
 * holds JSON, a pipe-delimited string, or a short success/failure literal. Actions share the
 * session helper field sm for the current database, user id, database id and connection string.
 * When their service call fails, the database-writing actions roll back the NHibernate transaction
 * on sm.currentDataBase before replying. Uploaded files reach two actions only through
 * Session["file"], and digital sale documents live on disk under
 * DocumentosDigitalesVentas\<idBaseDatos>\<idComprobante> below the application base directory.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using System.IO;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Session helper created with each controller instance; the actions read its
        /// currentDataBase for rollbacks, idUsuario as the acting user, idBaseDatos for folder
        /// paths and cadenaConexion when loading a sale.
        /// </summary>
        private SessionManager sm = new SessionManager();
        
        /// <summary>
        /// Reads 19 cash-cut settings for one company and branch and returns them as one
        /// pipe-delimited string. Each value sits at a fixed position, so callers split on '|' and
        /// read values by index; adding or reordering a setting shifts every later position.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracionCorteCaja(int idEmpresa, int idSucursal)
        {
            // The service is resolved once, and every servicesN variable below is just another
            // reference to this same instance.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servicios = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosConfiguracionGlobal servicios1 = servicios;
            // The path array and the value array line up by position: Campo goes with the setting
            // key, Empresa.Id with idEmpresa, and Sucursal.Id with idSucursal. The same pattern
            // repeats below with only the key changing.
            string[] strArray2 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos = servicios1.ObtenerDiversos(strArray2, new object[] { "DiversosCorteCajaMostrarCorte", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios2 = servicios;
            string[] strArray4 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos2 = servicios2.ObtenerDiversos(strArray4, new object[] { "DiversosCorteNoMostrarSaldoAnterior", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios3 = servicios;
            string[] strArray6 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos3 = servicios3.ObtenerDiversos(strArray6, new object[] { "DiversosCorteSolicitarDatosDeposito", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios4 = servicios;
            string[] strArray8 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos4 = servicios4.ObtenerDiversos(strArray8, new object[] { "DiversosCorteNoColocarVentasTarjeta", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios5 = servicios;
            string[] strArray10 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos5 = servicios5.ObtenerDiversos(strArray10, new object[] { "DiversosCorteNoCerrarTraspasosTransito", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios6 = servicios;
            string[] strArray12 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos6 = servicios6.ObtenerDiversos(strArray12, new object[] { "DiversosCorteNoCerrarTicketPendientes", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios7 = servicios;
            string[] strArray14 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos7 = servicios7.ObtenerDiversos(strArray14, new object[] { "DiversosCorteTicketera", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios8 = servicios;
            string[] strArray16 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos8 = servicios8.ObtenerDiversos(strArray16, new object[] { "DiversosCorteTipoTicketera", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios9 = servicios;
            string[] strArray18 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos9 = servicios9.ObtenerDiversos(strArray18, new object[] { "DiversosCorteCerrarDiario", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios10 = servicios;
            string[] strArray20 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos10 = servicios10.ObtenerDiversos(strArray20, new object[] { "DiversosCorteNoCerrarAuditoriaExpress", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios11 = servicios;
            string[] strArray22 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos11 = servicios11.ObtenerDiversos(strArray22, new object[] { "DiversosCorteCajaConfirmarDepositos", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios12 = servicios;
            string[] strArray24 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos12 = servicios12.ObtenerDiversos(strArray24, new object[] { "DiversosCorteCajaIndicarTipoTarjeta", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios13 = servicios;
            string[] strArray26 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos13 = servicios13.ObtenerDiversos(strArray26, new object[] { "DiversosCorteTicketPenLiq", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios14 = servicios;
            string[] strArray28 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos14 = servicios14.ObtenerDiversos(strArray28, new object[] { "DiversosCortePendLiqSalidas", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios15 = servicios;
            string[] strArray30 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos15 = servicios15.ObtenerDiversos(strArray30, new object[] { "DiversosCorteTrasladaPendientes", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios16 = servicios;
            string[] strArray32 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos16 = servicios16.ObtenerDiversos(strArray32, new object[] { "DiversosCorteCreditoPendientes", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios17 = servicios;
            string[] strArray34 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos17 = servicios17.ObtenerDiversos(strArray34, new object[] { "DiversosCorteMostrarPagosCXC", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios18 = servicios;
            string[] strArray36 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            // This key has no Diversos prefix and is read as raw text rather than as a boolean,
            // defaulting to "0" further down.
            ConfiguracionGlobal diversos18 = servicios18.ObtenerDiversos(strArray36, new object[] { "FondoFijo", idEmpresa, idSucursal });
            IServiciosConfiguracionGlobal servicios19 = servicios;
            string[] strArray38 = new string[] { "Campo", "Empresa.Id", "Sucursal.Id" };
            ConfiguracionGlobal diversos19 = servicios19.ObtenerDiversos(strArray38, new object[] { "DiversosCorteSepararTarjetas", idEmpresa, idSucursal });
            // A setting that is not found (null result) counts as false. A setting that is found
            // must hold text that bool.Parse accepts, such as "True" or "false" in any case; any
            // other text throws, and nothing in this action catches it.
            bool flag = false;
            if (diversos17 != null)
            {
                flag = bool.Parse(diversos17.Valor.ToString());
            }
            bool flag2 = false;
            if (diversos19 != null)
            {
                flag2 = bool.Parse(diversos19.Valor.ToString());
            }
            bool flag3 = false;
            if (diversos16 != null)
            {
                flag3 = bool.Parse(diversos16.Valor.ToString());
            }
            bool flag4 = false;
            if (diversos12 != null)
            {
                flag4 = bool.Parse(diversos12.Valor.ToString());
            }
            bool flag5 = false;
            if (diversos11 != null)
            {
                flag5 = bool.Parse(diversos11.Valor.ToString());
            }
            bool flag6 = false;
            if (diversos14 != null)
            {
                flag6 = bool.Parse(diversos14.Valor.ToString());
            }
            bool flag7 = false;
            if (diversos15 != null)
            {
                flag7 = bool.Parse(diversos15.Valor.ToString());
            }
            bool flag8 = false;
            if (diversos != null)
            {
                flag8 = bool.Parse(diversos.Valor.ToString());
            }
            bool flag9 = false;
            if (diversos2 != null)
            {
                flag9 = bool.Parse(diversos2.Valor.ToString());
            }
            bool flag10 = false;
            if (diversos3 != null)
            {
                flag10 = bool.Parse(diversos3.Valor.ToString());
            }
            bool flag11 = false;
            if (diversos4 != null)
            {
                flag11 = bool.Parse(diversos4.Valor.ToString());
            }
            bool flag12 = false;
            if (diversos5 != null)
            {
                flag12 = bool.Parse(diversos5.Valor.ToString());
            }
            bool flag13 = false;
            if (diversos6 != null)
            {
                flag13 = bool.Parse(diversos6.Valor.ToString());
            }
            // The two text settings get their own defaults when absent: an empty string for the
            // printer setting and "0" for its type. Their values go into the result unparsed.
            string str = (diversos7 == null) ? "" : diversos7.Valor.ToString();
            string str2 = (diversos8 == null) ? "0" : diversos8.Valor.ToString();
            bool flag14 = false;
            if (diversos9 != null)
            {
                flag14 = bool.Parse(diversos9.Valor.ToString());
            }
            bool flag15 = false;
            if (diversos10 != null)
            {
                flag15 = bool.Parse(diversos10.Valor.ToString());
            }
            bool flag16 = false;
            if (diversos13 != null)
            {
                flag16 = bool.Parse(diversos13.Valor.ToString());
            }
            // When FondoFijo is configured, its Valor is passed through as text, so a value such
            // as 500.00 appears exactly as it is stored.
            string str3 = "0";
            if (diversos18 != null)
            {
                str3 = diversos18.Valor.ToString();
            }
            // 37 slots hold 19 values alternating with 18 separators, with values at even indices
            // and '|' at odd ones, so no pipe leads or trails.
            string[] list = new string[37];
            // Values up to index 18 use bool.ToString and come out as "True"/"False". From index
            // 20 on, the booleans are lowercased to "true"/"false", so casing differs by position.
            list[0] = flag8.ToString();
            list[1] = "|";
            list[2] = flag9.ToString();
            list[3] = "|";
            list[4] = flag10.ToString();
            list[5] = "|";
            list[6] = flag11.ToString();
            list[7] = "|";
            list[8] = flag12.ToString();
            list[9] = "|";
            list[10] = flag13.ToString();
            list[11] = "|";
            list[12] = str;
            list[13] = "|";
            list[14] = str2;
            list[15] = "|";
            list[0x10] = flag14.ToString();
            list[0x11] = "|";
            list[0x12] = flag15.ToString();
            list[0x13] = "|";
            // Hex and decimal indices are mixed here but the sequence is contiguous: 20 = 0x14, 30
            // = 0x1e, and 0x24 = 36 is the last slot.
            list[20] = flag5.ToString().ToLower();
            list[0x15] = "|";
            list[0x16] = flag4.ToString().ToLower();
            list[0x17] = "|";
            list[0x18] = flag16.ToString().ToLower();
            list[0x19] = "|";
            list[0x1a] = flag6.ToString().ToLower();
            list[0x1b] = "|";
            list[0x1c] = flag7.ToString().ToLower();
            list[0x1d] = "|";
            list[30] = flag3.ToString().ToLower();
            list[0x1f] = "|";
            list[0x20] = flag.ToString().ToLower();
            list[0x21] = "|";
            list[0x22] = str3;
            list[0x23] = "|";
            list[0x24] = flag2.ToString().ToLower();
            // With no settings stored, the result is
            // "False|False|False|False|False|False||0|False|False|false|false|false|false|false|false|false|0|false".
            // The empty seventh field is the printer default.
            return new JsonDataResult(string.Concat(list));
        }

        /// <summary>
        /// Loads one bank account by id and serializes the whole entity to JSON. No null check is
        /// made on the lookup result before serialization.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaBancaria(int idCuentaBancaria)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaBancaria servicios = ctx.GetObject("ServiciosCuentaBancaria") as IServiciosCuentaBancaria;
            CuentaBancaria obj = servicios.FindById(idCuentaBancaria);
            var str = JsonManager.ConvertObjectToJSON(obj, null);
            return new JsonDataResult(str);
        }

        /// <summary>
        /// Restores placeholder tokens in the posted JSON, deserializes it into
        /// ReposicionXMLDetalle rows and hands them to the sales service. Any exception, from
        /// parsing or from the service, rolls back the current transaction and returns a literal
        /// carrying an error message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignarXMLUsuarioCaja(string jsonDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            try
            {
                // The two placeholder tokens are turned back into '&' and '+' before parsing. The
                // tokens share no text, so the order of the two replacements does not change the
                // result.
                jsonDetalle = jsonDetalle.Replace("_ampersam_", "&");
                jsonDetalle = jsonDetalle.Replace("_mas_", "+");
                // The target type requested is the concrete List, which matches the cast. A
                // mismatch would throw inside the try and end in the rollback branch.
                IList<ReposicionXMLDetalle> detalles = (List<ReposicionXMLDetalle>)JsonManager.ConvertJsonToObject(typeof(List<ReposicionXMLDetalle>), jsonDetalle);
                servicios.AsignarXMLUsuarioCaja(detalles);
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:true, message:'Ocurrio un error al asignar los XML´s'}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Forwards the voucher id to the service method DescancelarCeroCancelaRojo. On failure it
        /// rolls back and puts the exception text into the message field of the reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescancelaCeroCancelaRojo(long idComprobante)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            try
            {
                servicios.DescancelarCeroCancelaRojo(idComprobante);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Deserializes the posted rows, lets the service return a list with concepts filled in,
        /// and serializes that returned list back. No try/catch is used, so a failure surfaces as
        /// an unhandled error rather than a JSON reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ColocarConceptoXml(string jsonString)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            // The requested type here is the interface IList, unlike the concrete List used in
            // AsignarXMLUsuarioCaja.
            IList<ReposicionXMLDetalle> lista = (IList<ReposicionXMLDetalle>)JsonManager.ConvertJsonToObject(typeof(IList<ReposicionXMLDetalle>), jsonString);
            lista = servicios.ColocarConceptoXml(lista);
            var str = JsonManager.ConvertObjectToJSON(lista, "");
            return new JsonDataResult(str);
        }

        /// <summary>
        /// Passes the ids string to the service exactly as received; how it is split or parsed is
        /// left to DesasignarXML. Failures follow the same rollback-and-literal pattern as
        /// AsignarXMLUsuarioCaja, including the same message text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesasignarXML(string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            try
            {
                servicios.DesasignarXML(ids);
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:true, message:'Ocurrio un error al asignar los XML´s'}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Fetches chart data, builds the report title, and stores the data list plus report
        /// parameters in the ASP.NET session under ImpresionListObject and ImpresionParametros. A
        /// later print request reads them from there, and calling this again overwrites both keys.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosGraficaVentas(string sql, int agrupado, int tipoGrafica, string rangoFecha, string titulo, string fechaInicio, string fechaFin)
        {
            ParametrosReporteDTO parametro = new ParametrosReporteDTO();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            // The sql text, the grouping code and both date strings go to the service unchanged;
            // this action does no validation of them.
            IList<VentaGrafica> lista = servicios.ObtenerDatosGraficaVentas(sql, agrupado, fechaInicio, fechaFin);

            // Only the three EnumAgrupadoVenta groupings listed add a suffix; any other agrupado
            // keeps the title as given. For example, titulo "VENTAS" with Linea and rangoFecha
            // "ENERO" becomes "VENTAS POR LÍNEA ENERO".
            switch (agrupado)
            {
                case (int)EnumAgrupadoVenta.Categoria:
                    titulo = titulo + " POR CATEGORÍA";
                    break;
                case (int)EnumAgrupadoVenta.Linea:
                    titulo = titulo + " POR LÍNEA";
                    break;
                case (int)EnumAgrupadoVenta.Vendedor:
                    titulo = titulo + " POR VENDEDOR";
                    break;
            }

            parametro.Titulo = titulo + " " + rangoFecha;
            parametro.TipoReporte = "true";
            parametro.Entidad = "GraficaVenta";
            parametro.Reporte = "GraficaVenta";
            parametro.Hql = "";
            parametro.IsTotalesDetalles = "";
            parametro.NombrePantalla = "";
            parametro.NumeroCeros = "";
            // The chart type comes first and the grouping second, separated by a comma:
            // tipoGrafica 2 with agrupado 1 gives "2,1".
            parametro.ExtraParams = tipoGrafica + "," + agrupado;
            parametro.OcultarEncabezados = false;

            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", parametro);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the service's VerificarSeriePac result converted to text, with no wrapping JSON
        /// object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarSeriePac(int idPac, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento servicios = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            return new JsonDataResult(servicios.VerificarSeriePac(idPac, idEmpresa).ToString());
        }

        /// <summary>
        /// Deletes one sale/purchase document detail by id. Any failure rolls back the current
        /// transaction and returns a fixed failure message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarDocumentoVentaCompra(int idDetalle)
        {
            try
            {
                // Crear el contexto de la aplicación Spring
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosDocumentoVentaCompra servicios = ctx.GetObject("ServiciosDocumentoVentaCompra") as IServiciosDocumentoVentaCompra;
                servicios.EliminarDocumentoVentaCompra(idDetalle);
                return new JsonDataResult("{success:true}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo eliminar.'}");
            }
        }

        /// <summary>
        /// Saves or updates the document attached to a voucher, using the file an earlier request
        /// left in Session["file"] and the numeric id of the current user.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDocumentoVentaCompra(long idComprobante, int tipo, string comentario, int idDocumento)
        {
            try
            {
                // Crear el contexto de la aplicación Spring
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosDocumentoVentaCompra servicios = ctx.GetObject("ServiciosDocumentoVentaCompra") as IServiciosDocumentoVentaCompra;
                // If the session key is missing, the cast yields null and that null is what
                // reaches the service.
                PostedFile uploadFile = (PostedFile)Session["file"];
                // int.Parse throws when sm.idUsuario is not numeric; the catch then rolls back and
                // reports failure.
                servicios.GuardarActualizarDocumentoVentaCompra(idComprobante, tipo, comentario, int.Parse(sm.idUsuario), uploadFile, idDocumento);
                return new JsonDataResult("{success:true}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// Looks up the document for a voucher and type. When none is found, the reply body is an
        /// empty string rather than a JSON object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDocumentosPorIdComprobante(long idComprobante, int tipo)
        {
            // Crear el contexto de la aplicación Spring
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDocumentoVentaCompra servicios = ctx.GetObject("ServiciosDocumentoVentaCompra") as IServiciosDocumentoVentaCompra;
            DocumentoVentaCompra documento = servicios.ObtenerDocumentosPorIdComprobante(idComprobante, tipo);
            var str = (documento != null) ? JsonManager.ConvertObjectToJSON(documento, "") : "";
            return new JsonDataResult(str);
        }

        /// <summary>
        /// Copies the file from Session["file"] into the voucher's folder, but only when that
        /// folder already exists. If it does not exist, nothing is written and success is still
        /// returned. No rollback is done here because only the file system is touched.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDocumentosDigitalesVentas(long idComprobante)
        {
            try
            {
                // Example: base directory C:\app\, idBaseDatos 3 and idComprobante 45 give
                // C:\app\DocumentosDigitalesVentas\3\45.
                string rutaAlamcenamiento = AppDomain.CurrentDomain.BaseDirectory + "DocumentosDigitalesVentas\\" + sm.idBaseDatos + "\\" + idComprobante;
                if (Directory.Exists(rutaAlamcenamiento))
                {
                    PostedFile uploadFile = (PostedFile)Session["file"];
                    // Path.GetFileName keeps only the last segment of the uploaded name, so any
                    // directory parts in it do not change the target folder.
                    uploadFile.SaveAs(rutaAlamcenamiento + "\\" + Path.GetFileName(uploadFile.FileName));
                }
                return new JsonDataResult("{success:true}");
            }
            catch
            {
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// Makes sure the root, database and voucher folders exist, creating each level in turn,
        /// and lists the files in the voucher folder. Each file becomes a detail with its bare name
        /// and a relative web path. A voucher without files yields a document with an empty Detail
        /// list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDocumentosPorIdComprobanteVenta(long idComprobante)
        {
            DocumentoVentaCompra documento = new DocumentoVentaCompra();
            string rutaHttp = "DocumentosDigitalesVentas";
            string rutaAlmacenamiento = AppDomain.CurrentDomain.BaseDirectory + "DocumentosDigitalesVentas";
            if (!Directory.Exists(rutaAlmacenamiento))
            {
                Directory.CreateDirectory(rutaAlmacenamiento);
            }
            rutaAlmacenamiento = rutaAlmacenamiento + "\\" + sm.idBaseDatos;
            // A web-relative path is built in parallel with forward slashes, while the disk path
            // uses backslashes.
            rutaHttp = rutaHttp + "/" + sm.idBaseDatos;
            if (!Directory.Exists(rutaAlmacenamiento))
            {
                Directory.CreateDirectory(rutaAlmacenamiento);
            }
            rutaAlmacenamiento = rutaAlmacenamiento + "\\" + idComprobante;
            // The trailing slash lets the file name be appended directly, giving for example
            // DocumentosDigitalesVentas/3/45/factura.pdf.
            rutaHttp = rutaHttp + "/" + idComprobante + "/";
            if (!Directory.Exists(rutaAlmacenamiento))
            {
                Directory.CreateDirectory(rutaAlmacenamiento);
            }
            string[] lArchivos = Directory.GetFiles(rutaAlmacenamiento);
            documento.Detalle = new List<DocumentoVentaCompraDetalle>();
            foreach (string archivo in lArchivos)
            {
                // The file name is the last segment after splitting the full disk path on
                // backslashes; it is used both as the display name and as the tail of the web
                // path.
                documento.Detalle.Add(new DocumentoVentaCompraDetalle() { RutaDocumento = rutaHttp + archivo.Split('\\')[archivo.Split('\\').Length - 1], DocumentoNombre = archivo.Split('\\')[archivo.Split('\\').Length - 1] });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(documento, ""));
        }

        /// <summary>
        /// Deletes one stored file from the voucher's folder. A file that does not exist is not
        /// treated as an error, and success is still returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarDocumentoDigitalVenta(long idComprobante, string nombreArchivo)
        {
            try
            {
                // Path.GetFileName reduces nombreArchivo to its last segment, so the path always
                // points directly inside the voucher folder.
                string rutaArchivo = (AppDomain.CurrentDomain.BaseDirectory + "DocumentosDigitalesVentas\\" + sm.idBaseDatos + "\\" + idComprobante + "\\" + Path.GetFileName(nombreArchivo));
                if (System.IO.File.Exists(rutaArchivo))
                {
                    System.IO.File.Delete(rutaArchivo);
                }
                return new JsonDataResult("{success:true}");
            }
            catch
            {
                return new JsonDataResult("{success:false, message:'No se pudo eliminar.'}");
            }
        }

        /// <summary>
        /// Finds a sale by company, branch, voucher type, series and folio, and returns key data as
        /// "uuid|clientId|cancelled|saleId". The third field is True when FechaCancelacion has a
        /// value, for example "ABC…|12|False|9876".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUUIDPorIdVenta(int idempresa, int idsucursal, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            long idVenta = servicios.BuscarIdVentaPorEmpresaSucursal(idempresa, idsucursal, idTipoComp, serie, folio, false);
            // An id of 0 from the search is treated as not found and produces an empty reply body.
            if (idVenta == 0)
            {
                return new JsonDataResult("");
            }
            else
            {
                Venta venta = servicios.ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion, false);
                return new JsonDataResult(venta.Uuid + "|" + venta.Cliente.Id + "|" + venta.FechaCancelacion.HasValue.ToString() + "|" + venta.Id);
            }
        }

        /// <summary>
        /// Returns the sale id the service finds for the given UUID, converted to text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIDVentaPorUUID(string uuid)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            return new JsonDataResult(servicios.ObtenerIDVentaPorUUID(uuid).ToString());
        }

        /// <summary>
        /// Wraps the service's text result in the message field of a success literal. An exception
        /// rolls back the current transaction and returns its message instead.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ConsultarInformacionFacturaOriginalParcialidades(int idEmp, int idSuc, int idtipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            try
            {
                return new JsonDataResult("{success:true, message:'" + servicios.ConsultarInformacionFacturaOriginalParcialidades(idEmp, idSuc, idtipoComp, serie, folio) + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }
    }
}
