using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoUsuario entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPersonaDAO : IGenericDAO<TipoUsuario, int>
    {
    }
}
