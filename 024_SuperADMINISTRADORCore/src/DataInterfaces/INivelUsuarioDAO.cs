using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for NivelUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface INivelUsuarioDAO : IGenericDAO<NivelUsuario, int>
    {
    }
}
