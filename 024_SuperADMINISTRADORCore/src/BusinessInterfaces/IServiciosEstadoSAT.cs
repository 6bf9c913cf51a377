using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoSAT : IGenericServices<EstadoSAT, int>
    {
    }
}
