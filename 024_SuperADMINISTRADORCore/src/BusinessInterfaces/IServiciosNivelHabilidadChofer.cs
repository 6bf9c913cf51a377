using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.NivelHabilidadChofer entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosNivelHabilidadChofer : IGenericServices<Core.NivelHabilidadChofer, int>
    {
    }
}
