/*
 * Declares the payable-account contract for CuentaDeCuentaPorPagar keyed by int, with a builder
 * from field values and exchange-rate updates.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaDeCuentaPorPagar : IGenericServices<CuentaDeCuentaPorPagar, int>
    {
        CuentaDeCuentaPorPagar ObtenerCuentaDeCuentaPorPagar(int id, int claveCuentaPorPagar, string nombreCuentaPorPagar, int tipoCuentaPorPagar, string CuentaXPagar, string CuentaAntiPago, string comentario, string fechaBaja, Nullable<int> idCodigoPersona);
        void  ActualizarTipoCambioEnFacturasConSaldo(string tipoCambio, string idsComprobantes, string fecha);
        /// <summary>
        /// Takes mes and anio as strings, matching RegresarCambioTipoCambioEnCXC on the receivable
        /// side.
        /// </summary>
        void RegresarCambioTipoCambioEnCXP(string mes, string anio);
    }
}
