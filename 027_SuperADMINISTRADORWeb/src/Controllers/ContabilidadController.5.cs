/*
 * Controller actions for capturing pólizas, SAT captures, CXP supplier portfolios, póliza
 * verifiers and balance reports. Most actions take a Base64 string holding JSON, decode and
 * deserialize it, and fetch their services by name from the Spring context. They then either call
 * those services or run SQL through IServiciosBaseDatos inside the transaction returned for
 * sm.currentDataBase. Every action answers with a JsonDataResult, either a serialized entity or a
 * hand-built object with success and message fields. The header-change actions also write a
 * Bitacora entry from values read from sm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Data;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        #region Capturas
        /// <summary>
        /// Saves a SAT capture and links each child row in its six collections to the capture and
        /// to the given póliza detail. It saves when Id is 0 and updates otherwise, then calls
        /// EliminarCapturaSATDetalles on the persisted capture and returns that capture serialized.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCapturaSAT(string strEntidad, long idCapturaPolizaDetalle)
        {
            // Services are looked up by object name on every call; a configured object that does
            // not implement the interface makes the cast throw InvalidCastException.
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCapturasSAT service = (IServiciosCapturasSAT)factory.GetObject("ServiciosCapturasSAT");
            IServiciosCapturaPoliza servicePoliza = (IServiciosCapturaPoliza)factory.GetObject("ServiciosCapturaPoliza");
            // strEntidad is Base64 text wrapping JSON, so it is decoded before deserialization; a
            // malformed string throws here, before anything is saved.
            CapturasSAT entity = (CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strEntidad));
            // Each of the six collections may be null and is then skipped; the six blocks all
            // apply the same two links to their own child type.
            if (entity.Cheques != null)
            {
                foreach (CapturaPolizaDetalleCheque ch in entity.Cheques)
                {
                    // These references are new objects carrying only an Id. When entity.Id is 0, a
                    // new capture, this loop runs before Save, so the stubs hold Id 0 at this
                    // point.
                    ch.IdCapturaSAT = new CapturasSAT() { Id = entity.Id };
                    ch.IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = idCapturaPolizaDetalle };
                }
            }
            if (entity.ComprobantesExtranjeros != null)
            {
                foreach (CapturaPolizaDetalleComprobanteExtranjero ch in entity.ComprobantesExtranjeros)
                {
                    ch.IdCapturaSAT = new CapturasSAT() { Id = entity.Id };
                    ch.IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = idCapturaPolizaDetalle };
                }
            }
            if (entity.ComprobantesNacionales != null)
            {
                foreach (CapturaPolizaDetalleComprobanteNacional ch in entity.ComprobantesNacionales)
                {
                    ch.IdCapturaSAT = new CapturasSAT() { Id = entity.Id };
                    ch.IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = idCapturaPolizaDetalle };
                }
            }
            if (entity.ComprobantesNacionalesOtros != null)
            {
                foreach (CapturaPolizaDetalleComprobanteNacionalOtro ch in entity.ComprobantesNacionalesOtros)
                {
                    ch.IdCapturaSAT = new CapturasSAT() { Id = entity.Id };
                    ch.IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = idCapturaPolizaDetalle };
                }
            }
            if (entity.ComprobantesOtrosMetodosPago != null)
            {
                foreach (CapturaPolizaDetalleOtroMetodoPago ch in entity.ComprobantesOtrosMetodosPago)
                {
                    ch.IdCapturaSAT = new CapturasSAT() { Id = entity.Id };
                    ch.IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = idCapturaPolizaDetalle };
                }
            }
            if (entity.Transferencias != null)
            {
                foreach (CapturaPolizaDetalleTransferencia ch in entity.Transferencias)
                {
                    ch.IdCapturaSAT = new CapturasSAT() { Id = entity.Id };
                    ch.IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = idCapturaPolizaDetalle };
                }
            }

            // Id 0 marks a new capture. Both Save and Update return an entity that replaces the
            // local one, and the later steps use that returned entity.
            if (entity.Id == 0)
            {
                entity = service.Save(entity);
            }
            else
            {
                entity = service.Update(entity);
            }
            // Runs after the save or update, with the entity those calls returned.
            servicePoliza.EliminarCapturaSATDetalles(entity);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
        }
        /// <summary>
        /// Changes only the header of an existing póliza. It loads the stored record, copies
        /// Empresa, Sucursal, TipoPoliza, Fecha and Clave from the decoded object, writes a
        /// Bitacora entry, then updates and returns the stored record.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarEncabezadosPoliza(string strEntidad)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCapturaPoliza serviceCapturaPoliza = (IServiciosCapturaPoliza)factory.GetObject("ServiciosCapturaPoliza");
            IServiciosBitacora serviceBitacora = (IServiciosBitacora)factory.GetObject("ServiciosBitacora");

            CapturaPoliza entity = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strEntidad));
            // Only the five fields copied below come from the client; every other property keeps
            // the value loaded here.
            CapturaPoliza entityOld = serviceCapturaPoliza.FindById(entity.Id);
            entityOld.Empresa = entity.Empresa;
            entityOld.Sucursal = entity.Sucursal;
            entityOld.TipoPoliza = entity.TipoPoliza;
            entityOld.Fecha = entity.Fecha;
            entityOld.Clave = entity.Clave;
            // Int32.Parse on the ToString text throws FormatException if the stored value is not
            // numeric text.
            int idEmpresa = Int32.Parse(sm.idEmpresa.ToString());
            int idSucursal = Int32.Parse(sm.idSucursal.ToString());
            int idUsuario = Int32.Parse(sm.idUsuario.ToString());
            string empresa = sm.nombreEmpresa.ToString();
            string sucursal = sm.nombreSucursal.ToString();
            string usuario = sm.nombreUsuario.ToString();
            // Entity name "CapturaPoliza" with movement type Cambio identifies this entry as a
            // header change.
            Bitacora logBitacora = new Bitacora(idEmpresa, empresa, idSucursal, sucursal, idUsuario, usuario,
            "CapturaPoliza", EnumTipoMovimiento.Cambio, "Cambio de Encabezado Póliza");
            // The log entry is written before the Update call.
            serviceBitacora.GrabarBitacora(logBitacora, sm.cadenaConexion.ToString(), true);

            entityOld = serviceCapturaPoliza.Update(entityOld);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entityOld));
        }
        /// <summary>
        /// Sets a póliza's date with a direct SQL update in the current transaction, bypassing the
        /// entity services, then logs the change in Bitacora.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarEncabezadosPolizaFecha(int idPoliza, int anio, int mes, int dia)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosBaseDatos serviceBaseDatos = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
            IServiciosBitacora serviceBitacora = (IServiciosBitacora)factory.GetObject("ServiciosBitacora");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // An impossible combination, such as mes 2 with dia 30, makes the DateTime constructor
            // throw ArgumentOutOfRangeException, so no update runs.
            DateTime fecha = new DateTime(anio, mes, dia);
            // Only mes, fecha and cambio are written; the year is stored solely inside fecha. The
            // yyyyMMdd format gives an eight-digit literal that SQL Server reads as a date
            // regardless of language settings.
            serviceBaseDatos.ExecuteNonQuery(string.Format("update tblCapturasPoliza set mes = {0}, fecha = '{1}',cambio=GETDATE() where id = {2};", mes, fecha.ToString("yyyyMMdd"), idPoliza), trans);

            int idEmpresa = Int32.Parse(sm.idEmpresa.ToString());
            int idSucursal = Int32.Parse(sm.idSucursal.ToString());
            int idUsuario = Int32.Parse(sm.idUsuario.ToString());
            string empresa = sm.nombreEmpresa.ToString();
            string sucursal = sm.nombreSucursal.ToString();
            string usuario = sm.nombreUsuario.ToString();
            Bitacora logBitacora = new Bitacora(idEmpresa, empresa, idSucursal, sucursal, idUsuario, usuario,
            "CapturaPoliza", EnumTipoMovimiento.Cambio, "Cambio de Fecha Póliza");
            serviceBitacora.GrabarBitacora(logBitacora, sm.cadenaConexion.ToString(), true);
            // The response is fixed and reports nothing about how many rows the update touched.
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Builds an off-book póliza from the decoded one through the service and returns the new
        /// póliza's Id as the message text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarPolizaExtraLibro(string strEntity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCapturaPoliza service = (IServiciosCapturaPoliza)factory.GetObject("ServiciosCapturaPoliza");
            CapturaPoliza entity = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strEntity));
            entity = service.GenerarPolizaExtraLibro(entity);

            return new JsonDataResult("{success:true,message:'" + entity.Id.ToString() + "'}");
        }
        /// <summary>
        /// Finds the supplier on the most recent póliza detail that uses the given account in the
        /// given company, through the CXP portfolio that detail references.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerUltimoProveedorCXP(int idEmpresa, int idCuentaContable)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosBaseDatos serviceBaseDatos = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // If the query returns no row, this empty Proveedor is what gets serialized.
            Proveedor p = new Proveedor();
            // top 1 with order by cpd.id desc picks the detail with the highest id. NOLOCK reads
            // without taking shared locks, so rows from uncommitted transactions can be returned.
            string sql = string.Format("select top 1 p.id,p.clave,isnull(p.nombre,''),isnull(p.rfc,''),p.baja from tblCapturasPolizaDetalle cpd with(NOLOCK) inner join tblCapturasPoliza cp with(NOLOCK) on cp.id = cpd.idCapturaPoliza inner join tblCarteraContabilidadCXP cxp with(NOLOCK) on cxp.id = cpd.idCarteraContabilidadCXP inner join tblProveedores p with(NOLOCK) on p.id = cxp.idProveedor where idCuentaContable = {0} and cp.idEmpresa = {1} order by cpd.id desc ", idCuentaContable, idEmpresa);
            DataTable dt = serviceBaseDatos.ObtenerDataTable(trans, sql);
            // Runs at most once because of top 1.
            foreach (DataRow item in dt.Rows)
            {
                p = new Proveedor()
                {
                    Id = Convert.ToInt32(item[0]),
                    Clave = Convert.ToInt32(item[1]),
                    Nombre = item[2].ToString(),
                    Rfc = item[3].ToString()
                };
                p.InformacionGenerica = new InformacionGenerica();
                // baja is nullable; a DBNull leaves Baja at its default inside a new, empty
                // InformacionGenerica.
                if (item[4].GetType() != typeof(DBNull))
                    p.InformacionGenerica.Baja = Convert.ToDateTime(item[4]);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(p));
        }
        /// <summary>
        /// Returns supplier balances for a company, branch, supplier and account. The list is
        /// serialized to JSON and then Base64-encoded, so it fits inside the single-quoted message.
        /// On failure it logs the exception and sends its raw message with success false.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BuscarCarteraContabilidadCXPSaldos(int idEmpresa, int idSucursal, int idProveedor, int idCuenta)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCarteraContabilidadCXPSaldo serviceSaldo = (IServiciosCarteraContabilidadCXPSaldo)factory.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            IServiciosCarteraContabilidadCXP serviceCXP = (IServiciosCarteraContabilidadCXP)factory.GetObject("ServiciosCarteraContabilidadCXP");
            List<CarteraContabilidadCXPSaldo> saldos = new List<CarteraContabilidadCXPSaldo>();
            string success = "true";
            string message = "";
            try
            {
                saldos = serviceSaldo.ObtenerSaldos(idEmpresa, idSucursal, idProveedor, idCuenta);
                message = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(saldos));
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL, so the log entries are grouped by
                // endpoint.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                message = ex.Message;
                success = "false";
            }
            // success is inserted unquoted, so the client receives a boolean, true or false.
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }
        /// <summary>
        /// Saves the portfolio record when Id is 0 and updates it otherwise; the result of either
        /// call is discarded and the reply is always success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCarteraContabilidadCXP(string strObjeto)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCarteraContabilidadCXP service = (IServiciosCarteraContabilidadCXP)factory.GetObject("ServiciosCarteraContabilidadCXP");
            CarteraContabilidadCXP entity = (CarteraContabilidadCXP)JsonManager.ConvertJsonToObject(typeof(CarteraContabilidadCXP), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strObjeto));
            if (entity.Id == 0)
                service.Save(entity);
            else
                service.Update(entity);
            return new JsonDataResult("{success:true}");
        }
        #endregion

        #region Verificador de polizas

        /// <summary>
        /// Turns the render dates into strings, runs the póliza verifier and returns its message.
        /// The session value ArchivoExcelVerificadorPoliza, read after the service call, goes into
        /// detalles, which is empty when that key is absent.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVerificadorPolizas(string objParametros)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCapturaPoliza serviceCapturaPoliza = (IServiciosCapturaPoliza)factory.GetObject("ServiciosCapturaPoliza");
            rptVerificadorPolizasUI entityUI = (rptVerificadorPolizasUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPolizasUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros));
            entityUI.FechaInicio = ObtenerFechaString(entityUI.FechaInicioRender);
            entityUI.FechaFin = ObtenerFechaString(entityUI.FechaFinRender);
            string Message = serviceCapturaPoliza.ObtenerVerificadorPolizas(entityUI);
            string mensajeDetalles = "";
            if (Session["ArchivoExcelVerificadorPoliza"] != null)
                mensajeDetalles = Session["ArchivoExcelVerificadorPoliza"].ToString();
            return new JsonDataResult("{success:true,message:'" + Message + "',detalles:'" + mensajeDetalles + "'}");
        }
        /// <summary>
        /// Prints the cheques for the pólizas kept in session under VerificadorPolizasCheque. It
        /// returns an empty message when the key is absent, and the cast throws if another type is
        /// stored there.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVerificadorPolizasCheques()
        {
            string archivo = "";
            if (Session["VerificadorPolizasCheque"] != null)
            {
                IApplicationContext factory = ContextRegistry.GetContext();
                IServiciosCheque serviceCheque = (IServiciosCheque)factory.GetObject("ServiciosCheque");
                List<CapturaPoliza> listaCaptura = (List<CapturaPoliza>)Session["VerificadorPolizasCheque"];
                // The IdCheque values are joined with commas, so pólizas with cheques 5 and 9 give
                // the string "5,9".
                List<Cheque> cheques = serviceCheque.ObtenerChequesIds(string.Join(",", listaCaptura.Select(f => f.IdCheque).ToArray()));
                archivo = serviceCheque.ImprimirCheque(cheques, false, false, "");
            }
            return new JsonDataResult("{success:true,message:'" + archivo + "'}");
        }
        /// <summary>
        /// Same flow as ObtenerVerificadorPolizas but runs the CFDI verifier; it reads the same
        /// session key for detalles, so both verifiers report through that one value.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVerificadorCFDIPolizas(string objParametros)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosCapturaPoliza serviceCapturaPoliza = (IServiciosCapturaPoliza)factory.GetObject("ServiciosCapturaPoliza");
            rptVerificadorPolizasUI entityUI = (rptVerificadorPolizasUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPolizasUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros));
            entityUI.FechaInicio = ObtenerFechaString(entityUI.FechaInicioRender);
            entityUI.FechaFin = ObtenerFechaString(entityUI.FechaFinRender);
            string Message = serviceCapturaPoliza.ObtenerVerificadorCFDIPolizas(entityUI);
            string mensajeDetalles = "";
            if (Session["ArchivoExcelVerificadorPoliza"] != null)
                mensajeDetalles = Session["ArchivoExcelVerificadorPoliza"].ToString();
            return new JsonDataResult("{success:true,message:'" + Message + "',detalles:'" + mensajeDetalles + "'}");
        }
        #endregion

        #region Balanza de Comprobacion
        /// <summary>
        /// The service receives the parameters and no result is passed back; the reply only reports
        /// success.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerBalanzaComprobacion(string objParametros)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza serviceSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)factory.GetObject("ServiciosSaldoMensualCapturaPoliza");
            rptBalanzaComprobacionUI entityUI = (rptBalanzaComprobacionUI)JsonManager.ConvertJsonToObject(typeof(rptBalanzaComprobacionUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros));
            serviceSaldoMensual.ObtenerBalanzaComprobacion(entityUI);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The parameters choose one of three reports. EsBalance with Contenido 1 runs
        /// ObtenerBalance_SQL, the only branch that returns a message. EsBalance with any other
        /// Contenido runs ObtenerBalance, and EsBalance false runs ObtenerEstadoResultados. Message
        /// stays empty in the last two cases.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerBalanceEstadoResultado(string objParametros)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza serviceSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)factory.GetObject("ServiciosSaldoMensualCapturaPoliza");
            rptBalanceUI entityUI = (rptBalanceUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros));
            string Message = "";
            if (entityUI.EsBalance)
            {
                if (entityUI.Contenido == 1)
                    Message = serviceSaldoMensual.ObtenerBalance_SQL(entityUI);
                else
                    serviceSaldoMensual.ObtenerBalance(entityUI);
            }
            else
                serviceSaldoMensual.ObtenerEstadoResultados(entityUI);
            // Single quotes are removed so the text cannot close the single-quoted message value
            // early.
            return new JsonDataResult("{success:true,message:'" + Message.Replace("'", "") + "'}");
        }

        /// <summary>
        /// Builds a default comparative annual balance layout from the company's level-1 accounts,
        /// sorting each one into a section by the leading digits of its level clave, and returns it
        /// serialized.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AutoAsignarBalanceComparativoAnual(int idEmpresa)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosBaseDatos serviceBaseDatos = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
            BalanceComparativoAnual entityUI = new BalanceComparativoAnual();
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Ordering by lineaImpresion gives every section its rows in print-line order, because
            // rows are appended as they are read.
            string sql = "select n.id,n.clave,n.nombre,cc.idNaturalezaSaldo from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id where cc.idEmpresa = " + idEmpresa.ToString() + " and n.numeroNivel = 1 order by n.lineaImpresion;";
            DataTable dt = serviceBaseDatos.ObtenerDataTable(trans, sql);

            foreach (DataRow item in dt.Rows)
            {
                BalanceComparativoAnualDetalle detalle = new BalanceComparativoAnualDetalle()
                {
                    Nombre = item[2].ToString(),
                    Cuentas = item[1].ToString()
                };
                // The prefixes 11, 12, 13, 21, 22, 3, 4 and 5 do not overlap, so each clave lands
                // in at most one section; for example "2105" goes only to PasivoCortoPlazo. A
                // clave such as "14" or "6" matches no prefix and is left out.
                if (detalle.Cuentas.StartsWith("11"))
                    entityUI.ActivoCirculante.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("12"))
                    entityUI.ActivoFijo.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("13"))
                    entityUI.ActivoDiferido.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("21"))
                    entityUI.PasivoCortoPlazo.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("22"))
                    entityUI.PasivoLargoPlazo.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("3"))
                    entityUI.Capital.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("4"))
                    entityUI.Ingresos.Add(detalle);
                if (detalle.Cuentas.ToString().StartsWith("5"))
                    entityUI.Egresos.Add(detalle);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entityUI));
        }
        #endregion
    }
}
