using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for NivelHabilidadChofer entities keyed by int; only the generic operations.
    /// </summary>
    public interface INivelHabilidadChoferDAO : IGenericDAO<NivelHabilidadChofer, int>
    {
    }
}
