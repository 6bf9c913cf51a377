using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoTarea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoTarea : IGenericServices<EstadoTarea, int>
    {
    }
}
