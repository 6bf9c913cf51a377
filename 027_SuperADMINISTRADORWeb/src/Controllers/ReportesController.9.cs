/*
 * Shows a stored report as a PDF page through Visualizador.aspx. Visualizador reads the report's
 * parameters from the session and fills the Parametros and Objetos members, which CrearReporte,
 * CrearPorNombre and ValorDe then read, so those three only work after Visualizador has set them.
 * CrearReporte chooses the report class from Parametros.Entidad in a switch and returns it either
 * standalone or as the subreport of rptMasterPage. Keys with no case go to CrearPorNombre, which
 * finds a class by name and uses reflection to call the constructor whose parameters ValorDe can
 * fill. The rendered document is saved to disk and listed in the session so it can be exported
 * later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using NHibernate;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Reports;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        /// <summary>
        /// Shows the report that an action or service stored in Session["ImpresionParametros"] (its rows in
        /// ListObject or in Session["ImpresionListObject"], further lists in Session["ImpresionObjetos"]) as PDF, through Views/Reportes/Visualizador.aspx.
        /// The report key (Entidad) names the report class; the rendered document is kept under RespaldoBD
        /// for ExportarReporte2.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult Visualizador(string id = null)
        {
            // Every flag starts false so the view has a value for each one at whichever of the
            // early returns below the method stops.
            ViewData["HasRecords"] = false;
            ViewData["ExistenRegistros"] = false;
            ViewData["HasError"] = false;
            ViewData["AllowPrint"] = false;
            ViewData["AllowExport"] = false;
            ViewData["Title"] = "";

            // The "as" cast gives null both when nothing is stored and when the stored object is
            // of another type, and both cases show the "No hay reporte por mostrar." page.
            Parametros = Session["ImpresionParametros"] as ParametrosReporteDTO;
            if (Parametros == null)
            {
                ViewData["HasError"] = true;
                ViewData["Error"] = "No hay reporte por mostrar.";
                return View("~/Views/Reportes/Visualizador.aspx");
            }
            if (Parametros.Entidad == "RPX")
            {
                // The report designers' layouts (Utilerias/GuardarParametroReporteUtilerias, Ventas/GuardarParametroReporteVenta) run their own query as VisualizadorSL runs it.
                ViewData["ExistenRegistros"] = true;
                // VisualizadorSL runs on this same controller instance, so it sees the
                // ExistenRegistros value set just above in the shared ViewData.
                return VisualizadorSL();
            }
            // The parameters' own list takes priority, and the session list is used only when
            // ListObject is null. The value may be a DataTable, a collection, an object[] holding
            // several lists, a single object or null; Contar and the cases of CrearReporte handle
            // each of these shapes.
            object lista = Parametros.ListObject ?? Session["ImpresionListObject"];
            // This is null when the session holds nothing or holds something that is not an
            // IList<object>. Among the cases below, only ResumenConciliacion and rptDiarioVentas
            // pass it on.
            Objetos = Session["ImpresionObjetos"] as IList<object>;

            // When there is no current database, session stays null and hasPermission stays true.
            // When there is a database but no company, permission also stays true. The value then
            // controls AllowPrint, AllowExport and the master page's permission argument.
            ISession session = null;
            bool hasPermission = true;
            if (sm.currentDataBase != null)
            {
                session = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString());
                if (sm.idEmpresa != null)
                {
                    var shared = (IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
                    hasPermission = shared.ValidarAcceso(int.Parse(sm.idEmpresa.ToString()), 0, false);
                }
            }

            try
            {
                // Null is returned only by the default case, when no report class can be found or
                // built for the key.
                ActiveReport reporte = CrearReporte(session, hasPermission, lista);
                if (reporte == null)
                {
                    ViewData["HasError"] = true;
                    ViewData["Error"] = "No existe el reporte " + Parametros.Entidad + ".";
                    return View("~/Views/Reportes/Visualizador.aspx");
                }
                // A report that has no name gets the title with each of / \ : * ? " < > replaced
                // by a space. For example, "Saldos a 01/03" becomes "Saldos a 01 03". A null
                // Titulo throws here, and the catch below turns that into the error page.
                if (reporte.Name == null)
                {
                    reporte.Name = Parametros.Titulo.Replace('/', ' ').Replace('\\', ' ').Replace(':', ' ').Replace('*', ' ').Replace('?', ' ').Replace('"', ' ').Replace('<', ' ').Replace('>', ' ');
                }
                // Run produces the document's pages, so it must come before Document is saved or
                // exported below.
                reporte.Run();
                reporte.ShowParameterUI = false;
                Session["LastReport"] = reporte;
                LastReport = reporte;

                // The rendered document is kept for ExportarReporte2, listed in the session's last reports.
                string guid = Guid.NewGuid().ToString();
                string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD");
                Directory.CreateDirectory(carpeta);
                string ruta = Path.Combine(carpeta, guid + ".trpt");
                reporte.Document.Save(ruta);
                // The list read from the session gets this entry appended and is written back as
                // JSON. Nothing here removes older entries.
                List<UltimoReporte> ultimos = ObtenerReportesSesion();
                ultimos.Add(new UltimoReporte { GUID = guid, RutaReporte = ruta });
                sm.UltimoReporte = JsonManager.ConvertObjectToJSON(ultimos, null);

                // The CRM board sent by mail: its PDF is written to a file whose path the caller attaches.
                if (Session["EsEnvioCorreoTablero"] != null && (bool)Session["EsEnvioCorreoTablero"])
                {
                    // The PDF uses the same GUID as the .trpt file and sits beside it in
                    // RespaldoBD.
                    string archivo = Path.Combine(carpeta, guid + ".pdf");
                    new PdfExport().Export(reporte.Document, archivo);
                    Session["RutaReporteTablero"] = archivo;
                }

                ViewData["HasRecords"] = true;
                // This counts Visualizador's own lista. The cases in CrearReporte that replace
                // lista change only their own copy of the reference, so for example
                // rptEstadoCuentaContable is still counted by its accounts list and not by its one
                // title row.
                ViewData["ExistenRegistros"] = Contar(lista) > 0;
                ViewData["GUID"] = guid;
                ViewData["Report"] = reporte;
                ViewData["Title"] = Parametros.Titulo;
                // Printing and exporting are both allowed or both denied, following the company
                // access check above.
                ViewData["AllowPrint"] = hasPermission;
                ViewData["AllowExport"] = hasPermission;
            }
            catch (Exception ex)
            {
                // Any failure while building, running or saving leaves HasRecords false and shows
                // the exception's message in the same view.
                log4net.LogManager.GetLogger(typeof(ReportesController)).Error(ex);
                ViewData["HasError"] = true;
                ViewData["Error"] = ex.Message;
            }
            return View("~/Views/Reportes/Visualizador.aspx");
        }

        /// <summary>
        /// A DataTable counts its rows and an ICollection (arrays and lists) counts its items. Null
        /// counts 0, and any other object, including a string, counts as one row. For example, an
        /// object[] of 5 gives 5, and a single DTO gives 1.
        /// </summary>
        private static int Contar(object lista)
        {
            if (lista is DataTable)
                return ((DataTable)lista).Rows.Count;
            if (lista is ICollection)
                return ((ICollection)lista).Count;
            return lista == null ? 0 : 1;
        }

        /// <summary>
        /// The report of the key Parametros.Entidad, filled with its rows: standalone reports as they are,
        /// the others as the subreport of the master page (company, title, range); null for a key with no report.
        /// </summary>
        private ActiveReport CrearReporte(ISession session, bool hasPermission, object lista)
        {
            // Without a company in the session, the name is "" and the id is 0. The id is parsed
            // from the stored value's string form.
            string nombreEmpresa = sm.nombreEmpresa == null ? "" : sm.nombreEmpresa.ToString();
            int idEmpresa = sm.idEmpresa == null ? 0 : int.Parse(sm.idEmpresa.ToString());
            ActiveReport detalle;
            // Every case except rptCapturaPoliza sets detalle and breaks, which leads to the
            // master page wrapping below. rptCapturaPoliza returns its report directly, so the
            // master's headers, range and page options do not apply to it.
            switch (Parametros.Entidad)
            {
                case "rptCapturaPoliza":
                    var poliza = new rptCapturaPoliza(session, idEmpresa, false, true, Parametros.ImprimirFechaHora, Parametros.Titulo);
                    poliza.DataSource = lista;
                    return poliza;
                case "rptBalanceComparativoAnual":
                    // Seleccion carries the JSON of each report's options class, and each case
                    // deserializes it into the type its report constructor takes.
                    detalle = new rptBalanceComparativoAnual((BalanceComparativoAnual)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), Parametros.Seleccion));
                    break;
                case "rptBalanceComparativo":
                    detalle = new rptBalanceComparativo(nombreEmpresa, (rptBalanceComparativoUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceComparativoUI), Parametros.Seleccion));
                    break;
                case "rptEstadoResultados":
                    detalle = new rptEstadoResultados(nombreEmpresa, (rptBalanceUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceUI), Parametros.Seleccion));
                    break;
                case "rptBalanzaComprobacion":
                    // Contenido 1: four columns; 2 and 3: debtor and creditor balances; 4 and 5: the year by month.
                    var balanza = (rptBalanzaComprobacionUI)JsonManager.ConvertJsonToObject(typeof(rptBalanzaComprobacionUI), Parametros.Seleccion);
                    // Tracing Contenido: 2 or 3 chooses the six-column layout, 4 or 5 (any value
                    // above 3) chooses the yearly layout, and 1, 0 or a negative value falls to
                    // the plain rptBalanzaComprobacion.
                    detalle = balanza.Contenido == 2 || balanza.Contenido == 3 ? new rptBalanzaComprobacion_6Col(nombreEmpresa, balanza)
                        : balanza.Contenido > 3 ? new rptBalanzaComprobacion_Anual(nombreEmpresa, balanza) : (ActiveReport)new rptBalanzaComprobacion(nombreEmpresa, balanza);
                    break;
                case "rptBalance":
                    // The balance's lines carry their heading's position among the balance headings (CuentaContableNaturaleza,
                    // from 1): assets, liabilities, capital, then the debtor and creditor memorandum accounts.
                    var lineas = ((IEnumerable)lista).Cast<BalanceContabilidad>().ToList();
                    Func<int, List<dynamic>> rubro = i => lineas.Where(f => f.CuentaContableNaturaleza == i).ToList<dynamic>();
                    detalle = new rptBalance(nombreEmpresa, (rptBalanceUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceUI), Parametros.Seleccion), rubro(1), rubro(2), rubro(3), rubro(4), rubro(5));
                    break;
                case "rptDeclaracionesDiot":
                    detalle = new rptDeclaracionesDiot(Parametros.IsTotalesDetalles, Parametros.Seleccion);
                    break;
                case "rptMayorGeneral":
                    detalle = new rptMayorGeneral(nombreEmpresa, (rptMayorGeneralUI)JsonManager.ConvertJsonToObject(typeof(rptMayorGeneralUI), Parametros.Seleccion), Contar(lista));
                    break;
                case "rptEstadoCuentaContable":
                    // Its sub-reports (ObtenerEstadoCuentaContable: accounts, months, movements, payables) print once, in its one detail.
                    var estadoCuenta = new rptEstadoCuentaContable(nombreEmpresa, (rptEstadoCuentaContableUI)JsonManager.ConvertJsonToObject(typeof(rptEstadoCuentaContableUI), Parametros.Seleccion));
                    // The accounts list feeds the header subreport, and ListObject2 and
                    // ListObject3 feed the months and movements subreports. The payables subreport
                    // is left out when ListObject4 is null.
                    estadoCuenta.subHeader.Report = new rptEstadoCuentaContableCuentas { DataSource = lista };
                    estadoCuenta.subSaldos.Report = new rptEstadoCuentaContableMeses { DataSource = Parametros.ListObject2 };
                    estadoCuenta.subMovimientos.Report = new rptEstadoCuentaContableMovimientos { DataSource = Parametros.ListObject3 };
                    estadoCuenta.subCXP.Report = Parametros.ListObject4 == null ? null : new rptEstadoCuentaContableCXP { DataSource = Parametros.ListObject4 };
                    detalle = estadoCuenta;
                    // The main report's data becomes a single row holding the title, which is why
                    // its detail section prints once.
                    lista = new object[] { Parametros.Titulo };
                    break;
                case "rptFlujoEfectivo":
                    detalle = new rptFlujoEfectivo((rptFlujoEfectivoUI)JsonManager.ConvertJsonToObject(typeof(rptFlujoEfectivoUI), Parametros.Seleccion));
                    break;
                case "DiarioCF":
                    // The journal of CFDI (Fiscal/GuardarParametroDiarioCF): the columns of the other taxes only where a CFDI has them.
                    var filasCF = ((IEnumerable)lista).Cast<VelleLio.Infraestructure.Core.ComprobanteFiscal>().ToList();
                    // Each flag is true when at least one CFDI has a non-zero amount of that tax.
                    // An empty list turns all five columns off.
                    detalle = new rptCFDiarioVentas(nombreEmpresa, (VelleLio.Infraestructure.Core.rptDiarioCFUI)JsonManager.ConvertJsonToObject(typeof(VelleLio.Infraestructure.Core.rptDiarioCFUI), Parametros.Seleccion),
                        filasCF.Any(f => f.IEPS != 0), filasCF.Any(f => f.ISRRetenido != 0), filasCF.Any(f => f.IVARetenido != 0), filasCF.Any(f => f.ImpLocTrasladado != 0), filasCF.Any(f => f.ImpLocRetenido != 0));
                    break;
                case "GenerarPolizas":
                    detalle = new rptGenerarPolizas(session, idEmpresa, Parametros.ExtraParams);
                    break;
                case "DescargaSAT":
                    // bool.Parse accepts only "true" or "false" in any case. Null or other text in
                    // ExtraParams throws, and this ends on the error page. The same holds for the
                    // bool.Parse and int.Parse calls of the cases below.
                    detalle = new rptDescargaSAT(bool.Parse(Parametros.ExtraParams));
                    break;
                case "CicloVentaOportunidad":
                    detalle = new rptCicloVentaOportunidad();
                    break;
                case "ResumenConciliacion":
                    detalle = new rptResumenConciliacion(Objetos, Parametros.Seleccion);
                    break;
                case "EnvioPlataforma":
                    detalle = new rptEnvioPlataforma(Parametros.ConfigPlataforma);
                    break;
                case "VerificadorEnvioPlataforma":
                    detalle = new rptVerificadorEnvioPlataforma(Parametros.ConfigPlataforma, bool.Parse(Parametros.ExtraParams));
                    break;
                case "ResumenVentasVendedorLineas":
                    detalle = new rptResumenGeneralVendedor();
                    break;
                case "VerificadorVales":
                    detalle = new rptVerificadorVales();
                    break;
                case "Pagare":
                    detalle = new rptRelacionPagare(session); // the relation of notes (GuardarParametrosReportePagareSL), as VisualizadorSL has it
                    break;
                case "PersonalHabilidades":
                    detalle = new rptPersonalHabilidades(Parametros.ExtraParams);
                    break;
                case "rptRutaOrdenCarga":
                    detalle = new rptRutaOrdenCarga(Parametros.ExtraParams);
                    break;
                case "rptDiarioVentas":
                    // The options are the '|'-separated parts of Seleccion, and the type-1 level
                    // structure is read from its service each time this report is built.
                    detalle = new rptDiarioVentas(Parametros.Seleccion.Split('|'), ((IServiciosEstructuraNivel)ContextRegistry.GetContext().GetObject("ServiciosEstructuraNivel")).BuscarEstructuraPorTipo(1), session, idEmpresa, Objetos);
                    break;
                case "rptDiarioTesoreria":
                    detalle = new rptDiarioTesoreria(Parametros.Seleccion.Split('|'), session, 0);
                    break;
                case "Venta":
                    // The sales documents verifier (Ventas/GuardarParametrosVerificadorDocumentosVentasSL).
                    detalle = new rptVerificadorDocumentosVentas(Parametros.ExtraParams, session, idEmpresa);
                    break;
                case "rptDiarioCompras":
                    detalle = new rptDiarioCompras(Parametros.Seleccion.Split('|'), ((IServiciosEstructuraNivel)ContextRegistry.GetContext().GetObject("ServiciosEstructuraNivel")).BuscarEstructuraPorTipo(1), session, idEmpresa);
                    break;
                case "RelacionAnaliticaCliente":
                    detalle = new rptRelacionesAnaliticasClientes(Parametros.ExtraParams, 1);
                    break;
                case "RelacionAnaliticaClienteAnualizado":
                    detalle = new rptRelacionesAnaliticasAnualizadoClientes(Parametros.ExtraParams, 1);
                    break;
                case "RelacionAnaliticaProveedorAnualizado":
                    detalle = new rptRelacionesAnaliticasAnualizadoClientes(Parametros.ExtraParams, 2);
                    break;
                case "rptRelacionesAnaliticas":
                    // A null or empty ExtraParams uses the parameterless constructor.
                    detalle = string.IsNullOrEmpty(Parametros.ExtraParams) ? new rptRelacionesAnaliticas() : new rptRelacionesAnaliticas(Parametros.ExtraParams);
                    break;
                case "BitacoraCancelacion":
                    detalle = new rptBitacoraCancelacion(int.Parse(Parametros.ExtraParams));
                    break;
                case "ActividadesCRM":
                    detalle = new rptActividadesCRM();
                    break;
                case "ContraRecibo":
                    detalle = new rptContraRecibo();
                    break;
                case "ESTADO DE CUENTA":
                    detalle = new rptEstadodeCuenta(Parametros.ExtraParams, 1);
                    break;
                case "ESTADO DE CUENTA ANUALIZADO":
                    detalle = new rptEstadodeCuentaAnualizado();
                    break;
                case "ESTADO DE CUENTA TESORERIA":
                    // Tesoreria/GuardarParametrosEstadodeCuentaSL: ExtraParams "date|annualised|by status|col1|col2|col3".
                    detalle = new rptEstadodeCuentaTes(Parametros.ExtraParams, 1);
                    break;
                case "ESTADO DE CUENTA ANUALIZADO TESORERIA":
                    detalle = new rptEstadodeCuentaAnualizadoTes(Parametros.ExtraParams, 1);
                    break;
                case "INGRESO PERIODO":
                    detalle = new rptIngresosDelPeriodoCuentasPorCobrar(Parametros.ExtraParams, 1);
                    break;
                case "EGRESO PERIODO":
                    // The payables' expenses of the period (CuentasPorPagar/GuardarParametrosEgresosSL): 2 binds the purchases' fields.
                    detalle = new rptIngresosDelPeriodoCuentasPorCobrar(Parametros.ExtraParams, 2);
                    break;
                case "HistoricoComprobantes":
                    detalle = new rptHistoricoComprobantes(bool.Parse(Parametros.ExtraParams));
                    break;
                case "ResumenVentasVendedor":
                    detalle = new rptResumenVentasVendedor();
                    break;
                case "VerificadorComprobanteSurtidoTraspaso":
                    detalle = new rptVerificadorComprobanteSurtidoTraspaso();
                    break;
                case "ArticuloSinListaDePrecio":
                    detalle = new rptArticuloSinListaDePrecio(Parametros.ExtraParams);
                    break;
                case "ListaDePrecioPublico":
                    detalle = new rptListaDePrecioPublico(Parametros.ExtraParams);
                    break;
                case "TotalesMensualesEllos":
                    detalle = new rptTotalesMensualesEllos(Parametros.ExtraParams);
                    break;
                case "LicenciasTablero":
                    detalle = new rptLicenciasTablero(nombreEmpresa, Parametros.Entidad);
                    break;
                case "PlacasTablero":
                    detalle = new rptPlacasTablero(nombreEmpresa, Parametros.Entidad);
                    break;
                case "SegurosTablero":
                    detalle = new rptSegurosTablero(nombreEmpresa, Parametros.Entidad);
                    break;
                case "ServicioVehiculoTablero":
                    detalle = new rptServicioVehiculoTablero(nombreEmpresa, Parametros.Entidad);
                    break;
                case "TarjetaCirculacionTablero":
                    detalle = new rptTarjetaCirculacionTablero(nombreEmpresa, Parametros.Entidad);
                    break;
                case "InformeIngresos":
                    var informe = (object[])lista;
                    // lista must be an object[] of at least five entries: [0] and [1] hold lists
                    // of InformeIngreso, [2] and [3] hold lists of OtroIngresoEgresoCajaDetalle,
                    // and [4] holds the deposits. Another shape throws a cast or index exception.
                    detalle = new rptInformeIngresos((List<InformeIngreso>)informe[1], idEmpresa, Parametros.ExtraParams, (IList<OtroIngresoEgresoCajaDetalle>)informe[2],
                        (IList<OtroIngresoEgresoCajaDetalle>)informe[3], (IList<Deposito>)informe[4], (List<InformeIngreso>)informe[0]);
                    // Only the first list becomes the printed rows; the other lists reach the
                    // report through its constructor.
                    lista = informe[0];
                    break;
                case "VerificadorPagosNoAplicados":
                    // The deposits in entry [1] go to the constructor, and entry [0] replaces
                    // lista as the rows.
                    detalle = new rptVerificadorPagosNoAplicados((IList<DepositoNoIdentificado>)((object[])lista)[1]);
                    lista = ((object[])lista)[0];
                    break;
                case "VerificadorPagosAplicados":
                    detalle = new rptVerificadorPagosAplicados((IList<DepositoNoIdentificado>)((object[])lista)[1]);
                    lista = ((object[])lista)[0];
                    break;
                // Case guards are tested in order. A MovimientoCXPDetalle whose list is an
                // IList<SaldoVencidoDias> gets the days-column layout whatever Reporte says.
                // Otherwise "SALDOS" and "SALDOS_IVA" are checked, and any other Reporte for these
                // keys falls to the default, where keys such as "MovimientoCXPDetalle|VERIFICADOR
                // DE MOVIMIENTOS" are looked up in ClasesPorClave.
                case "MovimientoCXPDetalle" when lista is IList<SaldoVencidoDias>:
                    detalle = new rptSaldosCXPColDiasPagos();
                    break;
                case "MovimientoCXPDetalle" when Parametros.Reporte == "SALDOS":
                    detalle = new rptSaldosCXP(Parametros.Seleccion, idEmpresa);
                    break;
                case "MovimientoCXPDetalle" when Parametros.Reporte == "SALDOS_IVA":
                    // The balances with their VAT (the screen's 29th value 1); 2: the payables' layout.
                    detalle = new rptSaldosCXP_IVA(Parametros.Seleccion, idEmpresa, 2);
                    break;
                case "MovimientoCXCDetalle" when Parametros.Reporte == "SALDOS":
                    detalle = new rptSaldos(Parametros.Seleccion, idEmpresa, 1); // the receivables' aged balances, as VisualizadorSL has it
                    break;
                case "MovimientoCXCDetalle" when Parametros.Reporte == "SALDOS_IVA":
                    detalle = new rptSaldos_IVA(Parametros.Seleccion, idEmpresa, 1);
                    break;
                case "ImpresionRep":
                    // ExtraParams must hold two booleans separated by '|', such as "true|false".
                    // With fewer than two parts, the index throws.
                    detalle = new rptRecibosElectronicosPagos(bool.Parse(Parametros.ExtraParams.Split('|')[0]), bool.Parse(Parametros.ExtraParams.Split('|')[1]));
                    break;
                default:
                    // When nothing matches, CrearReporte returns null and Visualizador shows "No
                    // existe el reporte".
                    detalle = CrearPorNombre(session, idEmpresa, nombreEmpresa);
                    if (detalle == null)
                        return null;
                    break;
            }
            // The data source is set after the switch because several cases replace lista with the
            // part of it that should be printed.
            detalle.DataSource = lista;

            // The master takes the company id as text ("" when absent). It also takes the name
            // from Parametros.NombreEmpresa and not from the session's company name used by the
            // cases above.
            var master = new rptMasterPage(session, Parametros.OcultarEncabezados, hasPermission, false, false, Parametros.ImprimirFechaHora, Parametros.OcultarEncabezadosPrimerHoja, Parametros.OcultarNumeroPaginas);
            master.Parameters.Add(new Parameter { Key = "idEmpresa", Value = sm.idEmpresa == null ? "" : sm.idEmpresa.ToString() });
            master.Parameters.Add(new Parameter { Key = "NombreReporte", Value = Parametros.Titulo });
            master.Parameters.Add(new Parameter { Key = "Rango", Value = Parametros.Rango });
            master.Parameters.Add(new Parameter { Key = "NombreEmpresa", Value = Parametros.NombreEmpresa });
            // The chosen report prints inside the master, so Visualizador runs and saves the
            // master and not the report itself.
            master.subReportMaster.Report = detalle;
            return master;
        }

        /// <summary>Report classes named otherwise than their key (Entidad, or Entidad|Reporte where one key prints several reports).</summary>
        private static readonly Dictionary<string, string> ClasesPorClave = new Dictionary<string, string>
        {
            { "FacturasPagadasLineas", "rptFacturasPagadaPorLinea" },
            { "FacturasPagadasLineasDiasPago", "rptFacturasPagadaPorLineaDiasPago" },
            { "ResumenVencimiento", "rptResumenVencimientos" },
            { "CFDResultadoValidacion", "rptResultadoValidacionCFD" },
            { "CFDDetalleValidacion", "rptResultadoValidacionCFDImpreso" },
            { "VerificadorFacturasEntregadasCargaEntregaTotales", "rptVerificadordeFacturasEntregadasCargaEntregaTotales" },
            { "EncuestasdeSatisfaccion", "rptVerificadordeEncuestasdeSatisfaccionalCliente" },
            { "ProductoKITVerificador", "rptVerificadordeProductosKits" },
            { "PromesasPagoCliente", "rptVerificadorPromesasPagoCliente" },
            { "KardexProveedor", "rptKardexProveedorResumenDetalle" },
            { "COMPARATIVOCOMPRA", "rptComparativoDeCompras" },
            { "COMPARATIVOCOMPRAART", "rptComparativoDeCompras" },
            { "COMPARATIVOVENTA", "rptComparativoDeVentas" },
            { "COMPARATIVOVENTAART", "rptComparativoDeVentas" },
            { "VENTAS NETAS", "rptVentasNetas" },
            { "VENTAS ARTICULO FACTURA", "rptVentasArticuloFactura" },
            { "VehiculoLlantas", "rptVehiculoLlanta" },
            { "CuentaTesoreriaNivel", "rptCuentasTesoreriaNivel" },
            { "MovimientoCXCDetalle|VERIFICADOR DE MOVIMIENTOS", "rptMovimientosCxco" },
            { "MovimientoCXPDetalle|VERIFICADOR DE MOVIMIENTOS", "rptMovimientosCxp" },
            { "MovimientoCXPDetalle|SALDOSConColumnas", "rptSaldosCXPColumnas" },
            { "ArticuloExistenciaMMR", "rptExistenciasconMaximosMinimosyReorden" },
            { "VerificadorPostProduccionCalidad", "rptVerificadordePostProduccionconParametrosdeCalidad" },
            { "RelacionAnaliticaProveedor", "rptRelacionesAnaliticasProveedores" },
            { "RelacionesSATCfdi", "rptRelacionesCFDI" },
            { "ServiciosProgramadosVehiculo", "rptServiciosProgramadosVehiculo" },
            { "CuentaContable", "rptCuentasContables" },
            { "VentasAnualesVendedor", "rptVentasVendedorAnualizado" },
            { "VentasAnualesVendedorSucursalCategoria", "rptVentasVendedorSucursalCategoriaAnualizado" },
            { "ComprasAnualesComprador", "rptComprasCompradorAnualizado" },
            { "ComprasAnualesCompradorSucursalCategoria", "rptComprasCompradorSucursalCategoriaAnualizado" },
            { "VerificadorMovimientosProduccionUnitaria", "rptVerificadordeProduccionUnitariaResumen" },
            { "ProduccionUnitaria", "rptProduccionUnitariaDetalleTabular" },
            { "ArticuloServicio|LISTADO PRODUCTOS CON CODIGO DE BARRAS Y COSTO", "rptArticulosEspecialCodigoBarras" },
            { "ArticuloConteoFisico", "rptListadoParaTomaInventarioFisicoEspecial" },
            { "ProductoAcumulaPuntos", "rptRelaciondeProductosQueAcumulanyCanjeanPorPuntos" },
            { "PeticionCotizacion", "rptCotizacionesAsignadasVendedores" },
            { "CotizacionGanadaPerdida", "rptSeguimientoCotizaciones" },
            { "VerificadorDocumentosSalidasyEntradas", "rptVerificadordeSalidasyEntradasdeVehiculosdeReparto" },
            { "CandadoCostoListaDePrecio", "rptListaDePrecioCostosCandados" },
            { "SEGUIMIENTO DE COBRANZA", "rptSaldosSeguimiento" },
            { "rptAntiguedadSaldos", "rptSaldosSeguimiento" },
            { "VerificadorProgramacionPagos", "rptVerificadorPagosProgramados" },
            { "MovimientoCXPDetalle|SALDOSRelacionAnaliticas", "rptSaldosCXPAnaliticaEsp" },
            { "MovimientoInventarioFisicoDetalle", "rptMovimientosInventarioFisico" },
            { "MovimientoInventarioDetalle", "rptMovimientosInventario" },
            { "ListadoPedimentos", "rptInformacionAduanera" },
            { "ReposicionXML", "rptAsignacionXMLSPagar" },
            { "VentasAcumuladasAnualesporMesProductoCantidad", "rptReporteVentasAnualizadoPorProductoClienteVendedor" },
            { "AuditoriaPagosImpuestosCXP", "rptAuditoriaPagosImpuestos" },
            { "UsuarioSesion", "rptUsuariosSesion" },
            { "SolicitudTraspasosSurtir", "rptModeloDeAsignacionPorPronosticosSurtir" },
            { "DispersiondeProducciones", "rptDispersiondeProducionesporDestino" },
        };

        /// <summary>
        /// The report of a key with no case above: the class the table gives, else the class named as the key, "rpt" + the key,
        /// or the class that Parametros.Reporte names; built as the cases above build theirs, with the constructor of most
        /// parameters that all have a value here; null when none does.
        /// </summary>
        private ActiveReport CrearPorNombre(ISession session, int idEmpresa, string nombreEmpresa)
        {
            // The "Entidad|Reporte" key is tried first so that one key can name several classes.
            // Entidad alone is tried next, with null turned into "" because TryGetValue throws on
            // a null key. clase stays null when neither key is in the table.
            string clase;
            if (!ClasesPorClave.TryGetValue(Parametros.Entidad + "|" + Parametros.Reporte, out clase))
                ClasesPorClave.TryGetValue(Parametros.Entidad ?? "", out clase);
            // The names are tried in order: the table's class, the key itself, "rpt" plus the key,
            // then Reporte. For example, "VehiculoLlantas" with no matching composite entry
            // resolves to rptVehiculoLlanta. The first name that resolves to a report type decides
            // the result: if none of its constructors can be filled, the method returns null
            // without trying the later names.
            foreach (string nombre in new[] { clase, Parametros.Entidad, "rpt" + Parametros.Entidad, Parametros.Reporte })
            {
                // Names are looked up only in the Reports namespace of rptMasterPage's assembly.
                // An unknown name gives null, and a type that does not derive from ActiveReport is
                // skipped.
                Type tipo = string.IsNullOrEmpty(nombre) ? null : typeof(rptMasterPage).Assembly.GetType("SuperADMINISTRADOR.Web.Reports." + nombre);
                if (tipo == null || !typeof(ActiveReport).IsAssignableFrom(tipo))
                    continue;
                object[] elegidos = null;
                System.Reflection.ConstructorInfo constructor = null;
                // Each constructor's parameters are filled left to right, stopping at the first
                // one ValorDe cannot fill, and a constructor is accepted only if every parameter
                // was filled. Among the accepted ones, a later constructor replaces the chosen one
                // only when it has strictly more parameters, so on a tie the first one seen is
                // kept. For example, with the constructors () and (string extraParams), an
                // ExtraParams of "X" picks the second, while an empty ExtraParams leaves only ().
                foreach (var c in tipo.GetConstructors())
                {
                    var ps = c.GetParameters();
                    var valores = new object[ps.Length];
                    int i = 0;
                    while (i < ps.Length && ValorDe(ps[i], session, idEmpresa, nombreEmpresa, out valores[i]))
                        i++;
                    if (i == ps.Length && (constructor == null || ps.Length > elegidos.Length))
                    {
                        constructor = c;
                        elegidos = valores;
                    }
                }
                // A constructor that throws reaches Visualizador wrapped in a
                // TargetInvocationException, and the wrapper's message is what the error page
                // shows.
                return constructor == null ? null : (ActiveReport)constructor.Invoke(elegidos);
            }
            return null;
        }

        /// <summary>The value a report constructor's parameter takes, by its name, as the cases above pass it (the extra
        /// parameters only when there are some, the report's options from the JSON in Seleccion, a document of the printed
        /// list's kind the first of the list).</summary>
        private bool ValorDe(System.Reflection.ParameterInfo p, ISession session, int idEmpresa, string nombreEmpresa, out object valor)
        {
            // The name is lowercased, so "extraParams", "ExtraParams" and "EXTRAPARAMS" all match
            // the same branch.
            string n = p.Name.ToLowerInvariant();
            // The branches are tested in order, and the first match gives the value. String
            // parameters with these names take ExtraParams only when it is non-empty; otherwise
            // they fall through to the later branches and usually fail. A string named pparametros
            // takes ExtraParams even when it is null. A class-type parameter named parametros,
            // rptparametros or extraparams is deserialized from the JSON in Seleccion. An int
            // named ordenado takes the first '|' part of ExtraParams, and a bool named
            // saltosucursal takes the second part, which throws when there is none.
            if (p.ParameterType == typeof(string) && (n.StartsWith("extra") || n == "sparametrosextras" || n == "parametros" || n == "contenido" || n == "ordenado" || n == "etiquetas" || n == "fecha") && !string.IsNullOrEmpty(Parametros.ExtraParams))
                valor = Parametros.ExtraParams;
            else if (p.ParameterType == typeof(string) && n == "pparametros")
                valor = Parametros.ExtraParams;
            else if (p.ParameterType == typeof(string[]) && n == "parametrosextras" && !string.IsNullOrEmpty(Parametros.ExtraParams))
                valor = Parametros.ExtraParams.Split('|');
            else if (p.ParameterType.IsClass && p.ParameterType != typeof(string) && (n == "parametros" || n == "rptparametros" || n == "extraparams") && !string.IsNullOrEmpty(Parametros.Seleccion))
                valor = JsonManager.ConvertJsonToObject(p.ParameterType, Parametros.Seleccion);
            else if (p.ParameterType == typeof(int) && (n == "ordenado" || n == "idordenado") && !string.IsNullOrEmpty(Parametros.ExtraParams))
                valor = int.Parse(Parametros.ExtraParams.Split('|')[0]);
            else if (p.ParameterType == typeof(bool) && n == "solopagos" && !string.IsNullOrEmpty(Parametros.ExtraParams))
                valor = bool.Parse(Parametros.ExtraParams);
            else if (p.ParameterType == typeof(bool) && n == "saltosucursal" && !string.IsNullOrEmpty(Parametros.ExtraParams))
                valor = bool.Parse(Parametros.ExtraParams.Split('|')[1]);
            else if (p.ParameterType == typeof(bool) && n == "saltohoja")
                valor = Parametros.Rango == "1";
            else if (p.ParameterType == typeof(string) && n == "controlseleccion")
                valor = string.IsNullOrEmpty(Parametros.Seleccion) ? Parametros.ExtraParams : Parametros.Seleccion;
            else if (p.ParameterType == typeof(bool) && n == "_detalle")
                valor = string.Equals(Parametros.IsTotalesDetalles, "true", StringComparison.OrdinalIgnoreCase);
            else if (p.ParameterType == typeof(bool) && n == "esfactura")
                valor = Parametros.ExtraParams != "remision";
            else if (p.ParameterType == typeof(bool) && n == "estamanooficio")
                valor = false;
            else if (p.ParameterType == typeof(string) && (n == "nombreempresa" || n == "empresanombre"))
                valor = nombreEmpresa;
            else if (p.ParameterType == typeof(string) && n == "nombreentidad")
                valor = Parametros.Entidad;
            else if (p.ParameterType == typeof(ConfiguracionVentasPorLinea) && Parametros.ConfigVentaPorLinea != null)
                valor = Parametros.ConfigVentaPorLinea;
            else if (p.ParameterType == typeof(IList<object>) && (n == "listam" || n == "listaa"))
                valor = null; // the month's and year's totals that no service stores: the reports leave them out when null
            else if (p.ParameterType == typeof(int) && n == "idempresa")
                valor = idEmpresa;
            else if (p.ParameterType == typeof(ISession))
                valor = session;
            else if (p.ParameterType.IsClass && Session["ImpresionListObject"] is System.Collections.IList && ((System.Collections.IList)Session["ImpresionListObject"]).Count > 0
                && p.ParameterType.IsInstanceOfType(((System.Collections.IList)Session["ImpresionListObject"])[0]))
                valor = ((System.Collections.IList)Session["ImpresionListObject"])[0]; // the document printed (e.g. rptEntradaVehiculo's return)
            else
            {
                // A parameter that no branch matches is filled with its declared default when it
                // is optional, and counts as filled. Otherwise the method returns false, and
                // CrearPorNombre drops that constructor.
                valor = p.IsOptional ? p.DefaultValue : null;
                return p.IsOptional;
            }
            // A matched branch counts as filled even when its value is null, for example listam
            // and listaa, or the ISession when there is no current database. A class-type
            // parameter with no other match takes the first item of the session's
            // ImpresionListObject list, but only when that item is an instance of the parameter's
            // type.
            return true;
        }
    }
}
