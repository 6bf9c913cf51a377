using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComisionLineaUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComisionLineaUsuario : IGenericServices<ComisionLineaUsuario, int>
    {
    }
}
