// The aged balances of the receivables (015 CuentasPorCobrar/SaldosCuentasPorCobrar and GeolocalizacionClientes): the
// charges with what has been paid of each up to the cut-off date, left in the session for Reportes/Visualizador; a
// customer's credit from them (Ventas/PopupComprobanteCreditoCliente); the customers' analytical relations by totals
// (VerificadorRelacionesAnaliticasClientes); the dashboard's receivables panel (Home/Principal); the day's invoices as
// charge lines of the receivables movement screen (MovimientoCXC's "cargar facturas").
using System;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>
        /// strParametros is the screen's rptSaldosCxC as Base64 JSON; ClienteCabecera the head customers' keys whose
        /// customers count too. Answers the rows as JSON; the print (key rptAntiguedadSaldos, or SEGUIMIENTO DE COBRANZA
        /// for the collection follow-up, Contenido 5) takes them from the session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAntiguedadSaldos(string strParametros, string ClienteCabecera = "")
        {
            rptSaldosCxC parametros = (rptSaldosCxC)JsonManager.ConvertJsonToObject(typeof(rptSaldosCxC), EncryptionHelper.Base64Decode(strParametros));
            string seleccion = JsonManager.ConvertObjectToJSON(parametros);
            IServiciosMovimientoCXC servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            var saldos = servicios.ObtenerAntiguedadSaldos(parametros, ClienteCabecera);

            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = (parametros.NombreReporte ?? "").ToUpper() + parametros.RangoFechas,
                TipoReporte = "true",
                Entidad = parametros.Contenido == 5 ? "SEGUIMIENTO DE COBRANZA" : "rptAntiguedadSaldos",
                Hql = "",
                IsTotalesDetalles = parametros.Contenido.ToString(),
                Seleccion = seleccion,
                Rango = parametros.RangoFechas
            });
            Session.Add("ImpresionListObject", saldos.Cast<object>().ToList());
            Session.Add("ImpresionObjetos", saldos.Cast<object>().ToList());
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(saldos));
        }

        /// <summary>
        /// The credit of the customer (key, id) of the company (key) at the date (dd-MM-yyyy): limit, used, overdue, to
        /// fall due and available, from its aged balances.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoClienteCXC(string fechaAl, int claveEmpresa, int claveCliente, int idCliente)
        {
            DateTime fecha = DateTime.Parse(fechaAl);
            var parametros = new rptSaldosCxC
            {
                NombreReporte = "", RangoFechas = "", Contenido = 1, Orden = 1, OrdenadoPor1 = 1, OrdenadoPor2 = 1, SoloComprobantesConSaldo = true,
                Fecha = fecha, FechaAl = fecha, FechaFin = fecha.ToString("yyyyMMdd"), Empresa = claveEmpresa.ToString(), Cliente = claveCliente.ToString(), IdCliente = idCliente
            };
            IServiciosMovimientoCXC servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerSaldoClienteCXC(parametros, "")));
        }

        /// <summary>
        /// strParametros is the screen's rptRelacionAnalitica as Base64 JSON (totals by customer, Contenido 2, or by
        /// branch, 3): the totals are left in the session for Reportes/Visualizador (report rptRelacionesAnaliticas).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRelacionesAnaliticas(string strParametros)
        {
            try
            {
                var parametros = (rptRelacionAnalitica)JsonManager.ConvertJsonToObject(typeof(rptRelacionAnalitica), EncryptionHelper.Base64Decode(strParametros));
                var servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
                // Each total as the row the report reads (RelacionAnaliticaCliente).
                var lista = servicios.ObtenerRelacionesAnaliticasTotalesPorSucursal(parametros).Select(r => new RelacionAnaliticaCliente
                {
                    Empresa = new EmpresaDTO { Id = r.EmpresaId, Clave = r.EmpresaClave, Nombre = r.EmpresaNombre },
                    Sucursal = new SucursalDTO { Id = r.SucursalId, Clave = r.SucursalClave, Nombre = r.SucursalNombre },
                    Cuenta = new CuentaDeCuentaPorCobrar { Id = r.CuentaId, Clave = r.CuentaClave, Nombre = r.CuentaNombre },
                    Cliente = new ClienteDTO { Id = r.ClienteId, Clave = r.ClienteClave, Nombre = r.ClienteNombre },
                    EmpresaClave = r.EmpresaClave.ToString(),
                    SucursalClave = r.SucursalClave.ToString(),
                    CuentaClave = r.CuentaClave.ToString(),
                    ClienteClave = r.ClienteClave.ToString(),
                    SaldoAnterior = r.SaldoAnterior,
                    ImporteCargo = r.Cargo,
                    ImporteAbono = r.Abono,
                    SaldoActual = r.SaldoActual
                }).ToList();
                Session.Add("ImpresionParametros", new ParametrosReporteDTO
                {
                    Titulo = parametros.NombreReporte,
                    TipoReporte = "true",
                    Entidad = "rptRelacionesAnaliticas",
                    Reporte = "rptRelacionesAnaliticas",
                    Hql = "",
                    IsTotalesDetalles = parametros.Contenido.ToString(),
                    NombrePantalla = "",
                    NumeroCeros = "",
                    Seleccion = "",
                    ExtraParams = parametros.Contenido + "|" + parametros.SaltoGrupoClientes.ToString().ToLower() + "|" + parametros.SaltoEmpSuc.ToString().ToLower()
                        + "|" + parametros.OrdenadoPrimero + "|" + parametros.Orden,
                    OcultarEncabezados = false
                });
                Session.Add("ImpresionListObject", lista);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>
        /// The dashboard's receivables panel of the company (claveEmpresa, idEmpresa) at fechaAl (dd-MM-yyyy): its balance
        /// by age with the year before's, and its collections (TableroCXC as JSON).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroCXC(int claveEmpresa, string fechaAl, int idEmpresa)
        {
            var servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            DateTime fecha = DateTime.ParseExact(fechaAl, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            var parametros = new rptSaldosCxC { NombreReporte = "", RangoFechas = "", StrWhere = "", Empresa = claveEmpresa.ToString(), Fecha = fecha, FechaAl = fecha, FechaFin = fecha.ToString("yyyyMMdd") };
            TableroCXC tablero = servicios.ColocarDatosCobranza(servicios.ObtenerImportesCartera(parametros, ""), idEmpresa, fecha);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tablero));
        }

        /// <summary>The day's invoices (fecha yyyyMMdd) of a company and branch as a ListaMovimientoCXCDetalle on the account
        /// and concept of the keys that the settings DiversosCxcCuentaCargaFacturasDia and ...ConceptoCargaFacturasDia give.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFacturasDelDia(int idempresa, int idsucursal, string fecha, string cuenta, string concepto)
        {
            var servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerFacturasDelDia(idempresa, idsucursal, fecha, cuenta ?? "", concepto ?? "")));
        }
    }
}
