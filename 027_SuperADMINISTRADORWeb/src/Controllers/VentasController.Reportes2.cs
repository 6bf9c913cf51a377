using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>Sales reports and exports of issue 25 that no other piece of the controller holds.</summary>
    public partial class VentasController
    {
        /// <summary>
        /// The sales spreadsheet (015 PopupVentasExcel): strObj is the screen's VentasExcelUI in Base64 JSON; answers the
        /// file's name, which the screen opens under ArchivosExcelVentas/ (.xls) or RespaldoBD/ (.csv).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasEXCEL2(string strObj)
        {
            var parametros = (VentasExcelUI)JsonManager.ConvertJsonToObject(typeof(VentasExcelUI), EncryptionHelper.Base64Decode(strObj));
            string archivo = ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).ObtenerVentasEXCEL(parametros);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, archivo, string.Empty));
        }
        /// <summary>
        /// The sales layout for Rallanix (015 PopupLayoutRallanix): written as LayoutRallanix/&lt;nombre&gt;.zip, which the
        /// screen opens on success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerArchivoRallanix(string nombre, string fechaInicio, string fechaFin, string hql)
        {
            ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).ObtenerArchivoRallanix(nombre, fechaInicio, fechaFin, hql);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, nombre, string.Empty));
        }
        /// <summary>
        /// The month's sales analysis by seller (015 PopupImprimirAnalisisVentasVendedor): objParametros is the screen's
        /// rptAnalisisVentaDiaUI as JSON (the month's first day to the day chosen); printed as the daily analysis by seller.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosAnalisisVentaDiaVendedor(string objParametros)
        {
            return ImprimirReporteVenta<rptAnalisisVentaDiaUI>(objParametros, (servicios, parametros) =>
            {
                parametros.StrWhere = parametros.StrWhere ?? "";
                parametros.NombreReporte = string.IsNullOrEmpty(parametros.NombreReporte) ? "ANALISIS DE VENTAS POR VENDEDOR" : parametros.NombreReporte;
                servicios.ObtenerAnalisisVentaDiaVendedor(parametros);
            });
        }
        /// <summary>
        /// The daily sales analysis sent by mail (015 PopupAnalisisVentasImprimirEnviar, after its print): objParametros
        /// as for GuardarParametrosAnalisisVentaDia; the analysis is rendered as PDF as Reportes/Visualizador renders it and
        /// sent to the information panel's predefined addresses; the screen shows the message when success is false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EnviarAnalisisVentasPorCorreo(string objParametros)
        {
            var parametros = (rptAnalisisVentaDiaUI)JsonManager.ConvertJsonToObject(typeof(rptAnalisisVentaDiaUI), objParametros);
            parametros.StrWhere = parametros.StrWhere ?? "";
            var servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            try
            {
                servicios.ObtenerAnalisisVentaDia(parametros);
                Session["EsEnvioCorreoTablero"] = true;
                new ReportesController { ControllerContext = ControllerContext }.Visualizador();
                string titulo = string.IsNullOrEmpty(parametros.NombreReporte) ? "ANALISIS DE VENTAS" : parametros.NombreReporte;
                servicios.EnviarAnalisisVentasPorCorreo(titulo, int.Parse(sm.idEmpresa.ToString()), int.Parse(sm.idSucursal.ToString()));
            }
            catch (System.Exception ex)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
            finally
            {
                Session.Remove("EsEnvioCorreoTablero");
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", string.Empty));
        }
        /// <summary>
        /// The monthly vouchers' report printed (015 Fiscal/ReporteMensual, after Ventas/CFDGenerarDatosReporteSL has stored
        /// the month's vouchers of the issuer in tblCFDReporteMensual): those rows (series, folio, day, receiver's RFC,
        /// total and state) under the key ReporteMensualCFD (rptCfdMensual); ExtraParams carries whether a file was added,
        /// its amount before VAT and the general total.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosReporteMensualCFD(int anio, int mes, string rfcEmpresa, int idEmpresa, int esquema, bool incluyoArchivo, decimal importeArchivoAntesIVA, decimal totalGeneral)
        {
            var servicio = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            System.Data.DataTable tabla = servicio.ObtenerComprobantesTablaReporteMensualCFD(rfcEmisor: rfcEmpresa, anioGenerado: anio, mesGenerado: mes, esquema: esquema);
            var filas = new System.Collections.ArrayList();
            foreach (System.Data.DataRow r in tabla.Rows)
                filas.Add(new object[] { r["serie"], r["folio"], r["fechaExpedicion"], r["receptorRFC"], r["montoTotal"],
                    r["estatus"] == System.DBNull.Value ? "" : ((VelleLio.CFD.Documentos.EstatusDoc)System.Convert.ToInt32(r["estatus"])).ToString().ToUpper() });
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "REPORTE MENSUAL DE COMPROBANTES " + rfcEmpresa, Rango = mes.ToString("00") + "/" + anio, TipoReporte = "true",
                Entidad = "ReporteMensualCFD", Reporte = "rptCfdMensual", Hql = "", Seleccion = "",
                ExtraParams = incluyoArchivo + "|" + importeArchivoAntesIVA + "|" + totalGeneral,
                ListObject = VelleLio.Base.Utils.Tools.GetDynamicObjects(filas, new[] { "Serie", "Folio", "Fecha", "Rfc", "Importe", "Estado" }, "ComprobanteMensual")
            };
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// The sales documents verifier (015 VerificadordeComprobantes): its values joined by '|' (title, from and to as
        /// yyyy/MM/dd, content (1 detail with articles, 2 totals by document, 3 totals), first order
        /// ("vd.Venta.Empresa.Clave*vd.Venta.Sucursal.Clave" or "ninguno"), second order (1 kind-series-folio, a field's path,
        /// 8 seller and cash or credit, 11 supplier and customer), page breaks by company and by branch, the filters' where over
        /// VentaDetalle vd, "", range text, "", "false", as receivables, national currency, total kilos, additional
        /// description, an article filtered, full description, documents not copied, non-inventory articles only); the
        /// lines (ServiciosVenta.ObtenerVentasVerificadorSQL) go to the session for Reportes/Visualizador (key "Venta":
        /// rptVerificadorDocumentosVentas).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorDocumentosVentasSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            string grupo = p[5].Trim() == "1" || p[5].Trim() == "11" ? "" : p[5].Trim() == "8" ? "vd.Venta.Vendedor.Clave, vd.Venta.CuentaVenta.PagoA, " : p[5].Trim() + ", ";
            // Sorted as the report groups them: company and branch (first order), the second order's group, then the document.
            string orden = " order by " + (p[4] == "ninguno" ? "" : p[4].Replace("*", ", ") + ", ") + grupo
                + "vd.Venta.TipoComprobanteVenta.Clave, vd.Venta.Serie, vd.Venta.Folio";
            var lista = ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).ObtenerVentasVerificadorSQL(p[1], p[2], p[8], orden,
                p[3] == "1", bool.Parse(p[14]), bool.Parse(p[18]), bool.Parse(p[19]), bool.Parse(p[20]));
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0],
                Entidad = "Venta",
                // The report reads [0] the content, [2] the second order, [3] the first ("ninguno " without the company
                // groups), [5] the page break by company, [7] total kilos, [8] the additional description, [9] the
                // article's average (an article filtered).
                ExtraParams = string.Join("|", p[3], p[7], p[5], p[4] + " ", p[1], p[6], p[2], p[15], p[16], p[17]),
                Rango = p[10]
            });
            return new JsonDataResult("{success:true}");
        }
    }
}
