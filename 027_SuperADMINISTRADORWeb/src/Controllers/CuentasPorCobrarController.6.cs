/*
 * Controller actions for accounts receivable, grouped by task. They move an applied amount from
 * one invoice to others, store and read single-row configurations for transfers and advances, and
 * report per-company, per-branch boolean settings. They also list catalogs, apply unrelated
 * payments, and handle collector diaries and sent-deposit attachments. Each action resolves its
 * services by name from the Spring application context on every call and answers with a
 * JsonDataResult, often a hand-built object with success and message keys. The attachment actions
 * read a PostedFile that an earlier request left in Session["file"], and printing leaves its data
 * in session for a later request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Doubles every single quote so the value can be placed between quotes in the concatenated
        /// SQL below, e.g. O'B becomes O''B. A null input returns null rather than an empty string.
        /// </summary>
        private static string EscaparTextoSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Moves the amount aplicado from the source invoice (serie, folio) to the invoices listed
        /// in jsonMovimientos. It adds a cargo on the source, adds one abono per target, and adds
        /// importeTraspasado on the source's cargo detail rows. It then flags the source document
        /// and writes an audit entry. Any exception rolls back the current transaction and returns
        /// success:false. Once the configuration is found, success:true is returned only when every
        /// step ran.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarTraspasosAbonos(int idEmpresa, int idSucursal, string serie, long folio, int idClienteOriginal, int idCuentaCxc, decimal abonado, decimal aplicado, string jsonMovimientos)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            // Only the configuration, sale and database services are used below; each is looked up
            // by its registered object name.
            IServiciosConfiguracionTraspasoPago servicioConfiguracionTraspasoPago = (IServiciosConfiguracionTraspasoPago)ctx.GetObject("ServiciosConfiguracionTraspasoPago");
            IServiciosMovimientoCXC servicioMovimientoCuentaPorCobrar = ctx.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
            IServiciosVenta servicioVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // The transfer configuration is treated as a single row: the first row supplies the
            // cargo and abono concept ids.
            var configuracion = servicioConfiguracionTraspasoPago.FindAll().FirstOrDefault();

            // Turns the tokens _ampersam_ and _mas_ back into the & and + characters before the
            // text is parsed as a list of CambioMovimientoDetalle.
            jsonMovimientos = jsonMovimientos.Replace("_ampersam_", "&").Replace("_mas_","+");
            var list = (IList<CambioMovimientoDetalle>)JsonManager.ConvertJsonToObject(typeof(IList<CambioMovimientoDetalle>), jsonMovimientos);
            // Collects the target invoices as serie+folio followed by a comma and a space; with
            // targets A/12 and B/7 it ends as "A12, B7, ", which goes into the audit text.
            var facDest = "";

            try
            {
                // Without configured cargo and abono concepts nothing is written and the client
                // gets an explanatory message.
                if (configuracion == null)
                {
                    return new JsonDataResult(@"{success:false, message:'Primero debe de configurar los conceptos de Cargo y Abono para el Traspaso de Movimientos.'}");
                }

                // The update statements run on this transaction, the same one the scalar queries
                // fetch, so the rollback in the catch can undo them together.
                var transaccionBaseDatos1 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                var query = "";
                // A null or empty serie must be matched with "serie is null", because "= ''" would
                // not find documents stored without a serie.
                if (string.IsNullOrEmpty(serie))
                    query = "select isnull((select top 1 isnull(idCobrador,0) from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and serie is null and folio = " + folio + "),0)";
                else
                    query = "select isnull((select top 1 isnull(idCobrador,0) from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and serie	= '" + EscaparTextoSql(serie) + "' and folio = " + folio + "),0)";
                // The outer isnull makes the query return 0 when no document row matches, so the
                // Int32 cast always has a value.
                var idCobrador = (Int32)servicioBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

                // The cargo on the source invoice uses the configured cargo concept, today's date,
                // the full aplicado amount and type "C", attributed to the source document's
                // cobrador.
                servicioVenta.InsertaMovimientoCXC(idEmpresa, idSucursal, DateTime.Today, idCuentaCxc, idClienteOriginal, configuracion.IdConceptoCargo, serie, folio, aplicado, 0, int.Parse(sm.idUsuario), "C", "Cargo por traspaso de movimientos.", false, idCobrador, "", "", 0, "");
                
                // Adds aplicado to importeTraspasado on the source's sale cargo rows, treating a
                // missing previous value as 0; e.g. 100.00 already transferred plus 250.00 gives
                // 350.00.
                servicioBaseDatos.ExecuteNonQuery(@"update tblMovimientosCXCDetalle with(rowlock) set importeTraspasado = isnull(importeTraspasado,0) + " + aplicado + " where idVenta is not null and cargoAbono = 'C' and docuSerie = '" + EscaparTextoSql(serie) + "' and docuNumero = " + folio, transaccionBaseDatos1);

                // Each target gets its own abono, for its own company, branch, account, client and
                // importe, under the configured abono concept.
                foreach (var element in list)
                {
                    facDest += string.Format("{0}{1}, ", element.Serie, element.Folio);
                    //Insertamos movimiento para abonar
                    query = "select top 1 isnull(idCobrador,0) from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and serie	= '" + EscaparTextoSql(element.Serie) + "' and folio = " + element.Folio;
                    // This query has no outer isnull, so a target with no matching document gives
                    // no value, which the next line turns into cobrador 0.
                    var cobrador = servicioBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
                    idCobrador = cobrador == null ? 0 : (Int32)cobrador;
                    servicioVenta.InsertaMovimientoCXC(element.Empresa.Id, element.Sucursal.Id, DateTime.Today, element.IdCuentaCXC, element.IdCliente, configuracion.IdConceptoAbono, element.Serie, element.Folio, element.Importe, 0, int.Parse(sm.idUsuario), "A", "Abono por traspaso de movimientos de la factura " + serie + folio, true, idCobrador, "", "", 0, "");
                }

                // Marks the source document as having had its movements transferred, matching on
                // serie and folio only.
                servicioBaseDatos.ExecuteNonQuery(@"update tblDocumentosVentasEmitidos set conTraspasoMovimientos = 1 where serie = '" + EscaparTextoSql(serie) + "' and folio = " + folio, transaccionBaseDatos1);

                #region Bitacora

                // The audit entry is written only after all movements are inserted, and it records
                // the company, branch and user names held in the session.
                IServiciosBitacora _servicioBitacora_ = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                int _usuario_ = int.Parse(sm.idUsuario.ToString());
                string _empresa_ = sm.nombreEmpresa.ToString();
                string _sucursal_ = sm.nombreSucursal.ToString();
                string _alUsuario_ = sm.nombreUsuario.ToString();

                // The amount is formatted with thousands separators and two decimals, e.g. 1234.5
                // becomes 1,234.50.
                Bitacora oBitacora = new Bitacora((int)idEmpresa, _empresa_, (int)idSucursal,
                    _sucursal_, _usuario_, _alUsuario_, "Traspaso de Movimientos", EnumTipoMovimiento.Cambio,
                    "Se traspasaron abonos de la Factura [" + serie + folio + "] a las facturas: " + facDest + " por el importe de " + aplicado.ToString("#,##0.00"));

                _servicioBitacora_.GrabarBitacora(oBitacora, sm.cadenaConexion.ToString(), true);

                #endregion
            }
            catch (Exception ex)
            {
                // Undoes the whole transfer. Single quotes are removed from the error text because
                // it is placed inside a single-quoted message value.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                return new JsonDataResult(@"{success:false, message:'Error: " + ex.Message.Replace("'","") + "'}");
            }

            return new JsonDataResult(@"{success:true}");
        }

        /// <summary>
        /// Keeps one transfer configuration row: the first existing row is updated with both
        /// concept ids, or a new row is saved when none exists. The response body is empty.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionTraspasosPagos(int idConceptoCargo, int idConceptoAbono)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionTraspasoPago servicioConfiguracionTraspasoPago = (IServiciosConfiguracionTraspasoPago)ctx.GetObject("ServiciosConfiguracionTraspasoPago");

            var configuracion = servicioConfiguracionTraspasoPago.FindAll().FirstOrDefault();

            if (configuracion == null)
            {
                servicioConfiguracionTraspasoPago.Save(new ConfiguracionTraspasoPago
                {
                    IdConceptoAbono = idConceptoAbono,
                    IdConceptoCargo = idConceptoCargo
                });
            }
            else
            {
                configuracion.IdConceptoCargo = idConceptoCargo;
                configuracion.IdConceptoAbono = idConceptoAbono;
                servicioConfiguracionTraspasoPago.Update(configuracion);
            }

            return new JsonDataResult(@"");
        }


        /// <summary>
        /// Reads the diversosImprimirRandoFechas setting for the company and branch and returns it
        /// as 'TRUE' or 'FALSE' in message. A missing setting, the text "undefined" or an empty
        /// value all give FALSE. Any other value goes through bool.Parse, so "True" gives TRUE,
        /// while text that is not a boolean throws.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracionesDepositosEnviar(int iEmpresa, int iSucursal)
        {
            bool validarIncremental = false;
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal servicioConfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            ConfiguracionGlobal configuracion = servicioConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "diversosImprimirRandoFechas", iEmpresa, iSucursal });

            if (configuracion != null)
            {
                if (configuracion.Valor.ToString() == "undefined")
                    validarIncremental = false;
                else { if (configuracion.Valor != "") validarIncremental = bool.Parse(configuracion.Valor.ToString()); }
            }

            return new JsonDataResult("{success:true,message:'" + validarIncremental.ToString().ToUpper() + "'}");
        }


        /// <summary>
        /// Reads three settings for the company and branch and returns them in message as three
        /// flags joined by "|", in this order: DiversosActConsiderarTodosAbonos,
        /// DiversosSaldosMostrarMoneda, DiversosSaldosEnviarDatosEspeciales. For example,
        /// "TRUE|FALSE|FALSE" means only the first is set.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracionesSaldos(int iEmpresa, int iSucursal)
        {
            bool configuracionGlobalValor = false;
            bool configuracionGlobalValor1 = false;
            bool configuracionGlobalValor2 = false;
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal servicioConfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            var _configuracionGlobal = servicioConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosActConsiderarTodosAbonos", iEmpresa, iSucursal });
            var _configuracionGlobal1 = servicioConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosSaldosMostrarMoneda", iEmpresa, iSucursal });
            var _configuracionGlobal2 = servicioConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosSaldosEnviarDatosEspeciales", iEmpresa, iSucursal });

            // Each flag follows the same rule: missing, "undefined" or empty stays false, and any
            // other value is parsed with bool.Parse.
            if (_configuracionGlobal != null)
            {
                if (_configuracionGlobal.Valor.ToString() == "undefined")
                    configuracionGlobalValor = false;
                else { if (_configuracionGlobal.Valor != "") configuracionGlobalValor = bool.Parse(_configuracionGlobal.Valor.ToString()); }
            }

            if (_configuracionGlobal1 != null)
            {
                if (_configuracionGlobal1.Valor.ToString() == "undefined")
                    configuracionGlobalValor1 = false;
                else { if (_configuracionGlobal1.Valor != "") configuracionGlobalValor1 = bool.Parse(_configuracionGlobal1.Valor.ToString()); }
            }



            if (_configuracionGlobal2 != null)
            {
                if (_configuracionGlobal2.Valor.ToString() == "undefined")
                    configuracionGlobalValor2 = false;
                else
                {
                    if (_configuracionGlobal2.Valor != "")
                        configuracionGlobalValor2 = bool.Parse(_configuracionGlobal2.Valor.ToString());
                }
            }


            return new JsonDataResult("{success:true,message:'" + configuracionGlobalValor.ToString().ToUpper() + "|" + configuracionGlobalValor1.ToString().ToUpper() + "|" + configuracionGlobalValor2.ToString().ToUpper() + "'}");
        }

        /// <summary>
        /// Returns the first advance-application configuration serialized as JSON, or an empty body
        /// when none has been stored.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionAnticipos()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionAplicacionAnticipo servicioConfiguracionAplicacionAnticipo = (IServiciosConfiguracionAplicacionAnticipo)ctx.GetObject("ServiciosConfiguracionAplicacionAnticipo");
            ConfiguracionAplicacionAnticipo configuracionAplicacionAnticipo = servicioConfiguracionAplicacionAnticipo.FindAll().FirstOrDefault();

            if (configuracionAplicacionAnticipo == null)
                return new JsonDataResult("");


            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracionAplicacionAnticipo, ""));
        }

        /// <summary>
        /// Saves the advance-application configuration posted as JSON. An Id of 0 creates a new
        /// row. Any other Id copies the five concept, account and policy-type fields onto the first
        /// stored row, which must therefore exist, and updates that row rather than one looked up
        /// by the posted Id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionAnticipos(string json)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionAplicacionAnticipo servicioConfiguracionAplicacionAnticipo = (IServiciosConfiguracionAplicacionAnticipo)ctx.GetObject("ServiciosConfiguracionAplicacionAnticipo");
            
            ConfiguracionAplicacionAnticipo configuracionAplicacionAnticipo = (ConfiguracionAplicacionAnticipo)JsonManager.ConvertJsonToObject(typeof(ConfiguracionAplicacionAnticipo), json);

            if (configuracionAplicacionAnticipo.Id == 0)
                servicioConfiguracionAplicacionAnticipo.Save(configuracionAplicacionAnticipo);
            else
            {
                ConfiguracionAplicacionAnticipo configuracionAplicacionAnticipoOld = servicioConfiguracionAplicacionAnticipo.FindAll().FirstOrDefault();
                configuracionAplicacionAnticipoOld.IdConceptoAbonoFactura = configuracionAplicacionAnticipo.IdConceptoAbonoFactura;
                configuracionAplicacionAnticipoOld.IdConceptoCargoAnticipo = configuracionAplicacionAnticipo.IdConceptoCargoAnticipo;
                configuracionAplicacionAnticipoOld.IdCuentaAnticipo = configuracionAplicacionAnticipo.IdCuentaAnticipo;
                configuracionAplicacionAnticipoOld.IdCuentaFactura = configuracionAplicacionAnticipo.IdCuentaFactura;
                configuracionAplicacionAnticipoOld.IdTipoPoliza = configuracionAplicacionAnticipo.IdTipoPoliza;

                // The posted object is dropped after its values are copied, so only the stored
                // instance is passed to Update.
                configuracionAplicacionAnticipo = null;

                servicioConfiguracionAplicacionAnticipo.Update(configuracionAplicacionAnticipoOld);
            }

            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns every policy type as a JSON array placed inside the single-quoted message value.
        /// success:false appears only when the service returns null; an empty list still gives
        /// success:true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTipoPoliza()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosTipoPoliza servicioTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            IList<TipoPoliza> listaTipoPoliza = servicioTipoPoliza.FindAll();

            if (listaTipoPoliza != null)
            {
                return new JsonDataResult(@"{success:true, message:'" + JsonManager.ConvertObjectToJSON(listaTipoPoliza, string.Empty) + @"'}");
            }
            else
            {
                return new JsonDataResult(@"{success:false}");
            }

        }

        /// <summary>
        /// Returns every cargo/abono concept for accounts receivable in the same message-wrapped
        /// form, with success:false only for a null list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConceptosCXC()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConceptoCargoAbonoCuentaPorCobrar servicioConceptoCXC = (IServiciosConceptoCargoAbonoCuentaPorCobrar)ctx.GetObject("ServiciosConceptoCargoAbonoCuentaPorCobrar");
            IList<ConceptoCargoAbonoCuentaPorCobrar> listaConceptoCXC = servicioConceptoCXC.FindAll();

            if (listaConceptoCXC != null)
            {
                return new JsonDataResult(@"{success:true, message:'" + JsonManager.ConvertObjectToJSON(listaConceptoCXC, string.Empty) + @"'}");
            }
            else
            {
                return new JsonDataResult(@"{success:false}");
            }

        }

        #region PagosNoRelacionados

        /// <summary>
        /// Passes the ids text unchanged to the payment service, which applies the listed unrelated
        /// payments. On failure the exception is logged under a logger named after the request URL,
        /// the transaction is rolled back, and the message is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarPagosNoRelacionados(string ids)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                
                IServiciosMovimientoPago servicioMovimientoPago = ctx.GetObject("ServiciosMovimientoPago") as IServiciosMovimientoPago;
                servicioMovimientoPago.AplicarPagosNoRelacionados(ids);

                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(@"{success:false, message:'" + ex.Message + @"'}");
            }
        }

        /// <summary>
        /// Returns the payments that are not yet applied, as a plain JSON array with no success
        /// wrapper.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPagosNoRelacionados()
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoPago servicioMovimientoPago = ctx.GetObject("ServiciosMovimientoPago") as IServiciosMovimientoPago;
            IList<MovimientoPagoDetalleNoAplicado> pagos = servicioMovimientoPago.ObtenerPagosNoRelacionados();

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(pagos, ""));

        }

        #endregion

        #region CuentasPorCobrar Cobro
        /// <summary>
        /// Returns the stored document path of a collector diary exactly as the service gives it,
        /// as the whole response body.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRutaDocumento(int idDiario, int idSucursal, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDiarioCobrador servicioDiarioCobrador = ctx.GetObject("ServiciosDiarioCobrador") as IServiciosDiarioCobrador;
            string rutaDocumento = servicioDiarioCobrador.ObtenerRutaDocumento(idDiario, idSucursal, idEmpresa);

            return new JsonDataResult(rutaDocumento);
        }
        /// <summary>
        /// Attaches to the diary the PostedFile that an earlier request stored in Session["file"].
        /// The service receives null if that key holds nothing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AgregarArchivoDiarioCobrador(int idDiario, int idSucursal, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDiarioCobrador servicioDiarioCobrador = ctx.GetObject("ServiciosDiarioCobrador") as IServiciosDiarioCobrador;
            PostedFile postedFile = (PostedFile)Session["file"];
            servicioDiarioCobrador.AgregarArchivoDiarioCobrador(idDiario, idSucursal, idEmpresa, postedFile);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Prepares a collector diary for printing. The report parameters and the diary's detail
        /// rows are stored in session under ImpresionListObject and ImpresionParametros, for a
        /// later request to read. The title is "DIARIO DE COBRADORES" followed by titulo; e.g.
        /// NORTE gives "DIARIO DE COBRADORES NORTE".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirDiarioCobrador(int id, string titulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosDiarioCobrador servicioDiarioCobrador = (IServiciosDiarioCobrador)ctx.GetObject("ServiciosDiarioCobrador");

            DiarioCobrador diario = servicioDiarioCobrador.FindById(id);

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = string.Format("DIARIO DE COBRADORES {0}",titulo);
            parametros.TipoReporte = "true";
            parametros.Entidad = "DiarioCobrador";
            parametros.Reporte = "DiarioCobrador";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.ExtraParams = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = "";
            parametros.OcultarEncabezados =false;

            base.Session.Add("ImpresionListObject", diario.Detalle);
            base.Session.Add("ImpresionParametros", parametros);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Finds the diary for a company, branch, date text and cobrador and returns it as JSON, or
        /// an empty body when the service finds none.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarDiarioCobrador(int idEmpresa, int idSucursal, string fecha, int idCobrador)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDiarioCobrador servicioDiarioCobrador = (IServiciosDiarioCobrador)ctx.GetObject("ServiciosDiarioCobrador");

            DiarioCobrador diario = servicioDiarioCobrador.BuscarDiarioCobrador(idEmpresa, idSucursal, fecha, idCobrador);


            return new JsonDataResult(diario == null ? "" : JsonManager.ConvertObjectToJSON(diario, ""));
        }


        #endregion

        #region Depositos Enviados
        /// <summary>
        /// Returns the stored document path of a sent deposit unchanged as the response body.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRutaDocumentoDepositosEnviados(int idDeposito, int idSucursal, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDepositoEnviar servicioDiarioCobrador = ctx.GetObject("ServiciosDepositoEnviar") as IServiciosDepositoEnviar;
            string rutaDocumento = servicioDiarioCobrador.ObtenerRutaDocumentoDepositoEnviado(idDeposito, idSucursal, idEmpresa);

            return new JsonDataResult(rutaDocumento);
        }
        /// <summary>
        /// Returns the string the deposit service produces for the deposit's files, unchanged as
        /// the response body.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescargarArchivosDeposito(int idDeposito, int idSucursal, int idEmpresa)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDepositoEnviar servicioDiarioCobrador = ctx.GetObject("ServiciosDepositoEnviar") as IServiciosDepositoEnviar;
            string rutaDocumento = servicioDiarioCobrador.DescargarArchivosDeposito(idDeposito, idSucursal, idEmpresa);

            return new JsonDataResult(rutaDocumento);
        }

        /// <summary>
        /// Attaches the PostedFile from Session["file"] to the sent deposit, in the same way as the
        /// diary attachment; the body is empty.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AgregarArchivoDepositosEnviados(int idDeposito, int idSucursal, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDepositoEnviar servicioDeposito = ctx.GetObject("ServiciosDepositoEnviar") as IServiciosDepositoEnviar;
            PostedFile postedFile = (PostedFile)Session["file"];
            servicioDeposito.AgregarArchivoDepositosEnviados(idDeposito, idSucursal, idEmpresa, postedFile);

            return new JsonDataResult("");
        }
        #endregion
    }
}
