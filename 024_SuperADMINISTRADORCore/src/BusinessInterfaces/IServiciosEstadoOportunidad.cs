using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoOportunidad entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoOportunidad : IGenericServices<EstadoOportunidad, Int32>
    {
    }
}
