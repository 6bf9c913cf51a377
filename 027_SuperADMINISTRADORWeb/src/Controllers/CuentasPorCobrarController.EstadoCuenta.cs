// The customer's statement screen (015 CuentasPorCobrar/EstadoCuenta, also Tesoreria/EstadoCuenta and the petty-cash and
// fuel screens): its customers by account, the monthly totals, the movements of a month, the due-date summary and the
// document a movement comes from, each answered from ServiciosMovimientoCXC (tipo 1 receivables, 2 payables); the
// statement's print (PopupImpresionEstadoDeCuenta) and the documents' history (HistorioComprobante).
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using log4net;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosMovimientoCXC ServiciosEstadoCuenta()
        {
            return (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerClientesProveedoresPorCuenta(int idEmpresa, int idSucusal, int idCuenta, int mes, int anio, int tipo, bool consolidar = false)
        {
            IList<ClienteDTO> lista = ServiciosEstadoCuenta().ObtenerClientesProveedoresPorCuenta(idEmpresa, idSucusal, idCuenta, mes, anio, tipo, consolidar, true);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTotalesMensuales(int idEmp, int idSuc, int idCliente, int idCuenta, string fechaCorte, int tipo, bool consolidado = false, int idConsignado = 0, bool notasCreditoNegativas = false, bool consolidadoSucursales = false)
        {
            IList<AcumuladoMensualCXC> lista = ServiciosEstadoCuenta().ObtenerTotalesMensuales(idEmp, idSuc, idCliente, idCuenta, DateTime.Parse(fechaCorte), tipo, consolidado, idConsignado, notasCreditoNegativas, consolidadoSucursales);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosCXCPorAnioMes(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, int mes, int tipo, bool consolidado = false, bool chkNotasCredito = false, int idConsignado = 0, bool consolidadoSucursales = false)
        {
            IList<Auxiliar> lista = ServiciosEstadoCuenta().ObtenerMovimientosCXCPorAnioMes(idEmp, idSuc, idCliente, idCuenta, anio, mes, tipo, consolidado, chkNotasCredito, idConsignado, consolidadoSucursales);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>The due-date summary of the customer at the date; its last row carries the total (the client shows it apart).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerResumenVencimientosClienteProveedor(string fecha, int idEmp, int idSuc, int idClienteProveedor, int idCuenta, int tipo, int idConsignado = 0, bool consolidadoSucursales = false)
        {
            IList<ResumenVencimiento> lista = ServiciosEstadoCuenta().ObtenerResumenVencimientosClienteProveedor(DateTime.Parse(fecha), idEmp, idSuc, idClienteProveedor, idCuenta, tipo, idConsignado, consolidadoSucursales);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>"idDocument|template" of the sale (tipo 1) or purchase (2) a movement line comes from; the message otherwise.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle(long idMovDetalle, int tipo)
        {
            try
            {
                IServiciosVenta servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
                object[] resultado = servicios.ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle(idMovDetalle, tipo);
                return new JsonDataResult(resultado[0] + "|" + resultado[1]);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(ex.Message);
            }
        }

        /// <summary>
        /// The statement of the customer (idCliente, account idCuenta) at fechaCortes (yyyy/MM/dd), by month or for the
        /// months mes1 to mes2 (anualizado), with the columns of days col1 to col3 when given, left in the session for
        /// Reportes/Visualizador (report ESTADO DE CUENTA, or ESTADO DE CUENTA ANUALIZADO); parametrosSL starts with the title.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEstadodeCuentaSL(string parametrosSL, int idCliente, int idCuenta, string fechaCortes, int idEmpresa, int idSucursal, bool anualizado,
            string col1 = "", string col2 = "", string col3 = "", int tipo = 1, int mes1 = 0, int mes2 = 0, bool chkSaldoEmpSuc = false, int ordenado = 0,
            bool chkNotasCredito = false, string where = "", bool chkSaldoSuc = false, int idConsignado = 0, string nombreEmpresa = "")
        {
            DateTime corte = DateTime.ParseExact(fechaCortes, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            int porEstatus = string.IsNullOrEmpty(col1) && string.IsNullOrEmpty(col2) && string.IsNullOrEmpty(col3) ? 0 : 1;
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = (parametrosSL ?? "").Split('|')[0],
                TipoReporte = "true",
                Entidad = anualizado ? "ESTADO DE CUENTA ANUALIZADO" : "ESTADO DE CUENTA",
                Hql = "",
                IsTotalesDetalles = "",
                OcultarEncabezados = false,
                NombrePantalla = "",
                NumeroCeros = "",
                Rango = "al " + corte.ToShortDateString(),
                ExtraParams = corte.ToShortDateString() + "|" + anualizado + "|" + porEstatus + "|" + col1 + "|" + col2 + "|" + col3 + "|" + tipo
            });
            IServiciosMovimientoCXC servicios = ServiciosEstadoCuenta();
            IList<EstadodeCuenta> estado = anualizado
                ? servicios.ObtenerEstadodeCuentaAnualizado(idEmpresa, idSucursal, idCliente, idCuenta, corte.Year, corte.Month, true, corte, col1, col2, col3, tipo, porEstatus, mes1, mes2, chkSaldoEmpSuc, ordenado, chkNotasCredito, where, chkSaldoSuc, idConsignado)
                : servicios.ObtenerMovimientosCXCPorAnio(idEmpresa, idSucursal, idCliente, idCuenta, corte.Year, corte.Month, false, corte, col1, col2, col3, tipo, porEstatus, mes1, mes2, chkSaldoEmpSuc, ordenado, chkNotasCredito, idConsignado, where);
            Session.Add("ImpresionListObject", new List<object>(estado));
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The history of the receivables documents (each document with what affected it) from parametros[0] to [1]
        /// (yyyyMMdd; no start when empty), with the screen's filter [2] (on emp, suc, grupo, vendedor, cli, cuenta and
        /// det), the range's text [3], only the payments [4] and grouped by company and branch [6], left in the session
        /// for Reportes/Visualizador (report HistoricoComprobantes).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosHistoricoComprobantes(string[] parametros)
        {
            string where = " where CONVERT(varchar, cxc.fecha, 112) " + (string.IsNullOrEmpty(parametros[0]) ? "" : ">= '" + parametros[0].Replace("'", "") + "' and CONVERT(varchar, cxc.fecha, 112) ")
                + "<= '" + parametros[1].Replace("'", "") + "'" + (string.IsNullOrWhiteSpace(parametros[2]) ? "" : " and " + parametros[2]);
            IList<HistoricoPago> historico = ServiciosEstadoCuenta().ObtenerHistoricoComprobantes(where, sm.cadenaConexion.ToString(), bool.Parse(parametros[6]));
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = "HISTORICO DE COMPROBANTES " + parametros[3],
                TipoReporte = "true",
                Entidad = "HistoricoComprobantes",
                Hql = "",
                IsTotalesDetalles = "",
                OcultarEncabezados = false,
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = "",
                Rango = parametros[3],
                ExtraParams = parametros[4]
            });
            Session.Add("ImpresionListObject", historico);
            return new JsonDataResult("{success:true}");
        }
    }
}
