/*
 * Declares services for TipoCambio keyed by int, adding lookups by currency and date, the latest
 * date for a currency, and a cleanup operation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoCambio:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoCambio, int>
    {
        TipoCambio ObtenerTipoCambio(int idMoneda, DateTime fecha);
        IList<TipoCambio> ObtenerTipoCambioPorMonedaFecha(int idMoneda, DateTime fecha);
        DateTime ObtenerMaxFechaPorMoneda(int idMoneda);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        void LimpiarTiposCambio();
        IList<TipoCambio> ObtenerTipoCambioPorMoneda(int idMoneda);
    }
}
