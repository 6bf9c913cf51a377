/*
 * Declares services for TarifaISR keyed by int, adding a lookup from a TarifaISRUI value and a
 * list per year.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTarifaISR:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TarifaISR, int>
    {
        TarifaISR ObtenerTarifa(TarifaISRUI entity);
        List<TarifaISR> ObtenerPorAnio(int anio);
    }
}
