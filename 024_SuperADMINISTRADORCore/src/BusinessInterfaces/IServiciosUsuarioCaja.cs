using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for UsuarioCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosUsuarioCaja : IGenericServices<UsuarioCaja, int>
    {
    }
}
