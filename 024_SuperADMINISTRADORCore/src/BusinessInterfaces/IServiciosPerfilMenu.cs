using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PerfilMenu entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPerfilMenu : IGenericServices<PerfilMenu, int>
    {
    }
}
