using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Plataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPlataforma : IGenericServices<Plataforma, int>
    {
    }
}
