/*
 * Exposes accounts-receivable endpoints that return JSON: listing receivable accounts, turning a
 * client into a consignee, reading and saving the payment configuration, finding a client by key,
 * gathering capture options, and checking for an existing movement. Every action looks up its
 * business service by name in the Spring application context, makes one or a few calls on it, and
 * wraps the outcome in a JsonDataResult. Payment configuration is kept as one record: the save
 * action creates it when none exists and otherwise overwrites the first one found. The
 * capture-options action reads many per-company, per-branch settings and returns them as one
 * pipe-delimited string whose field order is the only way to tell the values apart.
 */
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects;
using Spring.Objects.Factory;
using log4net;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Services;
using Bytescout.XLS;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Returns every receivable account from the service's FindAll, serialized by JsonManager
        /// with an empty second argument, with no filtering by company or branch.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult ObtenerCuentasCXC()
        {
            // The context is resolved on each request, and the direct cast throws
            // InvalidCastException if the object registered under this name does not implement the
            // interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaDeCuentaPorCobrar servicios = (IServiciosCuentaDeCuentaPorCobrar)ctx.GetObject("ServiciosCuentaDeCuentaPorCobrar");

            IList<CuentaDeCuentaPorCobrar> cuentasCXC = servicios.FindAll();

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cuentasCXC,""));
        }

        /// <summary>
        /// Asks the client service to create a consignee from the given client and returns the new
        /// id, or the error text if the call throws.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult CrearConsignadoDesdeCliente(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicio = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            try
            {
                int id = servicio.CrearConsignadoDesdeCliente(idCliente);
                // The reply is a JavaScript-style literal with unquoted keys and single quotes,
                // not strict JSON, and on success the new id travels as the message text, e.g. id
                // 42 gives {success:true, message:'42'}.
                return new JsonDataResult("{success:true, message:'" + id.ToString() + "'}");
            }
            catch (Exception ex)
            {
                // The logger is named after the full request URL, so errors are grouped per URL,
                // query string included.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                // Rolls back through NHibernateHelper before replying, so the work of the failed
                // creation is not left pending.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception's message is placed inside the single quotes unchanged.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Returns the payment configuration as chosen by the service's ObtenerConfiguracionPagos,
        /// serialized the same way as the account list.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult ObtenerConfiguracionPagos()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionPago servicios = (IServiciosConfiguracionPago)ctx.GetObject("ServiciosConfiguracionPago");

            ConfiguracionPago configuracionPago = servicios.ObtenerConfiguracionPagos();

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracionPago,""));
        }

        /// <summary>
        /// Saves the payment configuration from request parameters. The parameters with defaults
        /// can be left out of a request and then take false, 0 or an empty string, so a request
        /// that sends only the required fields resets all later settings to those defaults.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult GurdarConfiguracionPagos(bool noAplicarPagos, bool habilitarImporte,int idCuenta, int idConcepto, bool ajustarFaltante, decimal maximoFaltante, bool noEliminarPagosAplicados, bool noModificarNotasCredito, bool afectaTesoreria, bool bancoObligatoria, bool mostrarTodasCuentas, bool habilitarMoneda, int idEmpresa, int idSucursal, int idTipoComprobante, string serie, bool emitirComprobante, int idCuentaVenta, string claveArticulo, bool regeneraPagos, string seriesExcluir, bool bMantenerCliente = false, int numeroRegistros = 0, bool bEmiteRep = false, bool bConfirmaRep = false, string strFormasPagoRep = "", int idEmpresaRep = 0, int idSucursalRep = 0, int idTipoComprobanteRep = 0, string serieRep = "",bool capturaDeposito = false, bool generarAbonoRojo = false, bool noCargarClientes = false, bool mantenerCuenta = false, decimal numeroDias = 0, decimal porcentajeSaldo = 0, decimal maximoSobrante = 0, bool noGuardarPagoErrorREP = false, int ConceptoFaltante = 0, bool ConsiderarFechaEntregaNC = false, int NumDiaEntrega = 0, bool noMostrarLiquidarSaldo = false, bool deshabilitarFechaPago = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionPago servicios = (IServiciosConfiguracionPago)ctx.GetObject("ServiciosConfiguracionPago");

            // Configuration is treated as a single record: the count of rows found decides between
            // insert and update.
            IList<ConfiguracionPago> configuraciones = servicios.FindAll();

            // With no stored configuration, a new record is built from the parameters and saved.
            if (configuraciones.Count == 0)
            {
                // ConceptoFaltante is mapped like the other foreign keys: a value of 0 or less
                // leaves the reference null, while a positive value creates an object that carries
                // only the Id.
                ConfiguracionPago configuracion = new ConfiguracionPago
                {
                    NoAplicarPagosCartera = noAplicarPagos,
                    HabilitarImporte = habilitarImporte,
                    AjustarFaltante =ajustarFaltante,
                    ImporteFaltanteMaximo = maximoFaltante,
                    NoEliminarPagosAplicados = noEliminarPagosAplicados,
                    NoModificarNotasCredito = noModificarNotasCredito,
                    MostrarTodasCuentas=mostrarTodasCuentas,
                    HabilitarMoneda=habilitarMoneda,
                    EmitirComprobante = emitirComprobante,
                    IdEmpresa = idEmpresa,
                    IdSucursal = idSucursal,
                    IdTipoComprobante = idTipoComprobante,
                    Serie = serie,
                    IdCuentaVenta = idCuentaVenta,
                    ClaveArticulo=claveArticulo,
                    RegenerarPagos = regeneraPagos,
                    SeriesExcluir = seriesExcluir,
                    MantenerCliente = bMantenerCliente,
                    Registros = numeroRegistros,
                    EmitirRep = bEmiteRep,
                    ConfirmarRep = bConfirmaRep,
                    FormasPagoRep = strFormasPagoRep,
                    IdEmpresaRep = idEmpresaRep,
                    IdSucursalRep = idSucursalRep,
                    IdTipoComprobanteRep = idTipoComprobanteRep,
                    SerieRep = serieRep,
                    CapturaFechaDeposito = capturaDeposito,
                    GenerarAbonoRojoAlCancelarRep = generarAbonoRojo,
                    NoCargarClientes = noCargarClientes,
                    MantenerCuentaBeneficiaria = mantenerCuenta,
                    NumeroDiasPagado= numeroDias,
                    PorcentajeSaldo=porcentajeSaldo,
                    MaximoSobrante=maximoSobrante,
                    NoGuardarPagoErrorREP = noGuardarPagoErrorREP,
                    ConceptoFaltante = ConceptoFaltante > 0 ? new ConceptoCargoAbonoCuentaPorCobrar { Id = ConceptoFaltante } : null,
                    ConsiderarFechaEntregaNC = ConsiderarFechaEntregaNC,
                    NumDiaEntrega= NumDiaEntrega,
                    NoMostrarLiquidarSaldo=noMostrarLiquidarSaldo,
                    DeshabilitarFechaPago=deshabilitarFechaPago
                };
                // Account and concept references use the same rule, e.g. idCuenta 0 gives a null
                // Cuenta and idCuenta 7 gives an account object holding only Id 7, which refers to
                // the row by key.
                configuracion.Cuenta = idCuenta > 0 ? new CuentaDeCuentaPorCobrar { Id = idCuenta } : null;
                configuracion.Concepto = idConcepto > 0 ? new ConceptoCargoAbonoCuentaPorCobrar { Id=idConcepto} : null;

                servicios.Save(configuracion);
            }
            else
            {
                // With at least one stored record, only the first in the list returned by FindAll
                // is changed, and any others stay as they are.
                configuraciones[0].ConsiderarFechaEntregaNC = ConsiderarFechaEntregaNC;
                configuraciones[0].NumDiaEntrega = NumDiaEntrega;
                configuraciones[0].HabilitarMoneda = habilitarMoneda;
                configuraciones[0].NoAplicarPagosCartera = noAplicarPagos;
                configuraciones[0].HabilitarImporte = habilitarImporte;
                configuraciones[0].AjustarFaltante = ajustarFaltante;
                configuraciones[0].ImporteFaltanteMaximo = maximoFaltante;
                configuraciones[0].NoEliminarPagosAplicados = noEliminarPagosAplicados;
                configuraciones[0].NoModificarNotasCredito = noModificarNotasCredito;
                configuraciones[0].AfectaTesoreria = afectaTesoreria;
                configuraciones[0].BancoObligatoria = bancoObligatoria;
                configuraciones[0].MostrarTodasCuentas=mostrarTodasCuentas;
                configuraciones[0].IdCuentaVenta = idCuentaVenta;
                configuraciones[0].EmitirComprobante = emitirComprobante;
                configuraciones[0].IdEmpresa = idEmpresa;
                configuraciones[0].ClaveArticulo = claveArticulo;
                configuraciones[0].IdSucursal = idSucursal;
                configuraciones[0].IdTipoComprobante = idTipoComprobante;
                configuraciones[0].Serie = serie;
                configuraciones[0].RegenerarPagos = regeneraPagos;
                configuraciones[0].SeriesExcluir = seriesExcluir;
                configuraciones[0].MantenerCliente = bMantenerCliente;
                configuraciones[0].Registros = numeroRegistros;
                configuraciones[0].EmitirRep = bEmiteRep;
                configuraciones[0].ConfirmarRep = bConfirmaRep;
                configuraciones[0].FormasPagoRep = strFormasPagoRep;
                configuraciones[0].IdEmpresaRep = idEmpresaRep;
                configuraciones[0].IdSucursalRep = idSucursalRep;
                configuraciones[0].IdTipoComprobanteRep = idTipoComprobanteRep;
                configuraciones[0].SerieRep = serieRep;
                configuraciones[0].CapturaFechaDeposito = capturaDeposito;
                configuraciones[0].GenerarAbonoRojoAlCancelarRep = generarAbonoRojo;
                configuraciones[0].NoCargarClientes = noCargarClientes;
                configuraciones[0].MantenerCuentaBeneficiaria = mantenerCuenta;
                configuraciones[0].PorcentajeSaldo = porcentajeSaldo;
                configuraciones[0].NumeroDiasPagado = numeroDias;
                configuraciones[0].MaximoSobrante = maximoSobrante;
                configuraciones[0].NoGuardarPagoErrorREP = noGuardarPagoErrorREP;
                // The three references are rebuilt from the ids on every save, so sending 0 clears
                // a previously set concept, shortfall concept or account.
                configuraciones[0].ConceptoFaltante = ConceptoFaltante > 0 ? new ConceptoCargoAbonoCuentaPorCobrar { Id = ConceptoFaltante } : null;
                configuraciones[0].Concepto = idConcepto > 0 ? new ConceptoCargoAbonoCuentaPorCobrar { Id = idConcepto } : null;
                configuraciones[0].Cuenta = idCuenta > 0 ? new CuentaDeCuentaPorCobrar { Id = idCuenta } : null;
                configuraciones[0].NoMostrarLiquidarSaldo=noMostrarLiquidarSaldo;
                configuraciones[0].DeshabilitarFechaPago =deshabilitarFechaPago;

                // Update is used here because the record already exists, while the other branch
                // uses Save for the new object.
                servicios.Update(configuraciones[0]);
            }

            // Both branches reply with an empty body, so the caller learns nothing beyond whether
            // the request completed.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Finds a client DTO by client key within a company and branch, so the same key can point
        /// to different clients in different branches.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult BuscarClienteCheque(int idEmpresa, int idSucursal, int claveCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            var cliente = servicios.ObtenerClienteDTOPorClaveEmpresaSucursal(claveCliente, idEmpresa, idSucursal);

            // An unknown client yields an empty string instead of serialized null, so the caller
            // tests for an empty response.
            return new JsonDataResult(cliente == null ? "" : JsonManager.ConvertObjectToJSON(cliente, ""));
        }

        /// <summary>
        /// Collects capture options for receivables for one company and branch and returns them in
        /// a single message string.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult OtrasOpcionesCapturaCXC(int iEmpresa,int iSucursal)
        {
            // Flags start false so that any setting missing from the store reads as false in the
            // reply.
            bool bGrabarAuto = false;
            bool bAfectaTesoreria = false;
            bool bMostrarTodo = false;
            bool bNoFechaPostActual = false;
            bool bCargarBancos = false;
            
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The as-cast yields null when the registered object has another type, and the first
            // ObtenerDiversos call then throws NullReferenceException.
            IServiciosConfiguracionGlobal servicios = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            // Every setting is looked up by the same three keys: the field name (Campo), the
            // company id and the branch id. A null result means the setting is not defined for
            // that pair.
            ConfiguracionGlobal configuracionGlobalGrabarAuto = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcGrabarAutomatico", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalaAfectaTesoreria = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcAfectaTesoreria", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalaMostrarTodo = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcMostrarTODO", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalNoFechaPostActual = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcNoFechaPostActual", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalCargaFacturasDia = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcCargaFacturasDia", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalCuentaCargaFacturasDia = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcCuentaCargaFacturasDia", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalConceptoCargaFacturasDia = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcConceptoCargaFacturasDia", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalExceptoPoliza = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcExceptoPoliza", iEmpresa, iSucursal });
            ConfiguracionGlobal configuracionGlobalCargarCuentasBancos = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcCargarCuentasBancos", iEmpresa, iSucursal });
            
            bool confUtilizarDispersiondePagos = false;
            string confNombreCargosVentasUno = "";
            string confNombreCargosVentasDos = "";
            string confNombreCargosVentasTres = "";
            string confCuentaCargosVentasUno = "";
            string confCuentaCargosVentasDos = "";
            string confCuentaCargosVentasTres = "";
            string confDispersioncuentaParaVentas = "";
            string confDispersioncuentaParaDescuentos = "";
            string confConceptosParaDispersion = "";
            string confDispersioncuentadeOrdenPaaVentas = "";
            string confDispersionContraCuentaParaVentas = "";
            string confDispersioncuentadeGananciaCambiaria = "";
            string confDispersionCuentaPerdidaCambiaria = "";

            // The dispersion and sales-charge settings are read the same way and are kept as text,
            // except the first one, which is parsed to a flag.
            var confUtilizarDispersiondePagosTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcUtilizarDispersiondePagos", iEmpresa, iSucursal });
            var confNombreCargosVentasUnoTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcNombreCargosVentasUno", iEmpresa, iSucursal });
            var confNombreCargosVentasDosTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcNombreCargosVentasDos", iEmpresa, iSucursal });
            var confNombreCargosVentasTresTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcNombreCargosVentasTres", iEmpresa, iSucursal });
            var confCuentaCargosVentasUnoTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcCuentaCargosVentasUno", iEmpresa, iSucursal });
            var confCuentaCargosVentasDosTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcCuentaCargosVentasDos", iEmpresa, iSucursal });
            var confCuentaCargosVentasTresTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcCuentaCargosVentasTres", iEmpresa, iSucursal });
            var confDispersioncuentaParaVentasTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcDispersioncuentaParaVentas", iEmpresa, iSucursal });
            var confDispersioncuentaParaDescuentosTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcDispersioncuentaParaDescuentos", iEmpresa, iSucursal });
            var confConceptosParaDispersionTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcConceptosParaDispersion", iEmpresa, iSucursal });
            var confDispersioncuentadeOrdenPaaVentasTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcDispersioncuentadeOrdenPaaVentas", iEmpresa, iSucursal });
            var confDispersionContraCuentaParaVentasTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcDispersionContraCuentaParaVentas", iEmpresa, iSucursal });
            var confDispersioncuentadeGananciaCambiariaTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcDispersioncuentadeGananciaCambiaria", iEmpresa, iSucursal });
            var confDispersionCuentaPerdidaCambiariaTemp = servicios.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosCxcDispersionCuentaPerdidaCambiaria", iEmpresa, iSucursal });

            // The parse-and-test pattern turns text into a flag: "True" or "true" gives true,
            // "false" gives false, and text that is not a boolean, such as "1" or "yes", makes
            // TryParse fail and yields false.
            if (configuracionGlobalCargarCuentasBancos == null)
                bCargarBancos = false;
            else
                bCargarBancos = bool.TryParse(configuracionGlobalCargarCuentasBancos.Valor.ToString(), out bCargarBancos) && bCargarBancos;
            if (configuracionGlobalNoFechaPostActual == null)
                bNoFechaPostActual = false;
            else
                bNoFechaPostActual = bool.TryParse(configuracionGlobalNoFechaPostActual.Valor.ToString(), out bNoFechaPostActual) && bNoFechaPostActual;
            if (configuracionGlobalGrabarAuto == null)
                bGrabarAuto = false;
            else
                bGrabarAuto = bool.TryParse(configuracionGlobalGrabarAuto.Valor.ToString(), out bGrabarAuto) && bGrabarAuto;
            if (configuracionGlobalaAfectaTesoreria == null)
                bAfectaTesoreria = false;
            else
                bAfectaTesoreria = bool.TryParse(configuracionGlobalaAfectaTesoreria.Valor.ToString(), out bAfectaTesoreria) && bAfectaTesoreria;
            // This flag uses Convert.ToBoolean instead of TryParse, so an empty value gives false,
            // but non-empty text other than true or false throws FormatException.
            if (configuracionGlobalaMostrarTodo != null)
            {
                if (!string.IsNullOrEmpty(configuracionGlobalaMostrarTodo.Valor))
                {
                    bMostrarTodo = Convert.ToBoolean(configuracionGlobalaMostrarTodo.Valor);
                }
                else
                {
                    bMostrarTodo = false;
                }

            }

            // The dispersion flag follows the TryParse rule, and each text setting below falls
            // back to an empty string when it is not defined.
            if (confUtilizarDispersiondePagosTemp != null)confUtilizarDispersiondePagos = bool.TryParse(confUtilizarDispersiondePagosTemp.Valor.ToString(), out confUtilizarDispersiondePagos) && confUtilizarDispersiondePagos;
            // ToString on the string Valor returns the same text, so each text setting is passed
            // through unchanged.
            if (confNombreCargosVentasUnoTemp != null)confNombreCargosVentasUno = confNombreCargosVentasUnoTemp.Valor.ToString();
            if (confNombreCargosVentasDosTemp != null)confNombreCargosVentasDos = confNombreCargosVentasDosTemp.Valor.ToString();
            if (confNombreCargosVentasTresTemp != null)confNombreCargosVentasTres = confNombreCargosVentasTresTemp.Valor.ToString();
            if (confCuentaCargosVentasUnoTemp != null)confCuentaCargosVentasUno = confCuentaCargosVentasUnoTemp.Valor.ToString();
            if (confCuentaCargosVentasDosTemp != null)confCuentaCargosVentasDos = confCuentaCargosVentasDosTemp.Valor.ToString();
            if (confCuentaCargosVentasTresTemp != null)confCuentaCargosVentasTres = confCuentaCargosVentasTresTemp.Valor.ToString();
            if (confDispersioncuentaParaVentasTemp != null)confDispersioncuentaParaVentas = confDispersioncuentaParaVentasTemp.Valor.ToString();
            if (confDispersioncuentaParaDescuentosTemp != null)confDispersioncuentaParaDescuentos = confDispersioncuentaParaDescuentosTemp.Valor.ToString();
            if (confConceptosParaDispersionTemp != null)confConceptosParaDispersion = confConceptosParaDispersionTemp.Valor.ToString();
            if (confDispersioncuentadeOrdenPaaVentasTemp != null)confDispersioncuentadeOrdenPaaVentas = confDispersioncuentadeOrdenPaaVentasTemp.Valor.ToString();
            if (confDispersionContraCuentaParaVentasTemp != null)confDispersionContraCuentaParaVentas = confDispersionContraCuentaParaVentasTemp.Valor.ToString();
            if (confDispersioncuentadeGananciaCambiariaTemp != null)confDispersioncuentadeGananciaCambiaria = confDispersioncuentadeGananciaCambiariaTemp.Valor.ToString();
            if (confDispersionCuentaPerdidaCambiariaTemp != null)confDispersionCuentaPerdidaCambiaria = confDispersionCuentaPerdidaCambiariaTemp.Valor.ToString();
                
            // The message holds 23 values joined by '|' in a fixed order: four flags, the daily
            // invoice load value (raw text, "false" when missing), its account, its concept, the
            // policy exception, the banks flag, the dispersion flag, three charge names, three
            // charge accounts, and seven dispersion values. Flags are lower-cased, and raw values
            // are inserted as stored, so a '|' inside a value would shift every later position.
            return new JsonDataResult(("{success:true" +
                ",message:'" + bGrabarAuto.ToString().ToLower() + 
                "|" + bAfectaTesoreria.ToString().ToLower() + 
                "|" + bMostrarTodo.ToString().ToLower() +
                "|" + bNoFechaPostActual.ToString().ToLower() +
                "|" + (configuracionGlobalCargaFacturasDia == null ? "false" : configuracionGlobalCargaFacturasDia.Valor) +
                "|" + (configuracionGlobalCuentaCargaFacturasDia == null ? "" : configuracionGlobalCuentaCargaFacturasDia.Valor) +
                "|" + (configuracionGlobalConceptoCargaFacturasDia == null ? "" : configuracionGlobalConceptoCargaFacturasDia.Valor) +
                "|" + (configuracionGlobalExceptoPoliza == null ? "" : configuracionGlobalExceptoPoliza.Valor) +
                "|" + bCargarBancos.ToString().ToLower() +  
                "|" + confUtilizarDispersiondePagos.ToString().ToLower() +
                "|" + confNombreCargosVentasUno +
                "|" + confNombreCargosVentasDos +
                "|" + confNombreCargosVentasTres +
                "|" + confCuentaCargosVentasUno +
                "|" + confCuentaCargosVentasDos +
                "|" + confCuentaCargosVentasTres +
                "|" + confDispersioncuentaParaVentas +
                "|" + confDispersioncuentaParaDescuentos +
                "|" + confConceptosParaDispersion +
                "|" + confDispersioncuentadeOrdenPaaVentas +
                "|" + confDispersionContraCuentaParaVentas +
                "|" + confDispersioncuentadeGananciaCambiaria +
                "|" + confDispersionCuentaPerdidaCambiaria +
                "'}"));
        }

        //Verificar si movimiento CXC tiene datos desde otros procesos
        [SessionPerRequestFilterAttribute]
        public ActionResult VerificarSiExisteMovimientoConDatos(int idEmpresa, int idSucursal, int idTipoPoliza, int clave, string fecha)
        {
            // Reports whether a receivable movement already exists for the given company, branch,
            // policy type, key and date.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC servicios = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            // The date is passed on as the caller's text, with no parsing here, and a result of 0
            // or less is taken to mean no movement.
            int idNOTA = servicios.ObtenerIdMovimientoCXC(idEmpresa, idSucursal, idTipoPoliza, clave, fecha);

            // The reply is the bare word true or false, e.g. an id of 15 gives "true" and 0 gives
            // "false".
            return new JsonDataResult((idNOTA > 0).ToString().ToLower());
        }
    }
}
