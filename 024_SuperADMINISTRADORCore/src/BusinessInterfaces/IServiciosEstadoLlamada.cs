using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoLlamada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoLlamada : IGenericServices<EstadoLlamada, int>
    {
    }
}
