using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PorcentajesComisionPorLineaVendedor entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPorcentajesComisionPorLineaVendedor : IGenericServices<PorcentajesComisionPorLineaVendedor, Int32>
    {
    }
}
