using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for FiltrosDetalleCuentaPorCobrar entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosFiltrosDetalleCuentaPorCobrar : IGenericServices<FiltrosDetalleCuentaPorCobrar, Int32>
    {
    }
}
