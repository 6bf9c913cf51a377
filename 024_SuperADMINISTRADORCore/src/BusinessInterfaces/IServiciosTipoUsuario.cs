using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoUsuario : IGenericServices<TipoUsuario, int>
    {
    }
}
