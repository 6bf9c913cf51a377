/*
 * Builds and runs the receivables and payables balance reports. ConstruccionParaConsultaSaldo
 * turns a positional array of client-side filters into an HQL select over movement detail rows,
 * with its order-by clause. It also builds a pipe-separated selection string and a
 * ParametrosReporteDTO, and hands all of them back through out parameters. visualizador takes such
 * a DTO and a list of rows, sets the matching subreport inside an rptMasterPage, stores and runs
 * it, and for balance and statement reports writes a PDF into a mail folder. ActualizarIds and
 * ActualizarDetalles update movement detail data through services taken from the Spring context.
 */
namespace SuperADMINISTRADOR.Web.Controllers {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;

    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Export.Pdf;

    using VelleLio.Base.Data;
    using VelleLio.Base.Handlers;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    using NHibernate;
    using System.Data.SqlClient;
    using System.Data.OleDb;

    using Spring.Context;
    using Spring.Context.Support;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Web.Reports;
    using System.IO;
    using System.Text;
    using System.Linq;


    public partial class CuentasPorCobrarController : SuperAdminController {

        /// <summary>
        /// Returns the full path of the exported PDF for the SALDOS and DatosEspeciales reports,
        /// and an empty string in every other case, including when a PDF is written under the
        /// report title.
        /// </summary>
        internal string visualizador(ParametrosReporteDTO Parametros, IList<object> ListObject, string TipoEnvio = "") {
            var sm = new SessionManager();
            this.ViewData["HasRecords"] = false;
            IApplicationContext ctx = ContextRegistry.GetContext();

            Parameter paramEmp = new Parameter();
            Parameter paramEmpNom = new Parameter();
            Parameter paramTipoRepo = new Parameter();

            // Without a current database the master page is built with a null NHibernate session.
            NHibernate.ISession sesion = null;
            if (sm.currentDataBase != null) {
                sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString());
            }

            rptMasterPage mster = new rptMasterPage(sesion, false, true, false, false, true, false, false);

            // paramEmp is added to the master even when sm.idEmpresa is null; its key and value
            // are only filled when a company is set.
            Parameter rango = new Parameter() { Key = "Rango", Value = Parametros.Rango };
            if (sm.idEmpresa != null) {
                paramEmp.Key = "idEmpresa";
                paramEmp.Value = sm.idEmpresa.ToString();
            }
            paramEmpNom.Key = "NombreEmpresa";
            paramEmpNom.Value = ObtenerNombreEmpresaFiltro(paramEmpNom, ListObject);
            Parameter paramNomRep = new Parameter() { Key = "NombreReporte", Value = Parametros.Titulo };
            mster.Parameters.Add(paramEmp);
            mster.Parameters.Add(paramNomRep);
            mster.Parameters.Add(rango);
            mster.Parameters.Add(paramEmpNom);

            // A non-empty TipoEnvio means the report is being sent by mail. Forcing Reporte to
            // DatosEspeciales sends the switch below to rptSaldosDatosEspeciales and makes the
            // export step return a file path.
            if (!string.IsNullOrEmpty(TipoEnvio)) {
                paramNomRep.Key = "NombreReporte";
                paramNomRep.Value = Parametros.Titulo.Replace("ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR COBRAR", "ESTADO DE CUENTA");
                Parametros.Reporte = "DatosEspeciales"; // Todos los correos deben de salir con el formato de Est de Cuenta cuando salen de análisis de antigüedad
            }

            int idEmpresa = 0;
            // A report is only assigned here when Entidad is MovimientoCXCDetalle and Reporte is
            // one of the three listed values. ANALISIS DE SALDOS gets no DataSource from this
            // method, while SALDOS and DatosEspeciales are bound to ListObject.
            switch (Parametros.Entidad) {
                case "MovimientoCXCDetalle":
                    switch (Parametros.Reporte) {
                        case "ANALISIS DE SALDOS":
                            rptAnalisisDeSaldos lstAnalisisSaldo = new rptAnalisisDeSaldos(Parametros.Seleccion);
                            mster.subReportMaster.Report = lstAnalisisSaldo;
                            rpt = mster;
                            break;
                        case "SALDOS":
                            // int.Parse throws if sm.idEmpresa is null or not numeric, so these
                            // two branches need a company in the session.
                            idEmpresa = int.Parse(sm.idEmpresa.ToString());
                            rptSaldos SaldosSaldo = new rptSaldos(Parametros.Seleccion, idEmpresa, 1); // 1:Normal, 2:Detallado x Empresa, 3: Detallado x Sucursal
                            SaldosSaldo.DataSource = ListObject;
                            mster.subReportMaster.Report = SaldosSaldo;
                            rpt = mster;
                            break;
                        case "DatosEspeciales":
                            idEmpresa = int.Parse(sm.idEmpresa.ToString());
                            rptSaldosDatosEspeciales SaldosSaldoDatosEspeciales = new rptSaldosDatosEspeciales(Parametros.Seleccion, idEmpresa, 1); // 1:Normal, 2:Detallado x Empresa, 3: Detallado x Sucursal
                            SaldosSaldoDatosEspeciales.DataSource = ListObject;
                            mster.subReportMaster.Report = SaldosSaldoDatosEspeciales;
                            rpt = mster;
                            break;
                    }
                    break;
            }

            
            // Characters that are not allowed in file names are replaced with spaces. For example,
            // a title "SALDOS A/B: C" becomes "SALDOS A B  C".
            if (rpt.Name == null) {
                rpt.Name = Parametros.Titulo.Replace('/', ' ').Replace('\\', ' ').Replace(':', ' ').Replace('*', ' ').Replace('?', ' ').Replace('"', ' ').Replace('<', ' ').Replace('>', ' ');
            }
            
            // The report is stored in the session and in ReportesController.LastReport before Run,
            // so both hold the same object that is run and shown.
            this.Session.Add("LastReport", rpt);
            ReportesController.LastReport = rpt;
            rpt.Run();
            rpt.ShowParameterUI = false;
            this.ViewData["Report"] = rpt;
            this.ViewData["Title"] = Parametros.Titulo;
            // Printing is allowed only for the _DocumentoVenta entity.
            this.ViewData["AllowPrint"] = Parametros.Entidad == "_DocumentoVenta" ? true : false;
            
            // Statement, annualised statement, daily sales analysis, SALDOS and DatosEspeciales
            // reports are also exported to PDF under SystemUrl/Reports/Correo, taken from the
            // pathSettings configuration section.
            if (Parametros.Entidad == "ESTADO DE CUENTA" ||
                Parametros.Entidad == "ESTADO DE CUENTA ANUALIZADO" ||
                Parametros.Entidad == "rptAnalisisVentaDia" ||
                Parametros.Reporte == "SALDOS" ||
                Parametros.Reporte == "DatosEspeciales"){
                PathSettings rutas = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                string folderPath = Path.Combine(rutas.SystemUrl, "Reports", "Correo");

                // The folder is created if it is missing, and every file already in it is deleted
                // before each export, so files left by earlier calls are removed.
                if (!Directory.Exists(folderPath)) {
                    //Nos aseguramos de que exist el directorio.
                    Directory.CreateDirectory(folderPath);
                }

                // eliminar todos los archivos de la carpeta de correos
                foreach (string file in Directory.EnumerateFiles(folderPath)) {
                    if (System.IO.File.Exists(file)) {
                        System.IO.File.Delete(file);
                    }
                }

                PdfExport pdf = new PdfExport();
                // For SALDOS and DatosEspeciales, the tick count gives each export its own file
                // name, and that path is what the caller receives.
                if (Parametros.Reporte == "SALDOS" || Parametros.Reporte == "DatosEspeciales") {
                    string path = Path.Combine(folderPath, "SALDOS" + DateTime.Now.Ticks.ToString() + ".pdf");
                    pdf.Export(rpt.Document, path);
                    return path;
                } else {
                    // Other reports are written as Titulo plus ".pdf", and the method still
                    // returns an empty string for them.
                    pdf.Export(rpt.Document, Path.Combine(folderPath, Parametros.Titulo + ".pdf"));
                }
            }
            return "";
        }

        /// <summary>
        /// Returns true only when sm.nombreEmpresa exactly matches one of three fixed company
        /// names. The comparison is case-sensitive. ActualizarDetalles does nothing for these
        /// companies.
        /// </summary>
        public bool esCYVANO() {
            return sm.nombreEmpresa == "EMPRESA MODELO UNO, S.A. DE C.V." ||
                            sm.nombreEmpresa == "EMPRESA MODELO DOS SAPI" ||
                            sm.nombreEmpresa == "EMPRESA MODELO TRES SAPI";
        }

        /// <summary>
        /// Método encargado de filtrar las consultas de los reportes de cuentas por cobrar y cuentas por pagar, los campos que recibe son los siguientes
        /// </summary>
        /// <param name="tipo">Este campo indica si es cuentas por cobrar (1), o cuentas por pagar (2)</param>
        /// <param name="_SC">Servicio de clientes</param>
        /// <param name="parametros">Arreglo de filtros enviados desde el cliente</param>
        /// <param name="homeParametros">Objeto a llenar el cual tendrá los datos de consulta</param>
        /// <param name="mostrarFacturasPagadas">Bit que indica si se mostrar las facturas pagadas</param>
        /// <param name="claveCliente">Va nula desde el cliente</param>
        /// <param name="correo">Va desactivado desde el cliente</param>
        /// <param name="ids">Va desactivado desde el cliente</param>
        /// <param name="considerarTodosAbonos">Si esta en true manda considerar todos los abonos de la factura en el saldo sin importar la cuenta cte</param>
        internal void ConstruccionParaConsultaSaldo(int tipo, IServiciosCliente _SC, string[] parametros, out ParametrosReporteDTO homeParametros, out bool ordenarPorEmpresa, out string hql, out bool verHistorico, out string[] arrOrdenado, out bool mostrarFacturasPagadas, out bool soloNegativos, out int vencimientos, out string entCuenta, out string entCliProv, string claveCliente = "", bool correo = false, bool ids = false, bool considerarTodosAbonos = false) {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario srvUsr = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos _SBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<object> ListObject = new List<object>();
            homeParametros = new ParametrosReporteDTO();
            StringBuilder queSeleccionar = new StringBuilder();
            ordenarPorEmpresa = false;
            StringBuilder SbExtraTabla = new StringBuilder();

            StringBuilder Seleccion = new StringBuilder();
            string stringSeleccionInicio = "";
            string selecionEmpresaOrdenada = "";
            string seleccionClienteOrdenado = "";
            string selecionCuentaOrdenada = "";
            string selectAbono = "";
            hql = "";
            string sentidoOrdenamiento = "";
            // parametros is positional: slot 0 is the cut-off date, 17 is the history flag and 18
            // is the paid-invoices flag. bool.Parse throws on anything other than "true" or
            // "false" in any letter case.
            verHistorico = bool.Parse(parametros.GetValue(17).ToString());
            mostrarFacturasPagadas = bool.Parse(parametros.GetValue(18).ToString());
            soloNegativos = false;
            vencimientos = 0;

            // Due-date days and the negatives-only flag exist only for receivables and only when
            // the array has more than 19 entries; otherwise they stay 0 and false.
            if (tipo == 1) {
                if (parametros.Length > 19) {
                    vencimientos = int.Parse(parametros.GetValue(19).ToString());
                    soloNegativos = bool.Parse(parametros.GetValue(20).ToString());
                }
            }
            // Optional trailing slots: 29 turns on showing zeros, and 33 turns on the currency
            // columns and the join they need. Shorter arrays leave both false.
            bool numeroCeros = parametros.Count() > 29 ? bool.Parse(parametros[29].ToString()) : false;

            bool mostrarPromedioDias = parametros.Count() > 33 ? bool.Parse(parametros[33].ToString()) : false;

            // The entity, concept, account, detail and client/supplier names used in the HQL are
            // picked by tipo. Any tipo other than 1 builds the payables names.
            string entidad = tipo == 1 ? "MovimientoCXC" : "MovimientoCXP";
            string entConceptoMov = tipo == 1 ? "ConceptoCargoAbonoCXC" : "ConceptoCargoAbonoCXP";
            entCuenta = tipo == 1 ? "CXC" : "CXP";
            string entMovDetail = tipo == 1 ? "MovimientoCXCDetalle" : "MovimientoCXPDetalle";
            entCliProv = tipo == 1 ? "Cliente" : "Proveedor";
            string nombreCuenta = tipo == 1 ? "CuentaPorCobrar" : "CuentaPorPagar";

            //Generar el string de selección para el reporte html3.2
            Seleccion.Append(parametros.GetValue(4).ToString() == "1" ? "true|" : "false|"); // rango
            // Slot 8 gives the sort direction used for every order-by term: "1" means ascending,
            // anything else means descending.
            sentidoOrdenamiento = parametros.GetValue(8).ToString() == "1" ? "asc" : "desc";


            // Arrays with fewer than 20 entries get no series filter, a factura value of "0" and
            // consignatario 0.
            string seriesFiltrados = parametros.Count() < 20 ? "" : parametros.GetValue(21).ToString();
            string facturasFiltradas = parametros.Count() < 20 ? "0" : parametros.GetValue(22).ToString(); ;

            int consignatarioFiltrado = parametros.Count() < 20 ? 0 : int.Parse(parametros.GetValue(23).ToString());

            string anioInicio = Convert.ToDateTime(parametros.GetValue(0).ToString()).Year.ToString() + "0101";
            // The cut-off becomes a yyyyMMdd string. SQL Server style 112 in convert produces the
            // same format, so the plain string comparisons below order dates correctly.
            string fechaFiltrada = Convert.ToDateTime(parametros.GetValue(0).ToString()).ToString("yyyyMMdd");

            // The position of these columns is the layout of each row the query returns. Columns
            // for tipo 1 or tipo 2 are added after them, so new columns belong at the end.
            string camposSeleccionar = " det.FechaCancelacion, c.Id, c.Direccion, nullif(va.Clave,0), nullif(va.Nombre,''), det." + entCuenta + ".Clave, c.Clave, c.Nombre, det." + entConceptoMov + ".NombreCorto, det.DocuSerie, det.DocuNumero, det." + entidad + ".Empresa.Id, det." + entidad + ".Empresa.Clave, det." + entidad + ".Empresa.Nombre, det.FechaVencimiento, det." + entidad + ".Fecha, c.TotalReporte.Clave, c.TotalReporte.Nombre, det." + entidad + ".TipoPoliza.Clave, det." + entidad + ".Clave, det." + entidad + ".Sucursal.Clave, det." + entidad + ".Sucursal.Nombre, det.ImporteCargo, det.ImporteAbonado, det.ImporteAbono, det.FormaPago, coalesce(c.Rfc,''), det.Id, det.DocuAfectaSerie, det.DocuAfectaNumero ";

            // When mostrarPromedioDias is false, constants '' and 0 take the place of the three
            // currency columns. The later columns then keep the same positions whether or not the
            // moneda join is present.
            if (tipo == 1) {
                MovimientoCXCDetalle detalle = new MovimientoCXCDetalle();
                Cliente cliente = new Cliente();
                FormaPago formaPago = new FormaPago();
                // Esta parte y la que le sigue se encargan de generar la agrupación del cliente (c.Grupo) para las cuentas por cobrar.
                // Un grupo se compoe de una clave y un nombre, por ello aparecen las variables c.Grupo.Clave y c.Grupo.Nombre.

                camposSeleccionar += ", det.Diferencia , det.ImporteFactura , coalesce(con.Clave,0) , coalesce(con.Nombre,'') , det.FolioPago , c.SuspenderCredito , det.ConceptoCargoAbonoCXC.Tipo.Clave , det.CXC.Nombre , coalesce(grupo.Clave, 0) , coalesce(grupo.Nombre, '') , coalesce(grupoTipo.Clave, 0) , coalesce(grupoTipo.Nombre, '') , coalesce(grupoTipo.Orden, 0) , coalesce(det.NumeroGuia, '') , coalesce(venta.TipoCambio, coalesce(det.ImpMonedaExtranjera,0)) , coalesce(c.DatosContactoUno,'') , coalesce(det.Iva,0) , coalesce(det.SubTotal,0) , coalesce(c.FormaPago.Id,0) , coalesce((select fp.Nombre from FormaPago fp where fp.Id = c.FormaPago.Id),'') , coalesce(c.LimiteCredito,0) "
                    + ((mostrarPromedioDias) ? ", coalesce(moneda.Clave,'') " : ",''")
                    + ", coalesce(det.IdEmpresaFormula,0) , coalesce(det.IdSucursalFormula,0) "
                    + ((mostrarPromedioDias) ? ", coalesce(moneda.Nombre,'Sin moneda en cartera') " : ", ''")
                    + ((mostrarPromedioDias) ? ", coalesce(moneda.TipoMoneda.Id,0) " : ", 0")
                    + ", coalesce(det.Venta.TipoFormaPago,1)"
                    + (bool.Parse(parametros.GetValue(1).ToString()) ? ", dirCon " : ", dirCli ") // NHibernate refuses one association selected twice (c.Direccion is the third column)
                    + ", coalesce(zon.Clave, 0) , coalesce(zon.Nombre, '') , coalesce(venta.Id, 0) , coalesce(cuentaVenta.Clave, 0) , coalesce(cuentaVenta.Nombre, '') , coalesce(det.EsPPD, 0) , coalesce(det.EsChequeDevuelto, 0) , coalesce(det.EtiquetaChequeDevuelto, '') ";
            } else {
                MovimientoCXPDetalle detalle = new MovimientoCXPDetalle();
                // The payables column set reads the purchase exchange rate through a correlated
                // subselect and falls back to 0 when no Compra matches.
                camposSeleccionar = camposSeleccionar + ", det.FacturaProveedor , det.ConceptoCargoAbonoCXP.Clave , det.ConceptoCargoAbonoCXP.Id , det.CargoAbono , det.Diferencia , det.ImporteFactura , det.CXP.Nombre , coalesce((select coalesce(compra.TipoCambio,0) from Compra compra where compra.Id = det.Compra.Id), 0) , coalesce(grupo.Clave, 0) , coalesce(grupo.Nombre, '') , det.FechaEmisionProveedor , coalesce(det.IvaGrabado,0) , coalesce(det.SubtotalGrabado,0) , coalesce(det.IvaRetenido,0) , coalesce(det.IsrRetenido,0) , coalesce(det.Ieps,0) ";
            }
            // Every alias used in camposSeleccionar must be joined here: venta, cuentaVenta, con,
            // zon, dirCon, dirCli, grupo and grupoTipo for receivables, grupo for payables, c and
            // va for both. moneda is joined only when its columns were selected.
            SbExtraTabla.Append("select " + camposSeleccionar + "from "
                        + entMovDetail + " det " + (tipo == 1 ? "left join det.Venta venta " : "")
                        + (tipo == 1 ? "left join venta.CuentaVenta cuentaVenta " : "")
                        + (mostrarPromedioDias ? "left join det.Moneda moneda " : "")
                        + ((tipo == 1) ? "left join det.Consignado con left join con.Zona zon left join con.Direccion dirCon left join det.Cliente.Grupo grupo left join det.Cliente.Grupo.GrupoTipo as grupoTipo left join det.Cliente.Direccion dirCli " : " left join det.Proveedor.Grupo grupo ") + "inner join det." + entCliProv + " c left join c.VendedorAsignado va ");

            string CuentasDiasGracia = "";
            string CuentasSucursalAlmacenEntrada = "";

            // Slot 38, when present and non-empty, is a comma list of CuentaVenta claves placed
            // directly inside an in (...) filter.
            if (tipo == 1) {
                //Sucursal de almacen de entrada
                if (parametros.Length > 38) {
                    if (parametros.Count() >= 37) {
                        if (!String.IsNullOrEmpty(parametros.GetValue(38).ToString())) {
                            CuentasSucursalAlmacenEntrada = " and (venta.CuentaVenta.Clave in (" + parametros.GetValue(38).ToString() + "))";
                        }
                    }
                }
            }


            // For receivables with no single client requested and ids false, the query is limited
            // to the client ids from ObtenerIdClientesConSaldo, unless EsCALNORIA is true. An
            // empty id list adds no limit.
            if (tipo == 1) {
                if (!ids) {
                    if (claveCliente == "") {
                        if (!((IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC")).EsCALNORIA()) {
                            IList<int> ClientesIdsSaldo = _SC.ObtenerIdClientesConSaldo(parametros[11].ToString(), true, parametros.GetValue(0).ToString());
                            if (ClientesIdsSaldo.Count > 0) {
                                string Ids = string.Join(",", ClientesIdsSaldo.ToArray<int>());
                                if (!String.IsNullOrEmpty(Ids)) {
                                    CuentasDiasGracia = " and (det.Cliente.Id in (" + Ids + "))";
                                }
                            }
                        }
                    }
                }
            }


            // En caso de Proveedores
            if (tipo == 2) {
                // Payables follow the same pattern with ObtenerIdProveedoresConSaldo whenever no
                // claveCliente is given; ids plays no part here.
                IServiciosProveedor _SpCxp = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
                if (claveCliente == "") {
                    IList<int> provIDS = _SpCxp.ObtenerIdProveedoresConSaldo(parametros[11].ToString(), true, parametros.GetValue(0).ToString());
                    if (provIDS.Count > 0) {
                        string strIds = string.Join(",", provIDS.ToArray<int>());
                        CuentasDiasGracia = " and (det.Proveedor.Id in (" + strIds + "))";
                    }
                }
            }


            // Users who may not see every branch's portfolio are limited to the branch ids from
            // ObtenerIdSucursalesPermiso. That id list is also stored in the session under
            // SucursalesPermiso.
            bool VerCarteraSucursales = srvUsr.ObtenerUsuarioVerCarteraSucursales(int.Parse(new SessionManager().idUsuario));
            string sucursalesPermisoFiltro = srvUsr.ObtenerIdSucursalesPermiso(int.Parse(sm.idUsuario));

            // Slot 11 is a where-clause fragment appended as is. When it is empty, the branch
            // filter supplies the opening "where" itself.
            if (parametros.GetValue(11).ToString() != "") {
                SbExtraTabla.Append(parametros.GetValue(11).ToString());
                if (!VerCarteraSucursales) {
                    base.Session.Add("SucursalesPermiso", sucursalesPermisoFiltro);
                    SbExtraTabla.Append(String.Format("and (det." + entidad + ".Sucursal.Id in ( " + sucursalesPermisoFiltro + " ) and convert(varchar,det." + entidad + ".Fecha,112) <= '{0}') ", fechaFiltrada));
                }
            } else {
                if (!VerCarteraSucursales) {
                    base.Session.Add("SucursalesPermiso", sucursalesPermisoFiltro);
                    SbExtraTabla.Append(String.Format("where (det." + entidad + ".Sucursal.Id in ( " + sucursalesPermisoFiltro + ") and convert(varchar,det." + entidad + ".Fecha,112) <= '{0}' )", fechaFiltrada));
                }
            }

            // A movement is kept if its cancellation date, or its own date when it has none, is on
            // or before the cut-off, or if its own date is.
            SbExtraTabla.Append(" and (convert(varchar,coalesce(det.FechaCancelacion,det." + entidad + ".Fecha),112) <= '" + fechaFiltrada + "' or convert(varchar,det." + entidad + ".Fecha,112) <='" + fechaFiltrada + "') ");
            if (tipo == 1) {
                SbExtraTabla.Append(CuentasSucursalAlmacenEntrada);

                // A given claveCliente replaces the client-id list. It is compared against
                // det.Cliente.Id when ids is true and against det.Cliente.Clave otherwise.
                if (claveCliente != "") {
                    SbExtraTabla.Append(" and det.Cliente." + (ids ? "Id" : "Clave") + " = " + claveCliente);
                } else {
                    if (!String.IsNullOrEmpty(CuentasDiasGracia)) {
                        SbExtraTabla.Append(CuentasDiasGracia);
                    }
                }

                // With slot 22 empty, only documents with a non-zero balance at the cut-off are
                // kept. The balance is total cargo minus abono plus diferencia over rows with the
                // same client, serie, number and formula company and branch. Rows are also limited
                // to the same CXC account unless considerarTodosAbonos is set. Example: cargo 1000
                // with abonos of 600 and 400 and no diferencia gives 0, so the document is
                // dropped.
                if (string.IsNullOrEmpty(parametros[22])) {
                    SbExtraTabla.Append(@" and (select sum(coalesce(det2.ImporteCargo,0)) - 
								sum(coalesce(det2.ImporteAbono + isnull(det2.Diferencia,0),0))
									from MovimientoCXCDetalle det2 where 1=1 " + (considerarTodosAbonos ? "" : "and (det2.CXC.Id = det.CXC.Id) ")
                                    + @"and (det2.Cliente.Id = det.Cliente.Id)
									and (coalesce(det2.DocuSerie,'') = coalesce(det.DocuSerie,''))
									and (det2.DocuNumero = det.DocuNumero)
                                    and (det2.IdEmpresaFormula = det.IdEmpresaFormula)
                                    and (det2.IdSucursalFormula = det.IdSucursalFormula)
									and (convert(varchar,coalesce(det2.FechaCancelacion, det2.MovimientoCXC.Fecha),112) <= '" + fechaFiltrada + @"'
										or convert(varchar,det2.MovimientoCXC.Fecha,112) <='" + fechaFiltrada + @"') ) != 0 ");
                }
            }

            if (tipo == 2) {
                if (!String.IsNullOrEmpty(CuentasDiasGracia)) {
                    SbExtraTabla.Append(CuentasDiasGracia);
                }
            }

            if (!String.IsNullOrEmpty(seriesFiltrados)) {
                // Single quotes are doubled before the value goes inside the quoted literal. A row
                // matches when either its own serie or number, or the document it affects, has
                // that value.
                SbExtraTabla.Append(String.Format(" and (det.DocuSerie = '{0}' or det.DocuAfectaSerie = '{0}') ", seriesFiltrados.Replace("'", "''")));
            }

            if (!String.IsNullOrEmpty(facturasFiltradas)) {
                SbExtraTabla.Append(String.Format(" and (det.DocuNumero = '{0}' or det.DocuAfectaNumero = '{0}') ", facturasFiltradas.Replace("'", "''")));
            }

            // && binds tighter than ||, so this branch runs when slot 7 is set and is not
            // "ninguno" or "3", or whenever slot 4 is "4". Slot 7 holds two comma-separated sort
            // columns, e.g. "a,b" with asc gives "a asc, b asc".
            if (parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3" || parametros.GetValue(4).ToString() == "4") {
                stringSeleccionInicio = parametros.GetValue(7).ToString().Split(',')[0];
                selectAbono = parametros.GetValue(7).ToString().Split(',')[1];

                queSeleccionar.Append(String.Format("{0} {1}, {2} {1}", stringSeleccionInicio, sentidoOrdenamiento, selectAbono));

                ordenarPorEmpresa = true;
                Seleccion.Append("true|");
            } else {
                Seleccion.Append("false|");
            }

            // Slot 6 adds one more sort column. The flag pair recorded for it depends on whether
            // it is the account clave or det.Moneda.Clave.
            if (parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno") {
                selecionEmpresaOrdenada = parametros.GetValue(6).ToString();
                if (parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3") {
                    queSeleccionar.Append(", ");
                }
                queSeleccionar.Append(String.Format("{0} {1}", selecionEmpresaOrdenada, sentidoOrdenamiento));
                if (parametros.GetValue(6).ToString() == "det.CX" + (nombreCuenta == "CuentaPorCobrar" ? 'C' : 'P') + ".Clave") {
                    Seleccion.Append("true|false|");
                } else if (parametros.GetValue(6).ToString() == "det.Moneda.Clave") {
                    Seleccion.Append("false|false|");
                }
            } else {
                Seleccion.Append("false|false|");
            }

            // Slot 5 holds one or two grouping columns. A single value other than "ninguno" adds
            // one sort term. Two values add both, and "con.Clave" as the second is remembered for
            // the selection string.
            arrOrdenado = parametros.GetValue(5).ToString().Split(',');
            //0: cuenta
            //1: sucursal
            //2: cobrador
            if (arrOrdenado.Length == 1) {
                if (arrOrdenado[0] != "ninguno") {
                    // A comma goes in front only if slot 6 or slot 7 already put a term into the
                    // order-by list.
                    if (parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno" || parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3") {
                        queSeleccionar.Append(", ");
                    }
                    if (!String.IsNullOrEmpty(arrOrdenado[0])) {
                        queSeleccionar.Append(String.Format("{0} {1}", arrOrdenado[0], sentidoOrdenamiento));
                        selecionCuentaOrdenada = arrOrdenado[0];
                    }
                    Seleccion.Append("true|false|");
                }
            } else {
                if (parametros.GetValue(6).ToString() != "" && parametros.GetValue(6).ToString() != "ninguno" || parametros.GetValue(7).ToString() != "" && parametros.GetValue(7).ToString() != "ninguno" && parametros.GetValue(7).ToString() != "3") {
                    queSeleccionar.Append(", ");
                }
                if (!String.IsNullOrEmpty(arrOrdenado[0]) && !String.IsNullOrEmpty(arrOrdenado[1])) {
                    queSeleccionar.Append(String.Format("{0} {1}, {2} {1}", arrOrdenado[0], sentidoOrdenamiento, arrOrdenado[1]));
                    if (arrOrdenado[1] == "con.Clave") {
                        seleccionClienteOrdenado = arrOrdenado[0] + " " + arrOrdenado[1];
                    }
                }
                Seleccion.Append("true|true|");
            }

            // History mode also orders by document serie and number, with the supplier invoice
            // first for payables, so the movements of each document stay together.
            if (verHistorico) {
                if (!String.IsNullOrEmpty(queSeleccionar.ToString())) {
                    queSeleccionar.Append(",");
                }
                queSeleccionar.Append((tipo == 2 ? "det.FacturaProveedor asc, " : " ") + " det.DocuSerie asc, det.DocuNumero asc");
            }

            // If queSeleccionar ends with ", ", those two characters are cut from the end of the
            // query.
            hql = SbExtraTabla.ToString() + " order by " + queSeleccionar.ToString();

            if (hql.EndsWith(", ")) {
                hql = hql.Substring(0, hql.Length - 2);
            }

            // From here the selection string takes, in order, slots 9, 10, 11, 1, 2 and 13, the
            // history flag and slot 8, each followed by "|". The whole string is passed to the
            // report constructors in visualizador, so the order and count of pieces must be kept.
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(9)));
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(10)));
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(11)));
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(1)));
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(2)));
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(13)));
            Seleccion.Append(String.Format("{0}|", verHistorico.ToString().ToLower()));
            Seleccion.Append(String.Format("{0}|", parametros.GetValue(8)));

            // Slot 12 is the period text, with " DEL" turned into " AL". The title is slot 3
            // followed by that text, e.g. "SALDOS" with "AL MES" gives "SALDOS AL MES".
            string fechas = parametros.GetValue(12).ToString().Replace(" DEL", " AL");
            homeParametros.Titulo = String.Format("{0} {1}", parametros.GetValue(3), fechas);
            homeParametros.TipoReporte = "true";
            homeParametros.Entidad = entMovDetail;
            // The report name is SALDOS, or SALDOS_IVA when slot 28 is "1". Slot 31 and then slot
            // 32 can replace it when they read "True", so slot 32 wins if both are set.
            homeParametros.Reporte = "SALDOS" + (parametros.Length > 28 ? (parametros.GetValue(28).ToString() == "1" ? "_IVA" : "") : "");

            if (parametros.Length > 31) {
                if (parametros.GetValue(31).ToString() == "True")
                    homeParametros.Reporte = "SALDOSConColumnas";
            }
            if (parametros.Length > 32) {
                if (parametros.GetValue(32).ToString() == "True")
                    homeParametros.Reporte = "SALDOSRelacionAnaliticas";
            }

            homeParametros.Hql = "";
            homeParametros.IsTotalesDetalles = "";
            homeParametros.NombrePantalla = "";
            homeParametros.NumeroCeros = numeroCeros.ToString();

            // The remembered grouping pair is appended without a separator, because the previous
            // piece already ends in "|".
            if (!String.IsNullOrEmpty(seleccionClienteOrdenado)) {
                Seleccion.Append(seleccionClienteOrdenado);
            }

            Seleccion.Append("|" + (parametros.Length > 33 ? parametros.GetValue(33).ToString() : "false"));

            // Slot 4 equal to "4" also turns on zeros for accounts without an invoice. It is the
            // same slot that forces the empresa sort branch above.
            bool habilitarCerosFacNoRegistradas = (parametros.GetValue(4).ToString() == "4" ? true : false);

            // The last three flags are: zeros for accounts without an invoice, detail by currency
            // type, and grouping by sales account and then client clave.
            if (parametros.GetValue(6).ToString() == "det.Moneda.Clave") {
                Seleccion.Append("|" + habilitarCerosFacNoRegistradas.ToString() + "|true"); // - habilitar ceros cuentas sin factura, - orden por detallado por tipo de moneda
            } else {
                Seleccion.Append("|" + habilitarCerosFacNoRegistradas.ToString() + "|false");
            }

            if (parametros.GetValue(5).ToString() == "cuentaVenta.Clave,det.Cliente.Clave") {
                Seleccion.Append("|true");
            } else {
                Seleccion.Append("|false");
            }

            homeParametros.Seleccion = Seleccion.ToString();
            // Slot 14 controls hiding the report headers and must parse as a boolean.
            homeParametros.OcultarEncabezados = bool.Parse(parametros.GetValue(14).ToString());
        }

        /// <summary>
        /// Delegates id maintenance to ServiciosMovimientoCXC inside the per-request session the
        /// filter provides.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public void ActualizarIds() {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC _MovCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            _MovCXC.ActualizarIds();
        }

        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public void ActualizarDetalles() {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _SBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Skipped for the companies recognised by esCYVANO; for all others, any exception from
            // the update is caught and ignored.
            if (!esCYVANO()) {
                try {
                    // Copies idEmpresa and idSucursal from each receivables movement header to its
                    // detail rows where the detail company is null or 0. It runs inside the
                    // current NHibernate transaction for the session's database.
                    _SBD.ExecuteNonQuery(@"update det
                                        set det.idempresa = cxc.idEmpresa, det.idsucursal = cxc.idSucursal
                                        from tblMovimientosCXCDetalle det with(rowlock)
                                        inner join tblMovimientosCXC cxc with(rowlock) on cxc.id = det.idMovimientoCXC
                                        where det.idEmpresa is null or det.idEmpresa = 0", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                } catch { 
                }
            }
        }
    }
}
