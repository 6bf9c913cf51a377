// The receivables movement screen's reads (015 CuentasPorCobrar/MovimientoCXC, Servicios/ServiciosMovimientoCXC): the
// last number of an entry kind, a movement by its number of the day or of the month, or by its id, as the payables
// screen's (CuentasPorPagarController) answer them; the receivables accounts (the movement screen's account keys, the
// account summary popup) as ObtenerConceptosCXC answers the concepts.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The last number of the entry kind on the date (dd-MM-yyyy), as the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha)
        {
            int numero = ServiciosEstadoCuenta().BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, DateTime.Parse(fecha));
            return new JsonDataResult("{success:true, message:'" + numero + "'}");
        }

        /// <summary>The movement of that number on the date as JSON; its number alone when it has no lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPorNumeroCompleto(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            MovimientoCXC movimiento = ServiciosEstadoCuenta().ObtenerMovimientoCXC(idEmpresa, idSucursal, idTipoPoliza, DateTime.Parse(fecha), numero, sm.cadenaConexion);
            if (movimiento.MovimientosCXCDetalles == null || movimiento.MovimientosCXCDetalles.Count == 0)
                return new JsonDataResult(movimiento.Clave.ToString());
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, ""));
        }

        /// <summary>The earliest movement of that number in the month of the date as JSON; empty when it has no lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPrimeroDelMesCompleto(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            DateTime dia = DateTime.Parse(fecha);
            return MovimientoConLineas(ServiciosEstadoCuenta().ObtenerMovimientoCXCPrimeroDelMes(idEmpresa, idSucursal, idTipoPoliza, numero, dia.Month, dia.Year));
        }

        /// <summary>The movement of that id as JSON; empty when it has no lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPrimeroDelMesCompletoId(long idmovimiento = 0)
        {
            return MovimientoConLineas(ServiciosEstadoCuenta().ObtenerMovimientoCXCPrimeroDelMes(idmovimiento: idmovimiento));
        }

        private static ActionResult MovimientoConLineas(MovimientoCXC movimiento)
        {
            if (movimiento == null || movimiento.MovimientosCXCDetalles == null || movimiento.MovimientosCXCDetalles.Count == 0)
                return new JsonDataResult("");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, ""));
        }

        /// <summary>The receivables accounts as JSON in the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentas()
        {
            IServiciosCuentaDeCuentaPorCobrar servicios = (IServiciosCuentaDeCuentaPorCobrar)ContextRegistry.GetContext().GetObject("ServiciosCuentaDeCuentaPorCobrar");
            IList<CuentaDeCuentaPorCobrar> cuentas = servicios.FindAll();
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(cuentas, string.Empty) + "'}");
        }

        /// <summary>The movement screen's lookup of the accounts of its lines: the receivables accounts, as ObtenerCuentas.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConceptosSL()
        {
            return ObtenerCuentas();
        }
    }
}
