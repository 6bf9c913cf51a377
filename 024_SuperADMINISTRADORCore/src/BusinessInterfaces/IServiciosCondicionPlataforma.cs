using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CondicionPlataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCondicionPlataforma : IGenericServices<CondicionPlataforma, int>
    {
    }
}
