/*
 * Builds the filter text for the profitability-ratio stored procedure from the report parameters,
 * runs it through DataSource for one company and returns the rows. RazonRentabilidad sends only
 * the parameters that are set and adds the per-client amounts into the shared public totals.
 * RazonRentabilidadSC always sends a fixed set of parameters, narrows the rows to one client in
 * memory and leaves the totals untouched.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web.Mvc.Ajax;
using NHibernate.Criterion;
using VelleLio.Infraestructure;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {        

        

        /// <summary>
        /// Running totals filled by RazonRentabilidad, which adds to them on each call without
        /// clearing them first.
        /// </summary>
        public decimal totalSaldoInicial = 0.0m;
        public decimal totalSaldoDia = 0.0m;
        public decimal totalVentas = 0.0m;
        public decimal totalSaldoActual = 0.0m;
        public decimal totalCobranza = 0.0m;
        public decimal descRetenciones = 0.0m;
        public decimal totalPagoNeto = 0.0m;
        public decimal totalDiferencia = 0.0m;

        #region	Reportes

        public List<RazonRentabilidad> RazonRentabilidad(rptRazonRentabilidadUI parametros, Usuario usuario)
        {
            var filtro = string.Empty;
            // Year and month are joined with no separator, and each "@Name=value" pair ends with a
            // space.
            filtro += "@PeriodoIni=" + parametros.Ano + parametros.MesInicial + " ";
            filtro += "@PeriodoFin=" + parametros.Ano + parametros.MesFinal + " ";
            filtro += "@TipoCambio=" + parametros.TipoCambio + " ";
            // Nullable flags are sent as 1 or 0 only when they have a value; a null flag leaves
            // its parameter out.
            if (parametros.Recepcion != null)
            {
                filtro += "@Recepcion=" + ((bool)parametros.Recepcion ? 1 : 0) + " ";
            }
            if (parametros.Refacturacion != null)
            {
                filtro += "@Refacturacion=" + ((bool)parametros.Refacturacion ? 1 : 0) + " ";
            }
            if (parametros.Ajuste != null)
            {
                filtro += "@Ajuste=" + ((bool)parametros.Ajuste ? 1 : 0) + " ";
            }
            if (parametros.Devolucion != null)
            {
                filtro += "@Devolucion=" + ((bool)parametros.Devolucion ? 1 : 0) + " ";
            }
            if (parametros.Poliza != null)
            {
                filtro += "@Poliza=" + ((bool)parametros.Poliza ? 1 : 0) + " ";
            }
            // A ClienteId of 0 sends no client parameter.
            if (parametros.ClienteId != 0)
            {
                filtro += "@ClienteId=" + parametros.ClienteId + " ";
            }
            if (!string.IsNullOrEmpty(parametros.ProductoIni))
            {
                filtro += "@ProductoInicial=" + parametros.ProductoIni + " ";
            }
            if (!string.IsNullOrEmpty(parametros.ProductoFin))
            {
                filtro += "@ProductoFinal=" + parametros.ProductoFin + " ";
            }
            if (!string.IsNullOrEmpty(parametros.Giro))
            {
                filtro += "@Giro=" + parametros.Giro + " ";
            }
            if (!string.IsNullOrEmpty(parametros.CodigoAgente))
            {
                // As the last pair, this one has no trailing space.
                filtro += "@CodigoAge=" + parametros.CodigoAgente;
            }

            List<RazonRentabilidad> list = DataSource(Resources.SPRazonRentabilidad, filtro, parametros.EmpresaId);
            // Treating the rows as dynamic makes the member access in the lambdas below bind at
            // run time, so each sum is cast back to decimal.
            IEnumerable<dynamic> movimientos = list;
            foreach (var rr in list)
            {
                // Picks every row with the current row's company and client, including the row
                // itself.
                var saldos = movimientos.Where(f => f.EmpresaId == rr.EmpresaId && f.ClienteId == rr.ClienteId).ToList();
                // ImprimirMonedaNacional chooses between the MN amount columns and the plain ones
                // for every total.
                totalSaldoInicial += saldos.Sum(f => (decimal)(parametros.ImprimirMonedaNacional ? f.SaldoAnteriorMN : f.SaldoAnterior));
                totalSaldoDia += saldos.Sum(f => (decimal)(parametros.ImprimirMonedaNacional ? f.SaldoDiaMN : f.SaldoDia));
                // Sales are summed over the same company and client rows, found again from
                // movimientos.
                totalVentas += movimientos.Where(f => f.EmpresaId == rr.EmpresaId && f.ClienteId == rr.ClienteId).Sum(f => (decimal)(parametros.ImprimirMonedaNacional ? f.ImporteVentasMN : f.ImporteVentas));
            }
            return list;
        }

        public List<RazonRentabilidad> RazonRentabilidadSC(rptRazonRentabilidadUI parametros, Usuario usuario)
        {
            var filtro = string.Empty;
            filtro += "@PeriodoIni=" + parametros.Ano + parametros.MesInicial + " ";
            filtro += "@PeriodoFin=" + parametros.Ano + parametros.MesFinal + " ";
            filtro += "@TipoCambio=" + parametros.TipoCambio + " ";
            // Recepcion must have a value here, because casting a null bool? to bool throws
            // InvalidOperationException.
            filtro += "@Recepcion=" + ((bool)parametros.Recepcion ? 1 : 0) + " ";
            // Product range and Giro are sent even when empty.
            filtro += "@ProductoInicial=" + parametros.ProductoIni + " ";
            filtro += "@ProductoFinal=" + parametros.ProductoFin + " ";
            filtro += "@Giro=" + parametros.Giro + "";

            List<RazonRentabilidad> list = DataSource(Resources.SPRazonRentabilidad, filtro, parametros.EmpresaId);
            // The client filter runs on the returned rows and not in the procedure, because the
            // filter text carries no ClienteId.
            list = list.Where(rr => rr.EmpresaId == parametros.EmpresaId && rr.ClienteId == parametros.ClienteId).ToList();
            return list;
        }

        #endregion
    }
}
