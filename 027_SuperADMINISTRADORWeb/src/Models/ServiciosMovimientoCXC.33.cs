/*
 * Filters and totals in-memory client ledger rows for the CXC movement services. Both helpers walk
 * a ConcurrentBag with Parallel.ForEach under a per-call lock, so the shared total, flag and
 * result bag are only touched by one iteration at a time.
 */
using VelleLio.Base;
using VelleLio.CFD;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        #region METODOS

        /// <summary>
        /// Sums SaldoAnterior over rows whose DocuSerie and DocuNumero equal serie and folio,
        /// returning 0 for an empty list or no match.
        /// </summary>
        private decimal obtenerlista(ConcurrentBag<RelacionAnaliticaCliente> lista, string serie, long folio)
        {
            bool coincide = false;
            decimal suma = 0;

            object _lock = new object();

            Parallel.ForEach(lista, (r, state) =>
            {
                lock (_lock)
                {
                    if (r.DocuSerie == serie && r.DocuNumero == folio)
                    {
                        suma = suma + r.SaldoAnterior;
                        coincide = true;
                    }
                    else
                    {
                        // Once a match has been seen, a non-matching row calls Break, so no
                        // iterations past this one are started; iterations already under way still
                        // finish.
                        if (coincide)
                        {
                            state.Break();
                        }
                    }
                }
            });
            return suma;
        }

        /// <summary>
        /// Keeps rows matching all four ids whose emission year or month differs from anio and mes.
        /// </summary>
        private ConcurrentBag<RelacionAnaliticaCliente> obtenerlistawhere(ConcurrentBag<RelacionAnaliticaCliente> lista, int idEmpresa, int idSucursal, int idCuenta, int idCliente, int anio, int mes)
        {
            ConcurrentBag<RelacionAnaliticaCliente> listaNueva = new ConcurrentBag<RelacionAnaliticaCliente>();

            bool coincide = false;
            object _lock = new object();

            Parallel.ForEach(lista, (r, state) =>
            {
                lock (_lock)
                {
                    // FechaEmision.Value is read only after the id checks pass, and throws if that
                    // date is null.
                    if (r.Empresa.Id == idEmpresa && r.Sucursal.Id == idSucursal && r.Cuenta.Id == idCuenta && r.Cliente.Id == idCliente && (r.FechaEmision.Value.Year != anio || r.FechaEmision.Value.Month != mes))
                    {
                        listaNueva.Add(r);
                        coincide = true;
                    }
                    else
                    {
                        if (coincide)
                        {
                            state.Break();
                        }
                    }
                }
            });
            // Returns a new bag and leaves the input bag unchanged.
            return listaNueva;
        }
        #endregion
    }
}
