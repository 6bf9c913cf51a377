using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.EstadoReunion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoReunion : IGenericServices<Core.EstadoReunion, int>
    {
    }
}
