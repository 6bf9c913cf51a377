/*
 * Declares services over PolizaOrdenadoEspecial entities keyed by int, adding a list query by
 * idPolizaGenerar.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPolizaOrdenadoEspecial : IGenericServices<PolizaOrdenadoEspecial, int>
    {
        List<PolizaOrdenadoEspecial> ObtenerOrdenados(int idPolizaGenerar);
    }
}
