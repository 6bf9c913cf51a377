using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoOrdenDeServicio entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoOrdenDeServicio : IGenericServices<EstadoOrdenDeServicio, Int32>
    {
    }
}
