using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoPaisSAT entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoPaisSAT : IGenericServices<EstadoPaisSAT, Int32>
    {
    }
}
