using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Paqueteria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPaqueteria : IGenericServices<Paqueteria, int>
    {
    }
}
