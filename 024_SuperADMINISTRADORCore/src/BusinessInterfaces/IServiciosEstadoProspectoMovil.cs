using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoProspectoMovil entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoProspectoMovil : IGenericServices<EstadoProspectoMovil, Int32>
    {
    }
}
