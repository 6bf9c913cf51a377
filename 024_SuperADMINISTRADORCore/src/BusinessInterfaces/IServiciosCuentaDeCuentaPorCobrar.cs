/*
 * Declares the receivable-account contract for CuentaDeCuentaPorCobrar keyed by int. It adds
 * lookups, loading by user, a paid-invoice query and exchange-rate updates by month.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaDeCuentaPorCobrar : IGenericServices<CuentaDeCuentaPorCobrar, int>
    {
        CuentaDeCuentaPorCobrar ObtenerCuentaDeCuentaPorCobrar(Int32 id, Int32 claveCuentaPorCobrar, string nombreCuentaPorCobrar, Int32 tipoCuentaPorCobrar, string CuentaXCobrar, Int32 CuentaAntiCliente, string comentario, string fechaBaja);
        CuentaDeCuentaPorCobrar ObtenerCuentaDeCuentaPorCobrarPorClave(Int32 claveCuenta);
        IList<CuentaDeCuentaPorCobrar> CargarCuentas(int idUsuario);
        /// <summary>
        /// All dates and filters arrive as strings, except facturasContado, which is a Boolean, and
        /// totlineas, which is an Int32.
        /// </summary>
        IList<VentaNeta> ObtenerFacturasPagadas(String _fechaDesde, String _fechaHasta, String where, String detalle, String lineasPorEmpresaSucursal, Boolean facturasContado, String agrupado, Int32 totlineas);
        /// <summary>
        /// tipoCambio, idsComprobantes and fecha are all strings; the payable-accounts service
        /// declares the same signature.
        /// </summary>
        void ActualizarTipoCambioEnFacturasConSaldo(string tipoCambio, string idsComprobantes, string fecha);
        void RegresarCambioTipoCambioEnCXC(string mes, string anio);
    }
}
