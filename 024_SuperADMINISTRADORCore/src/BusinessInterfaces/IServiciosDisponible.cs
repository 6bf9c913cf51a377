using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Disponible entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDisponible : IGenericServices<Disponible, int>
    {
    }
}
