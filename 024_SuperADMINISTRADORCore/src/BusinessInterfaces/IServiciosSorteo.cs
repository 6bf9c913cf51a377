using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Sorteo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosSorteo : IGenericServices<Sorteo, int>
    {
    }
}
