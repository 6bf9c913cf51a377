/*
 * Builds an ActiveReports report for printing or export from the parameters and data that an
 * earlier step stored in the session, and hands the built report to the view. A report body is
 * picked from the entity name in Parametros.Entidad. That body is placed as the subreport of a
 * portrait or landscape master page, which holds the shared header parameters. The data comes from
 * one of four places: the list already held in the session, a query string run through the
 * NHibernate session, XML from the database service, or SQL taken from an .rpx layout. After the
 * report is built, the print is written to the activity log, the report is run, and it is exposed
 * through ViewData with flags that say whether it has rows and whether printing and export are
 * allowed.
 */
using ClosedXML.Excel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Web;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Reports;
using Spring.Context.Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using System.Xml;
using System.IO;
using System.Reflection;
namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        /// <summary>
        /// The action fills ViewData with the keys "Report", "Title", "HasRecords", "AllowPrint"
        /// and "AllowExport". It also leaves the built report in the rpt and LastReport members.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VisualizadorSL()
        {
            // HasRecords starts false. The code only sets it to true when it finds rows, so the
            // view can tell that a report came out empty.
            ViewData["HasRecords"] = false;
            // A ParametrosReporteDTO must already be stored under "ImpresionParametros" before
            // this action is called. The as cast gives null when the key is missing or holds
            // another type, and the next line then throws.
            Parametros = Session["ImpresionParametros"] as ParametrosReporteDTO;
            // ListObject is given the data carried in the parameters. It is cleared again at the
            // end of the non-database path, after every report has taken its own reference to the
            // data.
            ListObject = Parametros.ListObject;
            // The Spring application context resolves each service used below by its registered
            // object name, for example "ServiciosEmpresa" or "ServiciosBitacora".
            var appContext = ContextRegistry.GetContext();
            Parameter parametroEmpresa = new Parameter();
            Parameter parametroNombreEmpresa = new Parameter();
            Parameter parametroTitulo = new Parameter();
            // The NHibernate session stays null when no database is selected. The master pages and
            // several report classes receive this session, and the query path below calls
            // CreateQuery on it.
            ISession session = null;
            if (sm.currentDataBase != null)
            {
                session = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString());
            }
            // Permission defaults to true. It is only checked when both a database and a company
            // are set in sm. The result goes to the three master pages and becomes the
            // "AllowExport" flag.
            bool hasPermission = true;
            if (sm.currentDataBase != null)
            {
                var shared = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
                if (sm.idEmpresa != null)
                {
                    // The company id is read from the text of sm.idEmpresa, so a value that is not
                    // numeric makes int.Parse throw before any report is built.
                    hasPermission =shared.ValidarAcceso(int.Parse(sm.idEmpresa.ToString()), 0,false);   
                }
            }
            // All three master pages are built with the same session, header-hiding flag and
            // permission. Each case below then puts its body report into one of them and assigns
            // that master page to rpt.
            rptMasterPage rptMaster = new rptMasterPage(session, Parametros.OcultarEncabezados,hasPermission);
            rptMasterPageHorizontal rptMasterH = new rptMasterPageHorizontal(session, Parametros.OcultarEncabezados,hasPermission);
            rptMasterHorizontalOficio rptOficioH = new rptMasterHorizontalOficio(session, Parametros.OcultarEncabezados,hasPermission);
            // The "Rango" parameter carries Parametros.Rango to the master pages. It is added in
            // the database branch and in the entity-specific branch, but not in the catalogue
            // branch.
            DataDynamics.ActiveReports.Parameter parametroRango = new DataDynamics.ActiveReports.Parameter();
            parametroRango.Key = "Rango";
            parametroRango.Value = Parametros.Rango;


            // The database list has its own data source and does not depend on ListObject or on
            // the company held in sm.
            if (Parametros.Entidad == "BaseDatos")
            {
                var rptBasesDatos = new rptBasesDatos();
                // The designed report's data source is only filled when it is an XMLDataSource.
                // With any other kind of source, no data is loaded and HasRecords stays false.
                var bds = rptBasesDatos.DataSource as DataDynamics.ActiveReports.DataSources.XMLDataSource;
                if (bds != null)
                {
                    var bdDataAccess = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
                    // The XML comes from ListaBasesDatos. The pattern "//BdGrupo" makes every
                    // BdGrupo element in that document one record of the report.
                    bds.LoadXML(bdDataAccess.ListaBasesDatos().InnerXml);
                    bds.RecordsetPattern = @"//BdGrupo";
                    ViewData["HasRecords"] = true;
                }
                // There is no company context for this report, so idEmpresa is passed as an empty
                // string.
                parametroEmpresa.Key = "idEmpresa";
                parametroEmpresa.Value = "";
                parametroTitulo.Key = "NombreReporte";
                parametroTitulo.Value = Parametros.Titulo;
                rptMaster.Parameters.Add(parametroEmpresa);
                rptMaster.Parameters.Add(parametroTitulo);
                rptMaster.Parameters.Add(parametroRango);
                // The body report is shown inside the master page through its subReportMaster
                // control. Every case below uses this same pattern, except the one for "Pagares".
                rptMaster.subReportMaster.Report = rptBasesDatos;
                rpt = rptMaster;
            }
            else
            {
                // The idEmpresa parameter only gets a key and value when a company is selected.
                // Otherwise the parameter is added below without either.
                if (sm.idEmpresa != null)
                {
                    parametroEmpresa.Key = "idEmpresa";
                    parametroEmpresa.Value = sm.idEmpresa.ToString();
                }
                // ListObject is read as dynamic so its runtime type can decide how rows are
                // counted. A null value means the data must still be queried, a DataTable is
                // counted by Rows, and anything else is counted by Count.
                dynamic lstImportar = ListObject;
                if (lstImportar == null)
                {
                    ListObject = new List<object>();
                    // When no list was supplied, the query text in Parametros.Hql is run through
                    // the NHibernate session. With no query text, ListObject stays an empty list.
                    if (!string.IsNullOrEmpty(Parametros.Hql))
                    {
                        // Backslashes are removed from the query text before it is parsed. For
                        // example, the text a\"b becomes a"b.
                        var strQuery = Parametros.Hql.Replace("\\", "");
                        var query = session.CreateQuery(strQuery);
                        ListObject = query.List<object>();
                    }
                }
                else if (lstImportar.GetType().Name == "DataTable")
                {
                    // HasRecords is not set on the query path here. The check after the switch
                    // covers that case once ListObject has been filled.
                    if(lstImportar.Rows.Count>0)
                        ViewData["HasRecords"] = true;
                }
                else
                {
                    if(lstImportar.Count>0)
                        ViewData["HasRecords"] = true;
                }
                // A true value selects the entity-specific report designs. A false value selects
                // the catalogue path further down, which reshapes rows into key and name records.
                if (Convert.ToBoolean(Parametros.TipoReporte))
                {
                    parametroNombreEmpresa.Key = "NombreEmpresa";
                    parametroNombreEmpresa.Value = Parametros.NombreEmpresa;
                    parametroTitulo.Key = "NombreReporte";
                    parametroTitulo.Value = Parametros.Titulo;
                    // The order in which parameters are added matters. Index 0 is idEmpresa, 1 is
                    // NombreReporte, 2 is Rango and 3 is NombreEmpresa, and the RPX case later
                    // overwrites Parameters[1] by position.
                    rptMaster.Parameters.Add(parametroEmpresa);
                    rptMaster.Parameters.Add(parametroTitulo);
                    rptMaster.Parameters.Add(parametroRango);
                    rptMaster.Parameters.Add(parametroNombreEmpresa);

                    rptMasterH.Parameters.Add(parametroEmpresa);
                    rptMasterH.Parameters.Add(parametroTitulo);
                    rptMasterH.Parameters.Add(parametroRango);
                    rptMasterH.Parameters.Add(parametroNombreEmpresa);

                    rptOficioH.Parameters.Add(parametroEmpresa);
                    rptOficioH.Parameters.Add(parametroTitulo);
                    rptOficioH.Parameters.Add(parametroRango);
                    rptOficioH.Parameters.Add(parametroNombreEmpresa);
                    // An entity name that matches no case leaves rpt unchanged from what it held
                    // before this call. Names are compared exactly, including case and spaces,
                    // such as "VENTAS NETAS".
                    switch (Parametros.Entidad)
                    {
                        case "Bitacora":
                            // ExtraParams is handed to the report constructor as raw text. Each
                            // report that takes it parses it in its own way.
                            var rptBitacora = new rptBitacora(Parametros.ExtraParams);
                            rptBitacora.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptBitacora;
                            rpt = rptMaster;
                            break;
                        case "UsuarioSesion":
                            var rptUsuariosSesion = new rptUsuariosSesion();
                            rptUsuariosSesion.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptUsuariosSesion;
                            rpt = rptMaster;
                            break;
                        case "ProyectoGastoDetalle":
                            var rptCapturaGastos = new rptCapturaGastos();
                            rptCapturaGastos.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCapturaGastos;
                            rpt = rptMaster;
                            break;
                        case "SoporteTecnico":
                            var rptSoporteTecnico = new rptSoporteTecnico();
                            rptSoporteTecnico.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptSoporteTecnico;
                            rpt = rptMaster;
                            break;
                        case "CFDDetalleValidacion":
                            var rptResultadoValidacionCFDImpreso = new rptResultadoValidacionCFDImpreso(Parametros.ExtraParams);
                            rptResultadoValidacionCFDImpreso.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptResultadoValidacionCFDImpreso;
                            rpt = rptMaster;
                            break;
                        case "CFDResultadoValidacion":
                            // Rango doubles as a flag here: only the exact text "1" passes true to
                            // the validation report.
                            var rptResultadoValidacionCFD = new rptResultadoValidacionCFD(Parametros.ExtraParams, Parametros.Rango == "1");
                            rptResultadoValidacionCFD.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptResultadoValidacionCFD;
                            rpt = rptMaster;
                            break;
                        case "FormaPago":
                            var rptFormaPago = new rptFormaPago();
                            rptFormaPago.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptFormaPago;
                            rpt = rptMaster;
                            break;
                        case "ArticuloImpuestoAplicable":
                            var rptArticuloImpuestoAplicable = new rptArticuloImpuestoAplicable();
                            rptArticuloImpuestoAplicable.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptArticuloImpuestoAplicable;
                            rpt = rptMaster;
                            break;
                        case "ReporteMensualCFD":
                            var rptCfdMensual = new rptCfdMensual(Parametros.ExtraParams);
                            rptCfdMensual.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCfdMensual;
                            rpt = rptMaster;
                            break;
                        case "Venta":
                            // The company id is required for this case. If sm.idEmpresa is null,
                            // calling ToString on it throws before the report is built.
                            var idEmpresaVentas = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var rptVentas = new rptVerificadorDocumentosVentas(Parametros.ExtraParams, session, idEmpresaVentas);
                            rptVentas.DataSource = ListObject;
                            // The body subreport is only attached when rows exist. An empty list
                            // still produces the master page with its header but no body.
                            if (ListObject.Count > 0)
                            {
                                rptMaster.subReportMaster.Report = rptVentas;
                            }
                            rpt = rptMaster;
                            break;
                        // This entity builds no report, so rpt keeps its earlier value.
                        case "CartaPorte":
                            break;
                        case "OrdenCompra":
                            var rptOrdenCompra = new rptCompra();
                            rptOrdenCompra.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptOrdenCompra;
                            rpt = rptMaster;
                            break;
                        case "Compra":
                            var idEmpresaCompras = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var rptCompras = new rptVerificadorDocumentosCompras(Parametros.ExtraParams, session, idEmpresaCompras);
                            rptCompras.DataSource = ListObject;
                            // Purchase verification uses the landscape master page, while sales
                            // verification above uses the portrait one.
                            rptMasterH.subReportMaster.Report = rptCompras;
                            rpt = rptMasterH;
                            break;
                        case "VerificadorMovimientosComisionistas":
                            // Seleccion must hold at least 13 '|'-separated values. Index 3 is a
                            // user name kept as text, and every other index must be "true" or
                            // "false" in any letter case, or Boolean.Parse throws.
                            var parameters = Parametros.Seleccion.Split('|');
                            var mostrar1 = Boolean.Parse(parameters[0]);
                            var mostrarTotales1 = Boolean.Parse(parameters[1]);
                            var imprimirConceptoDetallado = Boolean.Parse(parameters[2]);
                            var usuario1 = parameters[3];
                            var textoCabeceraPolizaVenta1 = Boolean.Parse(parameters[4]);
                            var textoCabeceraPolizaCompra1 = Boolean.Parse(parameters[5]);
                            var usaRelacionCobroVenta = Boolean.Parse(parameters[6]);
                            var polizasTodas1 = Boolean.Parse(parameters[7]);
                            var polizaVentaRecibo1 = Boolean.Parse(parameters[8]);
                            var polizaVentaCobro1 = Boolean.Parse(parameters[9]);
                            var conceptoFactura1 = Boolean.Parse(parameters[10]);
                            var polizaCompraRecibo1 = Boolean.Parse(parameters[11]);
                            var polizaCompraPago1 = Boolean.Parse(parameters[12]);
                            // The parsed flags are passed to the constructor by position. Any
                            // change to the Seleccion format must be matched in both the indices
                            // and this argument list.
                            var verificadorMovimientosComisionistas = new rptVerificadorMovimientosComisionistas(mostrarTotales1, mostrar1, usaRelacionCobroVenta, polizasTodas1, polizaVentaRecibo1, polizaVentaCobro1, conceptoFactura1, polizaCompraRecibo1, polizaCompraPago1, imprimirConceptoDetallado, usuario1, textoCabeceraPolizaCompra1, textoCabeceraPolizaCompra1);
                            verificadorMovimientosComisionistas.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = verificadorMovimientosComisionistas;
                            rpt = rptMaster;
                            break;
                        case "Estados":

                            var rptEstados = new rptEstados();
                            rptEstados.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptEstados;
                            rpt = rptMaster;
                            break;
                        case "Paises":
                            var rptPaises = new rptPaises();
                            rptPaises.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptPaises;
                            rpt = rptMaster;
                            break;
                        // ExtraParams is rebuilt before the report sees it. Index 4 is forced to
                        // "true", and a trailing flag is added that says whether the first row
                        // uses commissions.
                        case "VENTAS NETAS":
                            var ventasNetas = false;
                            var idEmpresaVentasNetas = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var parmsVentasNetas = Parametros.ExtraParams.Split('|');
                            // At least five '|' parts are needed here, or indexing [4] throws. The
                            // old value at that index is dropped.
                            parmsVentasNetas[4] = "true";
                            var valuesParameterVentasNetas = "";
                            valuesParameterVentasNetas = parmsVentasNetas[0];
                            // The parts are joined back with '|'. For example, "a|b|c|d|false|f"
                            // becomes "a|b|c|d|true|f".
                            for (int i = 1; i < parmsVentasNetas.Length; i++)
                            {
                                valuesParameterVentasNetas += "|" + parmsVentasNetas[i];
                            }
                            // Only the first row decides the extra flag. Continuing the example,
                            // if its UsaComision prints as "True", the text ends with "|True"; for
                            // any other value, or for an empty list, it ends with "|False". Every
                            // row must have a UsaComision property, or GetProperty returns null
                            // and the call throws.
                            if (ListObject.Count > 0)
                                if (ListObject[0].GetType().GetProperty("UsaComision").GetValue(ListObject[0], null).ToString() == "True")
                                {
                                    valuesParameterVentasNetas = valuesParameterVentasNetas + "|True";
                                }
                                else
                                    valuesParameterVentasNetas = valuesParameterVentasNetas + "|False";
                            else
                                valuesParameterVentasNetas = valuesParameterVentasNetas + "|False";
                            // The rebuilt text replaces ExtraParams on the parameter object that
                            // was read from the session, not on a separate copy made here.
                            Parametros.ExtraParams = valuesParameterVentasNetas; 
                            var rptVentasNetas = new rptVentasNetas( Parametros.ExtraParams,idEmpresaVentasNetas);
                            rptVentasNetas.DataSource = ListObject;
                            // Unlike the flag above, this loop scans every row. A single row that
                            // uses commissions is enough to switch the report to the landscape
                            // master page.
                            for (int i = 0; i < ListObject.Count; i++)
                            {
                                if (ListObject[i].GetType().GetProperty("UsaComision").GetValue(ListObject[i], null).ToString() == "True")
                                {
                                    ventasNetas = true;
                                }
                            }
                            // Commission columns are given the landscape master page. Otherwise
                            // the same report is placed in the portrait one.
                            if (ventasNetas)
                            {
                               rptMasterH.subReportMaster.Report = rptVentasNetas;
                               rpt = rptMasterH;
                            }
                            else
                            {
                              rptMaster.subReportMaster.Report = rptVentasNetas;
                              rpt = rptMaster;
                            }
                            break;
                        // This case repeats the sales steps above for purchases, with the same
                        // index 4 rule, the same suffix taken from the first row and the same
                        // landscape choice when any row uses commissions.
                        case "COMPRAS NETAS":
                            var comprasNetas = false;
                            var idEmpresaComprasNetas = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var parmsComprasNetas = Parametros.ExtraParams.Split('|');
                            parmsComprasNetas[4] = "true";
                            var valuesParameterComprasNetas = "";
                            valuesParameterComprasNetas = parmsComprasNetas[0];
                            for (int i = 1; i < parmsComprasNetas.Length; i++)
                            {
                                valuesParameterComprasNetas += "|" + parmsComprasNetas[i];
                            }
                            if (ListObject.Count > 0)
                                if (ListObject[0].GetType().GetProperty("UsaComision").GetValue(ListObject[0], null).ToString() == "True")
                                {
                                    valuesParameterComprasNetas = valuesParameterComprasNetas + "|True";
                                }
                                else
                                    valuesParameterComprasNetas = valuesParameterComprasNetas + "|False";
                            else
                                valuesParameterComprasNetas = valuesParameterComprasNetas + "|False";
                            Parametros.ExtraParams = valuesParameterComprasNetas;
                            var rptComprasNetas = new rptComprasNetas(Parametros.ExtraParams,idEmpresaComprasNetas);
                            rptComprasNetas.DataSource = ListObject;
                            for (int i = 0; i < ListObject.Count; i++)
                            {
                                if (ListObject[i].GetType().GetProperty("UsaComision").GetValue(ListObject[i], null).ToString() == "True")
                                {
                                    comprasNetas = true;
                                }
                            }
                            if (comprasNetas)
                            {
                                rptMasterH.subReportMaster.Report = rptComprasNetas;
                                rpt = rptMasterH;
                            }
                            else
                            {
                                rptMaster.subReportMaster.Report = rptComprasNetas;
                                rpt = rptMaster;
                            }
                            break;
                        case "Pagare":
                            var rptRelacionPagare = new rptRelacionPagare(session);
                            rptRelacionPagare.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptRelacionPagare;
                            rpt = rptMaster;
                            break;
                        // Promissory notes are bound directly as rpt, without any master page.
                        // Unlike "Pagare" just above, they get no shared header parameters.
                        case "Pagares":
                            var rptPagare = new rptPagare();
                            rptPagare.DataSource = ListObject;
                            rpt = rptPagare;
                            break;
                        case "Beneficiario":
                            var rptSerieBeneficiario = new rptSerieBeneficiario();
                            rptSerieBeneficiario.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptSerieBeneficiario;
                            rpt = rptMaster;
                            break;
                        // One entity serves two reports. The screen name "rptDeudor" selects the
                        // debtor list, and any other screen name selects the guarantor list.
                        case "DeudorAval":
                            if (Parametros.NombrePantalla == "rptDeudor")
                            {
                                var rptDeudor = new rptDeudor();
                                rptDeudor.DataSource = ListObject;
                                rptMaster.subReportMaster.Report = rptDeudor;
                                rpt = rptMaster;
                            }
                            else
                            {
                                var rptAval = new rptAval();
                                rptAval.DataSource = ListObject;
                                rptMaster.subReportMaster.Report = rptAval;
                                rpt = rptMaster;
                            }
                            break;
                        case "INGRESOS PERIODO":
                            // The second argument 1 is passed to the period-income report as a
                            // fixed value. Its meaning is defined inside that report class.
                            var rptIngresosDelPeridoCuentasPorCobrar = new rptIngresosDelPeriodoCuentasPorCobrar(Parametros.ExtraParams, 1);
                            rptIngresosDelPeridoCuentasPorCobrar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptIngresosDelPeridoCuentasPorCobrar;
                            rpt = rptMaster;
                            break;
                        // No report is built for this entity, so rpt keeps its earlier value.
                        case "EstadoCuenta":
                            break;
                        case "ResumenVencimiento":
                            var sharedServiciosMovimientoCXC = (IServiciosMovimientoCXC)appContext.GetObject("ServiciosMovimientoCXC");
                            var rptResumenVencimientos = new rptResumenVencimientos();
                            // ExtraParams is read as a cut-off date with Convert.ToDateTime, which
                            // uses the current culture. The report is bound to the list that the
                            // service returns, not to ListObject itself.
                            rptResumenVencimientos.DataSource = sharedServiciosMovimientoCXC.ProcesarResumenVencimientoReporte(ListObject,Convert.ToDateTime(Parametros.ExtraParams),true);
                            rptMaster.subReportMaster.Report = rptResumenVencimientos;
                            rpt = rptMaster;
                            break;
                        case "TablaPresupuestoAnual":
                            var rptTablaPresupuestoAnual = new rptTablaPresupuestoAnual();
                            rptTablaPresupuestoAnual.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptTablaPresupuestoAnual;
                            rpt = rptMaster;
                            break;
                        // RPX reports are loaded at run time from layout files instead of compiled
                        // classes. Their data comes from the layout's own source, optionally
                        // filtered by WhereRPX.
                        case "RPX":
                            string ubicacionRPX;
                            string strServer = "";
                            int pos = -1;
                            string command = "";
                            var reporte = new DataDynamics.ActiveReports.ActiveReport();
                            // The two assemblies are registered as script references so that
                            // scripts inside the layout can use their types.
                            reporte.AddScriptReference(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", "SuperADMINISTRADOR.Core.dll"));
                            reporte.AddScriptReference(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", "VelleLio.Base.dll"));
                            // These named items expose the values true and false to the layout
                            // scripts under the names "mostrarControles" and "formaContado".
                            reporte.AddNamedItem("mostrarControles", true);
                            reporte.AddNamedItem("formaContado", false);
                            // The layout path is Reports/Especiales/<folder>/<Reporte>.rpx under
                            // the application folder. When ExtraParams is empty, the folder is
                            // "Utilerias"; for example, Reporte "Lista" opens
                            // Reports/Especiales/Utilerias/Lista.rpx.
                            ubicacionRPX = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Especiales", string.IsNullOrEmpty(Parametros.ExtraParams) ? "Utilerias" : Parametros.ExtraParams, Parametros.Reporte + ".rpx");
                            XmlReader layoutReader = XmlReader.Create(ubicacionRPX);
                            reporte.LoadLayout(layoutReader);
                            // Prompting is turned off for every parameter in the layout, so Run
                            // does not stop to ask for values on the server.
                            for (int i = 0; i < reporte.Parameters.Count; i++)
                                reporte.Parameters[i].PromptUser = false;
                            // The filter is only applied when WhereRPX has text and the layout
                            // defines a data source. Without both, the layout's own query runs
                            // unchanged.
                            if (!string.IsNullOrEmpty(Parametros.WhereRPX) && reporte.DataSource != null)
                            {
                                string[] arrWhere = Parametros.WhereRPX.Split('|');
                                // Only SQL data sources can be rewritten. Any other kind of source
                                // is set to null when a filter is given.
                                if (reporte.DataSource is DataDynamics.ActiveReports.DataSources.SqlDBDataSource)
                                {
                                    var dts = (DataDynamics.ActiveReports.DataSources.SqlDBDataSource)reporte.DataSource;
                                    strServer = dts.SQL;
                                    // The position of "ORDER BY" is found in an uppercased copy,
                                    // so the match ignores case. The original SQL is then cut at
                                    // that point, which drops its ordering clause.
                                    pos = strServer.ToUpper().IndexOf("ORDER BY");
                                    if (pos != -1)
                                    {
                                        strServer = dts.SQL.Substring(0, pos);
                                        // WhereRPX must contain a '|', or arrWhere[1] throws. For
                                        // example, the SQL "SELECT * FROM T ORDER BY X" with the
                                        // filter "WHERE A=1|ORDER BY B" becomes "SELECT * FROM T
                                        // WHERE A=1 ORDER BY B".
                                        command = strServer + ' ' + arrWhere[0] + ' ' + arrWhere[1];
                                    }
                                    else
                                    {
                                        // When the SQL has no ORDER BY, the two parts are appended
                                        // without a space between them. Any separator must then
                                        // already be inside the parts.
                                        command = strServer + ' ' + arrWhere[0] + arrWhere[1];
                                    }
                                    // The filtered query runs on the connection string stored in
                                    // sm.cadenaConexion, not on the NHibernate session. The
                                    // results are loaded into a DataTable that replaces the
                                    // layout's source.
                                    string connection = sm.cadenaConexion.ToString();
                                    DataTable tabla = new DataTable("tabla");
                                    SqlConnection conn = new SqlConnection(connection);
                                    SqlCommand cmd = new SqlCommand(command, conn);
                                    conn.Open();
                                    tabla.Load(cmd.ExecuteReader());
                                    cmd.Dispose();
                                    conn.Close();
                                    reporte.DataSource = tabla;
                                }
                                else
                                    reporte.DataSource = null;
                            }
                            // Index 1 is the NombreReporte parameter added earlier in this branch.
                            // The master page title therefore shows the report file name instead
                            // of Parametros.Titulo.
                            rptMaster.Parameters[1].Value = Parametros.Reporte;
                            rptMaster.subReportMaster.Report = reporte;
                            rpt = rptMaster;
                            break;
                        case "CentroCosto":
                            // These catalogue reports receive the NHibernate session, which can be
                            // null when no database is selected.
                            var rptCentrosCostos = new rptCentrosCosto(session);
                            rptCentrosCostos.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCentrosCostos;
                            rpt = rptMaster;
                            break;
                        case "ConceptoGasto":
                            var rptConceptosGastos = new rptConceptosGasto(session);
                            rptConceptosGastos.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptConceptosGastos;
                            rpt = rptMaster;
                            break;
                        case "Puesto":
                            var rptPuestos = new rptPuestos(session);
                            rptPuestos.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptPuestos;
                            rpt = rptMaster;
                            break;
                        case "Linea":
                            var rptLineas = new rptLineas(session);
                            rptLineas.DataSource = ListObject;
                            // Product lines are shown on the landscape master page.
                            rptMasterH.subReportMaster.Report = rptLineas;
                            rpt = rptMasterH;
                            break;
                        case "ArticuloServicio":
                            // TipoContenido 1 selects the detailed list and 3 selects the price
                            // list. Any other value leaves the master page without a body.
                            if (Parametros.TipoContenido == 1)
                            {
                                var rptArticulos = new rptArticulos(sm.nombreEmpresa.ToString());
                                rptArticulos.DataSource = ListObject;
                                rptMaster.subReportMaster.Report = rptArticulos;
                            }
                            else if (Parametros.TipoContenido == 3)
                            {
                                var rptArticuloPrecio = new rptArticulosPrecio();
                                rptArticuloPrecio.DataSource = ListObject;
                                rptMaster.subReportMaster.Report = rptArticuloPrecio;
                            }
                            rpt = rptMaster;
                            break;
                        case "ArticuloCliente":
                            var rptArticuloCliente = new rptArticuloCliente();
                            rptArticuloCliente.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptArticuloCliente;
                            rpt = rptMaster;
                            break;
                        case "DescuentoListaPrecio":
                            // Catalogues that have no design of their own use rptBase. Here it is
                            // given an empty string, whereas the catalogue branch passes it a key
                            // label.
                            var rptDescuentoListaPrecio = new rptBase("");
                            rptDescuentoListaPrecio.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptDescuentoListaPrecio;
                            rpt = rptMaster;
                            break;
                        case "Empresa":
                            var rptEmpresa = new rptEmpresa();
                            rptEmpresa.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptEmpresa;
                            rpt = rptMaster;
                            break;
                        case "UnidadMedida":
                            var rptUnidadMedida = new rptUnidaddeMedida();
                            rptUnidadMedida.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptUnidadMedida;
                            rpt = rptMaster;
                            break;
                        case "Moneda":
                            var rptMonedas = new rptMonedas();
                            rptMonedas.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptMonedas;
                            rpt = rptMaster;
                            break;
                        case "TipoCambio":
                            var rptTiposCambio = new rptBase("");
                            rptTiposCambio.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptTiposCambio;
                            rpt = rptMaster;
                            break;
                        case "ImpuestoVentaCompra":
                            var rptImpuestos = new rptImpuestos();
                            rptImpuestos.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptImpuestos;
                            rpt = rptMaster;
                            break;
                        case "CuentaDeCuentaPorCobrar":
                            var rptCuentaPorCobrar = new rptBase("");
                            rptCuentaPorCobrar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCuentaPorCobrar;
                            rpt = rptMaster;
                            break;
                        case "CuentaDeCuentaPorPagar":
                            var rptCuentaPorPagar = new rptBase("");
                            rptCuentaPorPagar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCuentaPorPagar;
                            rpt = rptMaster;
                            break;
                        case "ConceptoCargoAbonoCuentaPorCobrar":
                            var rptConceptoCargoAbonoCuentaPorCobrar = new rptConceptoCargoAbonoCuentaPorCobrar();
                            rptConceptoCargoAbonoCuentaPorCobrar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptConceptoCargoAbonoCuentaPorCobrar;
                            rpt = rptMaster;
                            break;
                        case "ConceptoCargoAbonoCuentaPorPagar":
                            var rptConceptoCargoAbonoCuentaPorPagar = new rptBase("");
                            rptConceptoCargoAbonoCuentaPorPagar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptConceptoCargoAbonoCuentaPorPagar;
                            rpt = rptMaster;
                            break;
                        case "CuentaInventario":
                            var rptCuentaInventario = new rptCuentaInventario();
                            rptCuentaInventario.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCuentaInventario;
                            rpt = rptMaster;
                            break;
                        case "ConceptoEntradaSalida":
                            var rptConceptoEntradasSalidas = new rptBase("");
                            rptConceptoEntradasSalidas.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptConceptoEntradasSalidas;
                            rpt = rptMaster;
                            break;
                        case "Usuario":
                            var rptUsuarios = new rptBase("");
                            rptUsuarios.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptUsuarios;
                            rpt = rptMaster;
                            break;
                        case "Proveedor":
                            if (Parametros.TipoContenido == 1)
                            {
                                // TipoContenido 1 builds the detailed report and 3 builds the
                                // key-and-name list. The entity name is passed so that the shared
                                // class can label suppliers.
                                var rptClientes = new rptClientes(sm.nombreEmpresa.ToString(), Parametros.Entidad);
                                rptClientes.DataSource = ListObject;
                                // The first assignment is replaced right away by a sorted copy,
                                // ordered by company key, then branch key, then key. The cast
                                // requires ListObject to be a List<object> at run time, and every
                                // row must have those three properties.
                                rptClientes.DataSource = ((List<dynamic>)ListObject).OrderBy(f => f.ClaveEmpresaR).ThenBy(f => f.ClaveSucursalR).ThenBy(f => f.Clave).ToList();
                                rptMaster.subReportMaster.Report = rptClientes;
                            }
                            else if (Parametros.TipoContenido == 3)
                            {
                                var rptClientes = new rptProveedoresClaveNombre();
                                rptClientes.DataSource = ListObject;
                                rptClientes.DataSource = ((List<dynamic>)ListObject).OrderBy(f => f.ClaveEmpresaR).ThenBy(f => f.ClaveSucursalR).ThenBy(f => f.Clave).ToList();                                
                                rptMaster.subReportMaster.Report = rptClientes;
                            }
                            rpt = rptMaster;
                            break;
                        case "Cliente":
                            // The two TipoContenido checks are separate ifs, but a single value
                            // can only match one of them. Rows are sorted the same way as for
                            // suppliers.
                            if (Parametros.TipoContenido == 1)
                            {
                                var rptClientes = new rptClientes(sm.nombreEmpresa.ToString(), Parametros.Entidad);
                                rptClientes.DataSource = ListObject;
                                rptClientes.DataSource = ((List<dynamic>)ListObject).OrderBy(f => f.ClaveEmpresaR).ThenBy(f => f.ClaveSucursalR).ThenBy(f => f.Clave).ToList();
                                rptMaster.subReportMaster.Report = rptClientes;
                            }
                            if (Parametros.TipoContenido == 3)
                            {
                                var rptClientes = new rptClientesClaveNombre();
                                rptClientes.DataSource = ListObject;
                                rptClientes.DataSource = ((List<dynamic>)ListObject).OrderBy(f => f.ClaveEmpresaR).ThenBy(f => f.ClaveSucursalR).ThenBy(f => f.Clave).ToList();
                                rptMaster.subReportMaster.Report = rptClientes;
                            }
                            rpt = rptMaster;
                            break;
                        case "Sucursal":
                            var rptSucursales = new rptSucursales();
                            rptSucursales.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptSucursales;
                            rpt = rptMaster;
                            break;
                        case "ClasePersona":
                            var rptClasePersona = new rptBase("");
                            rptClasePersona.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClasePersona;
                            rpt = rptMaster;
                            break;
                        case "ClaseArticulo":
                            var rptClaseArticulo = new rptBase("");
                            rptClaseArticulo.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseArticulo;
                            rpt = rptMaster;
                            break;
                        case "ClaseCuentaPorCobrar":
                            var rptClaseCuentaPorCobrar = new rptBase("");
                            rptClaseCuentaPorCobrar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseCuentaPorCobrar;
                            rpt = rptMaster;
                            break;
                        case "ClaseCargoAbonoCuentaPorCobrar":
                            var rptClaseCargoAbonoCuentaPorCobrar = new rptBase("");
                            rptClaseCargoAbonoCuentaPorCobrar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseCargoAbonoCuentaPorCobrar;
                            rpt = rptMaster;
                            break;
                        case "ClaseInventario":
                            var rptClaseInventario = new rptBase("");
                            rptClaseInventario.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseInventario;
                            rpt = rptMaster;
                            break;
                        case "ClaseCuentaVenta":
                            var rptClaseCuentaVentaInventario = new rptBase("");
                            rptClaseCuentaVentaInventario.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseCuentaVentaInventario;
                            rpt = rptMaster;
                            break;
                        case "ClaseConceptoEntradaSalida":
                            var rptClaseConceptoEntradaSalida = new rptBase("");
                            rptClaseConceptoEntradaSalida.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseConceptoEntradaSalida;
                            rpt = rptMaster;
                            break;
                        case "ClaseCargoAbonoCuentaPorPagar":
                            var rptClaseCargoAbonoCuentaPorPagar = new rptBase("");
                            rptClaseCargoAbonoCuentaPorPagar.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptClaseCargoAbonoCuentaPorPagar;
                            rpt = rptMaster;
                            break;
                        case "Perfil":
                            var rptPerfiles = new rptPerfiles();
                            rptPerfiles.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptPerfiles;
                            rpt = rptMaster;
                            break;
                        case "CuentaVenta":
                            var rptCuentaVenta = new rptBase("");
                            rptCuentaVenta.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCuentaVenta;
                            rpt = rptMaster;
                            break;
                        case "CuentaTesoreria":
                            var rptCuentaTesoreria = new rptCuentaTesoreria();
                            rptCuentaTesoreria.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCuentaTesoreria;
                            rpt = rptMaster;
                            break;
                        case "ConceptoIngresoEgreso":
                            var rptConceptoIngresoEgresoTesoreria = new rptBase("");
                            rptConceptoIngresoEgresoTesoreria.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptConceptoIngresoEgresoTesoreria;
                            rpt = rptMaster;
                            break;
                        case "CajaChequeraInversion":
                            var rptCajaChequeraInversion = new rptCajasChequerasInversiones();
                            rptCajaChequeraInversion.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCajaChequeraInversion;
                            rpt = rptMaster;
                            break;
                        case "TipoPoliza":
                            var rptTipoPoliza = new rptBase("");
                            rptTipoPoliza.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptTipoPoliza;
                            rpt = rptMaster;
                            break;
                        case "GenerarPolizas":
                            var idEmpresaGenerarPolizas = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var rptGenerarPolizas = new rptGenerarPolizas(session, idEmpresaGenerarPolizas, Parametros.ExtraParams);
                            rptGenerarPolizas.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptGenerarPolizas;
                            rpt = rptMaster;
                            break;
                        case "CuentaCompra":
                            var rptCuentaCompras = new rptCuentaCompras();
                            rptCuentaCompras.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCuentaCompras;
                            rpt = rptMaster;
                            break;
                        case "SerieFolioDocumento":
                            // Series and folios use the same TipoContenido switch and the same
                            // three-key sort as the client and supplier reports.
                            if (Parametros.TipoContenido == 1)
                            {
                                var rptSerieFolio = new rptSeriesFolio();
                                rptSerieFolio.DataSource = ListObject;
                                rptSerieFolio.DataSource = ((List<dynamic>)ListObject).OrderBy(f => f.ClaveEmpresaR).ThenBy(f => f.ClaveSucursalR).ThenBy(f => f.Clave).ToList();
                                rptMaster.subReportMaster.Report = rptSerieFolio;
                            }
                            if (Parametros.TipoContenido == 3)
                            {
                                var rptSerieFolio = new rptSeriesFoliosResumen();
                                rptSerieFolio.DataSource = ListObject;
                                 rptSerieFolio.DataSource = ((List<dynamic>)ListObject).OrderBy(f => f.ClaveEmpresaR).ThenBy(f => f.ClaveSucursalR).ThenBy(f => f.Clave).ToList();
                                
                                rptMaster.subReportMaster.Report = rptSerieFolio;
                            }
                            rpt = rptMaster;
                            break;
                        case "SerieFolioDocumentoCompra":
                            var rptSerieFolioCompra = new rptSeriesFolioCompra();
                            rptSerieFolioCompra.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptSerieFolioCompra;
                            rpt = rptMaster;
                            break;
                        case "TipoComprobanteVenta":
                            var rptTipoComprobanteVenta = new rptDocumentoVenta();
                            rptTipoComprobanteVenta.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptTipoComprobanteVenta;
                            rpt = rptMaster;
                            break;
                        case "DocumentoCompra":
                            var rptTipoComprobanteCompra = new rptDocumentoCompra();
                            rptTipoComprobanteCompra.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptTipoComprobanteCompra;
                            rpt = rptMaster;
                            break;
                        case "CargoAbono":
                            var rptCargoAbono = new rptCargosAbonos();
                            rptCargoAbono.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptCargoAbono;
                            rpt = rptMaster;
                            break;
                        case "MovimientoCXCDetalle":
                            // The inner switch on Parametros.Reporte picks which report the detail
                            // rows feed. A report name it does not list leaves rpt unchanged.
                            switch (Parametros.Reporte)
                            {
                                case "VERIFICADOR DE MOVIMIENTOS":
                                    var serviciosMovimientoCXC = (IServiciosMovimientoCXC)appContext.GetObject("ServiciosMovimientoCXC");
                                    IList<MovimientoCXCDetalleDTO> listaMovimientosVerificador = new List<MovimientoCXCDetalleDTO>();
                                    IList<MovimientoCXCDetalle> listaMovimientosResumenConcepto = new List<MovimientoCXCDetalle>();
                                    // The service fills two separate lists from ListObject through
                                    // out parameters: per-account totals and per-concept totals.
                                    // Each list is bound to its own subreport inside the
                                    // verification report.
                                    serviciosMovimientoCXC.ProcesarVerificadorMovimiento(ListObject, out listaMovimientosVerificador, out listaMovimientosResumenConcepto);
                                    var resumenCuentas = new subRptResumenCuentas();
                                    var resumenConceptos = new subRptResumenConceptoCargoAbonos();
                                    resumenCuentas.DataSource = listaMovimientosVerificador;
                                    resumenConceptos.DataSource = listaMovimientosResumenConcepto;
                                    var idEmpresaMovimientosCxc = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                                    // The arguments are the totals-detail flag, Seleccion, the
                                    // company id, false and null. The company id comes from
                                    // sm.idEmpresa, which must be set.
                                    var rptMovimientoCuentaPorCobrarDetalle = new rptMovimientosCxco(Convert.ToBoolean(Parametros.IsTotalesDetalles), Parametros.Seleccion, idEmpresaMovimientosCxc, false, null);
                                    rptMovimientoCuentaPorCobrarDetalle.DataSource = ListObject;
                                    rptMovimientoCuentaPorCobrarDetalle.subRptResumenCuentas.Report = resumenCuentas;
                                    rptMovimientoCuentaPorCobrarDetalle.subRptResumenConceptos.Report = resumenConceptos;
                                    rptMaster.subReportMaster.Report = rptMovimientoCuentaPorCobrarDetalle;
                                    rpt = rptMaster;
                                    break;
                                case "ANALISIS DE SALDOS":
                                    var rptAnalisisDeSaldos = new rptAnalisisDeSaldos(Parametros.Seleccion);
                                    rptAnalisisDeSaldos.DataSource = ListObject;
                                    rptMaster.subReportMaster.Report = rptAnalisisDeSaldos;
                                    rpt = rptMaster;
                                    break;
                                case "SALDOS":
                                    var idEmpresaSaldosCxc = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                                    // rptSaldos is shared by receivables and payables. The third
                                    // argument is 1 here and 2 in the payables block below.
                                    var rptSaldosCxc = new rptSaldos(Parametros.Seleccion, idEmpresaSaldosCxc, 1);
                                    rptSaldosCxc.DataSource = ListObject;
                                    rptMaster.subReportMaster.Report = rptSaldosCxc;
                                    rpt = rptMaster;
                                    break;
                            }
                            break;
                        case "MovimientoInventarioDetalle":
                            var rptMovimientoDetalle = new rptMovimientosInventario(Convert.ToBoolean(Parametros.IsTotalesDetalles), Parametros.Seleccion);
                            rptMovimientoDetalle.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptMovimientoDetalle;
                            rpt = rptMaster;
                            break;
                        case "MovimientoCXPDetalle":
                            switch (Parametros.Reporte)
                            {
                                case "VERIFICADOR DE MOVIMIENTOS":
                                    var sharedServiciosMovimientoCXP = (IServiciosMovimientoCXP)appContext.GetObject("ServiciosMovimientoCXP");
                                    IList<MovimientoCXPDetalleDTO> listaMovimientosVerificadorCxP = new List<MovimientoCXPDetalleDTO>();
                                    IList<MovimientoCXPDetalle> listaMovimientosResumenConceptoCxP = new List<MovimientoCXPDetalle>();
                                    // The payables verification follows the receivables steps
                                    // above, using the payables service and its own subreport
                                    // classes.
                                    sharedServiciosMovimientoCXP.ProcesarVerificadorMovimiento(ListObject, out listaMovimientosVerificadorCxP, out listaMovimientosResumenConceptoCxP);
                                    var resumenCuentasCxP = new subRptResumenCuentasCXP();
                                    var resumenConceptosCxP = new subRptResumenConceptoCargoAbonosCXP();
                                    resumenCuentasCxP.DataSource = listaMovimientosVerificadorCxP;
                                    resumenConceptosCxP.DataSource = listaMovimientosResumenConceptoCxP;
                                    var rptMovimientoCuentaPorPagarDetalle = new rptMovimientosCxp(Convert.ToBoolean(Parametros.IsTotalesDetalles), Parametros.Seleccion);
                                    rptMovimientoCuentaPorPagarDetalle.DataSource = ListObject;
                                    rptMovimientoCuentaPorPagarDetalle.subRptResumenCuentas.Report = resumenCuentasCxP;
                                    rptMovimientoCuentaPorPagarDetalle.subRptResumenConceptos.Report = resumenConceptosCxP;
                                    rptMaster.subReportMaster.Report = rptMovimientoCuentaPorPagarDetalle;
                                    rpt = rptMaster;
                                    break;
                                case "ANALISIS DE SALDOS":
                                    var rptAnalisisDeSaldos = new rptAnalisisDeSaldos(Parametros.Seleccion);
                                    rptAnalisisDeSaldos.DataSource = ListObject;
                                    rptMaster.subReportMaster.Report = rptAnalisisDeSaldos;
                                    rpt = rptMaster;
                                    break;
                                case "SALDOS":
                                    var idEmpresaSaldosCxP = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                                    var rptSaldosCxp = new rptSaldos(Parametros.Seleccion, idEmpresaSaldosCxP, 2);
                                    rptSaldosCxp.DataSource = ListObject;
                                    rptMaster.subReportMaster.Report = rptSaldosCxp;
                                    rpt = rptMaster;
                                    break;
                            }
                            break;
                        case "DispersiondeProducciones":
                            var rptDispersiondeProducciones = new rptDispersiondeProducionesporDestino();
                            rptDispersiondeProducciones.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptDispersiondeProducciones;
                            rpt = rptMaster;
                            break;
                        case "ListadoPedimentos":
                            var rptInformacionAduanera = new rptInformacionAduanera(Convert.ToBoolean(Parametros.IsTotalesDetalles), Parametros.Seleccion);
                            rptInformacionAduanera.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptInformacionAduanera;
                            rpt = rptMaster;
                            break;
                        case "RelacionAnaliticaClienteAnualizado":
                            // One class serves both annualized reports. The second argument is 1
                            // for clients and 2 for suppliers, and both are placed on the
                            // landscape master page.
                            var rptRelacionesClientes = new rptRelacionesAnaliticasAnualizadoClientes(Parametros.ExtraParams, 1);
                            rptRelacionesClientes.DataSource = ListObject;
                            rptMasterH.subReportMaster.Report = rptRelacionesClientes;
                            rpt = rptMasterH;
                            break;
                        case "RelacionAnaliticaProveedorAnualizado":
                            var rptRelacionesProveedores = new rptRelacionesAnaliticasAnualizadoClientes(Parametros.ExtraParams, 2);
                            rptRelacionesProveedores.DataSource = ListObject;
                            rptMasterH.subReportMaster.Report = rptRelacionesProveedores;
                            rpt = rptMasterH;
                            break;
                        case "ESTADO DE CUENTA":
                            // ExtraParams is passed as text, with a fixed second argument of 1.
                            var rptEstado1 = new rptEstadodeCuenta(Parametros.ExtraParams, 1);
                            rptEstado1.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptEstado1;
                            rpt = rptMaster;
                            break;
                        case "ESTADO DE CUENTA ANUALIZADO":
                            var rptEstado2 = new rptEstadodeCuentaAnualizado();
                            rptEstado2.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptEstado2;
                            rpt = rptMaster;
                            break;
                        case "rptDiarioVentas":
                            var idEmpresaVentasDiario = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var parametrosVentasDiario = Parametros.Seleccion.Split('|');
                            var servicioEstructuraNivelVentasDiario = (IServiciosEstructuraNivel)appContext.GetObject("ServiciosEstructuraNivel");
                            // The first row's NumImpuestos picks the orientation. A value of 1
                            // uses the portrait master page, while any other value, or an empty
                            // list, uses the landscape one. Parametros.Seleccion is split on '|'
                            // and passed as an array together with the level structure of type 1.
                            if (ListObject.Count > 0)
                                if (ListObject[0].GetType().GetProperty("NumImpuestos").GetValue(ListObject[0], null) == 1)
                                {
                                    var rptDiarioVentas = new rptDiarioVentas(parametrosVentasDiario, servicioEstructuraNivelVentasDiario.BuscarEstructuraPorTipo(1), session, idEmpresaVentasDiario,Objetos);
                                    rptDiarioVentas.DataSource = ListObject;
                                    rptMaster.subReportMaster.Report = rptDiarioVentas;
                                    rpt = rptMaster;
                                }
                                else
                                {
                                    var rptDiarioVentas = new rptDiarioVentas(parametrosVentasDiario, servicioEstructuraNivelVentasDiario.BuscarEstructuraPorTipo(1), session, idEmpresaVentasDiario,Objetos);
                                    rptDiarioVentas.DataSource = ListObject;
                                    rptMasterH.subReportMaster.Report = rptDiarioVentas;
                                    rpt = rptMasterH;
                                }
                            else
                            {
                                var rptDiarioVentas = new rptDiarioVentas(parametrosVentasDiario, servicioEstructuraNivelVentasDiario.BuscarEstructuraPorTipo(1), session, idEmpresaVentasDiario,Objetos);
                                rptDiarioVentas.DataSource = ListObject;
                                rptMasterH.subReportMaster.Report = rptDiarioVentas;
                                rpt = rptMasterH;
                            }
                            break;
                        case "rptDiarioCompras":
                            var idEmpresaComprasDiario = Convert.ToInt32(int.Parse(sm.idEmpresa.ToString()));
                            var parametrosComprasDiario = Parametros.Seleccion.Split('|');
                            var servicioEstructuraNivelComprasDiario = (IServiciosEstructuraNivel)appContext.GetObject("ServiciosEstructuraNivel");
                            // The purchase journal always uses the landscape master page and,
                            // unlike the sales journal, takes no Objetos argument.
                            var rptDiarioCompras = new rptDiarioCompras(parametrosComprasDiario, servicioEstructuraNivelComprasDiario.BuscarEstructuraPorTipo(1), session, idEmpresaComprasDiario);
                            rptDiarioCompras.DataSource = ListObject;
                            rptMasterH.subReportMaster.Report = rptDiarioCompras;
                            rpt = rptMasterH;
                            break;
                        case "rptDiarioTesoreria":
                            // The treasury journal is given 0 as its company id, not the value
                            // from sm.
                            var idEmpresaTesoreriaDiario = 0;
                            var parametrosTesoreriaDiario = Parametros.Seleccion.Split('|');
                            var rptDiarioTesoreria = new rptDiarioTesoreria(parametrosTesoreriaDiario, session, idEmpresaTesoreriaDiario);
                            rptDiarioTesoreria.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptDiarioTesoreria;
                            rpt = rptMaster;
                            break;
                        case "ConsignadoA":
                            var serviciosCliente = (IServiciosCliente)appContext.GetObject("ServiciosCliente");
                            // Seleccion must hold a client id that int.Parse can read. The heading
                            // is built from that client's Clave and Nombre.
                            var cliente = serviciosCliente.FindById(int.Parse(Parametros.Seleccion));
                            var rptConsignadoA = new rptConsignadoA(string.Format("Cliente: {0} {1}", cliente.Clave, cliente.Nombre));
                            rptConsignadoA.DataSource = ListObject;
                            rptMaster.subReportMaster.Report = rptConsignadoA;
                            rpt = rptMaster;
                            break;
                        case "ConfiguracionGlobal":
                            // The title decides the layout. Only "CONFIGURACIÓN - DIVERSOS",
                            // compared after uppercasing in the current culture, gives the
                            // miscellaneous report; every other title gives the budgets report.
                            if (parametroTitulo.Value.ToUpper().ToString() == "CONFIGURACIÓN - DIVERSOS")
                            {
                                var rptDiversos = new rptDiversos(sm.nombreEmpresa.ToString());
                                rptDiversos.DataSource = ListObject;
                                rptMaster.subReportMaster.Report = rptDiversos;
                                rpt = rptMaster;
                            }
                            else
                            {
                                var rptPresupuestos = new rptPresupuestos();
                                rptPresupuestos.DataSource = ListObject;
                                rptMaster.subReportMaster.Report = rptPresupuestos;
                                rpt = rptMaster;
                            }
                            break;
                        // This case builds no report, so rpt keeps its earlier value.
                        case "rptPagare":
                            break;
                    }
                    // Rows are counted again after the switch, so data filled in by the query path
                    // also sets HasRecords.
                    if (ListObject != null)
                    {
                        if (ListObject.GetType().Name == "DataTable")
                        {
                            if (ListObject.Rows.Count > 0)
                                ViewData["HasRecords"] = true;
                        }
                        else
                        {
                            if (ListObject.Count > 0)
                                ViewData["HasRecords"] = true;
                        }
                        // An RPX report counts as having records even when ListObject is empty,
                        // because its data comes from the layout or from the filtered SQL.
                        if (Parametros.Entidad == "RPX")
                            ViewData["HasRecords"] = true;
                    }
                }
                else
                {
                    // tipo2 stays true for the entities that are reshaped into key and name rows
                    // and then printed with the generic rptBase below. Branches that build their
                    // own report set it to false.
                    bool tipo2 = true;
                    var item = new List<object>();
                    // These rows are object arrays in this order: company key, branch key, key,
                    // name, company name and branch name.
                    if (Parametros.Entidad.ToString() == "Proveedor" || Parametros.Entidad == "Usuario" || Parametros.Entidad == "Cliente")
                    {
                        foreach (var x in ListObject)
                        {
                            var field = (object[])x;
                            var campos = new RptIdClaveNombre();
                            long clave = 0;
                            // A key that parses as a number is passed to RellenaCeros with
                            // Parametros.NumeroCeros. A key that does not parse is kept as its
                            // original text.
                            bool parseado = long.TryParse(field[2].ToString(), out clave);
                            // The company and branch keys are converted to int and passed to
                            // JsonManager.RellenaCeros with 3 as the second argument.
                            campos.ClaveEmpresa = JsonManager.RellenaCeros(Convert.ToInt32(field[0]).ToString(), 3);
                            campos.ClaveSucursal = JsonManager.RellenaCeros(Convert.ToInt32(field[1]).ToString(), 3);
                            if (parseado)
                                campos.Clave = JsonManager.RellenaCeros(Convert.ToInt32(field[2]).ToString(), Convert.ToInt16(Parametros.NumeroCeros));
                            else
                                campos.Clave = field[2].ToString();
                            campos.Nombre = field[3].ToString();
                            campos.NombreEmpresa = field[4].ToString();
                            campos.NombreSucursal = field[5].ToString();
                            item.Add(campos);
                        }
                    }
                    else if (Parametros.Entidad == "Sucursal")
                    {
                        // Branch rows have four fields: company key, key, name and company name.
                        foreach (var x in ListObject)
                        {
                            var field = (object[])x;
                            var campos = new RptIdEmpClaveNombre();
                            campos.ClaveEmpresa = JsonManager.RellenaCeros(Convert.ToInt32(field[0]).ToString(), 3);
                            campos.Clave = JsonManager.RellenaCeros(Convert.ToInt32(field[1]).ToString(), Convert.ToInt16(Parametros.NumeroCeros));
                            campos.Nombre = field[2].ToString();
                            campos.NombreEmpresa = field[3].ToString();
                            item.Add(campos);
                        }
                    }
                    else if (Parametros.Entidad == "TipoComprobanteVenta")
                    {
                        // Sales document types only carry a key and a name.
                        foreach (var x in ListObject)
                        {
                            var field = (object[])x;
                            var campos = new RptIdTipoDocClaveNombre();
                            campos.Clave = JsonManager.RellenaCeros(Convert.ToInt32(field[0]).ToString(), Convert.ToInt16(Parametros.NumeroCeros));
                            campos.Nombre = field[1].ToString();
                            item.Add(campos);
                        }
                    }
                    else if (Parametros.Entidad == "ArticuloServicio")
                    {
                        // Article keys are kept as text without any formatting, and these rows go
                        // to their own key-and-name design instead of rptBase.
                        foreach (var x in ListObject)
                        {
                            var field = (object[])x;
                            var campos = new RptIdClaveNombreArticulo();
                            campos.ClaveEmpresa = JsonManager.RellenaCeros(Convert.ToInt32(field[0]).ToString(), 3);
                            campos.ClaveSucursal = JsonManager.RellenaCeros(Convert.ToInt32(field[1]).ToString(), 3);
                            campos.Clave = field[2].ToString();
                            campos.Nombre = field[3].ToString();
                            campos.NombreEmpresa = field[4].ToString();
                            campos.NombreSucursal = field[5].ToString();
                            item.Add(campos);
                        }
                        var rptArticulos = new rptClaveNombreArticulos();
                        rptArticulos.DataSource = item;
                        rptMaster.subReportMaster.Report = rptArticulos;
                        rpt = rptMaster;
                        tipo2 = false;
                    }
                    else if (Parametros.Entidad == "TipoCambio")
                    {
                        // Exchange rates are turned into TipoCambio entities. Each row holds an
                        // id, date, sale rate, purchase rate, currency name and currency key.
                        tipo2 = false;
                        var itemCambio = new List<TipoCambio>();
                        foreach (var x in ListObject)
                        {
                            var field = (object[])x;
                            // The id and the currency key pass through Convert.ToInt16, so a value
                            // above 32767 throws an OverflowException.
                            itemCambio.Add(new TipoCambio { Id = (int)Convert.ToInt16(field[0]), Fecha = Convert.ToDateTime(field[1]), Venta = (decimal)Convert.ToDecimal(field[2]), Compra = (decimal)Convert.ToDecimal(field[3]), Moneda = new Moneda { Nombre = field[4].ToString(), Clave = (int)Convert.ToInt16(field[5]) } });
                        }
                        var rptTipoCambio = new rptBase("");
                        rptTipoCambio.DataSource = itemCambio;
                        rptMaster.subReportMaster.Report = rptTipoCambio;
                        rpt = rptMaster;
                    }
                    else if (Parametros.Entidad == "MetodoPago")
                    {
                        // Payment methods, annual budget tables and policy corrections bind
                        // ListObject as it is, without reshaping it.
                        var rptMetodosPago = new rptMetodosPagos();
                        rptMetodosPago.DataSource = ListObject;
                        rptMaster.subReportMaster.Report = rptMetodosPago;
                        rpt = rptMaster;
                        tipo2 = false;

                    }
                    else if (Parametros.Entidad == "TablaPresupuestoAnual")
                    {
                        var rptTablaPresupuestoAnual = new rptTablaPresupuestoAnual();
                        rptTablaPresupuestoAnual.DataSource = ListObject;
                        rptMaster.subReportMaster.Report = rptTablaPresupuestoAnual;
                        rpt = rptMaster;
                        tipo2 = false;
                    }
                    else if (Parametros.Entidad == "CorreccionPoliza")
                    {
                        var rptCorreccionPoliza = new rptCorreccionPoliza();
                        rptCorreccionPoliza.DataSource = ListObject;
                        rptMaster.subReportMaster.Report = rptCorreccionPoliza;
                        rpt = rptMaster;
                        tipo2 = false;
                    }
                    else
                    {
                        // Any other entity is read through dynamic Clave and Nombre properties. A
                        // row without either property throws at run time.
                        foreach (var field in ListObject)
                        {
                            var campos = new RptClaveNombre();
                            long clave = 0;
                            bool parseado;
                            // For these three entities, the key column is printed blank.
                            if (Parametros.Entidad != "Disponible" && Parametros.Entidad != "PuestoDesempena" && Parametros.Entidad != "ObservacionCancelacion")
                            {
                                // The key is turned into text whether or not it parses. Only when
                                // it fails to parse is the original value assigned directly, which
                                // must then already be a string.
                                parseado = long.TryParse((string)field.Clave.ToString(), out clave);
                                if (parseado)
                                    campos.Clave = field.Clave.ToString();
                                else
                                    campos.Clave = field.Clave;
                            }
                            else
                            {
                                campos.Clave = "";
                            }
                            campos.Nombre = field.Nombre;
                            item.Add(campos);
                        }
                    }
                    if (tipo2)
                    {
                        // rptBase is labelled with EtiquetaClave. When that label is empty, the
                        // entity name is used instead; for example, "Usuario" with an empty label
                        // gives the column title "Usuario".
                        var rptSucursales = new rptBase(Parametros.EtiquetaClave == "" ? Parametros.Entidad : Parametros.EtiquetaClave);
                        rptSucursales.DataSource = item;
                        rptMaster.subReportMaster.Report = rptSucursales;
                        rpt = rptMaster;
                    }
                    // The catalogue prints (tipoReporte false) show their rows, as the other reports do.
                    if (ListObject != null && ListObject.Count > 0)
                        ViewData["HasRecords"] = true;
                    parametroTitulo.Key = "NombreReporte";
                    parametroTitulo.Value = Parametros.Titulo;
                    // The catalogue branch adds an EtiquetaTotales parameter and no Rango or
                    // company-name parameters. Only rptMaster receives them, so catalogues always
                    // print on the portrait master page.
                    var parametroTotales = new DataDynamics.ActiveReports.Parameter();
                    parametroTotales.Key = "EtiquetaTotales";
                    parametroTotales.Value = Parametros.EtiquetaTotales;
                    rptMaster.Parameters.Add(parametroEmpresa);
                    rptMaster.Parameters.Add(parametroTitulo);
                    rptMaster.Parameters.Add(parametroTotales);
                }
                // Every print on this path is written to the activity log as an Impresion
                // movement, with the entity name and the title.
                if (Parametros.Entidad != "BaseDatos")
                {
                    var _bitacoraDataAccess = (IServiciosBitacora)appContext.GetObject("ServiciosBitacora");
                    // The company, branch and user ids in sm must all parse as integers, or the
                    // log entry throws after the report has been built but before it is run.
                    int empresaId = int.Parse(sm.idEmpresa.ToString());
                    int sucursalId = int.Parse(sm.idSucursal.ToString());
                    int usuarioId = int.Parse(sm.idUsuario.ToString());
                    string empresaNombre = sm.nombreEmpresa.ToString();
                    string sucursalNombre = sm.nombreSucursal.ToString();
                    string usuarioNombre = sm.nombreUsuario.ToString();
                    var bitacora = new Bitacora(empresaId, empresaNombre, sucursalId, sucursalNombre, usuarioId, usuarioNombre, Parametros.Entidad, EnumTipoMovimiento.Impresion, Parametros.Titulo);
                    // The log entry is saved through the connection string in sm.cadenaConexion.
                    _bitacoraDataAccess.GrabarBitacora(bitacora, sm.cadenaConexion.ToString());
                }
                // Clearing ListObject does not affect the reports, because each one already holds
                // its own reference to the data it was given as DataSource.
                ListObject = null;
            }
            // A name is only derived when the report has none. It is built from the title by
            // turning each character that Windows does not allow in file names into a space.
            if (rpt.Name == null)
            {
                // For example, the title "Ventas 01/02: Norte" becomes the name "Ventas 01 02
                // Norte".
                rpt.Name = Parametros.Titulo.Replace('/', ' ').Replace('\\', ' ').Replace(':', ' ').Replace('*', ' ').Replace('?', ' ').Replace('"', ' ').Replace('<', ' ').Replace('>', ' ');
            }

            // The report is stored in LastReport before it runs, so that member holds this report
            // even if Run throws.
            LastReport = rpt;
            // Run builds all the pages on the server before the view renders them. Layout scripts
            // and data binding run at this point.
            rpt.Run();
            // The parameter panel is hidden because every parameter has already been set in code.
            rpt.ShowParameterUI = false;
            ViewData["Report"] = rpt;
            ViewData["Title"] = Parametros.Titulo;
            // Printing is only allowed for the entity "_DocumentoVenta". Every other report is
            // shown with printing disabled.
            ViewData["AllowPrint"] =(Parametros.Entidad=="_DocumentoVenta");
            // Export follows the access check made at the start, so it is allowed whenever that
            // check was skipped or returned true.
            ViewData["AllowExport"] = hasPermission;
            return View();
        }
    }
}
