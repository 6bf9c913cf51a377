using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for FiltrosDetalle entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosFiltrosDetalle : IGenericServices<FiltrosDetalle, Int32>
    {
    }
}
