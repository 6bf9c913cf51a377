// The payments that still lack their payment complement (REP): the payment reception screen's list
// (015 CuentasPorCobrar/RecepcionPagos/RecepcionDePagos) and the payment capture's complement step (CapturaPagosCXC.9).
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>
        /// The payments of company idempresa (branch idSucursal, all when 0) dated fechaInicio to fechaFin (yyyyMMdd) that
        /// pay PPD CFDIs and have no complement yet, one per payment with its documents, as JSON; with the screen's filter
        /// (" and ...") and the customers' keys (by commas). The receivables accounts of the reception settings apply.
        /// An error answers "ERROR|" and its message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPagosParcialidades(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros, string filtroCliente)
        {
            return PagosParcialidades(idempresa, idSucursal, fechaInicio, fechaFin, filtros, true, filtroCliente);
        }

        /// <summary>The payment just captured (filtros names it: " and (mov.id = N) "), whatever the reception settings'
        /// accounts, as the capture screen asks before stamping its complement.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPagosParcialidadesAutomatico(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros)
        {
            return PagosParcialidades(idempresa, idSucursal, fechaInicio, fechaFin, filtros, false, "");
        }

        private ActionResult PagosParcialidades(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros, bool validaCuentas, string filtroCliente)
        {
            try
            {
                IList<FacturaPagoParcialGlobal> lista = ServiciosEstadoCuenta().ObtenerPagosParcialidadesGlobal(idempresa, idSucursal,
                    fechaInicio == "null" ? "19000101" : fechaInicio, fechaFin == "null" ? "99991231" : fechaFin, filtros ?? "", validaCuentas, filtroCliente ?? "");
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
            }
            catch (Exception ex)
            {
                return new JsonDataResult("ERROR|" + ex.Message);
            }
        }
    }
}
