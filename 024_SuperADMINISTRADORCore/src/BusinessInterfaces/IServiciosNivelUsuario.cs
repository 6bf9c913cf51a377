using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for NivelUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosNivelUsuario : IGenericServices<NivelUsuario, int>
    {
    }
}
