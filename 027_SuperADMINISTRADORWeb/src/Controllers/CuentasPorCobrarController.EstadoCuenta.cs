// The customer's statement screen (015 CuentasPorCobrar/EstadoCuenta, also Tesoreria/EstadoCuenta and the petty-cash and
// fuel screens): its customers by account, the monthly totals, the movements of a month, the due-date summary and the
// document a movement comes from, each answered from ServiciosMovimientoCXC (tipo 1 receivables, 2 payables).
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
    }
}
